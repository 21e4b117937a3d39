/*
 * Exposes one contact record as typed properties over fixed field slots and adds a lookup by
 * customer number and contact name. The constructor ties the model to the contact table with IDX1
 * as the sort order. FindContact switches to IDX2, writes the two search keys into slots 3 and 2,
 * runs the find, and then checks that the loaded record matches both keys. Slot indices don't
 * follow property order, and slots 4, 5, 13 and 17 have no property.
 */
using System;
using System.ComponentModel;
using BELNOLIO.Adk.Attributes;
using static AdkNet4Wrapper.Api;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("KONTAKT")]
    public class Contact : AdkModel
    {
        public Contact() : base(AdkTables.Contact)
        {
            AdkSortOrder = ADK_SORT_ORDER.IDX1;
        }

        [AdminDBName("KONTAKTID")]
        public double? Id
        {
            get { return AsDouble(0); }
            // A null assignment is ignored and leaves slot 0 unchanged, so Id can't be cleared
            // through this setter.
            set {
                if (value == null) return;
                   SetAsDouble(0, (double)value); }
        }

        [AdminDBName("ANTECK1")]
        public string Notes
        {
            get { return AsString(18); }
            set { SetAsString(18, value); }
        }

        [AdminDBName("KUNDNR")]
        public string Customer_number
        {
            get { return AsString(3); }
            set { SetAsString(3, value); }
        }

        [AdminDBName("SIGN")]
        public string Sign
        {
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }

        [AdminDBName("POSTADR")]
        public string Mailing_address
        {
            get { return AsString(11); }
            set { SetAsString(11, value); }
        }

        [AdminDBName("POSTADR2")]
        public string Mailing_address2
        {
            get { return AsString(12); }
            set { SetAsString(12, value); }
        }

        [AdminDBName("POSTNR")]
        public string Zip_code
        {
            get { return AsString(14); }
            set { SetAsString(14, value); }
        }

        [AdminDBName("ORT")]
        public string City
        {
            get { return AsString(15); }
            set { SetAsString(15, value); }
        }

        [AdminDBName("LANDKOD")]
        public string Code_of_country
        {
            get { return AsString(16); }
            set { SetAsString(16, value); }
        }

        [AdminDBName("EPOST")]
        public string Email
        {
            get { return AsString(9); }
            set { SetAsString(9, value); }
        }

        [AdminDBName("FTGNAMN")]
        public string Company_name
        {
            get { return AsString(10); }
            set { SetAsString(10, value); }
        }

        [Description("Mobiltelefon")]
        [AdminDBName("MBTEL")]
        public string Mobile_phone
        {
            get { return AsString(8); }
            set { SetAsString(8, value); }
        }

        [Description("Namn")]
        [AdminDBName("NAMN")]
        public string Name
        {
            get { return AsString(2); }
            set { SetAsString(2, value); }
        }

        [AdminDBName("TEL")]
        public string Telephone
        {
            get { return AsString(6); }
            set { SetAsString(6, value); }
        }

        [AdminDBName("TEL2")]
        public string Telephone2
        {
            get { return AsString(7); }
            set { SetAsString(7, value); }
        }

        /// <summary>
        /// Returns true only when the record loaded by the find holds both the given customer
        /// number and name. Every exception raised inside is rethrown as a plain Exception whose
        /// message names both keys.
        /// </summary>
        public bool FindContact(string cnr, string cref)
        {
            var retVal = false;

            try
            {
                // set sortorder and index
                var error = AdkSetSortOrder(adkstruct, ADK_SORT_ORDER.IDX2);
                // IDX2 stays set after this call; nothing here restores the IDX1 order chosen in
                // the constructor.
                AdkHelper.HandleError(error);

                // set the fields to search for
                // both the customer number and the contact name
                SetAsString(3, cnr);
                SetAsString(2, cref);

                // lets find the record
                error = AdkFind2(adkstruct, 1);
                switch (error.lRc)
                {
                    case 0:
                        break;
                    // Returns false without calling the error handler.
                    case 115:
                        // kontakt saknas
                        return false;
                    // If HandleError returns instead of throwing, execution still goes on to the
                    // comparison below.
                    default:
                        AdkHelper.HandleError(error);
                        break;
                }

                // make sure we've got the right entry
                var tmpCusNumber = AsString(3);
                var tmpName = AsString(2);

                // Only the stored value is trimmed, while the argument is only upper-cased. For
                // example, stored "k100 " matches cnr "K100", but cnr "K100 " does not. A null cnr
                // or cref throws here and is wrapped by the catch.
                var cus = (tmpCusNumber.Trim().ToUpper().CompareTo(cnr.ToUpper()) == 0);
                var name = (tmpName.Trim().ToUpper().CompareTo(cref.ToUpper()) == 0);

                if (cus && name)
                {
                    retVal = true;
                }

            }
            catch (Exception ex)
            {
                // The caught message is kept, but the caught exception is not passed as the inner
                // exception, so its type and stack trace are lost.
                throw new Exception(String.Format("AdkNavFind:: [{0:s} {1:s}] - {2:s}", cnr, cref,
                    ex.Message));
            }

            return retVal;
        }
    }
}
