/*
 * Maps pris table rows to properties and finds a price by article number and price list,
 * optionally also by quantity. Both AdkNavFind overloads apply the current sort order and fill key
 * field 1 with the article and field 0 with the price list. The longer overload also fills field 2
 * with the quantity. Both then run AdkFind2 and, when exactMatch is set, check the found record's
 * key against the arguments. The constructor sets no sort order, so searches use whatever
 * AdkSortOrder holds.
 */
using System;
using System.ComponentModel;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("pris")]
    public  class PriceItem : AdkModel
    {
        public PriceItem() : base(AdkTables.PriceDetails)
        {
            
        }


        [Description("Prislista")]
        [AdminDBName("prisl")]
        public string PriceList {
            get { return AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_PRISLISTA); }

            set { SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_PRISLISTA, value); }
        }

        [Description("Artikelnummer")]
        [AdminDBName("artnr")]
        public string ArticleNumber
        {
            get { return AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_ARTNR); }
            set { SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_ARTNR, value); }
        }

        [Description("Antal")]
        [AdminDBName("antal")]
        public double Quantity
        {
            get { return AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_ANTAL); }
            set { SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_ANTAL, value); }
        }

        [Description("Pris")]
        [AdminDBName("pris")]
        public double Price
        {
            get { return AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_PRIS); }
            set { SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_PRIS, value); }
        }

        /// <summary>
        /// Read-only, as are DateOfChange and TimeStamp below.
        /// </summary>
        [Description("Grundpris")]
        [AdminDBName("grund")]
        public bool Base
        {
            get { return AsBoolean((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_GRUND); }
        }

        [Description("Procent")]
        [AdminDBName("procent")]
        public double PerCent
        {
            get { return AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_PROCENT); }
            set { SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_PROCENT, value); }
        }

        [Description("Ändra datum")]
        [AdminDBName("aendrdat")]
        public DateTime DateOfChange
        {
            get { return AsDateTime((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_AENDRDATUM); }
        }

        /// <summary>
        /// The only property here without an AdminDBName attribute.
        /// </summary>
        [Description("Timestamp")]
        public DateTime TimeStamp
        {
            get { return AsTimeStamp((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRIS_TIMESTAMP); }
        }

        /// <summary>
        /// Returns false on code 115. Once the search succeeds, it returns true without exactMatch,
        /// and with exactMatch only when the found key equals the arguments.
        /// </summary>
        public bool AdkNavFind(string articleno, string pricelist, bool exactMatch)
        {
            bool retVal = false;

            try
            {
                AdkNet4Wrapper.Api.ADKERROR err = AdkNet4Wrapper.Api.AdkSetSortOrder(adkstruct, AdkSortOrder);
                HandleError(err);

                SetAsString(1, articleno);
                SetAsString(0, pricelist);

                err = AdkNet4Wrapper.Api.AdkFind2(adkstruct, 1);
                switch (err.lRc)
                {
                    case 0:
                        break;
                    case 115:
                        return false;
                    default:
                        HandleError(err);
                        break;
                }

                if (exactMatch)
                {
                    // The stored article and price list are each trimmed and upper-cased, then
                    // joined without a separator; for example, 'a1 ' and 'p1' give 'A1P1'.
                    string cmpstr = AsString(1).Trim().ToUpper();
                    cmpstr += AsString(0).Trim().ToUpper();
                    string cmpfstr = articleno.Trim().ToUpper() + pricelist.Trim().ToUpper();
                    if (cmpstr.ToUpper().CompareTo(cmpfstr) == 0)
                        retVal = true;
                }
                else
                    retVal = true;
            }
            catch (Exception Ex)
            {
                // The Swedish message carries only the inner message, not the searched key, and
                // the original exception is not kept as InnerException.
                throw new System.Exception(string.Format("Misslyckades att hitta pris / prislista: {0:s}", Ex.Message));
            }

            return retVal;
        }

        /// <summary>
        /// Same as the overload above, but the quantity is also written to field 2 and compared as
        /// text rather than as a number.
        /// </summary>
        public bool AdkNavFind(string articleno, string pricelist, string quantity, bool exactMatch)
        {
            bool retVal = false;

            try
            {
                AdkNet4Wrapper.Api.ADKERROR err = AdkNet4Wrapper.Api.AdkSetSortOrder(adkstruct, AdkSortOrder);
                HandleError(err);

                SetAsString(1, articleno);
                SetAsString(0, pricelist);
                SetAsString(2, quantity);

                err = AdkNet4Wrapper.Api.AdkFind2(adkstruct, 1);
                switch (err.lRc)
                {
                    case 0:
                        break;
                    case 115:
                        return false;
                    default:
                        HandleError(err);
                        break;
                }

                if (exactMatch)
                {
                    // Stored parts are only trimmed here. The whole string is upper-cased once in
                    // the comparison below, so 'a1', 'p1' and '10' compare as 'A1P110'.
                    string cmpstr = AsString(1).Trim();
                    cmpstr += AsString(0).Trim();
                    cmpstr += AsString(2).Trim();
                    string cmpfstr = articleno.Trim().ToUpper() + pricelist.Trim().ToUpper() + quantity.Trim().ToUpper();
                    if (cmpstr.ToUpper().CompareTo(cmpfstr) == 0)
                        retVal = true;
                }
                else
                    retVal = true;
            }
            catch (Exception Ex)
            {
                throw new System.Exception(string.Format("Misslyckades att hitta pris / prislista: {0:s}", Ex.Message));
            }

            return retVal;
        }
    }
}
