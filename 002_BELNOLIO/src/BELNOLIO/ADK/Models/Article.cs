/*
 * Article records as a typed view over an AdkModel. The constructor binds the instance to the
 * AdkTables.Article table and an ARTNR sort order. Each persisted property then forwards to the
 * base class's typed accessors (AsString, AsDouble, AsBoolean, AsTimeStamp and their SetAs
 * counterparts), keyed by an ArticleValueType member or, in one case, a raw integer. The class
 * declares no fields of its own, so any two properties that use the same key share one value. The
 * last three properties are aliases built on Number, Name and Inactive rather than on the base
 * accessors.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Artikel
    /// </summary>
    [AdminDBTableName("ART")]
    [Category("Artiklar")]
    public partial class Article : AdkModel
    {
        /// <summary>
        /// The table identifier goes to the base constructor, so the base is set up for the article
        /// table before this body runs.
        /// </summary>
        public Article() : base(AdkTables.Article)
        {
            // This is assigned in the body, after the base constructor has returned, so it
            // replaces any sort order the base set. The instance keeps the ARTNR order unless a
            // caller reassigns AdkSortOrder later.
            AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ARTNR;
        }

        /// <summary>
        /// Artikelnummer
        /// </summary>
        [AdminDBName("ARTNR")]
        [Description("Artikelnummer")]
        [Display(Name = "Artikelnr", ShortName = "Artnr")]
        public string Number
        {
            // The ArticleNumber alias near the end reads and writes this same property, so a value
            // set through either name is seen through both.
            get { return AsString(ArticleValueType.Number); }
            set { SetAsString(ArticleValueType.Number, value); }
        }

        /// <summary>
        /// Benämning
        /// </summary>
        [AdminDBName("BENAEMN")]
        [Description("Benämning")]
        [Display(Name = "Benämning", ShortName = "Ben 1")]
        public string Name
        {
            // The ArticleName alias near the end wraps this property, so both names read and write
            // one stored description.
            get { return AsString(ArticleValueType.Name); }
            set { SetAsString(ArticleValueType.Name, value); }
        }

        /// <summary>
        /// Benämning 2
        /// </summary>
        [AdminDBName("BENAEMN_X")]
        [Description("Annan benämning")]
        [Display(Name = "Benämning 2", ShortName = "Ben2")]
        public string Name_x
        {
            // This is kept under its own Name_x key, so assigning it leaves Name unchanged and the
            // reverse.
            get { return AsString(ArticleValueType.Name_x); }
            set { SetAsString(ArticleValueType.Name_x, value); }
        }

        /// <summary>
        /// Kortnamn
        /// </summary>
        [AdminDBName("KORTNAMN")]
        [AdminVersion(2000)]
        [Description("Kortnamn")]
        [Display(Name = "Kortnamn", ShortName = "Kort")]
        public string Short_name
        {
            // String setters like this one pass the value straight to SetAsString without checks.
            // Any length limit, trimming or null handling is up to the base accessors, not this
            // class.
            get { return AsString(ArticleValueType.Short_name); }
            set { SetAsString(ArticleValueType.Short_name, value); }
        }

        /// <summary>
        /// Artikelgrupp
        /// </summary>
        [AdminDBName("ARTGRP")]
        [Display(Name = "Artikelgrupp", ShortName = "Artgrupp")]
        [Description("Grupp")]
        public string Group
        {
            // The property name and its key differ: Group reads and writes the Article_group value
            // type, so search for Article_group when tracing where this field is filled.
            get { return AsString(ArticleValueType.Article_group); }
            set { SetAsString(ArticleValueType.Article_group, value); }
        }

        /// <summary>
        /// Konteringskod
        /// </summary>
        [Description("Konteringskod")]
        [AdminDBName("KONTKOD")]
        [Display(Name = "Konteringskod", ShortName = "Kontering")]
        public string Accounting_code
        {
            get { return AsString(ArticleValueType.Accounting_code); }
            set { SetAsString(ArticleValueType.Accounting_code, value); }
        }

        /// <summary>
        /// Lagervara flagga
        /// </summary>
        [AdminDBName("LAGERVARA")]
        [Description("Lagervara")]
        [Display(Name = "Lagervara", ShortName = "Lagervara")]
        public bool Stock_goods
        {
            // Boolean fields go through AsBoolean and SetAsBoolean. How true and false are encoded
            // in storage is decided entirely by the base class.
            get { return AsBoolean(ArticleValueType.Stock_goods); }
            set { SetAsBoolean(ArticleValueType.Stock_goods, value); }
        }

        /// <summary>
        /// Enhetskoden
        /// </summary>
        [AdminDBName("ENHKOD")]
        [Display(Name = "Enhet", ShortName = "Enh")]
        [Description("Enhet")]
        public string Unit_code
        {
            // The unit is held as a code string, not as a resolved unit description.
            get { return AsString(ArticleValueType.Unit_code); }
            set { SetAsString(ArticleValueType.Unit_code, value); }
        }

        /// <summary>
        /// Sorteringsbegrepp
        /// </summary>
        [Description("Sorteringsbegrepp")]
        [AdminDBName("SORTBEGR")]
        [Display(Name = "Sorterinsbegrepp", ShortName = "Sortbegr")]
        public string Sort_order
        {
            // This is a string field of the article, separate from the AdkSortOrder chosen in the
            // constructor; assigning one does not change the other.
            get { return AsString(ArticleValueType.Sort_order); }
            set { SetAsString(ArticleValueType.Sort_order, value); }
        }

        /// <summary>
        /// Antal i lager
        /// </summary>
        [Description("I lager")]
        [AdminDBName("ILAGER")]
        [Display(Name = "I lager", ShortName = "Ilager")]
        public double Quantity_in_stock
        {
            // Unlike Quantity_reserved and Ordered_quantity below, the stock quantity has a
            // setter, so callers can assign it directly through this class.
            get { return AsDouble(ArticleValueType.Quantity_in_stock); }
            set { SetAsDouble(ArticleValueType.Quantity_in_stock, value); }
        }

        /// <summary>
        /// Reserverat antal
        /// </summary>
        [Description("Reserverat")]
        [AdminDBName("RESANT")]
        [Display(Name = "Reserverat antal", ShortName = "Resant")]
        [AdminVersion(1000)]
        public double Quantity_reserved
        {
            // Getter only: the reserved quantity can be read, but this class offers no way to
            // assign it.
            get { return AsDouble(ArticleValueType.Quantity_reserved); }
        }

        /// <summary>
        /// Beställningspunkt
        /// </summary>
        [Description("Beställningspunkt")]
        [AdminDBName("BESTPKT")]
        [Display(Name = "Beställningspunkt", ShortName = "Bestpnkt")]
        [AdminVersion(2000)]
        public double Order_point
        {
            // Order_point, Minimum_order and Maximum_order are independent doubles. No check here
            // keeps one below another; a minimum larger than the maximum is stored as given.
            get { return AsDouble(ArticleValueType.Order_point); }
            set { SetAsDouble(ArticleValueType.Order_point, value); }
        }

        /// <summary>
        /// Minsta beställning
        /// </summary>
        [Description("Minsta order")]
        [AdminDBName("MINBESTAL")]
        [Display(Name = "Minsta beställning", ShortName = "Min best")]
        [AdminVersion(2000)]
        public double Minimum_order
        {
            get { return AsDouble(ArticleValueType.Minimum_order); }
            set { SetAsDouble(ArticleValueType.Minimum_order, value); }
        }

        /// <summary>
        /// Max nivå i lager
        /// </summary>
        [Description("Maxnivå i lager")]
        [AdminDBName("MAXNIVA")]
        [AdminVersion(2000)]
        [Display(Name = "Max nivå", ShortName = "Max")]
        public double Maximum_order
        {
            // The property name says order, but it maps to the Maximum_order key described as the
            // maximum stock level; both names refer to this one stored value.
            get { return AsDouble(ArticleValueType.Maximum_order); }
            set { SetAsDouble(ArticleValueType.Maximum_order, value); }
        }

        /// <summary>
        /// Beställt antal då det finns en beställningsorderrad ej fullständigt leverat
        /// </summary>
        [Description("Beställt antal")]
        [AdminDBName("INKBEST")]
        [Display(Name = "Beställt antal", ShortName = "Bestant")]
        [AdminVersion(2000)]
        public double Ordered_quantity
        {
            // Getter only: the ordered quantity is exposed for reading but cannot be set through
            // this class.
            get { return AsDouble(ArticleValueType.Ordered_quantity); }
        }

        /// <summary>
        /// Normal leveranstid inkl. godsmottagning
        /// </summary>
        [Description("Normal leveranstid")]
        [AdminDBName("INKLEVTID")]
        [AdminVersion(1000)]
        [Display(Name = "Leveranstid", ShortName = "Levtid")]
        public double Time_of_delivery
        {
            // This is stored as a double, so fractional values pass through unchanged.
            get { return AsDouble(ArticleValueType.Time_of_delivery); }
            set { SetAsDouble(ArticleValueType.Time_of_delivery, value); }
        }

        /// <summary>
        /// Lagerplats
        /// </summary>
        [Description("Lagerplats")]
        [AdminDBName("LAGERPL")]
        [AdminVersion(1000)]
        [Display(Name = "Lagerplats", ShortName = "Lagerpl")]
        public string Place_in_stock
        {
            // Kept as free text under the Place_in_stock key.
            get { return AsString(ArticleValueType.Place_in_stock); }
            set { SetAsString(ArticleValueType.Place_in_stock, value); }
        }

        /// <summary>
        /// Vikt per artikel
        /// </summary>
        [Description("Vikt")]
        [AdminDBName("VIKT")]
        [AdminVersion(2000)]
        [Display(Name = "Vikt", ShortName = "Vikt")]
        public double Weight
        {
            // Weight and Volume are plain doubles with no unit conversion in this class; whatever
            // the base stores is returned as is.
            get { return AsDouble(ArticleValueType.Weight); }
            set { SetAsDouble(ArticleValueType.Weight, value); }
        }

        /// <summary>
        /// Volym
        /// </summary>
        [Description("Volym")]
        [AdminDBName("VOLYM")]
        [AdminVersion(2000)]
        [Display(Name = "Vol", ShortName = "Volym")]
        public double Volume
        {
            get { return AsDouble(ArticleValueType.Volume); }
            set { SetAsDouble(ArticleValueType.Volume, value); }
        }

        /// <summary>
        /// Huvudleverantör
        /// </summary>
        [Description("Huvudleverantör")]
        [AdminDBName("LEVNR1")]
        [AdminVersion(1000)]
        [Display(Name = "Huvudleverantör", ShortName = "Huvudlev")]
        public string Supplier_number
        {
            // This holds the supplier's number as a string, not a loaded supplier object.
            get { return AsString(ArticleValueType.Supplier_number); }
            set { SetAsString(ArticleValueType.Supplier_number, value); }
        }

        /// <summary>
        /// Senaste fakturadatum i listformat
        /// </summary>
        [Description("Senaste fakturadatum")]
        [AdminDBName("FKTDAT")]
        public string Invoice_date
        {
            // This is returned as a string rather than a DateTime, and it is read-only. Callers
            // that need a date value must parse the text themselves.
            get { return AsString(ArticleValueType.Invoice_date); }
        }

        /// <summary>
        /// Inventeringsdatum i listformat
        /// </summary>
        [Description("Inventeringsdatum")]
        [AdminDBName("INVDAT")]
        [AdminVersion(1000)]
        public string Inventory_date
        {
            // Like Invoice_date, this is text with only a getter; no DateTime conversion happens
            // in this class.
            get { return AsString(ArticleValueType.Inventory_date); }
        }

        [Description("Inventeringsdifferens")]
        [AdminDBName("INVDIFF")]
        [AdminVersion(1000)]
        public double Inventory_difference
        {
            // Inventory_difference, Inventory_quantity and Inventory_accumulate are all
            // getter-only doubles, each read through its own key.
            get { return AsDouble(ArticleValueType.Inventory_difference); }
        }

        [Description("Inventerat antal")]
        [AdminDBName("INVANTAL")]
        [AdminVersion(1000)]
        public double Inventory_quantity
        {
            // This is read-only here; the separately typed TMPINVANT and TMPILAGER properties in
            // the other part of the class hold values to be entered.
            get { return AsDouble(ArticleValueType.Inventory_quantity); }
        }

        [Description("Inventering ackumulerat antal")]
        [AdminDBName("INVDIFFACK")]
        [AdminVersion(1000)]
        public double Inventory_accumulate
        {
            // Getter only, read from the Inventory_accumulate key.
            get { return AsDouble(ArticleValueType.Inventory_accumulate); }
        }

        /// <summary>
        /// Senaste inköpspris
        /// </summary>
        [Description("Senaste inköpspris")]
        [AdminDBName("SENINKPRIS")]
        [AdminVersion(1000)]
        public double Last_purchase_price
        {
            // Getter only: the last purchase price can be read but not assigned here.
            get { return AsDouble(ArticleValueType.Last_purchase_price); }
        }

        /// <summary>
        /// Restnotera ej flagga
        /// </summary>
        [Description("Restnotera ej")]
        [AdminDBName("RESTN_EJ")]
        [AdminVersion(2000)]
        public bool Note_of_outstanding_articles
        {
            // Boolean flag with both getter and setter, stored under Note_of_outstanding_articles.
            get { return AsBoolean(ArticleValueType.Note_of_outstanding_articles); }
            set { SetAsBoolean(ArticleValueType.Note_of_outstanding_articles, value); }
        }

        /// <summary>
        /// Ursprungsland  i klartext
        /// </summary>
        [Description("Ursprungsland")]
        [AdminDBName("URSPRLAND")]
        [AdminVersion(2000)]
        [Display(Name = "Urpsrungsland", ShortName = "Land")]
        public string Land_of_origin
        {
            // Holds the country as text; the separate Land_of_origin_code property further down
            // keeps a code under its own key, and neither is derived from the other here.
            get { return AsString(ArticleValueType.Land_of_origin); }
            set { SetAsString(ArticleValueType.Land_of_origin, value); }
        }

        /// <summary>
        /// Exportkod
        /// </summary>
        [Description("Exportkod")]
        [AdminDBName("EXPORTKOD")]
        [AdminVersion(2000)]
        [Display(Name = "Exportkod", ShortName = "Export")]
        public string Export_code
        {
            // This is a string code written and read without validation in this class.
            get { return AsString(ArticleValueType.Export_code); }
            set { SetAsString(ArticleValueType.Export_code, value); }
        }

        /// <summary>
        /// Anmärkning 1
        /// </summary>
        [Description("Anmärkning 1")]
        [AdminDBName("ANM1")]
        [Display(Name = "Anmärkning 1", ShortName = "Anm1")]
        public string Remark1
        {
            // Remark1 and Remark2 use separate keys, so each remark is stored on its own.
            get { return AsString(ArticleValueType.Remark1); }
            set { SetAsString(ArticleValueType.Remark1, value); }
        }

        /// <summary>
        /// Anmärkning 2
        /// </summary>
        [Description("Anmärkning 2")]
        [AdminDBName("ANM2")]
        [Display(Name = "Anmärkning 2", ShortName = "Anm2")]
        public string Remark2
        {
            get { return AsString(ArticleValueType.Remark2); }
            set { SetAsString(ArticleValueType.Remark2, value); }
        }

        /// <summary>
        /// Sökväg till dokument
        /// </summary>
        [Description("Sökväg till dokument")]
        [AdminDBName("DOKUMENT")]
        [Display(Name = "Dokument", ShortName = "Dok")]
        public string Document_path
        {
            // This holds a path string only; nothing here opens or checks the file it names.
            get { return AsString(ArticleValueType.Document_path); }
            set { SetAsString(ArticleValueType.Document_path, value); }
        }

        /// <summary>
        /// Ackumulerad omsättning i paket
        /// </summary>
        [Description("Ackumulerad omsättning i år i paket")]
        [AdminVersion(2000)]
        [AdminDBName(null)]
        public double Accumulate_turnover_parcel_this_year
        {
            // Properties whose AdminDBName is null, like this one, carry no column name in that
            // attribute. They still read through their own ArticleValueType key.
            get { return AsDouble(ArticleValueType.Accumulate_turnover_parcel_this_year); }
        }

        /// <summary>
        /// Ackumulerad kvantitet i paket
        /// </summary>
        [Description("Ackumumerat kvantitet i år i paket")]
        [AdminVersion(2000)]
        [AdminDBName(null)]
        public double Accumulated_quantity_parcel_this_year
        {
            // Getter only, with a null column name, like the other parcel accumulations.
            get { return AsDouble(ArticleValueType.Accumulated_quantity_parcel_this_year); }
        }

        /// <summary>
        /// Ackumulerad omsättning totalt
        /// </summary>
        [Description("Ackumulerat omsättning totalt i år")]
        [AdminDBName(null)]
        public double Accumulate_turnover_total_this_year
        {
            // This total and Accumulated_turnover_this_year further down use different keys, so
            // they are two separate values, not one value under two names.
            get { return AsDouble(ArticleValueType.Accumulate_turnover_total_this_year); }
        }

        /// <summary>
        /// Ackumulerad antal totalt
        /// </summary>
        [Description("Ackumulerad antal totalt i år")]
        [AdminDBName(null)]
        [AdminVersion(2000)]
        public double Accumulated_quantity_total_this_year
        {
            // Getter only, null column name, key Accumulated_quantity_total_this_year.
            get { return AsDouble(ArticleValueType.Accumulated_quantity_total_this_year); }
        }

        [Description("Ackumulerad omsättning i året i inhemsk valuta")]
        [AdminDBName("ACKOMS")]
        public double Accumulated_turnover_this_year
        {
            // This variant carries the column name ACKOMS, unlike the _total_ and _parcel_
            // turnover properties, whose AdminDBName is null.
            get { return AsDouble(ArticleValueType.Accumulated_turnover_this_year); }
        }

        [Description("Inventeringsdatum")]
        [AdminDBName("ACKANT")]
        public double Accumulated_quantity_this_year
        {
            // Getter only, with the column name ACKANT.
            get { return AsDouble(ArticleValueType.Accumulated_quantity_this_year); }
        }

        [Description("Ackumulerad omsättning föregående år")]
        [AdminDBName("ACKOMS_F")]
        public double Accumulated_turnover_last_year
        {
            // Read-only turnover for last year, column ACKOMS_F.
            get { return AsDouble(ArticleValueType.Accumulated_turnover_last_year); }
        }

        [Description("Inventeringsdatum")]
        [AdminDBName("ACKANT_F")]
        public double Accumulated_quantity_last_year
        {
            // Read-only quantity for last year, column ACKANT_F.
            get { return AsDouble(ArticleValueType.Accumulated_quantity_last_year); }
        }

        /// <summary>
        /// Ackumulerad Total omsättning föregående år
        /// </summary>
        [Description("Ackumulerad total omsättning föregående år")]
        [AdminVersion(2000)]
        [AdminDBName(null)]
        public double Accumulate_turnover_total_last_year
        {
            // Getter only; last year's totals and parcel figures each have their own key.
            get { return AsDouble(ArticleValueType.Accumulate_turnover_total_last_year); }
        }

        /// <summary>
        /// Ackumulerad Antal Totalt föregående år
        /// </summary>
        [Description("Ackumulerat antal föregående år")]
        [AdminVersion(2000)]
        [AdminDBName(null)]
        public double Accumulated_quantity_total_last_year
        {
            get { return AsDouble(ArticleValueType.Accumulated_quantity_total_last_year); }
        }

        /// <summary>
        /// Ackumulerad kvantitet förra året i paket
        /// </summary>
        [Description("Ackumulerad kvantitet förra året i paket")]
        [AdminVersion(2000)]
        [AdminDBName(null)]
        public double Accumulated_quantity_parcel_last_year
        {
            // Getter only, with a null column name.
            get { return AsDouble(ArticleValueType.Accumulated_quantity_parcel_last_year); }
        }

        /// <summary>
        /// Ackumulerad omsättning förra året i paket
        /// </summary>
        [Description("Ackumulerad omsättning föregående år i paket")]
        [AdminVersion(2000)]
        [AdminDBName(null)]
        public double Accumulate_turnover_parcel_last_year
        {
            // Getter only, with a null column name.
            get { return AsDouble(ArticleValueType.Accumulate_turnover_parcel_last_year); }
        }

        [AdminDBName("UTGAAENDE")]
        [Description("Utgående artikel")]
        public bool Closing_flag
        {
            // This is a settable boolean stored under the Closing_flag key; nothing in this class
            // ties it to Inactive.
            get { return AsBoolean(ArticleValueType.Closing_flag); }
            set { SetAsBoolean(ArticleValueType.Closing_flag, value); }
        }

        /// <summary>
        /// Kalkyl frakt
        /// </summary>
        [Description("Kalkyl frakt")]
        [AdminDBName("KLK_FRAKT")]
        [AdminVersion(1000)]
        public double Estimated_cargo_fee
        {
            // Estimated_cargo_fee, Estimated_other and Estimated_purchase_price are separate
            // settable doubles. This class does not add them into any total.
            get { return AsDouble(ArticleValueType.Estimated_cargo_fee); }
            set { SetAsDouble(ArticleValueType.Estimated_cargo_fee, value); }
        }

        /// <summary>
        /// Kalkyl övrigt
        /// </summary>
        [Description("Kalkyl övrigt")]
        [AdminDBName("KLK_OEVR")]
        [AdminVersion(1000)]
        public double Estimated_other
        {
            get { return AsDouble(ArticleValueType.Estimated_other); }
            set { SetAsDouble(ArticleValueType.Estimated_other, value); }
        }

        /// <summary>
        /// Kalkyl inköpspris
        /// </summary>
        [Description("Kalkyl inköpspris")]
        [AdminDBName("KLK_INPRIS")]
        [AdminVersion(1000)]
        public double Estimated_purchase_price
        {
            // Assigning this does not update Estimated_total_purchase_price; no property here
            // recalculates the total.
            get { return AsDouble(ArticleValueType.Estimated_purchase_price); }
            set { SetAsDouble(ArticleValueType.Estimated_purchase_price, value); }
        }

        /// <summary>
        /// Kalkylpris summa
        /// </summary>
        [Description("Kalkylpris summa")]
        [AdminDBName(null)]
        [AdminVersion(1000)]
        public double Estimated_total_purchase_price
        {
            // This reads and writes the Estimated_toal_purchase_price key, whose spelling differs
            // from the property name. It is a stored value with its own setter, not a sum computed
            // here.
            get { return AsDouble(ArticleValueType.Estimated_toal_purchase_price); }
            set { SetAsDouble(ArticleValueType.Estimated_toal_purchase_price, value); }
        }

        /// <summary>
        /// Lagervärde
        /// </summary>
        [Description("Lagervärde")]
        [AdminDBName("LVAERDE")]
        public double Stock_value
        {
            // Getter only: the stock value is exposed for reading and cannot be assigned through
            // this class.
            get { return AsDouble(ArticleValueType.Stock_value); }
        }

        /// <summary>
        /// Inaktivt lagervärde (Flagga)
        /// </summary>
        [Description("Inaktivt lagervärde")]
        [AdminDBName("LVAERDE_FL")]
        public bool Stock_value_inactive
        {
            // Read-only boolean, stored separately from Stock_value.
            get { return AsBoolean(ArticleValueType.Stock_value_inactive); }
        }

        /// <summary>
        /// Aktuell Prislista namn
        /// </summary>
        [Description("Prislista")]
        [AdminDBName(null)]
        public string Price_list
        {
            // This stores the price list name as text under its own key.
            get { return AsString(ArticleValueType.Price_list); }
            set { SetAsString(ArticleValueType.Price_list, value); }
        }

        /// <summary>
        /// Pris i angiven prislista
        /// </summary>
        [Description("Pris i angiven prislista")]
        [AdminDBName(null)]
        public double Price
        {
            // The summary ties this to the list named in Price_list, but the code stores and reads
            // Price under its own key, independent of Price_list.
            get { return AsDouble(ArticleValueType.Price); }
            set { SetAsDouble(ArticleValueType.Price, value); }
        }

        /// <summary>
        /// Disponibelt
        /// </summary>
        [Description("Disponibelt")]
        [AdminDBName(null)]
        [AdminVersion(1000)]
        public double Disposable_in_stock
        {
            // This has a setter, unlike Quantity_reserved; the available quantity is not computed
            // from stock and reserved quantities in this class.
            get { return AsDouble(ArticleValueType.Disposable_in_stock); }
            set { SetAsDouble(ArticleValueType.Disposable_in_stock, value); }
        }

        /// <summary>
        /// Omsättningshastighet föregående år
        /// </summary>
        [Description("Omsättningshastighet föregående år")]
        [AdminDBName(null)]
        [AdminVersion(1000)]
        public string Turnover_rate
        {
            // This is typed as a string rather than a number, so any numeric use needs parsing by
            // the caller.
            get { return AsString(ArticleValueType.Turnover_rate); }
            set { SetAsString(ArticleValueType.Turnover_rate, value); }
        }

        /// <summary>
        /// Täckningsgrad förra året
        /// </summary>
        [Description("Täckningsgrad förra året")]
        [AdminDBName(null)]
        public double Contribution_degree_last_year
        {
            // The contribution degree properties are all settable doubles, each under its own key.
            // None is derived from the margin properties by this class.
            get { return AsDouble(ArticleValueType.Contribution_degree_last_year); }
            set { SetAsDouble(ArticleValueType.Contribution_degree_last_year, value); }
        }

        [Description("Täckningsgrad i paket förra året")]
        [AdminDBName(null)]
        [AdminVersion(2000)]
        public double Contribution_degree_parcel_last_year
        {
            // Settable, with a null column name.
            get { return AsDouble(ArticleValueType.Contribution_degree_parcel_last_year); }
            set { SetAsDouble(ArticleValueType.Contribution_degree_parcel_last_year, value); }
        }

        [Description("Täckningsgrad i paket i år")]
        [AdminDBName(null)]
        [AdminVersion(2000)]
        public double Contribution_degree_parcel_this_year
        {
            // Settable, with a null column name.
            get { return AsDouble(ArticleValueType.Contribution_degree_parcel_this_year); }
            set { SetAsDouble(ArticleValueType.Contribution_degree_parcel_this_year, value); }
        }

        [Description("Täckningsgrad i år")]
        [AdminDBName(null)]
        [AdminVersion(2000)]
        public double Contribution_degree_this_year
        {
            // Settable, with a null column name.
            get { return AsDouble(ArticleValueType.Contribution_degree_this_year); }
            set { SetAsDouble(ArticleValueType.Contribution_degree_this_year, value); }
        }

        [Description("Täckningsgrad, totalt förra året")]
        [AdminDBName(null)]
        public double Contribution_degree_total_last_year
        {
            // Settable, with a null column name.
            get { return AsDouble(ArticleValueType.Contribution_degree_total_last_year); }
            set { SetAsDouble(ArticleValueType.Contribution_degree_total_last_year, value); }
        }

        [Description("Täckningsgrad, totalt i år")]
        [AdminDBName(null)]
        public double Contribution_degree_total_this_year
        {
            // Settable, with a null column name.
            get { return AsDouble(ArticleValueType.Contribution_degree_total_this_year); }
            set { SetAsDouble(ArticleValueType.Contribution_degree_total_this_year, value); }
        }

        [Description("Täckningsbidrag i inhemsk valuta, förra året")]
        [AdminDBName("TBBEL_F")]
        public double Contribution_margin_last_year
        {
            // This one has the column name TBBEL_F, while most margin properties carry null.
            get { return AsDouble(ArticleValueType.Contribution_margin_last_year); }
            set { SetAsDouble(ArticleValueType.Contribution_margin_last_year, value); }
        }

        [Description("Täckningsbidrag föregående år i paket")]
        [AdminDBName(null)]
        [AdminVersion(2000)]
        public double Contribution_margin_parcel_last_year
        {
            // Settable, with a null column name.
            get { return AsDouble(ArticleValueType.Contribution_margin_parcel_last_year); }
            set { SetAsDouble(ArticleValueType.Contribution_margin_parcel_last_year, value); }
        }

        [Description("Täckningsbidrag i paket")]
        [AdminDBName(null)]
        [AdminVersion(2000)]
        public double Contribution_margin_parcel_this_year
        {
            // Settable, with a null column name.
            get { return AsDouble(ArticleValueType.Contribution_margin_parcel_this_year); }
            set { SetAsDouble(ArticleValueType.Contribution_margin_parcel_this_year, value); }
        }

        [Description("Täckningsbidrag i kronor i år)")]
        [AdminDBName("TBBEL")]
        public double Contribution_margin_this_year
        {
            // This has the column name TBBEL, the this-year counterpart of
            // Contribution_margin_last_year.
            get { return AsDouble(ArticleValueType.Contribution_margin_this_year); }
            set { SetAsDouble(ArticleValueType.Contribution_margin_this_year, value); }
        }

        [Description("Täckningsbidrag föregående år")]
        [AdminDBName(null)]
        [AdminVersion(2000)]
        public double Contribution_margin_total_last_year
        {
            // Settable, with a null column name.
            get { return AsDouble(ArticleValueType.Contribution_margin_total_last_year); }
            set { SetAsDouble(ArticleValueType.Contribution_margin_total_last_year, value); }
        }

        [Description("Täckningsbidrag")]
        [AdminDBName(null)]
        [AdminVersion(2000)]
        public double Contribution_margin_total_this_year
        {
            // Settable, with a null column name.
            get { return AsDouble(ArticleValueType.Contribution_margin_total_this_year); }
            set { SetAsDouble(ArticleValueType.Contribution_margin_total_this_year, value); }
        }

        [Description("Streckkod")]
        [AdminDBName("STRECKKOD")]
        [Display(Name = "Streckkod", ShortName = "Streckkod")]
        public string Bar_code
        {
            // The barcode is kept as text, so leading zeros survive.
            get { return AsString(ArticleValueType.Bar_code); }
            set { SetAsString(ArticleValueType.Bar_code, value); }
        }

        [Description("Streckkodstyp")]
        [AdminDBName("STRKODTYP")]
        public double Bar_code_type
        {
            // The barcode type is typed as double rather than an enum, so any value is accepted.
            get { return AsDouble(ArticleValueType.Bar_code_type); }
            set { SetAsDouble(ArticleValueType.Bar_code_type, value); }
        }

        [Description("Paketartikel")]
        [AdminDBName(null)]
        public bool Parcel
        {
            // This boolean has a null column name and is stored separately from Type and
            // Type_of_article.
            get { return AsBoolean(ArticleValueType.Parcel); }
            set { SetAsBoolean(ArticleValueType.Parcel, value); }
        }

        [Description("Typ")]
        [AdminDBName("ARTTYP")]
        public string Type
        {
            // Read and written through the Type key.
            get { return AsString(ArticleValueType.Type); }
            set { SetAsString(ArticleValueType.Type, value); }
        }

        [Description("Webbshopsartikel")]
        [AdminDBName("WEBSHOP")]
        [Display(Name = "Webshopsartikel", ShortName = "Web")]
        public bool Webshop
        {
            // Webshop visibility as a settable boolean.
            get { return AsBoolean(ArticleValueType.Webshop); }
            set { SetAsBoolean(ArticleValueType.Webshop, value); }
        }

        [Description("Bild")]
        [AdminDBName("BILD")]
        public string Image_path
        {
            // This is a path string only; the image is not loaded here.
            get { return AsString(ArticleValueType.Image_path); }
            set { SetAsString(ArticleValueType.Image_path, value); }
        }

        [Description("Ursprungsland") ]
        [AdminDBName("URSLANDKOD")]
        [AdminVersion(2000)]
        [Display(Name = "Urpsrungslandskod", ShortName = "Landkod")]
        public string Land_of_origin_code
        {
            // Stored apart from Land_of_origin; setting the code does not change the country text.
            get { return AsString(ArticleValueType.Land_of_origin_code); }
            set { SetAsString(ArticleValueType.Land_of_origin_code, value); }
        }

        [Description("Typ paket eller struktur)")]
        [AdminDBName("ARTTYP")]
        public string Type_of_article
        {
            // This carries the same AdminDBName, ARTTYP, as Type, but reads and writes the
            // separate Type_of_article key. The two properties are not linked by this class.
            get { return AsString(ArticleValueType.Type_of_article); }
            set { SetAsString(ArticleValueType.Type_of_article, value); }
        }

        [Description("Timestamp")]
        [AdminDBName("TIMESTAMP")]
        public DateTime Timestamp
        {
            // This is the only property read through AsTimeStamp, and it is getter-only, so the
            // timestamp cannot be set here.
            get { return AsTimeStamp(ArticleValueType.Timestamp); }
        }

        [Description("Inaktiv")]
        [AdminDBName("INAKTIV")]
        [Display(Name = "Inaktiv", ShortName = "Inaktiv")]
        public bool Inactive
        {
            // The Active alias at the end inverts this flag; both names share one stored value.
            get { return AsBoolean(ArticleValueType.Inactive); }
            set { SetAsBoolean(ArticleValueType.Inactive, value); }
        }

        [Description("Husarbetstypid")]
        [AdminDBName("H_TYPID")]
        public string Tax_reduction_types_id
        {
            // This passes the integer 77 as the key instead of an ArticleValueType member.
            // Renaming or renumbering that enum has no effect on this property.
            get { return AsString(77); }
            set { SetAsString(77, value); }
        }

        [Description("Artikelnummer")]
        public string ArticleNumber {
            // This alias has no AdminDBName attribute and no storage of its own. It forwards to
            // Number, so ArticleNumber = "A1" leaves Number returning "A1".
            get { return this.Number; }
            set { this.Number = value; }
        }

        [Description("Benämning")]
        public string ArticleName {
            // This forwards to Name, with no AdminDBName attribute and no separate storage.
            get { return this.Name; }
            set { this.Name = value; }
        }

        [Description("Aktiv")]
        public bool Active {
          // This inverts Inactive on both read and write, so the two share one stored flag.
          // Setting Active = false stores Inactive = true, and reading Active then returns false.
          get { return !this.Inactive; }
          set { this.Inactive = !value; }
        }
    }
}
