/*
 * Exposes the company parameter record of the Prm table as properties, each returning one fixed
 * field position through the base model's As* getters. No property has a setter. Attributes attach
 * admin column names and display labels to many of them, but not to all. GetInvoiceAddress and
 * GetDeliveryAddress gather the company's invoice or delivery fields into a new Address on each
 * call and tag it with the matching address type.
 */
using BeltaVex.Adk.Models;
using BELNOLIO.Adk.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BELNOLIO.Adk.Models {
    [AdminDBTableName("PRM")]
    public class Prm : AdkModel {
        /// <summary>
        /// Unlike OrderRow, it takes no row pointer; the only argument passed to the base is the
        /// Prm table.
        /// </summary>
        public Prm() : base(AdkTables.Prm) { }

        /// <summary>
        /// The name is mapped as "Namn" in mixed case, unlike the upper-case column names used
        /// elsewhere in this class.
        /// </summary>
        [AdminDBName("Namn")]
        [Description(@"Företagets namn")]
        [Display(Name = "Företag", ShortName = "Ftg")]
        public string Name { get { return AsString(0); } }

        [AdminDBName("POSTADR")]
        [Display(Name = "Adress1", ShortName = "Adress1")]
        public string Mailing_address { get { return AsString(1); } }

        [AdminDBName("BESOEK")]
        [Display(Name = "Adress2", ShortName = "Adress2")]
        public string Visiting_address { get { return AsString(2); } }

        [AdminDBName("POSTNR")]
        [Display(Name = "Postnr.", ShortName = "Postnr")]
        public string Zipcode { get { return AsString(3); } }

        [AdminDBName("ORT")]
        [Display(Name = "Ort", ShortName = "Ort")]
        public string City { get { return AsString(4); } }

        [AdminDBName("LAND")]
        [Display(Name = "Land", ShortName = "Land")]
        public string Country { get { return AsString(5); } }

        [AdminDBName("TEL")]
        [Display(Name = "Telefon 1", ShortName = "Tel 1")]
        public string Telephone { get { return AsString(6); } }

        [AdminDBName("TEL2")]
        [Display(Name = "Telefon 2", ShortName = "Tel 2")]
        public string Telephone2 { get { return AsString(7); } }

        [AdminDBName("FAX")]
        [Display(Name = "Fax", ShortName = "Fax")]
        public string Fax { get { return AsString(8); } }

        [AdminDBName("BGIRO")]
        [Display(Name = "BGiro", ShortName = "BG")]
        public string Bgiro { get { return AsString(9); } }

        [AdminDBName("PGIRO")]
        [Display(Name = "PGiro", ShortName = "PG")]
        public string Pgiro { get { return AsString(10); } }

        [AdminDBName("ORGNR")]
        [Display(Name = "Organisationsnr.", ShortName = "Orgnr")]
        public string Organisation_number { get { return AsString(11); } }

        /// <summary>
        /// Vat_register_number (field 12) and Vat_number (field 13) are separate fields, and only
        /// the second is mapped to VATNR.
        /// </summary>
        public string Vat_register_number { get { return AsString(12); } }

        [AdminDBName("VATNR")]
        public string Vat_number { get { return AsString(13); } }

        /// <summary>
        /// Field 14 is mapped to SPRAAKKOD, while Language_code at field 50 is a separate, unmapped
        /// field. Code_of_currency (15) and Currency_code (51) are split the same way.
        /// </summary>
        [AdminDBName("SPRAAKKOD")]
        [Display(Name = "Språkkod", ShortName = "Språk")]
        public string Code_of_language { get { return AsString(14); } }

        [AdminDBName("VALUTAKOD")]
        [Display(Name = "Valutakod", ShortName = "Valuta")]
        public string Code_of_currency { get { return AsString(15); } }

        public string Code_of_branch { get { return AsString(16); } }

        [AdminDBName("EPOST")]
        [Display(Name = "E-post", ShortName = "Epost")]
        public string Email { get { return AsString(17); } }

        [AdminDBName("www")]
        [Display(Name = "Web", ShortName = "Web")]
        public string Www { get { return AsString(18); } }

        /// <summary>
        /// Seat has display labels but no AdminDBName, so it has no column mapping.
        /// </summary>
        [Display(Name = "Säte", ShortName = "Säte")]
        public string Seat { get { return AsString(19); } }

        [AdminDBName("LEVNAMN")]
        [Display(Name = "Levnamn", ShortName = "Levnamn")]
        public string Delivery_name { get { return AsString(20); } }

        [AdminDBName("LEVPOSTADR")]
        [Display(Name = "Lev. adress 1", ShortName = "Levadr1")]
        public string Delivery_address { get { return AsString(21); } }

        [AdminDBName("LEVPOSTADR2")]
        [Display(Name = "Lev. adress 2", ShortName = "Levadr2")]
        public string Delivery_address2 { get { return AsString(22); } }

        [AdminDBName("LEVPOSTNR")]
        [Display(Name = "Lev. postnr.", ShortName = "Lev. postnr")]
        public string Delivery_zipcode { get { return AsString(23); } }

        [AdminDBName("LEVORT")]
        [Display(Name = "Lev. ort.", ShortName = "Lev. ort")]
        public string Delivery_city { get { return AsString(24); } }

        /// <summary>
        /// Delivery_mailing_address (field 25) is separate from Delivery_address and
        /// Delivery_address2, and GetDeliveryAddress does not read it.
        /// </summary>
        public string Delivery_mailing_address { get { return AsString(25); } }

        [AdminDBName("LEVLAND")]
        [Display(Name = "Lev. land", ShortName = "Levland")]
        public string Delivery_country { get { return AsString(26); } }

        [AdminDBName("LEVTEL")]
        [Display(Name = "Lev. tel1.", ShortName = "Lev. tel1")]
        public string Delivery_telephone { get { return AsString(27); } }

        [AdminDBName("LEVREF")]
        [Display(Name = "Lev. referens", ShortName = "Lev. ref")]
        public string Delivery_reference { get { return AsString(28); } }

        [AdminDBName("EANLOC")]
        [Display(Name = "GLN", ShortName = "GLN")]
        public string Eanloc { get { return AsString(29); } }

        [AdminDBName("LEVEANLOC")]
        [Display(Name = "Lev. GLN", ShortName = "Lev. GLN")]
        public string Delivery_eanloc { get { return AsString(30); } }

        /// <summary>
        /// The bank fields 31 to 37 carry no attributes, and neither address builder below uses
        /// them.
        /// </summary>
        public string Iban_number { get { return AsString(31); } }

        public string Swift_adress { get { return AsString(32); } }

        public string Bank_name { get { return AsString(33); } }

        public string Bank_adress { get { return AsString(34); } }

        public string Bank_adress2 { get { return AsString(35); } }

        public string Bank_zipcode { get { return AsString(36); } }

        public string Bank_city { get { return AsString(37); } }

        /// <summary>
        /// GetInvoiceAddress takes its country code from this field (38), not from
        /// Address_code_of_country (40).
        /// </summary>
        [AdminDBName("LANDKOD")]
        [Display(Name = "Landskod")]
        [Description("Företagets land (kod)")]
        public string Code_of_country { get { return AsString(38); } }

        public string Account_number { get { return AsString(39); } }

        public string Address_code_of_country { get { return AsString(40); } }

        /// <summary>
        /// GetDeliveryAddress takes its country code from this field (41), kept apart from the
        /// invoice-side code at 38.
        /// </summary>
        [AdminDBName("LEVLANDKOD")]
        [Display(Name = "Levlandkod")]
        [Description("Företagets leveransadress (kod)")]
        public string Delivery_code_of_country { get { return AsString(41); } }

        public bool Tax_reduction_activated { get { return AsBoolean(42); } }

        public double Tax_reduction_percent { get { return AsDouble(43); } }

        public double Tax_reduction_max_amount { get { return AsDouble(44); } }

        public string Program { get { return AsString(45); } }

        public double Database_version { get { return AsDouble(46); } }

        public bool Quantity_accounting_activaTED { get { return AsBoolean(47); } }

        public bool Transactioninfo_activated { get { return AsBoolean(48); } }

        public bool Subaccounts_activated { get { return AsBoolean(49); } }

        public string Language_code { get { return AsString(50); } }

        public string Currency_code { get { return AsString(51); } }

        public string Default_sup_inv_attest { get { return AsString(52); } }

        public string Default_supplier_paym_terms { get { return AsString(53); } }

        public string Default_supplier_deliv_terms { get { return AsString(54); } }

        public string Default_supplier_deliv_way { get { return AsString(55); } }

        public string Default_supplier_our_reference { get { return AsString(56); } }

        public bool Default_sup_inv_attest_activated { get { return AsBoolean(57); } }

        /// <summary>
        /// These are eight price-list rounding fields: round_fromN sits at field 57 + N and roundN
        /// at field 61 + N. For example, round_from2 is field 59 and round2 is field 63.
        /// </summary>
        public double Default_price_list_round_from1 { get { return AsDouble(58); } }

        public double Default_price_list_round_from2 { get { return AsDouble(59); } }

        public double Default_price_list_round_from3 { get { return AsDouble(60); } }

        public double Default_price_list_round_from4 { get { return AsDouble(61); } }

        public double Default_price_list_round1 { get { return AsDouble(62); } }

        public double Default_price_list_round2 { get { return AsDouble(63); } }

        public double Default_price_list_round3 { get { return AsDouble(64); } }

        public double Default_price_list_round4 { get { return AsDouble(65); } }

        public string Default_article_group { get { return AsString(66); } }

        public string Default_article_accounting_code { get { return AsString(67); } }

        public string Default_article_unit_code { get { return AsString(68); } }

        public bool Default_article_stock_goodS { get { return AsBoolean(69); } }

        public string Sni_code { get { return AsString(70); } }

        public bool Ver_series_activated { get { return AsBoolean(71); } }

        public bool Price_4_decimals_activated { get { return AsBoolean(72); } }

        public double Default_article_barcode_type { get { return AsDouble(73); } }

        public bool Barcode_activated { get { return AsBoolean(74); } }

        /// <summary>
        /// create a full Invoice address
        /// </summary>
        public Address GetInvoiceAddress() {
            // Fills a new Address from the company's own fields. The mailing address goes to
            // Address1 and the visiting address to Address3, leaving Address2 unset. The country
            // code comes from Code_of_country and the GS1 location number from Eanloc. The
            // InvoiceAddress enum value is stored as its int value.
            return new Address {
                Address1 = Mailing_address,
                Address3 = Visiting_address,
                Name = Name,
                City = City,
                ZipCode = Zipcode,
                CountryCode = Code_of_country,
                CountryName = Country,
                GS1LocNo = Eanloc,
                AddressType = (int)Address.AddressTypes.InvoiceAddress
            };
        }

        /// <summary>
        /// create a full Delivery address
        /// </summary>
        public Address GetDeliveryAddress() {
            // Works like GetInvoiceAddress but reads the delivery fields. Delivery_address and
            // Delivery_address2 fill Address1 and Address2, Address3 is left unset, and the type
            // is DeliveryAddress as an int. Each call reads the properties again and returns a new
            // Address.
            return new Address {
                Address1 = Delivery_address,
                Address2 = Delivery_address2,
                Name = Delivery_name,
                City = Delivery_city,
                ZipCode = Delivery_zipcode,
                CountryCode = Delivery_code_of_country,
                CountryName = Delivery_country,
                GS1LocNo = Delivery_eanloc,
                AddressType = (int)Address.AddressTypes.DeliveryAddress
            };
        }
    }
}
