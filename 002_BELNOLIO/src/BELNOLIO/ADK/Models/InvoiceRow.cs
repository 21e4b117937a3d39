/*
 * Presents one invoice row as typed properties. Each getter and setter reads or writes a numbered
 * field slot through the AsString, AsDouble, AsInteger, AsBoolean, AsDateTime and matching SetAs
 * accessors inherited from AdkRowModel. The constructor hands a row pointer and the invoice-row
 * table identifier to the base. After that, the properties differ only in which slot number and
 * which typed accessor they use. Some properties are aliases that share a slot with another one,
 * and two methods turn the current-currency amount into whole cents for totals and VAT.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("ARTRAD")]
    [Category("Fakturarader")]
    [DisplayName("Fakturarader")]
    [Description("Fakturarader")]
    public class InvoiceRow : AdkRowModel
    {
        /// <summary>
        /// The row pointer goes unchanged to the base together with AdkTables.Invoicerow. Apart
        /// from the auto-properties at the end of the class, this type keeps no state of its own.
        /// </summary>
        public InvoiceRow(int rowpointer)
            : base(AdkTables.Invoicerow, rowpointer)
        {
        }

        /// <summary>
        /// Alias of Quantity1 (slot 2) that carries the ANTAL1 mapping. Reading or writing either
        /// property touches the same slot, so a value set through one is seen through the other.
        /// </summary>
        [AdminDBName("ANTAL1")]
        [Description("Levererat antal")]
        [Display(Name = "Levererat antal", ShortName = "Levant")]
        public double QuantityDelivered
        { 
            get { return this.Quantity1; } 
            set { this.Quantity1 = value; }
        }

        /// <summary>
        /// Alias of Quantity2 (slot 3) that carries the ANTAL2 mapping. Both names share the same
        /// storage.
        /// </summary>
        [AdminDBName("ANTAL2")]
        [Description("Beställt antal")]
        [Display(Name = "Beställt antal", ShortName = "Best.ant.")]
        public double QuantityOrdered
        {
            get { return this.Quantity2; }
            set { this.Quantity2 = value; }
        }

        public bool IsArticleRow
        {
            get
            {
                return Type_of_row.ToUpper().Equals("");
            }
        }

        [AdminDBName("ARTNR")]
        [Display(Name = "Artikelnr", ShortName = "Artnr", GroupName = "Artiklar", Description = "Artikelnummer")]
        [Description("Artikelnummer")]
        public string Article_number
        {
            get { return AsString(0); }
            set { this.SetAsString(0, value); }
        }

        /// <summary>
        /// Read-only: there is no setter, so this class offers no way to write slot 1.
        /// </summary>
        [AdminDBName("LEVARTNR")]
        [Display(Name = "Leverantörens artikelnummer", ShortName = "Levartnr")]
        public string Supplier_article_number
        {
            get { return AsString(1); }
        }

        /// <summary>
        /// Unmapped slot 2; QuantityDelivered is the attributed name for the same value.
        /// </summary>
        public double Quantity1
        {
            get { return AsDouble(2); }
            set { SetAsDouble(2, value); }
        }

        public double Quantity2
        {
            get { return AsDouble(3); }
            set { SetAsDouble(3, value); }
        }

        [AdminDBName("ANTAL3")]
        public double Quantity3
        {
            get { return AsDouble(4); }
            set { SetAsDouble(4, value); }
        }

        [AdminDBName("PRIS_ST_V")]
        [Display(Name = "á pris", ShortName = "á pris")]
        [Description("Pris styck i valuta")]
        public double Price_each_current_currency
        {
            get { return AsDouble(5); }
            set { SetAsDouble(5, value); }
        }

        [AdminDBName("PRIS2")]
        [Description("Täckningsbidrag")]
        public double Price2
        {
            get { return AsDouble(6); }
            set { SetAsDouble(6, value); }
        }

        [AdminDBName("RABATT")]
        [Display(Name = "Rabatt", ShortName = "Rabatt")]
        [Description("Rabatt i valuta eller pris")]
        public double Discount
        {
            get { return AsDouble(7); }
            set { SetAsDouble(7, value); }
        }

        [AdminDBName("BEL_RAB_FL")]
        public bool Amount_discount_flag
        {
            get { return base.AsBoolean(8); }
            set { base.SetAsBoolean(8, value); }
        }

        /// <summary>
        /// Slot 9 is the only input to GetAmountInCents, and through it to GetVatAmountInCents. The
        /// domestic amount in slot 10 is not used by either method.
        /// </summary>
        [AdminDBName("BELOPP_V")]
        [Display(Name = "Belopp", ShortName = "Belopp")]
        [Description("Belopp i valuta")]
        public double Amount_current_currency
        {
            get { return AsDouble(9); }
            set { SetAsDouble(9, value); }
        }

        [AdminDBName("BELOPP_I")]
        [Display(Name = "Belopp", ShortName = "Belopp")]
        [Description("Belopp i inhemsk valuta")]
        public double Amount_domestic_currency
        {
            get { return AsDouble(10); }
            set { SetAsDouble(10, value); }
        }

        [AdminDBName("KONTO")]
        [Display(Name = "Konto", ShortName = "Konto")]
        [Description("Bokföringskonto")]
        public string Account_number
        {
            get { return AsString(11); }
            set { this.SetAsString(11, value); }
        }

        [AdminDBName("RESENH")]
        [Display(Name = "Resultatenhet", ShortName = "Resenh")]
        [Description("Resultatenhet")]
        public string Profit_centre
        {
            get { return AsString(12); }
            set { this.SetAsString(12, value); }
        }

        [AdminDBName("PROJEKT")]
        [Display(Name = "Projekt", ShortName = "Projekt")]
        [Description("Projekt")]
        public string Project
        {
            get { return this.AsString(13); }
            set { this.SetAsString(13, value); }
        }

        [AdminDBName("TXT")]
        [Display(Name = "Text", ShortName = "Text")]
        [Description("Artikelns beskrivning eller textrad")]
        public string Text
        {
            get { return AsString(14); }
            set
            {
                SetAsString(14, value);
            }
        }

        [AdminDBName("ENHET")]
        [Display(Name = "Enhet", ShortName = "Enh")]
        [Description("Enhet för raden")]
        public string Unit
        {
            get { return AsString(15); }
            set { this.SetAsString(15, value); }
        }

        [AdminDBName("MOMSKOD")]
        [Display(Name = "Momskod", ShortName = "Momskod")]
        [Description("Momskod för raden")]
        public int Vat_code
        {
            get { return base.AsInteger(16); }
            set { this.SetAsString(16, value.ToString()); }
        }

        [AdminDBName("RESTN_EJ")]
        public bool Note_of_outstanding_orders
        {
            get { return base.AsBoolean(17); }
            set { base.SetAsBoolean(17, value); }
        }

        /// <summary>
        /// Alias of Date2 (slot 18). Dates are read with AsDateTime but written with SetAsDate.
        /// </summary>
        [AdminDBName("DATUM2")]
        [Display(Name = "Leveransdatum", ShortName = "Leveransdatum")]
        [Description("Leveransdatum för orderraden.")]
        public DateTime DeliveryDate
        {
            get { return this.Date2; }
            set { this.Date2 = value; }
        }

        public DateTime Date2
        {
            get { return this.AsDateTime(18); }
            set { this.SetAsDate(18, value); }
        }

        /// <summary>
        /// IsArticleRow reads this slot to classify the row.
        /// </summary>
        [AdminDBName("RADTYP")]
        public string Type_of_row
        {
            get { return AsString(19); }
            set { this.SetAsString(19, value); }
        }

        /// <summary>
        /// Contribution_degree and Contribution_margin (slots 20 and 21) are read-only.
        /// </summary>
        public double Contribution_degree
        {
            get { return AsDouble(20); }
        }

        public double Contribution_margin
        {
            get { return AsDouble(21); }
        }

        [AdminDBName("SKRIV")]
        public bool Print
        {
            get { return base.AsBoolean(22); }
            set { base.SetAsBoolean(22, value); }
        }

        [AdminDBName("SKRIV2")]
        public bool Print2
        {
            get { return base.AsBoolean(23); }
            set { base.SetAsBoolean(23, value); }
        }

        [AdminDBName("STRECKKOD")]
        public string Bar_code
        {
            get { return AsString(25); }
            set { this.SetAsString(25, value); }
        }

        public DateTime Date3
        {
            get { return this.AsDateTime(26); }
            set { this.SetAsDate(26, value); }
        }

        /// <summary>
        /// Article_type through From_docrow are read-only, so slots 27 to 30 cannot be changed
        /// through this class. From_document and From_docrow are read as doubles, not integers.
        /// </summary>
        [AdminDBName("ARTTYP")]
        public string Article_type
        {
            get { return this.AsString(27); }
        }

        public string From_type
        {
            get { return this.AsString(28); }
        }

        public double From_document
        {
            get { return this.AsDouble(29); }
        }

        public double From_docrow
        {
            get { return this.AsDouble(30); }
        }

        /// <summary>
        /// Read-only row number from slot 31.
        /// </summary>
        [AdminDBName("RADNR")]
        [Display(Name = "Radnr", ShortName = "Radnr")]
        [Description("Radens nummer på order")]
        public int Rownumber
        {
            get { return AsInteger(31); }
        }

        [AdminDBName("KOPPL_TYP")]
        public string Connection_type
        {
            get { return AsString(32); }
        }

        /// <summary>
        /// Read through AsInteger but written through SetAsDouble; every int converts to double
        /// exactly. Connection_docrow in slot 34 works the same way.
        /// </summary>
        [AdminDBName("KOPPL_DOK")]
        public int Connection_document
        {
            get { return AsInteger(33); }
            set { this.SetAsDouble(33, value); }
        }

        [AdminDBName("KOPPL_RAD")]
        public int Connection_docrow
        {
            get { return AsInteger(34); }
            set { this.SetAsDouble(34, value); }
        }

        [AdminDBName("SERIENR")]
        [Display(Name = "Serienr", ShortName = "Serienr")]
        [Description("Serienummer för raden")]
        public string Serial_number
        {
            get { return AsString(35); }
            set { this.SetAsString(35, value); }
        }

        [AdminDBName("BATCHNR")]
        [Display(Name = "Batchnr", ShortName = "Batchnr")]
        [Description("Batchnummer för orderraden")]
        public string Batch_number
        {
            get { return AsString(36); }
            set { this.SetAsString(36, value); }
        }

        [AdminDBName("BASTFORE")]
        [Display(Name = "Bästföre", ShortName = "Bästföre")]
        [Description("Bästföre eller utgångsdatum för orderraden")]
        public DateTime Best_before
        {
            get { return AsDateTime(37); }
            set { this.SetAsDate(37, value); }
        }

        public double Notify_qt1
        {
            get { return AsDouble(38); }
            set { SetAsDouble(38, value); }
        }

        public double Notify_qt2
        {
            get { return AsDouble(39); }
            set { SetAsDouble(39, value); }
        }

        [AdminDBName("PINBST")]
        public bool Pin_booking
        {
            get { return base.AsBoolean(40); }
            set { base.SetAsBoolean(40, value); }
        }

        [AdminDBName("ANTPINBST")]
        public double Num_pin_booking
        {
            get { return AsDouble(41); }
            set { SetAsDouble(41, value); }
        }

        [AdminDBName("H_ARBKOSTN")]
        public bool Labour_cost
        {
            get { return base.AsBoolean(42); }
            set { base.SetAsBoolean(42, value); }
        }

        public double Qt_booking
        {
            get { return AsDouble(43); }
            set { SetAsDouble(43, value); }
        }

        public string Order_base_type
        {
            get { return this.AsString(44); }
        }

        [AdminDBName("MEDARB_ID")]
        public string User_Id
        {
            get { return this.AsString(45); }
        }

        public int Structure_order
        {
            get { return AsInteger(46); }
        }

        public bool Package
        {
            get { return base.AsBoolean(47); }
        }

        public bool Structure
        {
            get { return base.AsBoolean(48); }
        }

        /// <summary>
        /// Read through AsTimeStamp rather than AsDateTime, and it has no setter.
        /// </summary>
        [AdminDBName("TIMESTAMP")]
        public DateTime TimeStamp
        {
            get { return AsTimeStamp(49); }
        }

        public string Tax_reduction_types_Id
        {
            get { return AsString(50); }
            set { SetAsString(50, value); }
        }

        public double Hours_worked
        {
            get { return AsDouble(51); }
            set { SetAsDouble(51, value); }
        }

        /// <summary>
        /// Scales the current-currency amount by 100 and rounds with Math.Round's default to-even
        /// rule. So 19.99 gives 1999, and 0.125 gives 12.5, which rounds to 12 rather than 13.
        /// Convert.ToInt64 throws OverflowException when the scaled value falls outside the long
        /// range.
        /// </summary>
        public long GetAmountInCents()
        {
            return Convert.ToInt64(Math.Round(this.Amount_current_currency * 100.0));
        }

        /// <summary>
        /// Takes percent as a whole percentage, such as 25 for 25%, and applies it to the
        /// already-rounded cent amount. It then floors the result. Example: 1999 cents at 25 gives
        /// 499.75, which becomes 499. Because Math.Floor rounds toward negative infinity, -1999
        /// cents gives -500, not -499.
        /// </summary>
        public long GetVatAmountInCents(double percent)
        {
            long amountInCents = this.GetAmountInCents();
            return Convert.ToInt64(Math.Floor(amountInCents * percent / 100.0));
        }

        /// <summary>
        /// This and the following five properties are plain auto-properties. They bypass the base
        /// class's slot accessors and hold only what was assigned on this object.
        /// </summary>
        [AdminDBName("ARTTR_FL")]
        public bool IsStockTransaction
        {
            get;
            set;
        }

        [AdminDBName("ANTUT_FL")]
        public bool IsQuanityNegative
        {
            get;
            set;
        }

        [AdminDBName("DAT")]
        public DateTime ModifiedDate
        {
            get;
            set;
        }

        /// <summary>
        /// DocumentNo and JournalNo are nullable and stay null until assigned.
        /// </summary>
        [AdminDBName("DOKNR")]
        public long? DocumentNo
        {
            get;
            set;
        }

        [AdminDBName("PRIS_ST_I")]
        public double Price_each_domestic_currency
        {
            get;
            set;
        }

        [AdminDBName("JRNR")]
        public long? JournalNo
        {
            get;
            set;
        }
    }
}
