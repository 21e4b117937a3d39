/*
 * Maps one supplier payment record onto typed properties, each reading and writing a fixed field
 * index through the base model's typed accessors. AdminDBTableName and AdminDBName tie the class
 * and each property to a table name and a column name, and Description gives a display label, so
 * code can read these attributes by reflection. Property order does not follow field order:
 * several indices are out of sequence, and Id and Timestamp are set up differently from the rest.
 * Indices 0 to 48 are each used exactly once.
 */
using AdkNet4Wrapper;
using BELNOLIO.Adk.Attributes;
using System;
using System.ComponentModel;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// The table name is read back through AdminDBTableNameAttribute.TableName; the base
    /// constructor separately binds the record to AdkTables.SupplierPayments.
    /// </summary>
    [AdminDBTableName("LEVBETSPEC")]
    public class SupplierPayment : AdkModel
    {
        /// <summary>
        /// Passes only the table selector to AdkModel and sets no sort order, unlike AdkSeller and
        /// BookingYear.
        /// </summary>
        public SupplierPayment() : base(AdkTables.SupplierPayments) { }



        /// <summary>
        /// A plain auto-property that is not stored in any record field, so it lives only on this
        /// object and stays null until it is set.
        /// </summary>
        [Description("Id")]
        [AdminDBName("ID")]
        public Nullable<long> Id { get; set; }
        

        [Description("Betalnr")]
        [AdminDBName("UTBETORD")]
        public double Payorder
        {
            // Every indexed getter reads the record currently loaded in the base model; the
            // setters change only that record, and nothing in this class writes it back.
            get { return AsDouble(0); }
            set { SetAsDouble(0, value); }
        }

        [Description("Radnr")]
        [AdminDBName("UTBETRAD")]
        public long Rownumber
        {
            // Read through the integer accessor but written through SetAsDouble. The long converts
            // implicitly to double, which holds any value up to 2^53 exactly.
            get { return AsInteger(1); }
            set { SetAsDouble(1, value); }
        }

        [Description("Leverantörbetalningnummer")]
        [AdminDBName("LEVBETNR")]
        public long Nr
        {
            get { return AsInteger(2); }
            // Uses the same pairing as Rownumber, an integer read and a double write, at index 2.
            set { SetAsDouble(2, value); }
        }

        [Description("Typ")]
        [AdminDBName("TYP")]
        public string Type
        {
            get { return AsString(3); }
            set { SetAsString(3, value); }
        }

        [Description("Undertyp")]
        [AdminDBName("SUBTYP")]
        public string Subtype
        {
            get { return AsString(4); }
            set { SetAsString(4, value); }
        }

        [Description("Leverantörsfakturanummer")]
        [AdminDBName("FKTLOEPNR")]
        public string Invoice_nr
        {
            // Invoice_nr and Date at index 6 share one Description label, so looking up a property
            // by its label finds two.
            get { return AsString(5); }
            set { SetAsString(5, value); }
        }

        [Description("Leverantörsfakturanummer")]
        [AdminDBName("DATUM")]
        public DateTime Date
        {
            // Read with AsDateTime and written with SetAsDate; Expdate, Paydate and Timestamp use
            // the same pair.
            get { return AsDateTime(6); }
            set { SetAsDate(6, value); }
        }

        [Description("Förfallodatum")]
        [AdminDBName("FFDATUM")]
        public DateTime Expdate
        {
            get { return AsDateTime(7); }
            set { SetAsDate(7, value); }
        }

        [Description("Belopp i valuta")]
        [AdminDBName("BELOPP_V")]
        public double Amount_v
        {
            get { return AsDouble(8); }
            set { SetAsDouble(8, value); }
        }

        [Description("Belopp i inhemsk valuta")]
        [AdminDBName("BELOPP_I")]
        public double Amount_i
        {
            get { return AsDouble(9); }
            set { SetAsDouble(9, value); }
        }

        [Description("Info")]
        [AdminDBName("INFO")]
        public string Info
        {
            get { return AsString(10); }
            set { SetAsString(10, value); }
        }

        [Description("OCR")]
        [AdminDBName("OCR")]
        public string OCR
        {
            get { return AsString(11); }
            set { SetAsString(11, value); }
        }

        [Description("Skuldkonto")]
        [AdminDBName("SKONTO")]
        public string Saccount
        {
            get { return AsString(12); }
            set { SetAsString(12, value); }
        }

        [Description("Utbetalningskonto")]
        [AdminDBName("UKONTO")]
        public string Uaccount
        {
            get { return AsString(13); }
            set { SetAsString(13, value); }
        }

        [Description("Rad")]
        [AdminDBName("RAD")]
        public double Row
        {
            // Row at index 14 is separate from Rownumber at index 1; Row is a double, while
            // Rownumber is read as an integer.
            get { return AsDouble(14); }
            set { SetAsDouble(14, value); }
        }

        [Description("Journalnummer")]
        [AdminDBName("JOURN_NR")]
        public double Journal
        {
            get { return AsDouble(15); }
            set { SetAsDouble(15, value); }
        }

        [Description("Vernr")]
        [AdminDBName("VER_NR")]
        public double Vernr
        {
            get { return AsDouble(16); }
            set { SetAsDouble(16, value); }
        }

        [Description("Betald")]
        [AdminDBName("BETALD")]
        public Boolean Payed
        {
            // A non-nullable bool, so the value goes straight to SetAsBoolean, unlike the nullable
            // flags in AdkSeller.
            get { return AsBoolean(17); }
            set { SetAsBoolean(17, value); }
        }

        [Description("Makulerad")]
        [AdminDBName("MAKUL")]
        public Boolean Cancelled
        {
            // Like Payed, this is a plain bool, so no null case can reach the setter.
            get { return AsBoolean(18); }
            set { SetAsBoolean(18, value); }
        }

        [Description("Con_spec")]
        [AdminDBName("KOPPL_SPEC")]
        public double Con_spec
        {
            get { return AsDouble(19); }
            set { SetAsDouble(19, value); }
        }

        [Description("Betalsätt")]
        [AdminDBName("BETSAETT")]
        public double Payment_code
        {
            get { return AsDouble(20); }
            set { SetAsDouble(20, value); }
        }

        [Description("Leverantörsnummer")]
        [AdminDBName("LEVNR")]
        public string Supplier_nr
        {
            get { return AsString(21); }
            set { SetAsString(21, value); }
        }

        [Description("Leverantörsnamn")]
        [AdminDBName("NAMN")]
        public string Supplier_name
        {
            get { return AsString(22); }
            set { SetAsString(22, value); }
        }

        [Description("Kundnr")]
        [AdminDBName("KUNDNR")]
        public string Supplier_customer_nr
        {
            get { return AsString(23); }
            set { SetAsString(23, value); }
        }

        [Description("Postadress")]
        [AdminDBName("POSTADR")]
        public string Supplier_adr1
        {
            get { return AsString(24); }
            set { SetAsString(24, value); }
        }

        [Description("Postadress 2")]
        [AdminDBName("POSTADR2")]
        public string Supplier_adr2
        {
            get { return AsString(25); }
            set { SetAsString(25, value); }
        }

        [Description("Postadress 2")]
        [AdminDBName("ORT")]
        public string Supplier_city
        {
            // Uses index 27, while Supplier_zipcode below uses 26, so property order differs from
            // field order here; the city also reuses the Description label of Supplier_adr2.
            get { return AsString(27); }
            set { SetAsString(27, value); }
        }

        [Description("Postnr")]
        [AdminDBName("POSTNR")]
        public string Supplier_zipcode
        {
            get { return AsString(26); }
            set { SetAsString(26, value); }
        }

        [Description("Land")]
        [AdminDBName("LAND")]
        public string Supplier_country
        {
            get { return AsString(28); }
            set { SetAsString(28, value); }
        }

        [Description("Kontonummer")]
        [AdminDBName("KONTONR")]
        public string Account_nr
        {
            // Index 29 is skipped here because it belongs to Currency further down.
            get { return AsString(30); }
            set { SetAsString(30, value); }
        }

        [Description("Valutakurs")]
        [AdminDBName("BETKURSR")]
        public string Currency_rate
        {
            // The rate is kept as text, so callers have to parse it before doing any arithmetic
            // with it.
            get { return AsString(31); }
            set { SetAsString(31, value); }
        }

        [Description("Belopp")]
        [AdminDBName("XXXXX")]
        public double Kamount_v
        {
            // Indices 32 to 34 hold three more double amounts that share one Description label, so
            // the label alone cannot tell them apart.
            get { return AsDouble(32); }
            set { SetAsDouble(32, value); }
        }

        [Description("Belopp")]
        [AdminDBName("XXXXX")]
        public double Aamount_v
        {
            get { return AsDouble(33); }
            set { SetAsDouble(33, value); }
        }

        [Description("Belopp")]
        [AdminDBName("XXXXX")]
        public double Aamount_i
        {
            get { return AsDouble(34); }
            set { SetAsDouble(34, value); }
        }

        [Description("Valutakonto")]
        [AdminDBName("VALUTAKNT")]
        public double Currency_account
        {
            get { return AsDouble(35); }
            set { SetAsDouble(35, value); }
        }

        [Description("Valuta")]
        [AdminDBName("VALUTAKOD")]
        public double Currency
        {
            // Reads index 29, which in field order sits between Supplier_country (28) and
            // Account_nr (30).
            get { return AsDouble(29); }
            set { SetAsDouble(29, value); }
        }

        [Description("Avgiftskod")]
        [AdminDBName("BG_AVGKOD")]
        public string Fee_code
        {
            get { return AsString(36); }
            set { SetAsString(36, value); }
        }

        [Description("Avgiftsbelopp")]
        [AdminDBName("AVGIFT_I")]
        public string Fee_amount
        {
            // The fee amount is carried as a string, not as a double like the other amounts.
            get { return AsString(37); }
            set { SetAsString(37, value); }
        }

        [Description("Avgiftskonto")]
        [AdminDBName("AVGKONTO")]
        public double Fee_account
        {
            // Account numbers differ in type: Fee_account and Currency_account are doubles, while
            // Saccount, Uaccount and Account_nr are strings.
            get { return AsDouble(38); }
            set { SetAsDouble(38, value); }
        }

        [Description("Verserie")]
        [AdminDBName("VER_SERIE")]
        public string Ver_serie
        {
            get { return AsString(39); }
            set { SetAsString(39, value); }
        }

        [Description("Betaldatum")]
        [AdminDBName("BETDAT")]
        public DateTime Paydate
        {
            get { return AsDateTime(40); }
            set { SetAsDate(40, value); }
        }

        [Description("Betalförslag")]
        [AdminDBName("?????")]
        public double Amount
        {
            get { return AsDouble(41); }
            set { SetAsDouble(41, value); }
        }

        [Description("Fakturanummer")]
        [AdminDBName("FKTNR")]
        public string Invnr
        {
            get { return AsString(42); }
            set { SetAsString(42, value); }
        }

        [Description("Plusgiro")]
        [AdminDBName("PGiro")]
        public string PGiro
        {
            get { return AsString(43); }
            set { SetAsString(43, value); }
        }

        [Description("Bankgiro")]
        [AdminDBName("BGIRO")]
        public string BGiro
        {
            // The giro numbers at 43 and 44 are strings, so leading zeros and separators are kept
            // as entered.
            get { return AsString(44); }
            set { SetAsString(44, value); }
        }

        /// <summary>
        /// Carries the same AdminDBName as Vernr but maps to index 45 and returns text rather than
        /// a double.
        /// </summary>
        [Description("Vernr")]
        [AdminDBName("VER_NR")]
        public string Ver_id
        {
            get { return AsString(45); }
            set { SetAsString(45, value); }
        }

        [Description("Status")]
        [AdminDBName("XXXXX")]
        public string Status
        {
            get { return AsString(46); }
            set { SetAsString(46, value); }
        }

        [Description("Betaltext")]
        [AdminDBName("RADINFO")]
        public string Paytxt
        {
            get { return AsString(47); }
            set { SetAsString(47, value); }
        }

        /// <summary>
        /// The only property with no AdminDBName attribute.
        /// </summary>
        [Description("Tidsstämpel")]            
        public DateTime Timestamp
        {
            get { return AsDateTime(48); }
            set { SetAsDate(48, value); }
        }

    }
}
