using BELNOLIO.Adk.Attributes;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Offertrader
    /// </summary>
    [AdminDBTableName("ARTRAD")]
    [Category("Offertrader")]
    [DisplayName("Offertrader")]
    [Description("Offertrader")]
    public class OfferRow : AdkRowModel
    {
        /// <summary>
        /// <para>Offertrader</para>
        /// </summary>
        /// <param name="rowpointer"></param>
        public OfferRow(int rowpointer) : base(AdkTables.OfferRows, rowpointer) { }

        /// <summary>
        /// <para>Offererat antal</para>
        /// <para>ANTAL2</para>
        /// </summary>
        [AdminDBName("ANTAL2")]
        [Description("Offererat antal")]
        [Display(Name = "Levererat antal", ShortName = "Levant")]
        public double QuantityOffered { get { return AsDouble(3); } set { SetAsDouble(3, value); } }
        /// <summary>
        /// Är raden en artikelrad
        /// </summary>
        public bool IsArticleRow { get { return AsString(19).ToUpper().Equals(string.Empty); } }
        /// <summary>
        /// <para>Artikelnummer</para>
        /// <para>ARTNR</para>
        /// </summary>
        [AdminDBName("ARTNR")]
        [Display(Name = "Artikelnr", ShortName = "Artnr", GroupName = "Artiklar", Description = "Artikelnummer")]
        [Description("Artikelnummer")]
        public string Article_number { get { return AsString(0); } set { SetAsString(0, value); } }
        /// <summary>
        /// <para>Leverantörens artikelnummer</para>
        /// <para>LEVARTNR</para>
        /// </summary>
        [AdminDBName("LEVARTNR")]
        [Display(Name = "Leverantörens artikelnummer", ShortName = "Levartnr")]
        public string Supplier_article_number { get { return AsString(1); } set { SetAsString(1, value); } }
        /// <summary>
        /// <para>Antal</para>
        /// </summary>
        public double Quantity2 { get { return AsDouble(3); } set { SetAsDouble(3, value); } }
        /// <summary>
        /// <para>á pris i aktuell valuta</para>
        /// <para>PRIS_ST_V</para>
        /// </summary>
        [AdminDBName("PRIS_ST_V")]
        [Display(Name = "á pris", ShortName = "á pris")]
        [Description("Pris styck i valuta")]
        public double Price_each_current_currency { get { return AsDouble(5); } set { SetAsDouble(5, value); } }
        /// <summary>
        /// <para>Täckningsbidrag</para>
        /// <para>PRIS2</para>
        /// </summary>
        [AdminDBName("PRIS2")]
        [Description("Täckningsbidrag")]
        public double Price2 { get { return AsDouble(6); } set { SetAsDouble(6, value); } }
        /// <summary>
        /// <para>Rabatt i valuta eller pris</para>
        /// <para>RABATT</para>
        /// </summary>
        [AdminDBName("RABATT")]
        [Display(Name = "Rabatt", ShortName = "Rabatt")]
        [Description("Rabatt i valuta eller pris")]
        public double Discount { get { return AsDouble(7); } set { SetAsDouble(7, value); } }
        /// <summary>
        /// <para>Beloppsrabatt</para>
        /// <para>BEL_RAB_FL</para>
        /// </summary>
        [AdminDBName("BEL_RAB_FL")]
        public bool Amount_discount_flag { get { return AsBoolean(8); } set { SetAsBoolean(8, value); } }
        /// <summary>
        /// <para>Belopp i aktuell valuta</para>
        /// <para>BELOPP_V</para>
        /// </summary>
        [AdminDBName("BELOPP_V")]
        [Display(Name = "Belopp", ShortName = "Belopp")]
        [Description("Belopp i valuta")]
        public double Amount_current_currency { get { return AsDouble(9); } set { SetAsDouble(9, value); } }
        /// <summary>
        /// <para>Belopp i inhemsk valuta</para>
        /// <para>BELOPP_I</para>
        /// </summary>
        [AdminDBName("BELOPP_I")]
        [Display(Name = "Belopp", ShortName = "Belopp")]
        [Description("Belopp i inhemsk valuta")]
        public double Amount_domestic_currency { get { return AsDouble(10); } set { SetAsDouble(10, value); } }
        /// <summary>
        /// <para>Bokföringskonto</para>
        /// <para>KONTO</para>
        /// </summary>
        [AdminDBName("KONTO")]
        [Display(Name = "Konto", ShortName = "Konto")]
        [Description("Bokföringskonto")]
        public string Account_number { get { return AsString(11); } set { SetAsString(11, value); } }
        /// <summary>
        /// <para>Resultatenhet</para>
        /// <para>RESENH</para>
        /// </summary>
        [AdminDBName("RESENH")]
        [Display(Name = "Resultatenhet", ShortName = "Resenh")]
        [Description("Resultatenhet")]
        public string Profit_centre { get { return AsString(12); } set { SetAsString(12, value); } }
        /// <summary>
        /// <para>Projekt</para>
        /// <para>PROJEKT</para>
        /// </summary>
        [AdminDBName("PROJEKT")]
        [Display(Name = "Projekt", ShortName = "Projekt")]
        [Description("Projekt")]
        public string Project { get { return AsString(13); } set { SetAsString(13, value); } }
        /// <summary>
        /// <para>Text</para>
        /// <para>TXT</para>
        /// </summary>

        [AdminDBName("TXT")]
        [Display(Name = "Text", ShortName = "Text")]
        [Description("Artikelns beskrivning eller textrad")]
        public string Text { get { return AsString(14); } set { SetAsString(14, value); } }
        /// <summary>
        /// <para>Enhet</para>
        /// <para>ENHET</para>
        /// </summary>
        [AdminDBName("ENHET")]
        [Display(Name = "Enhet", ShortName = "Enh")]
        [Description("Enhet för raden")]
        public string Unit { get { return AsString(15); } set { SetAsString(15, value); } }
        /// <summary>
        /// <para>Momskod</para>
        /// <para>MOMSKOD</para>
        /// </summary>
        [AdminDBName("MOMSKOD")]
        [Display(Name = "Momskod", ShortName = "Momskod")]
        [Description("Momskod för raden")]
        public double Vat_code { get { return AsDouble(16); } set { SetAsDouble(16, value); } }
        /// <summary>
        /// <para>Restnoteringsflagga</para>
        /// <para>RESTN_EJ</para>
        /// </summary>
        [AdminDBName("RESTN_EJ")]
        public bool Note_of_outstanding_orders { get { return AsBoolean(17); } set { SetAsBoolean(17, value); } }
        /// <summary>
        /// <para>Leveransdatum</para>
        /// <para>DATUM2</para>
        /// </summary>
        [AdminDBName("DATUM2")]
        [Display(Name = "Leveransdatum", ShortName = "Leveransdatum")]
        [Description("Leveransdatum för orderraden.")]
        public DateTime Date2 { get { return AsDateTime(18); } set { SetAsDate(18, value); } }
        /// <summary>
        /// <para>Orderradstyp</para>
        /// <para>RADTYP</para>
        /// </summary>
        [AdminDBName("RADTYP")]
        public string Type_of_row { get { return AsString(19); } set { SetAsString(19, value); } }
        /// <summary>
        /// Täckningsdagrad i procent
        /// </summary>
        public double Contribution_degree { get { return AsDouble(20); } }
        /// <summary>
        /// Täckningsbidrag i valuta
        /// </summary>
        public double Contribution_margin { get { return AsDouble(21); } }
        /// <summary>
        /// <para>Skrivflagga</para>
        /// <para>SKRIV</para>
        /// </summary>
        [AdminDBName("SKRIV")]
        public bool Print { get { return AsBoolean(22); } set { SetAsBoolean(22, value); } }
        /// <summary>
        /// <para>Skrivflagga</para>
        /// <para>SKRIV2</para>
        /// </summary>
        [AdminDBName("SKRIV2")]
        public bool Print2 { get { return AsBoolean(23); } set { SetAsBoolean(23, value); } }
        /// <summary>
        /// <para>Artikelns streckkod</para>
        /// <para>STRECKKOD</para>
        /// </summary>
        [AdminDBName("STRECKKOD")]
        public string Bar_code { get { return AsString(25); } }
        /// <summary>
        /// Datum leverans orderrad
        /// </summary>
        public DateTime Date3 { get { return AsDateTime(26); } set { SetAsDate(26, value); } }
        /// <summary>
        /// <para>Typ av artikelrad</para>
        /// <para>ARTTYP</para>
        /// </summary>
        [AdminDBName("ARTTYP")]
        public string Article_type { get { return AsString(27); } }
        /// <summary>
        /// Typ av ursprungsdokument
        /// </summary>
        public string From_type { get { return AsString(28); } }
        /// <summary>
        /// Ursprungsdokumentets nummer
        /// </summary>
        public double From_document { get { return AsDouble(29); } }
        /// <summary>
        /// Ursprungsdokumentets radnummer
        /// </summary>
        public double From_docrow { get { return AsDouble(30); } }
        /// <summary>
        /// <para>Radnummer på order</para>
        /// <para>RADNR</para>
        /// </summary>
        [AdminDBName("RADNR")]
        [Display(Name = "Radnr", ShortName = "Radnr")]
        [Description("Radens nummer på order")]
        public double Rownumber { get { return AsDouble(31); } }
        /// <summary>
        /// <para>Typ av dokument som orderraden är kopplad till</para>
        /// <para>KOPPL_TYP</para>
        /// </summary>
        [AdminDBName("KOPPL_TYP")]
        public string Connection_type { get { return AsString(32); } }
        /// <summary>
        /// <para>Dokument som orderraden är kopplad till</para>
        /// <para>KOPPL_DOK</para>
        /// </summary>
        [AdminDBName("KOPPL_DOK")]
        public double Connection_document { get { return AsDouble(33); } }
        /// <summary>
        /// <para>Radens nummer på dokument</para>
        /// <para>KOPPL_RAD</para>
        /// </summary>
        [AdminDBName("KOPPL_RAD")]
        public double Connection_docrow { get { return AsDouble(34); } }
        /// <summary>
        /// <para>Serienummer för raden</para>
        /// <para>SERIENR</para>
        /// </summary>
        [AdminDBName("SERIENR")]
        [Display(Name = "Serienr", ShortName = "Serienr")]
        [Description("Serienummer för raden")]
        public string Serial_number { get { return AsString(35); } set { SetAsString(35, value); } }
        /// <summary>
        /// <para>Batchnummer för orderraden</para>
        /// <para>BATCHNR</para>
        /// </summary>
        [AdminDBName("BATCHNR")]
        [Display(Name = "Batchnr", ShortName = "Batchnr")]
        [Description("Batchnummer för orderraden")]
        public string Batch_number { get { return AsString(36); } set { SetAsString(36, value); } }
        /// <summary>
        /// <para>Bästföre eller utgångsdatum för orderraden</para>
        /// <para>BASTFORE</para>
        /// </summary>
        [AdminDBName("BASTFORE")]
        [Display(Name = "Bästföre", ShortName = "Bästföre")]
        [Description("Bästföre eller utgångsdatum för orderraden")]
        public DateTime Best_before { get { return AsDateTime(37); } set { SetAsDate(37, value); } }
        /// <summary>
        /// Antal i lagerenhet
        /// </summary>
        public double Notify_qt1 { get { return AsDouble(38); } }
        /// <summary>
        /// Antal i försäljnings- eller inköpsenhet
        /// </summary>
        public double Notify_qt2 { get { return AsDouble(39); } }
        /// <summary>
        /// <para>Projektbokning schemalagd</para>
        /// <para>PINBST</para>
        /// </summary>
        [AdminDBName("PINBST")]
        public bool Pin_booking { get { return AsBoolean(40); } }
        /// <summary>
        /// <para>Antal projektbokningar schemalagda</para>
        /// <para>ANTPINBST</para>
        /// </summary>
        [AdminDBName("ANTPINBST")]
        public double Num_pin_booking { get { return AsDouble(41); } }
        /// <summary>
        /// <para>Orderradens arbetskostnad</para>
        /// <para>H_ARBKOSTN</para>
        /// </summary>
        [AdminDBName("H_ARBKOSTN")]
        public bool Labour_cost { get { return AsBoolean(42); } }
        /// <summary>
        /// Bokfört antal (åtgärdsloggade projekt)
        /// </summary>
        public double Qt_booking { get { return AsDouble(43); } }
    }
}
