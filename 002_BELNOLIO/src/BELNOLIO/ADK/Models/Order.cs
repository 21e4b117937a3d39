using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// The header is bound to the OOF table and to AdkTables.Order through the base constructor,
    /// while the row blocks created in AddRows and ClearRows use AdkTables.Orderrows, so header and
    /// lines come from different tables.
    /// </summary>
    [AdminDBTableName("OOF"),
     Description("Order"),
     DisplayName("Order"),
     Category("Order")]
    public class Order : AdkModel
    {
        /// <summary>
        /// Sets the document-number sort order that is in effect when Find searches for an order
        /// number string. RowStruct starts at 0, so no row struct is recorded until LoadRows
        /// assigns the one returned by GetChildRowData.
        /// </summary>
        public Order()
            : base(AdkTables.Order)
        {
            AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.SORTBY_DOKNR;
            RowStruct = 0;
        }

        /// <summary>
        /// Managed OrderRow wrappers for the order lines, in native index order. It is null until
        /// LoadRows runs and again after DeallocRows. AddRows, ClearRows, RemoveAllRows and the
        /// static DeleteRow do not update it, so only LoadRows and the instance DeleteRow keep it
        /// in step with the record.
        /// </summary>
        public OrderRow[] rows { get; set; }

        /// <summary>
        /// OrderDate and DeliveryDate are aliases for Document_date1 and Document_date2, so writing
        /// either name changes the same slot, 8 or 9. The column and display attributes sit on
        /// these aliases rather than on the raw date properties.
        /// </summary>
        [AdminDBName("DATUM1"),
        System.ComponentModel.DataAnnotations.Display(Name = "Orderdatum")]
        public DateTime OrderDate
        {
            get { return Document_date1; }
            set { Document_date1 = value; }
        }
        [AdminDBName("DOKTYP")]
        public string DocumentType
        {
            get { return "O"; }
        }
        [AdminDBName("DATUM2"),
        System.ComponentModel.DataAnnotations.Display(Name = "Leveransdatum")]
        public DateTime DeliveryDate
        {
            get { return Document_date2; }
            set { Document_date2 = value; }
        }
        /// <summary>
        /// Slot 0 is read as a long but written through SetAsDouble, so the long is widened to
        /// double, and numbers above 2^53 would not survive that conversion exactly. The static
        /// helpers set this before UpdateRecord to choose which order to change.
        /// </summary>
        [AdminDBName("DOKNR"),
        System.ComponentModel.DataAnnotations.Display(Name = "Ordernr")]
        public long Document_number { get { return AsLong(0); } set { SetAsDouble(0, value); } } 
        /// <summary>
        /// Connection numbers 1–4 (slots 1–4) are read-only here. Offer_number, Invoice_number,
        /// Rest_order_number and Original_order_number further down give int views of the same four
        /// values.
        /// </summary>
        public long Document_connection_number1 { get { return AsLong(1); } }
        public long Document_connection_number2 { get { return AsLong(2); } }
        public long Document_connection_number3 { get { return AsLong(3); } }
        public long Document_connection_number4 { get { return AsLong(4); } }
        /// <summary>
        /// The writable flags in slots 5, 6, 7, 10, 11 and 12 are the ones the static Set* helpers
        /// below update one at a time on a fresh Order.
        /// </summary>
        [AdminDBName("EJ_KLAR"),
        System.ComponentModel.DataAnnotations.Display(Name = "Ej klar")]
        public bool Document_not_done { get { return AsBoolean(5); } set { SetAsBoolean(5, value); } }
        [AdminDBName("UTSK"),
        System.ComponentModel.DataAnnotations.Display(Name = "Utskriven")]
        public bool Document_printed { get { return AsBoolean(6); } set { SetAsBoolean(6, value); } }
        [AdminDBName("MAKUL"),
        System.ComponentModel.DataAnnotations.Display(Name = "Makulerad")]
        public bool Document_cancelled { get { return AsBoolean(7); } set { SetAsBoolean(7, value); } }
        public DateTime Document_date1 { get { return AsDateTime(8); } set { SetAsDate(8, value); } }
        public DateTime Document_date2 { get { return AsDateTime(9); } set { SetAsDate(9, value); } }
        [AdminDBName("ORDERLEV"),
        System.ComponentModel.DataAnnotations.Display(Name = "Levererad")]
        public bool Order_delivered { get { return AsBoolean(10); } set { SetAsBoolean(10, value); } }

        /// <summary>
        /// Returns true whenever connection number 4, the value also exposed as
        /// Original_order_number, is nonzero. Despite the nullable return type it never yields
        /// null. Example: slot 4 holding 1017 gives true, and 0 gives false.
        /// </summary>
        public bool? IsBackOrder() { return Document_connection_number4 != 0; }

        [AdminDBName("ORDERPLOCK"),
        System.ComponentModel.DataAnnotations.Display(Name = "Plocklista")]
        public bool Order_pick_printed { get { return AsBoolean(11); } set { SetAsBoolean(11, value); } }
        [AdminDBName("DB_OOF_DELIVERY_NOTE_PRINTED"),
        System.ComponentModel.DataAnnotations.Display(Name = "Följesedel")]
        public bool Order_delivery_note_printed { get { return AsBoolean(12); } set { SetAsBoolean(12, value); } }
        [AdminDBName("FKTTYP"),
        System.ComponentModel.DataAnnotations.Display(Name = "Fakturatyp")]
        public string Type_of_invoice { get { return AsString(13); } } 
        /// <summary>
        /// AdminLength gives a column width for each string field, but the setters pass the value
        /// straight to SetAsString with no truncation or length check of their own. A 20-character
        /// customer number therefore reaches SetAsString whole, even though the attribute says 16.
        /// </summary>
        [AdminDBName("KUNDNR"),
        AdminLength(16),
        System.ComponentModel.DataAnnotations.Display(Name = "Kundnr")]
        public string Customer_number { get { return AsString(14); } set { SetAsString(14, value); } } 
        [AdminDBName("NAMN"),
        AdminLength(50),
        System.ComponentModel.DataAnnotations.Display(Name = "Namn")]
        public string Customer_name { get { return AsString(15); } set { SetAsString(15, value); } }
        [AdminDBName("POSTADR"),
        AdminLength(35),
        System.ComponentModel.DataAnnotations.Display(Name = "Postadr1")]
        public string Mailing_address1 { get { return AsString(16); } set { SetAsString(16, value); } } 
        [AdminDBName("POSTADR2"),
        AdminLength(35),
        System.ComponentModel.DataAnnotations.Display(Name = "Postadr2")]
        public string Mailing_address2 { get { return AsString(17); } set { SetAsString(17, value); } }
        [AdminDBName("POSTNR"),
        AdminLength(12),
        System.ComponentModel.DataAnnotations.Display(Name = "Postnr")]
        public string Zipcode { get { return AsString(18); } set { SetAsString(18, value); } }
        [AdminDBName("ORT"),
        AdminLength(24),
        System.ComponentModel.DataAnnotations.Display(Name = "Ort")]
        public string City { get { return AsString(19); } set { SetAsString(19, value); } }
        [AdminDBName("LAND"),
        AdminLength(24),
        System.ComponentModel.DataAnnotations.Display(Name = "Land")]
        public string Country { get { return AsString(20); } set { SetAsString(20, value); } }
        /// <summary>
        /// The delivery fields (slots 21–26, 109 and 114) feed GetDeliveryAddress. Delivery_zipcode
        /// and Delivery_mailing_address1 are the only two that HasDeliveryAddress looks at.
        /// </summary>
        [AdminDBName("LEVNAMN"),
        AdminLength(50),
        System.ComponentModel.DataAnnotations.Display(Name = "Levnamn")]
        public string Delivery_name { get { return AsString(21); } set { SetAsString(21, value); } }
        [AdminDBName("LEVADR"),
        AdminLength(35),
        System.ComponentModel.DataAnnotations.Display(Name = "Levadress 1")]
        public string Delivery_mailing_address1 { get { return AsString(22); } set { SetAsString(22, value); } }
        [AdminDBName("LEVADR2"),
        AdminLength(35),
        System.ComponentModel.DataAnnotations.Display(Name = "Levadress 2")]
        public string Delivery_mailing_address2 { get { return AsString(23); } set { SetAsString(23, value); } } 

        /// <summary>
        /// Creates an invoice from an existing order. The new Invoice gets only Order_number set
        /// before AddRecord, and its Document_number is read back afterwards, so the returned value
        /// is whatever number the added record carries. The return expression is evaluated before
        /// the using block disposes the Invoice.
        /// </summary>
        public static long CreateInvoice(long orderno)
        {
            using (Invoice inv = new Invoice())
            {
                inv.Order_number = orderno;
                inv.AddRecord();
                return inv.Document_number;
            }
        }

        /// <summary>
        /// Writes only the ORDERTDATE slot (122) of the order with the given number. Like the Set*
        /// helpers further down, it uses a throwaway Order that the using block disposes even if
        /// UpdateRecord throws.
        /// </summary>
        public static void SetShipVerDate(long orderno, DateTime date)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = orderno;
                ord.Stock_ship_ver_date = date;
                ord.UpdateRecord();
            }
        }

        [AdminDBName("LEVPOSTNR"),
        AdminLength(12),
        System.ComponentModel.DataAnnotations.Display(Name = "Levpostnr")]
        public string Delivery_zipcode { get { return AsString(24); } set {SetAsString(24,value);} } 
        [AdminDBName("LEVORT"),
        System.ComponentModel.DataAnnotations.Display(Name = "Levort")]
        public string Delivery_city { get { return AsString(25); } set { SetAsString(25, value); } } 
        [AdminDBName("LEVLAND"),
        System.ComponentModel.DataAnnotations.Display(Name = "Levland")]
        public string Delivery_country { get { return AsString(26); } set { SetAsString(26, value); } } 
        [AdminDBName("ERREF"),
        AdminLength(50),
        System.ComponentModel.DataAnnotations.Display(Name = "Er referens")]
        public string Customer_reference_name { get { return AsString(27); } set { SetAsString(27, value); } }
        [AdminDBName("ERORDER"),
        AdminLength(25),
        System.ComponentModel.DataAnnotations.Display(Name = "Ert ordernr")]
        public string Customer_order_number { get { return AsString(28); } set { SetAsString(28, value); } } 
        [AdminDBName("eroffref"),
        System.ComponentModel.DataAnnotations.Display(Name = "Er referenskod")]
        public string Customer_reference_number { get { return AsString(29); } } 
        [AdminDBName("VAARREF"),
        AdminLength(25),
        System.ComponentModel.DataAnnotations.Display(Name = "Vår referens")]
        public string Our_reference_name { get { return AsString(30); } set { SetAsString(30, value); } }
        [AdminDBName("DISTRIKT"),
        AdminLength(8),
        System.ComponentModel.DataAnnotations.Display(Name = "Distrikt")]
        public string District_code { get {return AsString(31);}} 
        [AdminDBName("SAELJARE"),
        AdminLength(10),
        System.ComponentModel.DataAnnotations.Display(Name = "Säljare")]
        public string Seller_code { get { return AsString(32); } set { SetAsString(32, value); } }
        [AdminDBName("VALUTAKOD"),
        AdminLength(4),
        System.ComponentModel.DataAnnotations.Display(Name = "Valuta")]
        public string Currency_code { get { return AsString(33); } set { SetAsString(33, value); } }
        [AdminDBName("SPRAAKKOD"),
        AdminLength(4),
        System.ComponentModel.DataAnnotations.Display(Name = "Språk")]
        public string Language_code { get { return AsString(34); } }
        [AdminDBName("VALUTAKURS"),
        System.ComponentModel.DataAnnotations.Display(Name = "Valutakurs")]
        public double Currency_rate { get { return AsDouble(35); } } 
        [AdminDBName("VALUTAENH"),
        System.ComponentModel.DataAnnotations.Display(Name = "Valutakursenhet")]
        public double Currency_unit { get { return AsDouble(36); } }  
        [AdminDBName("KRAVBREV"),
        System.ComponentModel.DataAnnotations.Display(Name = "Påminnelse")]
        public bool Reminder { get { return AsBoolean(37); } } 
        [AdminDBName("KRAVAVG"),
        System.ComponentModel.DataAnnotations.Display(Name = "Påminnelseavgift")]
        public bool Demand_fee { get { return AsBoolean(38); } } 
        [AdminDBName("RAENTEFKT"),
        System.ComponentModel.DataAnnotations.Display(Name = "Räntefaktura")]
        public bool Invoice_interest { get { return AsBoolean(39); } } 
        [AdminDBName("EXPORT"),
        System.ComponentModel.DataAnnotations.Display(Name = "Export")]
        public bool Export { get { return AsBoolean(40); } } 
        [AdminDBName("INKLMOMS"),
        System.ComponentModel.DataAnnotations.Display(Name = "Inklusive moms")]
        public bool Including_vat { get { return AsBoolean(41); } set { SetAsBoolean(41, value); } } 
        [AdminDBName("RESTN_EJ"),
        System.ComponentModel.DataAnnotations.Display(Name = "Skapa inte restorder")]
        public bool Do_not_create_backorder { get { return AsBoolean(42); } set { SetAsBoolean(42, value); } } 
        [AdminDBName("PRISL"),
        System.ComponentModel.DataAnnotations.Display(Name = "Prislista")]
        public string List_of_price_code { get { return AsString(43); } } 
        [AdminDBName("FKTRBT"),
        System.ComponentModel.DataAnnotations.Display(Name = "Fakturarabatt")]
        public double Invoice_discount { get { return AsDouble(44); } } 
        [AdminDBName("KUNDRBTNR"),
        System.ComponentModel.DataAnnotations.Display(Name = "Rabattavtal")]
        public string Code_of_discount { get { return AsString(45); } } 
        [AdminDBName("BETVILLK"),
        System.ComponentModel.DataAnnotations.Display(Name = "Betalvilkkor")]
        public string Code_of_terms_of_payment { get { return AsString(46); } set { SetAsString(46, value); } } 
        [AdminDBName("LEVVILLK"),
        System.ComponentModel.DataAnnotations.Display(Name = "Leveransvillkor")]
        public string Code_of_terms_of_delivery { get { return AsString(47); } set { SetAsString(47, value); } } 
        [AdminDBName("LEVSAETT"),
        System.ComponentModel.DataAnnotations.Display(Name = "Leveranssätt")]
        public string Code_of_way_of_delivery { get { return AsString(48); } set { SetAsString(48, value); } } 
        [AdminDBName("TXT1"),
        AdminLength(60),
        System.ComponentModel.DataAnnotations.Display(Name = "Text1", ShortName = "Text1")]
        public string Text1 { get { return AsString(49); } set { SetAsString(49, value); } } 
        [AdminDBName("TXT2"),
        AdminLength(60),
        System.ComponentModel.DataAnnotations.Display(Name = "Text2", ShortName = "Text2")]
        public string Text2 { get { return AsString(50); } set { SetAsString(50, value); } } 
        [AdminDBName("TXT3"),
        AdminLength(60),
        System.ComponentModel.DataAnnotations.Display(Name = "Text3", ShortName = "Text3")]
        public string Text3 { get { return AsString(51); } set { SetAsString(51, value); } } 
        /// <summary>
        /// The VAT rate, basis and amount slots (52–55 and 65–73) and most of the totals and
        /// account codes after them have only getters. Values computed for the order can be read
        /// through this model but not written.
        /// </summary>
        [AdminDBName("MOMS1")]
        public double Set_of_vat1 { get { return AsDouble(52); } } 
        [AdminDBName("MOMS2")]
        public double Set_of_vat2 { get { return AsDouble(53); } } 
        [AdminDBName("MOMS3")]
        public double Set_of_vat3 { get { return AsDouble(54); } } 
        [AdminDBName("MOMS4")]
        public double Set_of_vat4 { get { return AsDouble(55); } } 
        [AdminDBName("FRAKT"),
        System.ComponentModel.DataAnnotations.Display(Name = "Frakt")]
        public double Cargo_amount { get { return AsDouble(56); } set { SetAsDouble(56, value); } } 
        [System.ComponentModel.DataAnnotations.Display(Name = "Frakt MOMS")]
        public string Cargo_vat_code { get { return AsString(57); } } 
        [AdminDBName("EXPAVG"),
        System.ComponentModel.DataAnnotations.Display(Name = "Expeditionsavgift")]
        public double Dispatch_fee { get { return AsDouble(58); } set { SetAsDouble(58, value); } } 
        [AdminDBName("EXPAVGMK"),
        System.ComponentModel.DataAnnotations.Display(Name = "Exp. avg. MOMS")]
        public string Vat_code_dispatch_fee { get { return AsString(59); } } 
        [AdminDBName("AVRUND"),
        System.ComponentModel.DataAnnotations.Display(Name = "Avrundning")]
        public double Round_off { get { return AsDouble(60); } } 
        [AdminDBName("TOTALT"),
        System.ComponentModel.DataAnnotations.Display(Name = "Totalt")]
        public double Total_amount { get { return AsDouble(61); } } 
        [AdminDBName("SALDO"),
        System.ComponentModel.DataAnnotations.Display(Name = "Saldo")]
        public double Balance { get { return AsDouble(62); } } 
        [AdminDBName("PROJEKT"),
        System.ComponentModel.DataAnnotations.Display(Name = "Projekt")]
        public string Project_code { get { return AsString(63); } set { SetAsString(63, value); } } 
        [AdminDBName("RESENH"),
        System.ComponentModel.DataAnnotations.Display(Name = "Resultatenhet")]
        public string Profit_centre { get { return AsString(64); } set { SetAsString(64, value); } } 
        [AdminDBName("MOMSU0")]
        public double Basis_of_vat0 { get { return AsDouble(65); } } 
        [AdminDBName("MOMSU1")]
        public double Basis_of_vat1 { get { return AsDouble(66); } } 
        [AdminDBName("MOMSU2")]
        public double Basis_of_vat2 { get { return AsDouble(67); } } 
        [AdminDBName("MOMSU3")]
        public double Basis_of_vat3 { get { return AsDouble(68); } } 
        [AdminDBName("MOMSU4")]
        public double Basis_of_vat4 { get { return AsDouble(69); } } 
        [AdminDBName("MOMSBEL1")]
        public double Amount_of_vat1 { get { return AsDouble(70); } } 
        [AdminDBName("MOMSBEL2")]
        public double Amount_of_vat2 { get { return AsDouble(71); } } 
        [AdminDBName("MOMSBEL3")]
        public double Amount_of_vat3 { get { return AsDouble(72); } } 
        [AdminDBName("MOMSBEL4")]
        public double Amount_of_vat4 { get { return AsDouble(73); } } 
        [AdminDBName("RAENTA")]
        public double Penalty_interest_rate { get { return AsDouble(74); } } 
        [AdminDBName("KNTKUNDF")]
        public string Customer_demand_account { get { return AsString(75); } } 
        [AdminDBName("KNTFRAKT")]
        public string Cargo_account { get { return AsString(76); } } 
        [AdminDBName("KNTEXPAVG")]
        public string Dispatch_fee_account { get { return AsString(77); } } 
        [AdminDBName("SALDO_KR")]
        public double Balance2 { get { return AsDouble(78); } } 
        [AdminDBName("KVITTFKTNR")]
        public double Number_of_original_invoice { get { return AsDouble(80); } } 
        [AdminDBName("KNTMOMS1")]
        public string Vat1_account { get { return AsString(81); } } 
        [AdminDBName("KNTMOMS2")]
        public string Vat2_account { get { return AsString(82); } } 
        [AdminDBName("KNTMOMS3")]
        public string Vat3_account { get { return AsString(83); } } 
        [AdminDBName("KNTMOMS4")]
        public string Vat4_account { get { return AsString(84); } } 
        [AdminDBName("KNTAVRUND")]
        public string Round_off_account { get { return AsString(85); } } 
        [AdminDBName("KNTGIVRBT")]
        public string Discount_account { get { return AsString(86); } } 
        [AdminDBName("MOMSREGNR"),
        AdminLength(20),
        System.ComponentModel.DataAnnotations.Display(Name = "Vatnr")]
        public string Customer_invoice_vat_number { get { return AsString(87); } } 
        [AdminDBName("SAMLFAKT")]
        public bool Summary_invoice { get { return AsBoolean(88); } } 
        [AdminDBName("EU_KVARTAL")]
        public bool Eu_account_for_quarterly { get { return AsBoolean(89); } } 
        [AdminDBName("EU_TREPART")]
        public bool Eu_third_part_trade { get { return AsBoolean(90); } } 
        public bool Invoice_work_by_contract_sent { get { return AsBoolean(91); } } 
        public bool Invoice_work_by_contract_done { get { return AsBoolean(92); } } 
        [AdminDBName("SPARATEXT")]
        public bool Save_text { get { return AsBoolean(93); } } 
        [AdminDBName("UTSKEXTRA")]
        public bool Extra_document_printed { get { return AsBoolean(94); } set { SetAsBoolean(94, value); } }
        [AdminDBName("BESTORDER")]
        public bool Book_order { get { return AsBoolean(95); } } 
        [AdminDBName("BRUTTO")]
        public double Gross { get { return AsDouble(96); } } 
        [AdminDBName("NETTO")]
        public double Net { get { return AsDouble(97); } } 
        [AdminDBName("EXKLMOMS")]
        public double Excluding_of_vat { get { return AsDouble(98); } } 
        [AdminDBName("MOMSBEL")]
        public double Vat_amount { get { return AsDouble(99); } } 
        [AdminDBName("TBBEL_KR")]
        public double Contribution_margin { get { return AsDouble(100); } } 
        [AdminDBName("VAERDE_KR")]
        public double Value { get { return AsDouble(101); } } 
        [AdminDBName("TYPTXT")]
        public string Type_in_text { get { return AsString(102); } }
        /// <summary>
        /// Rows reads slot 103 as a string, the same slot into which AddRows and ClearRows put a
        /// new row block with AdkSetData. LoadRows reads the lines from the field index that
        /// GetChildRowData reports, not from this property.
        /// </summary>
        public string Rows { get { return AsString(103); } } 
        /// <summary>
        /// The count is read as an integer but written as text: the setter formats the int with
        /// ToString and stores it through SetAsString, so 5 is written as "5". AddRows and
        /// ClearRows update this count together with the row block.
        /// </summary>
        [AdminDBName("ANTALRADER")]
        public Int32 Nrows { get { return AsInteger(104); } set { SetAsString(104, value.ToString()); } }
        [AdminDBName("LOKALANM"),
        AdminLength(120),
        System.ComponentModel.DataAnnotations.Display(Name="Kommentar")]
        public string Local_remark { get { return AsString(105); } set { SetAsString(105, value); } } 
        [AdminDBName("KVITTFKTNR")]
        public double Credit_invoice_copy_number { get { return AsDouble(106); } } 
        public double Credit_invoice_copy_what { get { return AsDouble(107); } } 
        [AdminDBName("EANLOC"),
        System.ComponentModel.DataAnnotations.Display(Name="Eanlok")]
        public string Eanloc { get { return AsString(108); } set { SetAsString(108, value); } } 
        [AdminDBName("LEVEANLOC"),
        System.ComponentModel.DataAnnotations.Display(Name="Leverans eanlok")]
        public string Delivery_eanloc { get { return AsString(109); } set { SetAsString(109, value); } } 
        [AdminDBName("SPEDITOR"),
        AdminLength(7),
        System.ComponentModel.DataAnnotations.Display(Name = "Speditör")]
        public string Dispatcher { get { return AsString(110); } set { SetAsString(110, value); } }
        [AdminDBName("KRFKTLAGER")]
        public bool Credit_note_storage_affect { get { return AsBoolean(111); } } 
        [AdminDBName("OCRNR"),
        System.ComponentModel.DataAnnotations.Display(Name="OCR")]
        public string Ocr_number { get { return AsString(112); } } 
        [AdminDBName("LANDKOD"),
        AdminLength(4),
        System.ComponentModel.DataAnnotations.Display(Name="Landskod")]
        public string Code_of_country { get { return AsString(113); } set { SetAsString(113, value); } } 
        [AdminDBName("LEVLANDKOD"),
        AdminLength(4),
        System.ComponentModel.DataAnnotations.Display(Name="Lev landskod")]
        public string Delivery_code_of_country { get { return AsString(114); } set { SetAsString(114, value); } } 
        public double Invoice_base { get { return AsDouble(115); } } 
        [AdminDBName("KONTRAKTNR"),
        AdminLength(15),
        System.ComponentModel.DataAnnotations.Display(Name="Kontraktsnummer")]
        public string Contractnr { get { return AsString(116); } set { SetAsString(116, value); } } 
        [AdminDBName("SANDVIKT")]
        public double Tot_shipwt { get { return AsDouble(117); } } 
        [AdminDBName("DATUM3")]
        public DateTime Document_date3 { get { return AsDateTime(118); } set { SetAsDate(118, value); } } 
        [AdminDBName("BYGGTJANST")]
        public bool Buildservice { get { return AsBoolean(119); } } 
        [AdminDBName("SENBETDAT")]
        public DateTime Last_payment { get { return AsDateTime(120); } } 
        [AdminDBName("KKVITTO")]
        public bool Cash_receipt { get { return AsBoolean(121); } }
        [AdminDBName("ORDERTDATE")]
        public DateTime Stock_ship_ver_date { get { return AsDateTime(122); } set { SetAsDate(122, value); } } 
        [AdminDBName("NEDEGENAVG")]
        public bool Reduced_general_pension_fee { get { return AsBoolean(123); } } 
        [AdminDBName("FKTKOMM")]
        public bool Created_invcom { get { return AsBoolean(124); } } 
        [AdminDBName("FKTKOMSKI")]
        public bool Created_send { get { return AsBoolean(125); } } 
        [AdminDBName("FKTKOMHAM")]
        public bool Created_received { get { return AsBoolean(126); } } 
        [AdminDBName("H_SKVHUS")]
        public bool Tax_reduction_included { get { return AsBoolean(127); } set { SetAsBoolean(127, value); } } 
        [AdminDBName("H_MANUELL")]
        public bool Tax_reduction_manually { get { return AsBoolean(128); } } 
        [AdminDBName("H_UNDERLAG")]
        public double Tax_reduction_tax_basis { get { return AsDouble(129); } } 
        [AdminDBName("H_SKATTRED")]
        public double Tax_reduction { get { return AsDouble(130); } } 
        /// <summary>
        /// The person count is read as an integer but written through SetAsDouble, so 2 is stored
        /// as 2.0.
        /// </summary>
        [AdminDBName("H_PERSANT")]
        public int Tax_reduction_number_of_persons { get { return AsInteger(131); } set { SetAsDouble(131, value); } } 
        [AdminDBName("H_ROTARB")]
        public bool Tax_reduction_building_work { get { return AsBoolean(132); } set { SetAsBoolean(132, value); } } 
        [AdminDBName("H_ORGNR")]
        public string Tax_reduction_housing_cooperative_identity_number { get { return AsString(133); } set { SetAsString(133, value); } } 
        [AdminDBName("H_FASTBET")]
        public string Tax_reduction_description_of_property { get { return AsString(134); } set { SetAsString(134, value); } } 
        [AdminDBName("H_ATTBET")]
        public double Tax_reduction_amount_to_pay { get { return AsDouble(135); } } 
        [AdminDBName("AVTAL_FAKTURA_DATUM")]
        public string Agreement_date_type { get { return AsString(136); } } 
        [AdminDBName("TIMESTAMP"),
        System.ComponentModel.DataAnnotations.Display(Name="Senast ändrad")]
        public DateTime Timestamp { get { return AsTimeStamp(137); } } 
        [AdminDBName("ref_sign"),
        System.ComponentModel.DataAnnotations.Display(Name="Er referens - Id", ShortName="Refid")]
        public string Customer_reference_sign { get { return AsString(138); } } 
        [AdminDBName("LEVADRID")]
        public double Delivery_id { get { return AsDouble(139); } } 
        public int Order_base { get { return AsInteger(140); } }
        public string Order_base_type { get { return AsString(141); } }
        [AdminDBName("EREDIREF"),
        System.ComponentModel.DataAnnotations.Display(Name="Elektronisk referens", ShortName="Elktr. ref")]
        public string Electronic_reference { get { return AsString(142); } set { SetAsString(142, value); } } 
        [AdminDBName("UTSKVAL")]
        public int PrintOption { get { return AsInteger(143); } } 
        [AdminDBName("UTSKVAL2")]
        public int PrintOption_DeliveryNote { get { return AsInteger(144); } } 
        [AdminDBName("UTSKVAL3")]
        public int PrintOption_Extra_document { get { return AsInteger(145); } } 
        /// <summary>
        /// These four int views convert the long connection numbers with Convert.ToInt32, which
        /// throws OverflowException for a value outside the int range. IsBackOrder tests the same
        /// value as Original_order_number for nonzero.
        /// </summary>
        [AdminDBName("KOPPL_DOK1"),
        System.ComponentModel.DataAnnotations.Display(Name="Offertnr")]
        public int Offer_number { get { return Convert.ToInt32(Document_connection_number1); } } 
        [AdminDBName("KOPPL_DOK2")]
        public int Invoice_number { get { return Convert.ToInt32(Document_connection_number2); } } 
        public int Rest_order_number { get { return Convert.ToInt32(Document_connection_number3); } } 
        public int Original_order_number { get { return Convert.ToInt32(Document_connection_number4); } }

        /// <summary>
        /// True om Delivery_zipcode eller Delivery_mailing_address1  eller båda har värde.
        /// </summary>
        public bool HasDeliveryAddress()
        {
            // Concatenating the two fields lets one blank test cover both. A null field appends
            // nothing, so a zip of "" and an address of " " combine to " ", which is whitespace
            // and gives false, while a zip of "12345" alone gives true. Delivery_name,
            // Delivery_city and the other delivery fields are not considered.
            var deliveryAddress = new StringBuilder();
            deliveryAddress.Append(this.Delivery_zipcode);
            deliveryAddress.Append(this.Delivery_mailing_address1);
            return !string.IsNullOrWhiteSpace(deliveryAddress.ToString());
        }

        public void AddRows(int i)
        {
            // The new count is the current Nrows plus i, so with 2 lines and i = 3 a block for 5
            // rows is created. A negative i makes the count smaller.
            var newRows = this.Nrows + i;

            // A whole new Orderrows block of the full size is created and then attached to slot
            // 103 in place of the old one. The rows array is left as it was, so call LoadRows
            // afterwards to get OrderRow wrappers over the new block.
            var newDataRow = AdkNet4Wrapper.Api.AdkCreateDataRow((int)AdkTables.Orderrows, newRows);
            // Nrows is written before the block is attached with AdkSetData. Both steps are needed
            // so that the stored count and the size of the attached block agree.
            this.Nrows = newRows;

            AdkNet4Wrapper.Api.AdkSetData(this.adkstruct, 103, newDataRow);
        }

        public void ClearRows(int i)
        {
            // Unlike AddRows, i is the absolute new row count, not an increment. ClearRows(0)
            // attaches an empty block and sets Nrows to 0, while ClearRows(4) attaches a fresh
            // four-row block however many lines existed before.
            var newRows = i;

            var newDataRow = AdkNet4Wrapper.Api.AdkCreateDataRow((int)AdkTables.Orderrows, newRows);
            this.Nrows = newRows;
            AdkNet4Wrapper.Api.AdkSetData(this.adkstruct, 103, newDataRow);
        }

        /// <summary>
        /// Works on a temporary Order that is disposed when the using block ends. Only
        /// Document_number is set on it before AdkDeleteRow is called with its AdkStruct and
        /// lineno.
        /// </summary>
        public static void DeleteRow(long orderno, int lineno)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = orderno;
                
                AdkNet4Wrapper.Api.AdkDeleteRow(ord.AdkStruct, lineno);
            }
        }
        /// <summary>
        /// Finds the row with Array.IndexOf, which uses the row's Equals, so the argument must be
        /// an element of rows. An absent row raises IndexOutOfRangeException, and a null rows array
        /// makes Array.IndexOf throw ArgumentNullException. The native child row is deleted first
        /// at the same index, and only then is the managed array rebuilt, so if DeleteChildRow
        /// throws, rows is left unchanged.
        /// </summary>
        public virtual void DeleteRow(OrderRow theRow)
        {
            var idx = Array.IndexOf(this.rows, theRow);
            if(idx < 0)
            {
                throw new IndexOutOfRangeException("The requested row isn't present in Rows.");
            }
            this.DeleteChildRow(idx);

            // List.Remove drops the first matching element, the same one IndexOf found. Afterwards
            // rows[idx] is the line that followed the deleted one, and the array is one shorter.
            var newRows = this.rows.ToList();
            newRows.Remove(theRow);
            this.rows = newRows.ToArray();
        }
        /// <summary>
        /// Rebuilds rows from scratch. GetChildRowData returns the row struct together with the row
        /// count, the field index holding the lines and a parent document value. Each line i from 0
        /// to nrow - 1 is fetched as a native pointer with AdkGetData and wrapped in an OrderRow,
        /// so rows[i] matches native row i. When nrow is 0 the result is an empty array, not null.
        /// </summary>
        public virtual void LoadRows()
        {
            this.RowStruct = 0;

            int nrow;
            int rowDataFieldIdx;
            string parentDoc;

            var newRows = new List<OrderRow>();
            
            RowStruct = GetChildRowData(out nrow, out rowDataFieldIdx, out parentDoc);

            for (int i = 0; i < nrow; i++)
            {
                // childPtr starts at 0 and is filled by reference for each index. Each OrderRow
                // wraps that pointer, so the wrappers belong to the block currently in the row
                // field and are replaced, not updated, when LoadRows runs again.
                int childPtr = 0;
                AdkNet4Wrapper.Api.AdkGetData(this.adkstruct, rowDataFieldIdx, i, ref childPtr);
                OrderRow childRow = new OrderRow(childPtr);
                newRows.Add(childRow);
            }
            this.rows = newRows.ToArray();
        }

        /// <summary>
        /// Copies the customer fields into a new Address, with Customer_name becoming Name and
        /// Eanloc becoming GS1LocNo. Each call builds a fresh object, so later changes to the order
        /// do not reach an Address returned earlier.
        /// </summary>
        public BeltaVex.Adk.Models.Address GetInvoiceAddress()
        {
            return new BeltaVex.Adk.Models.Address()
            {
                Address1 = this.Mailing_address1,
                Address2 = this.Mailing_address2,
                Name = this.Customer_name,
                City = this.City,
                ZipCode = this.Zipcode,
                CountryCode = this.Code_of_country,
                CountryName = this.Country,
                GS1LocNo = this.Eanloc
            };
        }

        /// <summary>
        /// Same mapping as GetInvoiceAddress but from the delivery slots, with Delivery_name as
        /// Name and Delivery_eanloc as GS1LocNo. It returns an Address even when HasDeliveryAddress
        /// is false, filled with whatever those fields hold.
        /// </summary>
        public BeltaVex.Adk.Models.Address GetDeliveryAddress()
        {
            return new BeltaVex.Adk.Models.Address()
            {
                Address1 = this.Delivery_mailing_address1,
                Address2 = this.Delivery_mailing_address2,
                Name = this.Delivery_name,
                City = this.Delivery_city,
                ZipCode = this.Delivery_zipcode,
                CountryCode = this.Delivery_code_of_country,
                CountryName = this.Delivery_country,
                GS1LocNo = this.Delivery_eanloc
            };
        }

        /// <summary>
        /// Added rows invalidates pointer to rows so this NULLs it out nicely for you.
        /// </summary>
        public override void DeallocRows()
        {
            // The base class releases first and the managed array is cleared afterwards. Until
            // LoadRows runs again rows is null, so the instance DeleteRow must not be called
            // before reloading; TotalWeight reloads on its own.
            base.DeallocRows();
            rows = null;
        }

        /// <summary>
        /// Deletes rows from index max down to 1 and never passes 0, so a max of 0 or less deletes
        /// nothing. If deleting a row moves later rows up, going from the highest index down means
        /// each index still names the row it named before the loop. Each ADKERROR goes to
        /// AdkHelper.HandleError before the next, lower row is tried. Neither Nrows nor rows is
        /// changed here.
        /// </summary>
        public void RemoveAllRows(int max)
        {
            AdkNet4Wrapper.Api.ADKERROR error;

            for (int i = max; i > 0; i--)
            {
                error = AdkNet4Wrapper.Api.AdkDeleteRow(this.adkstruct, i);
                AdkHelper.HandleError(error);
            }
        }

        /// <summary>
        /// Each static Set* helper follows the same steps. A throwaway Order gets the target
        /// Document_number, one flag and UpdateRecord, and the using block disposes it even when
        /// UpdateRecord throws. Here the flag is Document_not_done, in slot 5.
        /// </summary>
        public static void SetNotDone(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Document_not_done = v;
                ord.UpdateRecord();
            }
        }

        /// <summary>
        /// This and the following helpers differ only in the slot written: 7 for cancelled, 10 for
        /// delivered, 12 for the delivery note, 6 for printed, 11 for the pick list, 94 for the
        /// extra document and 42 for the do-not-create-backorder flag.
        /// </summary>
        public static void SetCancelled(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Document_cancelled = v;
                ord.UpdateRecord();
            }
        }

        public static void SetDelivered(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Order_delivered = v;
                ord.UpdateRecord();
            }
        }

        public static void SetDeliveryNote(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Order_delivery_note_printed = v;
                ord.UpdateRecord();
            }
        }

        public static void SetPrinted(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Document_printed = v;
                ord.UpdateRecord();
            }
        }

        public static void SetPicklist(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Order_pick_printed = v;
                ord.UpdateRecord();
            }
        }

        public static void SetExtraDocument(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Extra_document_printed = v;
                ord.UpdateRecord();
            }
        }

        public static void SetNoBackOrder(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Do_not_create_backorder = v;
                ord.UpdateRecord();
            }
        }

        /// <summary>
        /// The number is turned into its decimal string, so 1042 searches for "1042". The
        /// constructor's SORTBY_DOKNR sort order is in effect unless AdkSortOrder has been changed.
        /// A false result from AdkNavFind becomes a plain Exception whose message includes the
        /// number.
        /// </summary>
        public void Find(long nr)
        {
            var result = this.AdkNavFind(nr.ToString(), true, true);
            if(result == false)
            {
                throw new Exception(string.Format("Hittade inte order {0}", nr));
            }
        }

        /// <summary>
        /// Same search for a number already held as a string. The string is passed to AdkNavFind
        /// exactly as written, with no trimming or parsing.
        /// </summary>
        public void Find(string nr)
        {
            var result = this.AdkNavFind(nr, true,true);
            if (result == false)
            {
                throw new Exception("Hittade inte order " + nr);
            }
        }

        /// <summary>
        /// Navigates this instance to order nr and reloads its rows, replacing whatever record and
        /// rows it held before; an unknown number throws from Find. Each line's QuantityDelivered
        /// is multiplied by its article's Weight and the products are summed. Example: 3 delivered
        /// of an article weighing 1.5, plus 2 delivered of an article that is not found, gives 3 ×
        /// 1.5 + 0 = 4.5. Ordered but undelivered quantity does not count.
        /// </summary>
        public double TotalWeight(string nr)
        {
            var result = 0.0;
            this.Find(nr);
            this.LoadRows();
            var rowCount = this.rows.Count();
            using (var article = new BELNOLIO.Adk.Models.Article())
            {
                // The article sort order is set to SORTBY_ARTNR once, before the loop, and stays
                // in effect for every lookup by Article_number. A line whose article is not found
                // is skipped rather than ending the loop.
                article.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.SORTBY_ARTNR;

                for (int i = 0; i < rowCount; i++)
                {
                    if (article.AdkNavFind(this.rows[i].Article_number, true, true))
                    {
                        double wt = article.Weight;
                        result = result + (this.rows[i].QuantityDelivered * wt);
                    }
                }
            }

            return result;
        }

    }
}
