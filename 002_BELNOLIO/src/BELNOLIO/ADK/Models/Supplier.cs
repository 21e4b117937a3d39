/*
 * Maps one row of the ADK Supplier table onto typed properties. Each property is tied to a fixed
 * column index from 0 to 57 and is read and written through AdkModel's As and SetAs helpers.
 * AdminDBName and AdminLength attributes record the matching admin database column name and width
 * for many of them. The note properties N1 to N4 are plain auto-properties that never touch the
 * row. GetAddress copies the name and address columns into a new Address marked as an invoice
 * address.
 */
using BeltaVex.Adk.Models;
using System;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// ANTECK_1
    /// </summary>
    [BELNOLIO.Adk.Attributes.AdminDBTableName("LEV")]
    public class Supplier
        : AdkModel
    {
        /// <summary>
        /// Binds to AdkTables.Supplier. Unlike ProfitCentre and TermsOfPayment, it sets no
        /// AdkSortOrder.
        /// </summary>
        public Supplier() : base(AdkTables.Supplier) { }

        #region Antecks

        /// <summary>
        /// N1 to N4 carry the admin names ANTECK_1 to ANTECK_4 but keep their values in ordinary
        /// backing fields. Setting them changes nothing in the ADK row, and reading them returns
        /// only what this object was given.
        /// </summary>
        [BELNOLIO.Adk.Attributes.AdminDBName("ANTECK_1")]
        public string N1 { get; set; }
        [BELNOLIO.Adk.Attributes.AdminDBName("ANTECK_2")]
        public string N2 { get; set; }
        [BELNOLIO.Adk.Attributes.AdminDBName("ANTECK_3")]
        public string N3 { get; set; }
        [BELNOLIO.Adk.Attributes.AdminDBName("ANTECK_4")]
        public string N4 { get; set; }

        #endregion

        /// <summary>
        /// Number
        /// </summary>
        [BELNOLIO.Adk.Attributes.AdminDBName("LEVNR")]
        [AdminLength(16)]
        public string Number
        {
            // Column 0 holds the supplier number. The setters here pass values straight to
            // SetAsString without checking the AdminLength widths themselves.
            get { return AsString(0); }
            set { SetAsString(0, value); }
        }
        /// <summary>
        /// Name
        /// </summary>
        [BELNOLIO.Adk.Attributes.AdminDBName("NAMN")]
        [AdminLength(50)]
        public string Name
        {
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }

        [BELNOLIO.Adk.Attributes.AdminDBName("KORTNAMN")]
        [AdminLength(16)]
        public string Short_name
        {
            get { return AsString(2); }
            set { SetAsString(2, value); }
        }

        [BELNOLIO.Adk.Attributes.AdminDBName("POSTADR")]
        [AdminLength(35)]
        public string Mailing_address
        {
            // Columns 3, 4 and 5 are the two mailing lines and the visiting address. GetAddress
            // copies them into Address1, Address2 and Address3.
            get { return AsString(3); }
            set { SetAsString(3, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("POSTADR2")]
        [AdminLength(35)]
        public string Mailing_address2
        {
            get { return AsString(4); }
            set { SetAsString(4, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("BESOEK")]
        [AdminLength(35)]
        public string Visiting_address
        {
            get { return AsString(5); }
            set { SetAsString(5, value); }
        }


        /// <summary>
        /// PostCode
        /// </summary>
        [BELNOLIO.Adk.Attributes.AdminDBName("POSTNR")]
        [AdminLength(12)]
        public string Zipcode
        {
            // Zipcode is column 6 and City is column 7, both copied into GetAddress.
            get { return AsString(6); }
            set { SetAsString(6, value); }
        }
        /// <summary>
        /// City
        /// </summary>
        [BELNOLIO.Adk.Attributes.AdminDBName("ORT")]
        [AdminLength(24)]
        public string City
        {
            get { return AsString(7); }
            set { SetAsString(7, value); }
        }
        /// <summary>
        /// Country
        /// </summary>
        [BELNOLIO.Adk.Attributes.AdminDBName("LAND")]
        [AdminLength(24)]
        public string Country
        {
            // Country at column 8 holds the country name, while Code_of_country at column 32 holds
            // the code. GetAddress uses both.
            get { return AsString(8); }
            set { SetAsString(8, value); }
        }

        [BELNOLIO.Adk.Attributes.AdminDBName("TEL")]
        [AdminLength(20)]
        public string Telephone
        {
            // Columns 9 to 11 hold two telephone numbers and a fax. None of them reaches
            // GetAddress.
            get { return AsString(9); }
            set { SetAsString(9, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("TEL2")]
        [AdminLength(20)]
        public string Telephone2
        {
            get { return AsString(10); }
            set { SetAsString(10, value); }
        }

    
        [BELNOLIO.Adk.Attributes.AdminDBName("FAX")]
        [AdminLength (20)]
        public string Fax
        {
            get { return AsString(11); }
            set { SetAsString(11, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("REF")]
        [AdminLength(50)]
        public string Reference
        {
            // Reference (REF, column 12) and Our_reference (VAARREF, column 13) are separate
            // columns with widths of 50 and 25.
            get { return AsString(12); }
            set { SetAsString(12, value); }
        }

        [BELNOLIO.Adk.Attributes.AdminDBName("VAARREF")]
        [AdminLength(25)]
        public string Our_reference
        {
            get { return AsString(13); }
            set { SetAsString(13, value); }
        }

        [BELNOLIO.Adk.Attributes.AdminDBName("ORGNR")]
        [AdminLength(14)]
        public string Organisation_number
        {
            // The organisation number is column 14. Its check can be switched off per supplier
            // through Ignore_organisation_number_check at column 53.
            get { return AsString(14); }
            set { SetAsString(14, value); }
        }

        [BELNOLIO.Adk.Attributes.AdminDBName("VALUTAKOD")]
        [AdminLength(3)]
        public string Code_of_currency {
            // Currency code at column 15 and language code at column 16 are at most 3 and 4
            // characters.
            get { return AsString(15); }
            set { SetAsString(15, value); }
        }
        /// <summary>
        /// CodeOfLanguage
        /// </summary>
        [BELNOLIO.Adk.Attributes.AdminDBName("SPRAAKKOD")]
        [AdminLength(4)]
        public string Code_of_language {
            get { return AsString(16); }
            set { SetAsString(16, value); }
        }


        [BELNOLIO.Adk.Attributes.AdminDBName("BGIRO")]
        [AdminLength(34)]
        public string Bgiro
        {
            // Bgiro is column 17 (width 34) and Pgiro is column 18 (width 13).
            get { return AsString(17); }
            set { SetAsString(17, value); }
        }


        [BELNOLIO.Adk.Attributes.AdminDBName("PGIRO")]
        [AdminLength(13)]
        public string Pgiro
        {
            get { return AsString(18); }
            set { SetAsString(18, value); }
        }
        

        [BELNOLIO.Adk.Attributes.AdminDBName("KUNDNR")]
        [AdminLength(20)]
        public string Our_customer_number
        {
            // Column 19 uses the admin name KUNDNR.
            get { return AsString(19); }
            set { SetAsString(19, value); }
        }

      

        [BELNOLIO.Adk.Attributes.AdminDBName("KREDITLIM")]
        public double Credit_limit
        {
            // Credit limit and debt at columns 20 and 21 are doubles, read with AsDouble and
            // written with SetAsDouble.
            get { return AsDouble(20); }
            set { SetAsDouble(20, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("SKULD")]
        public double Debt
        {
            get { return AsDouble(21); }
            set { SetAsDouble(21, value); }
        }
        /// <summary>
        /// This property has no AdminDBName attribute, as with columns 22, 24, 25, 33 to 42, 46,
        /// 47, 49, 50, 52, 53 and 55 to 57.
        /// </summary>
        public double Payment_sent
        {
            get { return AsDouble(22); }
            set { SetAsDouble(22, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("FKTDAT")]
        public DateTime Last_invoice_date
        {
            // The date is read with AsDateTime but written with SetAsDate, while Timestamp at
            // column 54 uses AsTimeStamp and cannot be set.
            get { return AsDateTime(23); }
            set { SetAsDate(23, value); }
        }

        public double Accumulate_turnover_this_year
        {
            // Accumulated turnover for this year and last year sits at columns 24 and 25 as
            // doubles.
            get { return AsDouble(24); }
            set { SetAsDouble(24, value); }
        }
        public double Accumulate_turn_over_last_year
        {
            get { return AsDouble(25); }
            set { SetAsDouble(25, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("BETVILLK")]
        [AdminLength (8)]
        public string Code_of_terms_of_payment
        {
            // The terms-of-payment, terms-of-delivery and way-of-delivery codes fill columns 26 to
            // 28, up to 8 characters each. The payment-terms code shares the admin name BETVILLK
            // with TermsOfPayment.Code.
            get { return AsString(26); }
            set { SetAsString(26, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("LEVVILLK")]
        [AdminLength(8)]
        public string Code_of_terms_of_delivery
        {
            get { return AsString(27); }
            set { SetAsString(27, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("LEVSAETT")]
        [AdminLength(8)]
        public string Code_of_way_of_delivery
        {
            get { return AsString(28); }
            set { SetAsString(28, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("ANM1")]
        [AdminLength(60)]
        public string Remark1
        {
            // Remark1 and Remark2 are columns 29 and 30, up to 60 characters each.
            get { return AsString(29); }
            set { SetAsString(29, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("ANM2")]
        [AdminLength(60)]
        public string Remark2
        {
            get { return AsString(30); }
            set { SetAsString(30, value); }
        }

        [BELNOLIO.Adk.Attributes.AdminDBName("SORTBEGR")]
        [AdminLength(8)]
        public string Sort_order
        {
            // Column 31, SORTBEGR, is an ordinary stored string of up to 8 characters.
            get { return AsString(31); }
            set { SetAsString(31, value); }
        }
    
        [BELNOLIO.Adk.Attributes.AdminDBName("LANDSKOD")]
        [AdminLength (3)]
        public string Code_of_country
        {
            get { return AsString(32); }
            set { SetAsString(32, value); } 
        }
        public string Code_of_central_bank
        {
            // Columns 33 to 42 hold bank and foreign-payment details, all without admin names or
            // widths.
            get { return AsString(33); }
            set { SetAsString(33, value); }
        }
        public double Reciever_number_of_bank
        {
            // Reciever_number_of_bank is read and written as a double, unlike the string bank
            // fields around it.
            get { return AsDouble(34); }
            set { SetAsDouble(34, value); }
        }
        public string Swift_address
        {
            get { return AsString(35); }
            set { SetAsString(35, value); }
        }
        public string Code_of_bank
        {
            get { return AsString(36); }
            set { SetAsString(36, value); }
        }
        public string Name_of_bank
        {
            get { return AsString(37); }
            set { SetAsString(37, value); }
        }
        public string Adress_of_bank
        {
            get { return AsString(38); }
            set { SetAsString(38, value); }
        }
        public string Zipcode_of_bank
        {
            get { return AsString(39); }
            set { SetAsString(39, value); }
        }
        public string City_of_bank
        {
            get { return AsString(40); }
            set { SetAsString(40, value); }
        }
        public double Payment_abroad
        {
            // Payment_abroad at column 41 is a double, and the fee code that follows at 42 is a
            // string.
            get { return AsDouble(41); }
            set { SetAsDouble(41, value); }
        }
        public string Bg_code_of_fee_for_payment_abroad
        {
            get { return AsString(42); }
            set { SetAsString(42, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("EPOST")]
        [AdminLength(70)]
        public string Email
        {
            // Email, web address and document path are columns 43 to 45, with widths of 70, 160
            // and 160.
            get { return AsString(43); }
            set { SetAsString(43, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("WWW")]
        [AdminLength (160)]
        public string Www
        {
            get { return AsString(44); }
            set { SetAsString(44, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("DOKUMENT")]
        [AdminLength (160)]
        public string Document
        {
            get { return AsString(45); }
            set { SetAsString(45, value); }
        }
        public bool Ocr_supplier
        {
            // The flags at 46, 47, 49, 53 and 57 use AsBoolean and SetAsBoolean.
            get { return AsBoolean(46); }
            set { SetAsBoolean(46, value); }
        }
        public bool Currency_account
        {
            get { return AsBoolean(47); }
            set { SetAsBoolean(47, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("EANMOT")]
        [AdminLength(20)]
        public string Eanloc
        {
            // Column 48, EANMOT, becomes GS1LocNo in GetAddress.
            get { return AsString(48); }
            set { SetAsString(48, value); }
        }
        public bool Eu_payment_sek_eur
        {
            get { return AsBoolean(49); }
            set { SetAsBoolean(49, value); }
        }
        [AdminLength(1000)]
        public string Notes
        {
            // Notes at column 50 has the widest AdminLength here, 1000, but no admin name.
            get { return AsString(50); }
            set { SetAsString(50, value); }
        }
        [BELNOLIO.Adk.Attributes.AdminDBName("MBTEL")]
        public string Mobile_phone
        {
            get { return AsString(51); }
            set { SetAsString(51, value); }
        }
        public string Sign
        {
            get { return AsString(52); }
            set { SetAsString(52, value); }
        }
        public bool Ignore_organisation_number_check
        {
            get { return AsBoolean(53); }
            set { SetAsBoolean(53, value); }
        }
        /// <summary>
        /// TimeStamp
        /// </summary>
        [BELNOLIO.Adk.Attributes.AdminDBName("timestamp")]
        public DateTime Timestamp
        {
            // Read-only: there is no SetAsTimeStamp call, so column 54 cannot be changed through
            // this class.
            get { return AsTimeStamp(54); }
        }
        [AdminLength(6)]
        public string Profit_centre
        {
            // Profit centre and project codes at columns 55 and 56 are at most 6 and 10
            // characters.
            get { return AsString(55); }
            set { SetAsString(55, value); }
        }
        [AdminLength(10)]
        public string Project
        {
            get { return AsString(56); }
            set { SetAsString(56, value); }
        }
        public bool InActive
        {
            // InActive is column 57, the last column this class maps.
            get { return AsBoolean(57); }
            set { SetAsBoolean(57, value); }
        }

        public Address GetAddress()
        {
            // Builds a new Address from the current column values on every call. For example,
            // Mailing_address "Box 1" with Visiting_address "Storgatan 2" yields Address1 "Box 1"
            // and Address3 "Storgatan 2". AddressType is the InvoiceAddress enum value cast to
            // int. Phones, email and notes are not copied.
            return new Address
            {
                Address1 = Mailing_address,
                Address2 = Mailing_address2,
                Address3 = Visiting_address,
                AddressType = (int)Address.AddressTypes.InvoiceAddress,
                City = City,
                CountryCode = Code_of_country,
                CountryName = Country,
                GS1LocNo = Eanloc,
                Name = Name,
                ZipCode = Zipcode
            };
        }

    }
}
