/*
 * Maps one invoice record of the ADK wrapper onto typed C# properties, each reading or writing a
 * fixed numeric field index through helpers inherited from AdkModel. Attributes pair each property
 * with a database column name and a display label. The constructor binds the instance to the
 * invoice table and sets an index-based sort order, and every member then works on the record
 * behind the inherited adkstruct handle. Invoice lines live in a separate row block: LoadRows
 * wraps them into the rows array, AddRows swaps in a larger block holding copies of the existing
 * lines, and DeleteRow and RemoveAllRows remove lines. Static helpers build a throwaway Invoice,
 * set its document number and one flag, and call UpdateRecord.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELNOLIO.Adk.Attributes;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;

using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models {
    /// <summary>
    /// The class attributes describe the record as a whole. Below, the AdminDBName attribute on a
    /// property carries its column name, but the integer passed to the As and SetAs helpers in its
    /// getter and setter is what the code actually reads and writes, so both must be kept in step
    /// when a property is changed.
    /// </summary>
    [AdminDBTableName("OOF")]
    [Category("Fakturor")]
    public class Invoice : Models.AdkModel {

        /// <summary>
        /// Passes AdkTables.Invoice to the base constructor so the inherited field helpers address
        /// the invoice table, then chooses SO_BY_INDEX3 as the sort order. The static helpers build
        /// their instances through this constructor too, so they get the same table and sort order.
        /// </summary>
        public Invoice()
            : base(AdkTables.Invoice)
        {
            this.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.SO_BY_INDEX3;
        }

        /// <summary>
        /// Holds the InvoiceRow wrappers as last built by LoadRows. It stays null until LoadRows
        /// runs, AddRows leaves it unchanged, and the instance DeleteRow searches this array, so
        /// LoadRows must run before that method is called.
        /// </summary>
        public InvoiceRow[] rows { get; set; }

        /// <summary>
        /// Grows the row block by i lines. It gets a new Invoicerow block sized for the current
        /// count plus i, copies the existing lines into it, records the new total in Nrows and
        /// stores the new handle in field 103. For example, with Nrows 3 and i 2, a 5-row block is
        /// created, 3 lines are copied and Nrows becomes 5.
        /// </summary>
        public void AddRows(int i)
        {
            // Nrows is read here, before it is overwritten further down, so new_nrows - i still
            // equals the old count when CopyRowsTo receives it. With i of zero the block is
            // rebuilt at the same size.
            int new_nrows = this.Nrows + i;            
            // The cast passes the Invoicerow table id together with the total line count; the
            // returned handle is what gets copied into and then attached to the invoice.
            int rows_handler = AdkNet4Wrapper.Api.AdkCreateDataRow((int)AdkTables.Invoicerow, new_nrows);            
            // Only the first new_nrows - i lines, the previous count, are copied; the i extra
            // slots stay as AdkCreateDataRow made them.
            CopyRowsTo(rows_handler, new_nrows - i);
            // The count field is updated before the handle is attached, so Nrows already reports
            // the new total by the time field 103 receives the new block.
            this.Nrows = new_nrows;
            // Field 103 is the same index the Rows property reads. The rows array is not rebuilt
            // here, so callers that need wrappers for the new lines call LoadRows afterwards.
            AdkNet4Wrapper.Api.AdkSetData(adkstruct, 103, rows_handler);
        }

        /// <summary>
        /// Gets rid of one row.  Will throw IndexOutOfRangeException if row isn't present.
        /// </summary>
        public virtual void DeleteRow(InvoiceRow theRow)
        {
            // Array.IndexOf compares with Equals, which for a class without an override means the
            // very instance LoadRows placed in rows. If rows is still null this call throws
            // ArgumentNullException rather than the documented IndexOutOfRangeException.
            var deleteMe = Array.IndexOf(rows, theRow);
            // A row not found gives -1, and only that case is turned into the documented
            // exception, before anything in the record is changed.
            if (deleteMe < 0) throw new IndexOutOfRangeException("The requested row isn't present in Rows.");
            // The underlying line is removed by its position before the managed array changes, so
            // the index passed is the row's place in rows as last loaded.
            DeleteChildRow(deleteMe);
            // The array is rebuilt through a list; List.Remove drops the first element equal to
            // theRow, which is the one IndexOf found. The result is one element shorter and the
            // later rows move down one place.
            var tmp = rows.ToList();
            tmp.Remove(theRow);
            rows = tmp.ToArray();
        }

        /// <summary>
        /// Pulls all InvoiceRow objects into rows member.
        /// </summary>
        public virtual void LoadRows()
        {
            // GetChildRowData fills these through out parameters: the number of child rows and the
            // field index under which each child handle is read, plus a document value.
            int numChildRows;
            int rowDataFieldIdx;
            string parentDoc;

            // Rows are collected in a list so the final array has exactly numChildRows entries.
            // With a count of zero, rows ends up as an empty array rather than null.
            List<InvoiceRow> tmp = new List<InvoiceRow>();

            //use this handle to lookup foreign key and open appropriate rows
            GetChildRowData(out numChildRows, out rowDataFieldIdx, out parentDoc);
            
            //for each child row that exists
            for (int i = 0; i < numChildRows; i++)
            {
                //pull the adkstruct
                int tmpAdkStruct = 0;
                // Reads the handle at position i of the reported field into tmpAdkStruct.
                // Positions run from 0 to numChildRows - 1, and each handle gets its own new
                // InvoiceRow wrapper, so an earlier rows array and its objects are simply
                // replaced.
                AdkNet4Wrapper.Api.AdkGetData(adkstruct, rowDataFieldIdx, i, ref tmpAdkStruct);

                //and wrap it into a new row with it
                InvoiceRow newRow = new InvoiceRow(tmpAdkStruct);

                //add to array
                tmp.Add(newRow);
            }

            //store in rows
            rows = tmp.ToArray();
        }

        /// <summary>
        /// Sets the bool for 'document_cancelled'
        /// </summary>
        /// <param name="nr">Document Number</param>
        public static void SetCancelled(long nr, bool v)
        {
            // Each call makes a fresh Invoice that the using block disposes even if UpdateRecord
            // throws. The document number is assigned first, then the flag at field 7, and only
            // then is UpdateRecord called.
            using (Invoice i = new Invoice())
            {
                i.Document_number = nr;
                i.Document_cancelled = v;
                i.UpdateRecord();
            }
        }
        
        /// <summary>
        /// Sets the bool for 'document_printed'
        /// </summary>
        /// <param name="nr">Document Number</param>
        public static void SetPrinted(long nr, bool v)
        {
            // Same sequence as SetCancelled, with the printed flag at field 6 as the value being
            // changed.
            using (Invoice i = new Invoice())
            {
                i.Document_number = nr;
                i.Document_printed = v;
                i.UpdateRecord();
            }
        }
        
        /// <summary>
        /// Sets the bool for 'document_not_done'
        /// </summary>
        /// <param name="nr">Document Number</param>
        public static void SetNotDone(long nr, bool v)
        {
            // Same sequence again, this time setting the flag at field 5 before UpdateRecord.
            using (Invoice i = new Invoice())
            {
                i.Document_number = nr;
                i.Document_not_done = v;
                i.UpdateRecord();
            }
        }
        
#region Properties

        /// <summary>
        /// Returns the constant "F" and has no setter, so this property never writes to the record;
        /// it only pairs the value with the DOKTYP column name.
        /// </summary>
        [AdminDBName("DOKTYP")]
        public string DocumentType
        {
            get
            {
                return "F";
            }
        }
        
        /// <summary>
        /// Field 0 is read with AsLong and written through SetAsDouble. The static helpers and the
        /// static DeleteRow assign it first on their fresh instance before doing anything else.
        /// </summary>
        [AdminDBName("DOKNR")]
        [System.ComponentModel.Description("Fakturanummer")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Fakturanummer", ShortName="doknr")]
        public long Document_number
        {
            get {
                return this.AsLong(0);
            }
            set
            {
                this.SetAsDouble(0,value); 
            }
        }
        
        /// <summary>
        /// Writing null stores 0 because of the ?? operator, so null cannot be passed on to field
        /// 1. The same field is also exposed read-only as Document_connection_number1.
        /// </summary>
        [AdminDBName("KOPPL_DOK1")]
        public long? Order_number
        {
            get {
                return this.AsLong(1);
            }
            set
            {
                this.SetAsDouble(1,value ?? 0); 
            }
        }
        
        /// <summary>
        /// Fields 2 to 4 are read with AsInteger and written with SetAsDouble, the pattern used by
        /// each settable int property in this class.
        /// </summary>
        [AdminDBName("KOPPL_DOK2")]
        public int Agreement_number
        {
            get {
                return this.AsInteger(2);
            }
            set
            {
                this.SetAsDouble(2,value); 
            }
        }
        
        [AdminDBName("KOPPL_DOK3")]
        public int Journal_number
        {
            get {
                return this.AsInteger(3);
            }
            set
            {
                this.SetAsDouble(3,value); 
            }
        }
        
        [AdminDBName("KOPPL_DOK4")]
        public int Ver_number
        {
            get {
                return this.AsInteger(4);
            }
            set
            {
                this.SetAsDouble(4,value); 
            }
        }

        /// <summary>
        /// These four read-only properties read fields 1 to 4, the same indices as Order_number,
        /// Agreement_number, Journal_number and Ver_number. They go through AsInteger, so field 1
        /// is read here differently from Order_number, which uses AsLong.
        /// </summary>
        public long? Document_connection_number1
        {
            get {
                return this.AsInteger(1);
            }
        }

        public long? Document_connection_number2
        {
            get {
                return this.AsInteger(2);
            }
        }

        public long? Document_connection_number3
        {
            get {
                return this.AsInteger(3);
            }
        }

        public long? Document_connection_number4
        {
            get {
                return this.AsInteger(4);
            }
        }
        
        /// <summary>
        /// Boolean flags use AsBoolean and SetAsBoolean. Fields 5, 6 and 7 are the ones SetNotDone,
        /// SetPrinted and SetCancelled change.
        /// </summary>
        [AdminDBName("EJ_KLAR")]
        [Display(Name = "Ej klar")]
        public bool Document_not_done
        {
            get {
                return this.AsBoolean(5);
            }
            set
            {
                this.SetAsBoolean(5,value); 
            }
        }
        
        [AdminDBName("UTSK")]
        [Display(Name = "Utskriven")]
        public bool Document_printed
        {
            get {
                return this.AsBoolean(6);
            }
            set
            {
                this.SetAsBoolean(6,value); 
            }
        }
        
        [AdminDBName("MAKUL")]
        [Display(Name = "Makulerad")]
        public bool Document_cancelled
        {
            get {
                return this.AsBoolean(7);
            }
            set
            {
                this.SetAsBoolean(7,value); 
            }
        }
        
        /// <summary>
        /// Dates are read with AsDateTime and written with SetAsDate. Fields 8 and 9 are also
        /// reachable through the InvoiceDate and DueDate aliases near the end of the region.
        /// </summary>
        [AdminDBName("DATUM1")]
        public DateTime Document_date1
        {
            get {
                return this.AsDateTime(8);
            }
            set
            {
                this.SetAsDate(8,value); 
            }
        }
        
        [AdminDBName("DATUM2")]
        public DateTime Document_date2
        {
            get {
                return this.AsDateTime(9);
            }
            set
            {
                this.SetAsDate(9,value); 
            }
        }
        
        /// <summary>
        /// A settable flag at field 10, unlike the two order flags after it, which have getters
        /// only.
        /// </summary>
        [AdminDBName("ORDERLEV")]
        [Display(Name = "Levererad")]
        public bool Order_delivered
        {
            get {
                return this.AsBoolean(10);
            }
            set
            {
                this.SetAsBoolean(10,value); 
            }
        }
        
        /// <summary>
        /// Fields 11 and 12 have no setters, so code using this class can read these order flags
        /// but not change them.
        /// </summary>
        [AdminDBName("ORDERPLOCK")]
        [Display(Name = "Plocklista")]
        public bool Order_pick_printed
        {
            get {
                return this.AsBoolean(11);
            }
        }
        
        [AdminDBName("DB_OOF_DELIVERY_NOTE_PRINTED")]
        [Display(Name = "Följesedel")]
        public bool Order_delivery_note_printed
        {
            get {
                return this.AsBoolean(12);
            }
        }
        
        /// <summary>
        /// String fields pass their index to both AsString and SetAsString. In this class each
        /// getter and setter pair uses one and the same index.
        /// </summary>
        [AdminDBName("FKTTYP")]
        [Display(Name = "Fakturatyp")]
        public string Type_of_invoice
        {
            get {
                return this.AsString(13);
            }
            set
            {
                this.SetAsString(13,value); 
            }
        }
        
        /// <summary>
        /// Customer number, name and postal address use consecutive indices 14 to 20; the delivery
        /// counterparts follow at 21 to 26.
        /// </summary>
        [AdminDBName("KUNDNR")]
        [Display(Name = "Kundnr")]
        public string Customer_number
        {
            get {
                return this.AsString(14);
            }
            set
            {
                this.SetAsString(14,value); 
            }
        }
        
        [AdminDBName("NAMN")]
        [Display(Name = "Namn")]
        public string Customer_name
        {
            get {
                return this.AsString(15);
            }
            set
            {
                this.SetAsString(15,value); 
            }
        }
        
        [AdminDBName("POSTADR")]
        [Display(Name = "Postadr1")]
        public string Mailing_address1
        {
            get {
                return this.AsString(16);
            }
            set
            {
                this.SetAsString(16,value); 
            }
        }
        
        [AdminDBName("POSTADR2")]
        [Display(Name = "Postadr2")]
        public string Mailing_address2
        {
            get {
                return this.AsString(17);
            }
            set
            {
                this.SetAsString(17,value); 
            }
        }
        
        [AdminDBName("POSTNR")]
        [Display(Name = "Postnr")]
        public string Zipcode
        {
            get {
                return this.AsString(18);
            }
            set
            {
                this.SetAsString(18,value); 
            }
        }
        
        [AdminDBName("ORT")]
        [Display(Name = "Ort")]
        public string City
        {
            get {
                return this.AsString(19);
            }
            set
            {
                this.SetAsString(19,value); 
            }
        }
        
        [AdminDBName("LAND")]
        [Display(Name = "Land")]
        public string Country
        {
            get {
                return this.AsString(20);
            }
            set
            {
                this.SetAsString(20,value); 
            }
        }
        
        /// <summary>
        /// Delivery_name, the two delivery address lines and Delivery_zipcode are the four values
        /// HasDeliveryAddress concatenates; delivery city and country take no part in that test.
        /// </summary>
        [AdminDBName("LEVNAMN")]
        [Display(Name = "Levnamn")]
        public string Delivery_name
        {
            get {
                return this.AsString(21);
            }
            set
            {
                this.SetAsString(21,value); 
            }
        }
        
        [AdminDBName("LEVADR")]
        [Display(Name = "Levadress 1")]
        public string Delivery_mailing_address1
        {
            get {
                return this.AsString(22);
            }
            set
            {
                this.SetAsString(22,value); 
            }
        }
        
        [AdminDBName("LEVADR2")]
        [Display(Name = "Levadress 2")]
        public string Delivery_mailing_address2
        {
            get {
                return this.AsString(23);
            }
            set
            {
                this.SetAsString(23,value); 
            }
        }
        
        [AdminDBName("LEVPOSTNR")]
        [Display(Name = "Levpostnr")]
        public string Delivery_zipcode
        {
            get {
                return this.AsString(24);
            }
            set
            {
                this.SetAsString(24,value); 
            }
        }
        
        [AdminDBName("LEVORT")]
        [Display(Name = "Levort")]
        public string Delivery_city
        {
            get {
                return this.AsString(25);
            }
            set
            {
                this.SetAsString(25,value); 
            }
        }
        
        [AdminDBName("LEVLAND")]
        [Display(Name = "Levland")]
        public string Delivery_country
        {
            get {
                return this.AsString(26);
            }
            set
            {
                this.SetAsString(26,value); 
            }
        }
        
        [AdminDBName("ERREF")]
        [Display(Name = "Er referens")]
        public string Customer_reference_name
        {
            get {
                return this.AsString(27);
            }
            set
            {
                this.SetAsString(27,value); 
            }
        }
        
        /// <summary>
        /// The AdminLength attribute records a limit of 25, while the setter itself hands the value
        /// straight to SetAsString with no check of its own.
        /// </summary>
        [AdminDBName("ERORDER")]
        [Display(Name = "Ert ordernr")]
        [AdminLength(25)]
        public string Customer_order_number
        {
            get {
                return this.AsString(28);
            }
            set
            {
                this.SetAsString(28,value); 
            }
        }

        
        /// <summary>
        /// Static overload told apart from the instance DeleteRow by its parameter types. It builds
        /// a fresh Invoice, sets the document number, and passes lineno unchanged to AdkDeleteRow
        /// through the AdkStruct property, then disposes the instance.
        /// </summary>
        public static void DeleteRow(long docno, int lineno)
        {
            using (Invoice inv = new Invoice()){
                inv.Document_number = docno;
                AdkNet4Wrapper.Api.AdkDeleteRow(inv.AdkStruct, lineno);
            }
             
        }        
        
        /// <summary>
        /// Field 29 continues the customer reference block after field 27 and the order number at
        /// 28.
        /// </summary>
        [AdminDBName("eroffref")]
        [Display(Name = "Er referenskod")]
        public string Customer_reference_number
        {
            get {
                return this.AsString(29);
            }
            set
            {
                this.SetAsString(29,value); 
            }
        }
        
        /// <summary>
        /// Our reference, district, seller, currency and language codes occupy fields 30 to 34 as
        /// plain strings.
        /// </summary>
        [AdminDBName("VAARREF")]
        [Display(Name = "Vår referens")]
        public string Our_reference_name
        {
            get {
                return this.AsString(30);
            }
            set
            {
                this.SetAsString(30,value); 
            }
        }
        
        [AdminDBName("DISTRIKT")]
        [Display(Name = "Distrikt")]
        public string District_code
        {
            get {
                return this.AsString(31);
            }
            set
            {
                this.SetAsString(31,value); 
            }
        }
        
        [AdminDBName("SAELJARE")]
        [Display(Name = "Säljare")]
        public string Seller_code
        {
            get {
                return this.AsString(32);
            }
            set
            {
                this.SetAsString(32,value); 
            }
        }
        
        [AdminDBName("VALUTAKOD")]
        [Display(Name = "Valuta")]
        public string Currency_code
        {
            get {
                return this.AsString(33);
            }
            set
            {
                this.SetAsString(33,value); 
            }
        }
        
        [AdminDBName("SPRAAKKOD")]
        [Display(Name = "Språk")]
        public string Language_code
        {
            get {
                return this.AsString(34);
            }
            set
            {
                this.SetAsString(34,value); 
            }
        }
        
        /// <summary>
        /// Doubles use AsDouble and SetAsDouble with no rounding in this class. The rate here and
        /// the unit string at field 36 are stored as separate fields.
        /// </summary>
        [AdminDBName("VALUTAKURS")]
        [Display(Name = "Valutakurs")]
        public double Currency_rate
        {
            get {
                return this.AsDouble(35);
            }
            set
            {
                this.SetAsDouble(35,value); 
            }
        }
        
        [AdminDBName("VALUTAENH")]
        [Display(Name = "Valutakursenhet")]
        public string Currency_unit
        {
            get {
                return this.AsString(36);
            }
            set
            {
                this.SetAsString(36,value); 
            }
        }
        
        /// <summary>
        /// Fields 37 to 42 are six settable flags written with SetAsBoolean.
        /// </summary>
        [AdminDBName("KRAVBREV")]
        [Display(Name = "Påminnelse")]
        public bool Reminder
        {
            get {
                return this.AsBoolean(37);
            }
            set
            {
                this.SetAsBoolean(37,value); 
            }
        }
        
        [AdminDBName("KRAVAVG")]
        [Display(Name = "Påminnelseavgift")]
        public bool Demand_fee
        {
            get {
                return this.AsBoolean(38);
            }
            set
            {
                this.SetAsBoolean(38,value); 
            }
        }
        
        [AdminDBName("RAENTEFKT")]
        [Display(Name = "Räntefaktura")]
        public bool Invoice_interest
        {
            get {
                return this.AsBoolean(39);
            }
            set
            {
                this.SetAsBoolean(39,value); 
            }
        }
        
        [AdminDBName("EXPORT")]
        [Display(Name = "Export")]
        public bool Export
        {
            get {
                return this.AsBoolean(40);
            }
            set
            {
                this.SetAsBoolean(40,value); 
            }
        }
        
        [AdminDBName("INKLMOMS")]
        [Display(Name = "Inklusive moms")]
        public bool Including_vat
        {
            get {
                return this.AsBoolean(41);
            }
            set
            {
                this.SetAsBoolean(41,value); 
            }
        }
        
        [AdminDBName("RESTN_EJ")]
        [Display(Name = "Skapa inte restorder")]
        public bool Do_not_create_backorder
        {
            get {
                return this.AsBoolean(42);
            }
            set
            {
                this.SetAsBoolean(42,value); 
            }
        }
        
        /// <summary>
        /// Fields 43 to 48 hold code strings for price list, discount agreement and terms, written
        /// without checks in this class.
        /// </summary>
        [AdminDBName("PRISL")]
        [Display(Name = "Prislista")]
        public string List_of_price_code
        {
            get {
                return this.AsString(43);
            }
            set
            {
                this.SetAsString(43,value); 
            }
        }
        
        /// <summary>
        /// Invoice_discount at field 44 is a double, while the discount code that follows at field
        /// 45 is a string.
        /// </summary>
        [AdminDBName("FKTRBT")]
        [Display(Name = "Fakturarabatt")]
        public double Invoice_discount
        {
            get {
                return this.AsDouble(44);
            }
            set
            {
                this.SetAsDouble(44,value); 
            }
        }
        
        [AdminDBName("KUNDRBTNR")]
        [Display(Name = "Rabattavtal")]
        public string Code_of_discount
        {
            get {
                return this.AsString(45);
            }
            set
            {
                this.SetAsString(45,value); 
            }
        }
        
        [AdminDBName("BETVILLK")]
        [Display(Name = "Betalvilkkor")]
        public string Code_of_terms_of_payment
        {
            get {
                return this.AsString(46);
            }
            set
            {
                this.SetAsString(46,value); 
            }
        }
        
        [AdminDBName("LEVVILLK")]
        [Display(Name = "Leveransvillkor")]
        public string Code_of_terms_of_delivery
        {
            get {
                return this.AsString(47);
            }
            set
            {
                this.SetAsString(47,value); 
            }
        }
        
        [AdminDBName("LEVSAETT")]
        [Display(Name = "Leveranssätt")]
        public string Code_of_way_of_delivery
        {
            get {
                return this.AsString(48);
            }
            set
            {
                this.SetAsString(48,value); 
            }
        }
        
        /// <summary>
        /// The three free text fields take consecutive indices 49 to 51.
        /// </summary>
        [AdminDBName("TXT1")]
        [Display(Name = "Text1")]
        public string Text1
        {
            get {
                return this.AsString(49);
            }
            set
            {
                this.SetAsString(49,value); 
            }
        }
        
        [AdminDBName("TXT2")]
        [Display(Name = "Text2")]
        public string Text2
        {
            get {
                return this.AsString(50);
            }
            set
            {
                this.SetAsString(50,value); 
            }
        }
        
        [AdminDBName("TXT3")]
        [Display(Name = "Text3")]
        public string Text3
        {
            get {
                return this.AsString(51);
            }
            set
            {
                this.SetAsString(51,value); 
            }
        }
        
        /// <summary>
        /// Read-only percentages for VAT codes 1 to 4 at fields 52 to 55; GetVatPercent returns
        /// these for codes 1 to 4.
        /// </summary>
        [AdminDBName("MOMS1")]
        public double Set_of_vat1
        {
            get {
                return this.AsDouble(52);
            }
        }
        
        [AdminDBName("MOMS2")]
        public double Set_of_vat2
        {
            get {
                return this.AsDouble(53);
            }
        }
        
        [AdminDBName("MOMS3")]
        public double Set_of_vat3
        {
            get {
                return this.AsDouble(54);
            }
        }
        
        [AdminDBName("MOMS4")]
        public double Set_of_vat4
        {
            get {
                return this.AsDouble(55);
            }
        }
        
        /// <summary>
        /// Freight amount and its VAT code sit at fields 56 and 57, followed by the fee amount and
        /// its code at 58 and 59.
        /// </summary>
        [AdminDBName("FRAKT")]
        [Display(Name = "Frakt")]
        public double Cargo_amount
        {
            get {
                return this.AsDouble(56);
            }
            set
            {
                this.SetAsDouble(56,value); 
            }
        }
        
        /// <summary>
        /// Nullable like Order_number: writing null stores 0 through ??, so a null cannot be
        /// written to field 57.
        /// </summary>
        [AdminDBName("FRAKTMK")]
        [Display(Name = "Frakt MOMS")]
        public int? Cargo_vat_code
        {
            get {
                return this.AsInteger(57);
            }
            set
            {
                this.SetAsDouble(57,value ?? 0); 
            }
        }
        
        [AdminDBName("EXPAVG")]
        [Display(Name = "Expeditionsavgift")]
        public double Dispatch_fee
        {
            get {
                return this.AsDouble(58);
            }
            set
            {
                this.SetAsDouble(58,value); 
            }
        }
        
        [AdminDBName("EXPAVGMK")]
        [Display(Name = "Exp. avg. MOMS")]
        public int Vat_code_dispatch_fee
        {
            get {
                return this.AsInteger(59);
            }
            set
            {
                this.SetAsDouble(59,value); 
            }
        }
        
        [AdminDBName("AVRUND")]
        [Display(Name = "Avrundning")]
        public double Round_off
        {
            get {
                return this.AsDouble(60);
            }
            set
            {
                this.SetAsDouble(60,value); 
            }
        }
        
        /// <summary>
        /// Total_amount and Balance have getters only, so this class reads these totals but never
        /// writes them.
        /// </summary>
        [AdminDBName("TOTALT")]
        [Display(Name = "Totalt")]
        public double Total_amount
        {
            get {
                return this.AsDouble(61);
            }
        }
        
        [AdminDBName("SALDO")]
        [Display(Name = "Saldo")]
        public double Balance
        {
            get {
                return this.AsDouble(62);
            }
        }
        
        [AdminDBName("PROJEKT")]
        [Display(Name = "Projekt")]
        public string Project_code
        {
            get {
                return this.AsString(63);
            }
            set
            {
                this.SetAsString(63,value); 
            }
        }
        
        [AdminDBName("RESENH")]
        [Display(Name = "Resultatenhet")]
        public string Profit_centre
        {
            get {
                return this.AsString(64);
            }
            set
            {
                this.SetAsString(64,value); 
            }
        }
        
        /// <summary>
        /// Bases run from 0 to 4 at fields 65 to 69, while the VAT amounts below cover only codes 1
        /// to 4 at fields 70 to 73, so code 0 has a basis and no amount.
        /// </summary>
        [AdminDBName("MOMSU0")]
        public double Basis_of_vat0
        {
            get {
                return this.AsDouble(65);
            }
        }
        
        [AdminDBName("MOMSU1")]
        public double Basis_of_vat1
        {
            get {
                return this.AsDouble(66);
            }
        }
        
        [AdminDBName("MOMSU2")]
        public double Basis_of_vat2
        {
            get {
                return this.AsDouble(67);
            }
        }
        
        [AdminDBName("MOMSU3")]
        public double Basis_of_vat3
        {
            get {
                return this.AsDouble(68);
            }
        }
        
        [AdminDBName("MOMSU4")]
        public double Basis_of_vat4
        {
            get {
                return this.AsDouble(69);
            }
        }
        
        [AdminDBName("MOMSBEL1")]
        public double Amount_of_vat1
        {
            get {
                return this.AsDouble(70);
            }
        }
        
        [AdminDBName("MOMSBEL2")]
        public double Amount_of_vat2
        {
            get {
                return this.AsDouble(71);
            }
        }
        
        [AdminDBName("MOMSBEL3")]
        public double Amount_of_vat3
        {
            get {
                return this.AsDouble(72);
            }
        }
        
        [AdminDBName("MOMSBEL4")]
        public double Amount_of_vat4
        {
            get {
                return this.AsDouble(73);
            }
        }
        
        /// <summary>
        /// Interest rate and the four account strings that follow, fields 74 to 77, are all
        /// settable.
        /// </summary>
        [AdminDBName("RAENTA")]
        public double Penalty_interest_rate
        {
            get {
                return this.AsDouble(74);
            }
            set
            {
                this.SetAsDouble(74,value); 
            }
        }
        
        [AdminDBName("KNTKUNDF")]
        public string Customer_demand_account
        {
            get {
                return this.AsString(75);
            }
            set
            {
                this.SetAsString(75,value); 
            }
        }
        
        [AdminDBName("KNTFRAKT")]
        public string Cargo_account
        {
            get {
                return this.AsString(76);
            }
            set
            {
                this.SetAsString(76,value); 
            }
        }
        
        [AdminDBName("KNTEXPAVG")]
        public string Dispatch_fee_account
        {
            get {
                return this.AsString(77);
            }
            set
            {
                this.SetAsString(77,value); 
            }
        }
        
        [AdminDBName("SALDO_KR")]
        public double Balance2
        {
            get {
                return this.AsDouble(78);
            }
        }
        
        /// <summary>
        /// Field 80 is read with AsInteger and written with SetAsDouble, like the other int
        /// properties.
        /// </summary>
        [AdminDBName("KVITTFKTNR")]
        public int Number_of_original_invoice
        {
            get {
                return this.AsInteger(80);
            }
            set
            {
                this.SetAsDouble(80,value); 
            }
        }
        
        /// <summary>
        /// The four VAT account strings take fields 81 to 84, one per VAT code 1 to 4, matching the
        /// numbering of Set_of_vat1 to Set_of_vat4.
        /// </summary>
        [AdminDBName("KNTMOMS1")]
        public string Vat1_account
        {
            get {
                return this.AsString(81);
            }
            set
            {
                this.SetAsString(81,value); 
            }
        }
        
        [AdminDBName("KNTMOMS2")]
        public string Vat2_account
        {
            get {
                return this.AsString(82);
            }
            set
            {
                this.SetAsString(82,value); 
            }
        }
        
        [AdminDBName("KNTMOMS3")]
        public string Vat3_account
        {
            get {
                return this.AsString(83);
            }
            set
            {
                this.SetAsString(83,value); 
            }
        }
        
        [AdminDBName("KNTMOMS4")]
        public string Vat4_account
        {
            get {
                return this.AsString(84);
            }
            set
            {
                this.SetAsString(84,value); 
            }
        }
        
        [AdminDBName("KNTAVRUND")]
        public string Round_off_account
        {
            get {
                return this.AsString(85);
            }
            set
            {
                this.SetAsString(85,value); 
            }
        }
        
        [AdminDBName("KNTGIVRBT")]
        public string Discount_account
        {
            get {
                return this.AsString(86);
            }
            set
            {
                this.SetAsString(86,value); 
            }
        }
        
        [AdminDBName("MOMSREGNR")]
        public string Customer_invoice_vat_number
        {
            get {
                return this.AsString(87);
            }
            set
            {
                this.SetAsString(87,value); 
            }
        }
        
        /// <summary>
        /// Read-only flag at field 88; the two EU flags after it at 89 and 90 are settable.
        /// </summary>
        [AdminDBName("SAMLFAKT")]
        public bool Summary_invoice
        {
            get {
                return this.AsBoolean(88);
            }
        }
        
        [AdminDBName("EU_KVARTAL")]
        public bool Eu_account_for_quarterly
        {
            get {
                return this.AsBoolean(89);
            }
            set
            {
                this.SetAsBoolean(89,value); 
            }
        }
        
        [AdminDBName("EU_TREPART")]
        public bool Eu_third_part_trade
        {
            get {
                return this.AsBoolean(90);
            }
            set
            {
                this.SetAsBoolean(90,value); 
            }
        }
        
        public bool Invoice_work_by_contract_sent
        {
            get {
                return this.AsBoolean(91);
            }
            set
            {
                this.SetAsBoolean(91,value); 
            }
        }
        
        public bool Invoice_work_by_contract_done
        {
            get {
                return this.AsBoolean(92);
            }
            set
            {
                this.SetAsBoolean(92,value); 
            }
        }
        
        [AdminDBName("SPARATEXT")]
        public bool Save_text
        {
            get {
                return this.AsBoolean(93);
            }
            set
            {
                this.SetAsBoolean(93,value); 
            }
        }
        
        [AdminDBName("UTSKEXTRA")]
        public bool Extra_document_printed
        {
            get {
                return this.AsBoolean(94);
            }
            set
            {
                this.SetAsBoolean(94,value); 
            }
        }
        
        [AdminDBName("BESTORDER")]
        public bool Book_order
        {
            get {
                return this.AsBoolean(95);
            }
        }
        
        /// <summary>
        /// Gross, net, amount without VAT, VAT amount, margin and value occupy fields 96 to 101 and
        /// have getters only.
        /// </summary>
        [AdminDBName("BRUTTO")]
        public double Gross
        {
            get {
                return this.AsDouble(96);
            }
        }
        
        [AdminDBName("NETTO")]
        public double Net
        {
            get {
                return this.AsDouble(97);
            }
        }
        
        [AdminDBName("EXKLMOMS")]
        public double Excluding_of_vat
        {
            get {
                return this.AsDouble(98);
            }
        }
        
        [AdminDBName("MOMSBEL")]
        public double Vat_amount
        {
            get {
                return this.AsDouble(99);
            }
        }
        
        [AdminDBName("TBBEL_KR")]
        public double Contribution_margin
        {
            get {
                return this.AsDouble(100);
            }
        }
        
        [AdminDBName("VAERDE_KR")]
        public double Value
        {
            get {
                return this.AsDouble(101);
            }
        }
        
        [AdminDBName("TYPTXT")]
        public string Type_in_text
        {
            get {
                return this.AsString(102);
            }
        }
        
        /// <summary>
        /// Reads field 103 as a string. AddRows stores a row-block handle in this same field
        /// through AdkSetData, so this value is separate from the rows array.
        /// </summary>
        public string Rows
        {
            get {
                return this.AsString(103);
            }
        }
        
        /// <summary>
        /// Line count at field 104. AddRows reads it to size the new block and writes the new total
        /// back; LoadRows takes its count from GetChildRowData instead of this property.
        /// </summary>
        [AdminDBName("ANTALRADER")]
        public int Nrows
        {
            get {
                return this.AsInteger(104);
            }
            set
            {
                this.SetAsDouble(104,value); 
            }
        }
        
        [AdminDBName("LOKALANM")]
        public string Local_remark
        {
            get {
                return this.AsString(105);
            }
            set
            {
                this.SetAsString(105,value); 
            }
        }
        
        /// <summary>
        /// Reads field 106 with AsInteger and has no setter.
        /// </summary>
        [AdminDBName("KVITTFKTNR")]
        public int Credit_invoice_copy_number
        {
            get {
                return this.AsInteger(106);
            }
        }
        
        public int Credit_invoice_copy_what
        {
            get {
                return this.AsInteger(107);
            }
        }
        
        [AdminDBName("EANLOC")]
        public string Eanloc
        {
            get {
                return this.AsString(108);
            }
            set
            {
                this.SetAsString(108,value); 
            }
        }
        
        [AdminDBName("LEVEANLOC")]
        public string Delivery_eanloc
        {
            get {
                return this.AsString(109);
            }
            set
            {
                this.SetAsString(109,value); 
            }
        }
        
        [AdminDBName("SPEDITOR")]
        public string Dispatcher
        {
            get {
                return this.AsString(110);
            }
            set
            {
                this.SetAsString(110,value); 
            }
        }
        
        /// <summary>
        /// Read-only flag at field 111; the OCR number and the two country codes after it are
        /// settable strings.
        /// </summary>
        [AdminDBName("KRFKTLAGER")]
        public bool Credit_note_storage_affect
        {
            get {
                return this.AsBoolean(111);
            }
        }
        
        [AdminDBName("OCRNR")]
        public string Ocr_number
        {
            get {
                return this.AsString(112);
            }
            set
            {
                this.SetAsString(112,value); 
            }
        }
        
        [AdminDBName("LANDKOD")]
        public string Code_of_country
        {
            get {
                return this.AsString(113);
            }
            set
            {
                this.SetAsString(113,value); 
            }
        }
        
        [AdminDBName("LEVLANDKOD")]
        public string Delivery_code_of_country
        {
            get {
                return this.AsString(114);
            }
            set
            {
                this.SetAsString(114,value); 
            }
        }
        
        /// <summary>
        /// Read-only integer at field 115.
        /// </summary>
        public int Invoice_base
        {
            get {
                return this.AsInteger(115);
            }
        }
        
        [AdminDBName("KONTRAKTNR")]
        [Display(Name = "Kontraktsnummer")]
        public string Contractnr
        {
            get {
                return this.AsString(116);
            }
            set
            {
                this.SetAsString(116,value); 
            }
        }

        /// <summary>
        /// Read-only double at field 117.
        /// </summary>
        [AdminDBName("SANDVIKT")]
        public double Tot_shipwt
        {
            get {
                return this.AsDouble(117);
            }
        }
        
        /// <summary>
        /// Field 118 is also reachable as DeliveryDate, so writing either property changes the same
        /// value.
        /// </summary>
        [AdminDBName("DATUM3")]
        public DateTime Document_date3
        {
            get {
                return this.AsDateTime(118);
            }
            set
            {
                this.SetAsDate(118,value); 
            }
        }
        
        [AdminDBName("BYGGTJANST")]
        public bool Buildservice
        {
            get {
                return this.AsBoolean(119);
            }
            set
            {
                this.SetAsBoolean(119,value); 
            }
        }
        
        /// <summary>
        /// Read-only date at field 120.
        /// </summary>
        [AdminDBName("SENBETDAT")]
        public DateTime Last_payment
        {
            get {
                return this.AsDateTime(120);
            }
        }
        
        [AdminDBName("KKVITTO")]
        public bool Cash_receipt
        {
            get {
                return this.AsBoolean(121);
            }
            set
            {
                this.SetAsBoolean(121,value); 
            }
        }
        
        [AdminDBName("ORDERTDATE")]
        public DateTime Stock_ship_ver_date
        {
            get {
                return this.AsDateTime(122);
            }
        }
        
        [AdminDBName("NEDEGENAVG")]
        public bool Reduced_general_pension_fee
        {
            get {
                return this.AsBoolean(123);
            }
        }
        
        /// <summary>
        /// Fields 124 to 126 are three flags with getters only.
        /// </summary>
        [AdminDBName("FKTKOMM")]
        public bool Created_invcom
        {
            get {
                return this.AsBoolean(124);
            }
        }
        
        [AdminDBName("FKTKOMSKI")]
        public bool Created_send
        {
            get {
                return this.AsBoolean(125);
            }
        }
        
        [AdminDBName("FKTKOMHAM")]
        public bool Created_received
        {
            get {
                return this.AsBoolean(126);
            }
        }
        
        /// <summary>
        /// Fields 127 to 135 hold the tax-reduction data: two flags, a basis, the reduction, a
        /// person count, a building-work flag, two strings and the amount to pay. All of them are
        /// settable.
        /// </summary>
        [AdminDBName("H_SKVHUS")]
        public bool Tax_reduction_included
        {
            get {
                return this.AsBoolean(127);
            }
            set
            {
                this.SetAsBoolean(127,value); 
            }
        }
        
        [AdminDBName("H_MANUELL")]
        public bool Tax_reduction_manually
        {
            get {
                return this.AsBoolean(128);
            }
            set
            {
                this.SetAsBoolean(128,value); 
            }
        }
        
        [AdminDBName("H_UNDERLAG")]
        public double Tax_reduction_tax_basis
        {
            get {
                return this.AsDouble(129);
            }
            set
            {
                this.SetAsDouble(129,value); 
            }
        }
        
        [AdminDBName("H_SKATTRED")]
        public double Tax_reduction
        {
            get {
                return this.AsDouble(130);
            }
            set
            {
                this.SetAsDouble(130,value); 
            }
        }
        
        /// <summary>
        /// The person count is read as an integer and written through SetAsDouble like the other
        /// int properties.
        /// </summary>
        [AdminDBName("H_PERSANT")]
        public int Tax_reduction_number_of_persons
        {
            get {
                return this.AsInteger(131);
            }
            set
            {
                this.SetAsDouble(131,value); 
            }
        }
        
        [AdminDBName("H_ROTARB")]
        public bool Tax_reduction_building_work
        {
            get {
                return this.AsBoolean(132);
            }
            set
            {
                this.SetAsBoolean(132,value); 
            }
        }
        
        [AdminDBName("H_ORGNR")]
        public string Tax_reduction_housing_cooperative_identity_number
        {
            get {
                return this.AsString(133);
            }
            set
            {
                this.SetAsString(133,value); 
            }
        }
        
        [AdminDBName("H_FASTBET")]
        public string Tax_reduction_description_of_property
        {
            get {
                return this.AsString(134);
            }
            set
            {
                this.SetAsString(134,value); 
            }
        }
        
        [AdminDBName("H_ATTBET")]
        public double Tax_reduction_amount_to_pay
        {
            get {
                return this.AsDouble(135);
            }
            set
            {
                this.SetAsDouble(135,value); 
            }
        }
        
        [AdminDBName("AVTAL_FAKTURA_DATUM")]
        public DateTime Agreement_date_type
        {
            get {
                return this.AsDateTime(136);
            }
            set
            {
                this.SetAsDate(136,value); 
            }
        }
        
        /// <summary>
        /// The only property read through AsTimeStamp rather than AsDateTime, and it has no setter.
        /// </summary>
        [AdminDBName("TIMESTAMP")]
        public DateTime Timestamp
        {
            get {
                return this.AsTimeStamp(137);
            }
        }
        
        [AdminDBName("ref_sign")]
        public string Customer_reference_sign
        {
            get {
                return this.AsString(138);
            }
            set
            {
                this.SetAsString(138,value); 
            }
        }
        
        /// <summary>
        /// Integer at field 139, written through SetAsDouble; the two properties after it are
        /// read-only.
        /// </summary>
        [AdminDBName("LEVADRID")]
        public int Delivery_id
        {
            get {
                return this.AsInteger(139);
            }
            set
            {
                this.SetAsDouble(139,value); 
            }
        }
        
        public int Order_base
        {
            get {
                return this.AsInteger(140);
            }
        }
        
        public string Order_base_type
        {
            get {
                return this.AsString(141);
            }
        }
        
        [AdminDBName("EREDIREF")]
        public string Electronic_reference
        {
            get {
                return this.AsString(142);
            }
            set
            {
                this.SetAsString(142,value); 
            }
        }
        
        /// <summary>
        /// Read-only print options at fields 143 and 145.
        /// </summary>
        [AdminDBName("UTSKVAL")]
        public int PrintOption
        {
            get {
                return this.AsInteger(143);
            }
        }
        
        [AdminDBName("UTSKVAL3")]
        public int PrintOption_Extra_document
        {
            get {
                return this.AsInteger(145);
            }
        }
        
        [AdminDBName("BILAGAPATH")]
        public string Electronic_invoice_attachment
        {
            get {
                return this.AsString(146);
            }
            set
            {
                this.SetAsString(146,value); 
            }
        }

        /// <summary>
        /// Alias over Document_date1, so reading or writing either touches field 8; DueDate and
        /// DeliveryDate do the same for fields 9 and 118.
        /// </summary>
        public DateTime InvoiceDate
        {
            get
            {
                return Document_date1;
            }
            set
            {
                Document_date1 = value;
            }
        }

        public DateTime DueDate
        {
            get
            {
                return Document_date2;
            }
            set
            {
                Document_date2 = value;
            }
        }


        public DateTime DeliveryDate
        {
            get
            {
                return Document_date3;
            }
            set
            {
                Document_date3 = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Maps a VAT code to its percentage. Code 0 gives 0 without reading the record, codes 1 to
        /// 4 return Set_of_vat1 to Set_of_vat4 from fields 52 to 55, and any other code, negatives
        /// included, throws NotImplementedException with the code in its message. For example,
        /// vat_code 3 returns the double held at field 54.
        /// </summary>
        public double GetVatPercent(int vat_code)
        {
            switch(vat_code)
            {
                case 0 :
                    return 0;
                case 1:
                    return Set_of_vat1;
                case 2:
                    return Set_of_vat2;
                case 3:
                    return Set_of_vat3;
                case 4:
                    return Set_of_vat4;
                default:
                    throw new NotImplementedException("Vat code is not implemented " + vat_code);
            }
        }

       

        /// <summary>
        /// Concatenates delivery name, both address lines and zipcode and reports whether anything
        /// results. StringBuilder.Append with a null string appends nothing, so four null or empty
        /// values give false, while a single space in any of them gives true; delivery city and
        /// country are not considered.
        /// </summary>
        internal bool HasDeliveryAddress()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.Delivery_name);
            sb.Append(this.Delivery_mailing_address1);
            sb.Append(this.Delivery_mailing_address2);
            sb.Append(this.Delivery_zipcode);
            if (sb.ToString().Equals(string.Empty)) return false;

            return true;
        }

        /// <summary>
        /// Deletes lines numbered max down to 1 on this instance's record, passing each result to
        /// AdkHelper.HandleError before the next call. Number 0 is never passed and a max of 0 or
        /// less deletes nothing; with max 3 the calls are for 3, 2 and 1 in that order. The rows
        /// array and Nrows are left as they were.
        /// </summary>
        public void RemoveAllRows(int max)
        {
            for (int nr = max ; nr > 0; nr--) {
                // Each call's result goes to HandleError before the loop continues, so whether an
                // error stops the remaining deletions depends on what HandleError does with it.
                Api.ADKERROR ret = Api.AdkDeleteRow(this.adkstruct, nr);
                AdkHelper.HandleError(ret);
            }
        }

        
        #endregion
    }
}
