using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BELNOLIO.Adk.Attributes;
using static AdkNet4Wrapper.Api;

namespace BELNOLIO.Adk.Models
{
    ///<summary>
    /// Kunder
    ///</summary>
    [Description("Kunder")]
    [AdminDBTableName("Kund")]
    [Category("Kunder")]
    public class Customer : AdkModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Customer() : base(AdkTables.Customer) {
	        base.AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_ORDER_KUNDNR;
        }

        /// <summary>
        /// Kundnr. Accessor for field 0.
        /// </summary>
        [AdminDBName("KUNDNR"), AdminLength(16), Description("Kundnr"), Display(Name = "Kundnr", ShortName = "Kundnr")]
		public String Number {
			get { 
				return AsString(0); 
			}
			set
			{
				if(value != String.Empty)
					SetAsString(0, value);
			}
		}

        /// <summary>
        /// Namn. Accessor for field 1.
        /// </summary>
        [AdminDBName("NAMN"), AdminLength(50), Description("Kundens namn"), Display(Name = "Namn", ShortName = "Namn")]
		public String Name {
			get { 
				return AsString(1); 
			}
			set { 
				SetAsString(1, value); 
			}
		}

        /// <summary>
        /// Kortnamn. Accessor for field 2.
        /// </summary>
        [AdminDBName("KORTNAMN"), AdminLength(16), AdminVersion(2000), Description("Kortnamn"), Display(Name = "Kortnamn", ShortName = "Kort")]
		public String Shortname {
			get { 
				return AsString(2); 
			}
			set { 
				SetAsString(2, value); 
			}
		}

        /// <summary>
        /// Postadress. Accessor for field 3.
        /// </summary>
        [AdminDBName("POSTADR"), AdminLength(35), Description("Adress"), Display(Name = "Postadress", ShortName = "Postadr")]
		public String Mailingadress1 {
			get { 
				return AsString(3); 
			}
			set { 
				SetAsString(3, value); 
			}
		}

        /// <summary>
        /// Postadress2. Accessor for field 4.
        /// </summary>
        [AdminDBName("POSTADR2"), AdminLength(35), Description("Adress 2"), Display(Name = "Postadress2", ShortName = "Postadr2")]
		public String Mailingadress2 {
			get { 
				return AsString(4); 
			}
			set { 
				SetAsString(4, value); 
			}
		}

        /// <summary>
        /// Besöksadress. Accessor for field 5.
        /// </summary>
        [AdminDBName("BESOEK"), AdminLength(35), Description("Besöksadress"), Display(Name = "Besöksadress", ShortName = "Besök")]
		public String Visitingadress {
			get { 
				return AsString(5); 
			}
			set { 
				SetAsString(5, value); 
			}
		}

        /// <summary>
        /// Postnr. Accessor for field 6.
        /// </summary>
        [AdminDBName("POSTNR"), AdminLength(12), Description("Postnr"), Display(Name = "Postnr", ShortName = "Postnr")]
		public String Zipcode {
			get { 
				return AsString(6); 
			}
			set { 
				SetAsString(6, value); 
			}
		}

        /// <summary>
        /// Ort. Accessor for field 7.
        /// </summary>
        [AdminDBName("ORT"), AdminLength(24), Description("Ort"), Display(Name = "Ort", ShortName = "Ort")]
		public String City {
			get { 
				return AsString(7); 
			}
			set { 
				SetAsString(7, value); 
			}
		}

        /// <summary>
        /// Land. Accessor for field 8.
        /// </summary>
        [AdminDBName("LAND"), AdminLength(24), Description("Land"), Display(Name = "Land", ShortName = "Land")]
		public String Country {
			get { 
				return AsString(8); 
			}
			set { 
				SetAsString(8, value); 
			}
		}

        /// <summary>
        /// Telefon1. Accessor for field 9.
        /// </summary>
        [AdminDBName("TEL"), AdminLength(20), Description("Telefon1"), Display(Name = "Telefon1", ShortName = "Tel1")]
		public String Phone1 {
			get { 
				return AsString(9); 
			}
			set { 
				SetAsString(9, value); 
			}
		}

        /// <summary>
        /// Telefon2. Accessor for field 10.
        /// </summary>
        [AdminDBName("TEL2"), AdminLength(20), Description("Telefon2"), Display(Name = "Telefon2", ShortName = "Tel2")]
		public String Phone2 {
			get { 
				return AsString(10); 
			}
			set { 
				SetAsString(10, value); 
			}
		}

        /// <summary>
        /// Fax. Accessor for field 11.
        /// </summary>
        [AdminDBName("FAX"), AdminLength(20), Description("Fax"), Display(Name = "Fax", ShortName = "Fax")]
		public String Fax {
			get { 
				return AsString(11); 
			}
			set { 
				SetAsString(11, value); 
			}
		}

        /// <summary>
        /// Leveransnamn. Accessor for field 12.
        /// </summary>
        [AdminDBName("LEVNAMN"), AdminLength(50), Description("Leveransnamn"), Display(Name = "Leveransnamn", ShortName = "Levnamn")]
		public String DeliveryName {
			get { 
				return AsString(12); 
			}
			set { 
				SetAsString(12, value); 
			}
		}

        /// <summary>
        /// Leveransadress1. Accessor for field 13.
        /// </summary>
        [AdminDBName("LEVADR"), AdminLength(35), Description("Leveransadress1"), Display(Name = "Leveransadress", ShortName = "Levadr")]
		public String DeliveryMailingadress1 {
			get { 
				return AsString(13); 
			}
			set { 
				SetAsString(13, value); 
			}
		}

        /// <summary>
        /// Leveransadress2. Accessor for field 14.
        /// </summary>
        [AdminDBName("LEVADR2"), AdminLength(35), Description("Leveransadress2"), Display(Name = "Leveransadress2", ShortName = "Levadr2")]
		public String DeliveryMailingadress2 {
			get { 
				return AsString(14); 
			}
			set { 
				SetAsString(14, value); 
			}
		}

        /// <summary>
        /// Leverans, besöksadress. Accessor for field 15.
        /// </summary>
        [AdminDBName("LEVBESOEK"), AdminLength(35), Description("Leverans, besöksadress"), Display(Name = "Leveransbesöksadress", ShortName = "Levbesök")]
		public String DeliveryVisitingadress {
			get { 
				return AsString(15); 
			}
			set { 
				SetAsString(15, value); 
			}
		}

        /// <summary>
        /// Leveranspostnr. Accessor for field 16.
        /// </summary>
        [AdminDBName("LEVPOSTNR"), AdminLength(12), Description("Leveranspostnr"), Display(Name = "Leveranspostnr", ShortName = "Levpostnr")]
		public String DeliveryZipcode {
			get { 
				return AsString(16); 
			}
			set { 
				SetAsString(16, value); 
			}
		}

        /// <summary>
        /// Leveransort. Accessor for field 17.
        /// </summary>
        [AdminDBName("LEVORT"), AdminLength(24), Description("Leveransort"), Display(Name = "Leveransort", ShortName = "Levort")]
		public String DeliveryCity {
			get { 
				return AsString(17); 
			}
			set { 
				SetAsString(17, value); 
			}
		}

        /// <summary>
        /// Leveransland. Accessor for field 18.
        /// </summary>
        [AdminDBName("LEVLAND"), AdminLength(24), Description("Leveransland"), Display(Name = "Leveransland", ShortName = "Levland")]
		public String DeliveryCountry {
			get { 
				return AsString(18); 
			}
			set { 
				SetAsString(18, value); 
			}
		}

        /// <summary>
        /// Leveransadress - telefon1. Accessor for field 19.
        /// </summary>
        [AdminDBName("LEVTEL"), AdminLength(20), Description("Leveransadress - telefon1"), Display(Name = "Leverans tel1", ShortName = "Levtel1")]
		public String Delivery_phone {
			get { 
				return AsString(19); 
			}
			set { 
				SetAsString(19, value); 
			}
		}

        /// <summary>
        /// Leveransadress - telefon2. Accessor for field 20.
        /// </summary>
        [AdminDBName("LEVTEL2"), AdminLength(20), Description("Leveransadress - telefon2"), Display(Name = "Leverans tel2", ShortName = "Levtel2")]
		public String Delivery_phone2 {
			get { 
				return AsString(20); 
			}
			set { 
				SetAsString(20, value); 
			}
		}

        /// <summary>
        /// Leveransadress - fax. Accessor for field 21.
        /// </summary>
        [AdminDBName("LEVFAX"), AdminLength(20), Description("Leveransadress - fax"), Display(Name = "Leverans fax", ShortName = "Levfax")]
		public String Delivery_fax {
			get { 
				return AsString(21); 
			}
			set { 
				SetAsString(21, value); 
			}
		}

        /// <summary>
        /// Referens. Accessor for field 22.
        /// </summary>
        [AdminDBName("REF"), AdminLength(50), Description("Referens"), Display(Name = "Referens", ShortName = "Ref")]
		public String Referens {
			get { 
				return AsString(22); 
			}
			set { 
				SetAsString(22, value); 
			}
		}

        /// <summary>
        /// Referensens id. Accessor for field 138.
        /// </summary>
        [AdminDBName("REF_SIGN"), Description("Referensens id"), Display(Name = "Referens id", ShortName = "Ref id")]
		public String Reference_sign {
			get { 
				return AsString(138); 
			}
		}

        /// <summary>
        /// BankGiro. Accessor for field 23.
        /// </summary>
        [AdminDBName("BGIRO"), AdminLength(13), Description("BankGiro"), Display(Name = "Bankgiro", ShortName = "Bgiro")]
		public String BGiro {
			get { 
				return AsString(23); 
			}
			set { 
				SetAsString(23, value); 
			}
		}

        /// <summary>
        /// PlusGiro. Accessor for field 24.
        /// </summary>
        [AdminDBName("PGIRO"), AdminLength(13), Description("PlusGiro"), Display(Name = "Plusgiro", ShortName = "PGiro")]
		public String PGiro {
			get { 
				return AsString(24); 
			}
			set { 
				SetAsString(24, value); 
			}
		}

        /// <summary>
        /// Organisationsnr. Accessor for field 25.
        /// </summary>
        [AdminDBName("ORGNR"), AdminLength(14), Description("Organisationsnr"), Display(Name = "Organisationsnr", ShortName = "Orgnr")]
		public String OrgNumber {
			get { 
				return AsString(25); 
			}
			set { 
				SetAsBoolean(93, true);
				SetAsString(25, value); 
			}
		}

        /// <summary>
        /// Kategori. Accessor for field 26.
        /// </summary>
        [AdminDBName("KUNDKAT"), AdminLength(4), Description("Kategori"), Display(Name = "Kategori", ShortName = "Kat")]
		public String Category {
			get { 
				return AsString(26);
			}
			set
			{
				if(value != String.Empty)
					SetAsString(26, value);
			}
		}

        /// <summary>
        /// Distrikt. Accessor for field 27.
        /// </summary>
        [AdminDBName("DISTRIKT"), AdminLength(8), Description("Distrikt"), AdminVersion(1000), Display(Name = "Distrikt", ShortName = "Distrikt")]
		public String District {
			get { 
				return AsString(27);
			}
			set
			{
				if(value != String.Empty)
					SetAsString(27, value);
			}
		}

        /// <summary>
        /// Säljare. Accessor for field 28.
        /// </summary>
        [AdminDBName("SAELJARE"), AdminLength(10), Description("Säljare"), AdminVersion(1000), Display(Name = "Säljare", ShortName = "Sälj")]
		public String Salesman {
			get { 
				return AsString(28);
			}
			set
			{
				if(value != String.Empty)
					SetAsString(28, value);
			}
		}

        /// <summary>
        /// Leveransvillkor. Accessor for field 29.
        /// </summary>
        [AdminDBName("LEVVILLK"), AdminLength(8), Description("Leveransvillkor"), Display(Name = "Leveransvillkor", ShortName = "Levvillk")]
		public String TermsOfDelivery {
			get { 
				return AsString(29); 
			}
			set { 
				SetAsString(29, value); 
			}
		}

        /// <summary>
        /// Leveranssätt. Accessor for field 31.
        /// </summary>
        [AdminDBName("LEVSAETT"), AdminLength(8), Description("Leveranssätt"), Display(Name = "Leveranssätt", ShortName = "Levsätt")]
		public String DeliveryWay {
			get { 
				return AsString(31); 
			}
			set { 
				SetAsString(31, value); 
			}
		}

        /// <summary>
        /// Påminnelse. Accessor for field 32.
        /// </summary>
        [AdminDBName("KRAVBREV"), Description("Påminnelse"), Display(Name = "Påminnelse", ShortName = "Påminnelse")]
		public Boolean Reminder {
			get { 
				return AsBoolean(32); 
			}
			set { 
				SetAsBoolean(32, value); 
			}
		}

        /// <summary>
        /// Räntefaktura. Accessor for field 34.
        /// </summary>
        [AdminDBName("RAENTEFKT"), Description("Räntefaktura")]
		public Boolean Interest_invoice {
			get { 
				return AsBoolean(34); 
			}
			set { 
				SetAsBoolean(34, value); 
			}
		}

        /// <summary>
        /// Expeditionsavgift. Accessor for field 35.
        /// </summary>
        [AdminDBName("EXPAVG"), Description("Expeditionsavgift"), Display(Name = "Expeditionsavgift", ShortName = "Expavg")]
		public Boolean Dispatch_fee {
			get { 
				return AsBoolean(35); 
			}
			set { 
				SetAsBoolean(35, value); 
			}
		}

        /// <summary>
        /// Frakt. Accessor for field 36.
        /// </summary>
        [AdminDBName("FRAKT"), Description("Frakt"), Display(Name = "Fraktavgif", ShortName = "Frakt")]
		public Boolean Cargo_fee {
			get { 
				return AsBoolean(36); 
			}
			set { 
				SetAsBoolean(36, value); 
			}
		}

        /// <summary>
        /// Landskod. Accessor for field 70.
        /// </summary>
        [AdminDBName("LANDKOD"), AdminLength(4), Description("Landskod"), AdminVersion(500), Display(Name = "Landskod", ShortName = "Land")]
		public String CodeOfCountry {
			get { 
				return AsString(70); 
			}
			set { 
				SetAsString(70, value); 
			}
		}

        /// <summary>
        /// Valuta. Accessor for field 37.
        /// </summary>
        [AdminDBName("VALUTAKOD"), AdminLength(4), Description("Valuta"), Display(Name = "Valuta", ShortName = "Valuta")]
		public String Currency {
			get { 
				return AsString(37); 
			}
			set { 
				SetAsString(37, value); 
			}
		}

        /// <summary>
        /// Språkkod. Accessor for field 38.
        /// </summary>
        [AdminDBName("SPRAAKKOD"), AdminLength(4), AdminVersion(500), Description("Språkkod"), Display(Name = "Språk", ShortName = "Språk")]
		public String LanguageCode {
			get { 
				return AsString(38); 
			}
			set { 
				SetAsString(38, value); 
			}
		}

        /// <summary>
        /// Rabattavtal. Accessor for field 39.
        /// </summary>
        [AdminDBName("KUNDRBTNR"), AdminLength(16), Description("Rabattavtal"), Display(Name = "Rabattavtal", ShortName = "Rabattavtal")]
		public String Discount_agreement {
			get { 
				return AsString(39); 
			}
			set { 
				SetAsString(39, value); 
			}
		}

        /// <summary>
        /// Ingen restnotering. Accessor for field 40.
        /// </summary>
        [AdminDBName("RESTN_EJ"), Description("Ingen restnotering"), Display(Name = "Restnotera ej", ShortName = "Restnot ej.")]
		public Boolean Note_of_outstanding_orders {
			get { 
				return AsBoolean(40); 
			}
			set { 
				SetAsBoolean(40, value); 
			}
		}

        /// <summary>
        /// Export. Accessor for field 41.
        /// </summary>
        [AdminDBName("EXPORT"), Description("Export"), Display(Name = "Export", ShortName = "Export")]
		public Boolean Export {
			get { 
				return AsBoolean(41); 
			}
			set { 
				SetAsBoolean(41, value); 
			}
		}

        /// <summary>
        /// Senaste faktura. Accessor for field 42.
        /// </summary>
        [AdminDBName("FKTDAT"), Description("Senaste faktura")]
		public DateTime LastInvoice {
			get { 
				return AsDateTime(42); 
			}
		}

        /// <summary>
        /// Prislista. Accessor for field 43.
        /// </summary>
        [AdminDBName("PRISL"), AdminLength(8), Description("Prislista")]
		public String PriceList {
			get { 
				return AsString(43); 
			}
			set { 
				SetAsString(43, value); 
			}
		}

        /// <summary>
        /// Fakturarabatt. Accessor for field 44.
        /// </summary>
        [AdminDBName("FKTRBT"), Description("Fakturarabatt")]
		public double Invoice_discount {
			get { 
				return AsDouble(44); 
			}
			set { 
				SetAsDouble(44, value); 
			}
		}

        /// <summary>
        /// Radrabatt. Accessor for field 45.
        /// </summary>
        [AdminDBName("RADRBT"), Description("Radrabatt")]
		public double Row_discount {
			get { 
				return AsDouble(45); 
			}
			set { 
				SetAsDouble(45, value); 
			}
		}

        /// <summary>
        /// Anm1. Accessor for field 46.
        /// </summary>
        [AdminDBName("ANM1"), AdminLength(60), Description("Anm1"), Display(Name = "Anmärkning 1", ShortName = "Anm1")]
		public String Remark1 {
			get { 
				return AsString(46); 
			}
			set { 
				SetAsString(46, value); 
			}
		}

        /// <summary>
        /// Anm2. Accessor for field 47.
        /// </summary>
        [AdminDBName("ANM2"), AdminLength(60), Description("Anm2"), Display(Name = "Anmärkning 2", ShortName = "Anm2")]
		public String Remark2 {
			get { 
				return AsString(47); 
			}
			set { 
				SetAsString(47, value); 
			}
		}

        /// <summary>
        /// Kreditgräns. Accessor for field 48.
        /// </summary>
        [AdminDBName("KREDITLIM"), Display(Name = "Kreditgräns", ShortName = "Kredit"), Description("Kreditgräns")]
		public double Credit_Limit {
			get { 
				return AsDouble(48); 
			}
			set { 
				SetAsDouble(48, value); 
			}
		}

        /// <summary>
        /// GLN. Faktura. Accessor for field 68.
        /// </summary>
        [AdminDBName("EANLOC"), AdminLength(20), Description("GLN. Faktura"), AdminVersion(500), Display(Name = "GLN", ShortName = "GLN")]
		public String EANLoc {
			get { 
				return AsString(68); 
			}
			set { 
				SetAsString(68, value); 
			}
		}

        /// <summary>
        /// Leveranslandkod. Accessor for field 71.
        /// </summary>
        [AdminDBName("LEVLANDKOD"), AdminLength(4), Description("Leveranslandkod"), AdminVersion(500), Display(Name = "Lev landskod", ShortName = "Levlandkod")]
		public String DeliveryCodeOfCountry {
			get { 
				return AsString(71); 
			}
			set { 
				SetAsString(71, value); 
			}
		}

        /// <summary>
        /// GLN Leverans. Accessor for field 69.
        /// </summary>
        [AdminDBName("LEVEANLOC"), AdminLength(20), Description("GLN Leverans"), AdminVersion(500), Display(Name = "Leverans GS1", ShortName = "Lev GLN")]
		public String DeliveryEanLoc {
			get { 
				return AsString(69); 
			}
			set { 
				SetAsString(69, value); 
			}
		}

        /// <summary>
        /// Momsregnr. Accessor for field 59.
        /// </summary>
        [AdminDBName("MOMSREGNR"), AdminLength(20), Description("Momsregnr"), Display(Name = "Momsregisteringsnummer", ShortName = "VAT")]
		public String VATnr {
			get { 
				return AsString(59); 
			}
			set { 
				SetAsString(59, value); 
			}
		}

        /// <summary>
        /// Telefon3. Accessor for field 74.
        /// </summary>
        [AdminDBName("TEL3"), AdminLength(20), Description("Telefon3"), Display(Name = "Telefon 3", ShortName = "Tel 3")]
		public String Phone3 {
			get { 
				return AsString(74); 
			}
			set { 
				SetAsString(74, value); 
			}
		}

        /// <summary>
        /// Epost. Accessor for field 62.
        /// </summary>
        [AdminDBName("EPOST"), AdminLength(70), Description("Epost"), Display(Name = "E-post", ShortName = "Epost")]
		public String Email {
			get { 
				return AsString(62); 
			}
			set { 
				SetAsString(62, value); 
			}
		}

        /// <summary>
        /// Anteckningar. Accessor for field 91.
        /// </summary>
        [AdminDBName("ANTECK_1"), AdminLength(1000), Description("Anteckningar"), Display(Name = "Anteckning", ShortName = "Anteck.")]
		public String Notes {
			get { 
				return AsString(91); 
			}
			set { 
				SetAsString(91, value); 
			}
		}

		[AdminDBName("ANTECK_1")]
		public String N1 { get; set; }

		[AdminDBName("ANTECK_2")]
		public String N2 { get; set; }

		[AdminDBName("ANTECK_3")]
		public String N3 { get; set; }

		[AdminDBName("ANTECK_4")]
		public String N4 { get; set; }

        /// <summary>
        /// Sorteringsbegrepp. Accessor for field 58.
        /// </summary>
        [AdminDBName("SORTBEGR"), AdminLength(8), Description("Sorteringsbegrepp"), Display(Name = "Sorteringsbegrepp", ShortName = "Sortbegr")]
		public String Sortorder {
			get { 
				return AsString(58); 
			}
			set { 
				SetAsString(58, value); 
			}
		}

        /// <summary>
        /// Accumulerad omsättning i fjol. Accessor for field 50.
        /// </summary>
        [AdminDBName("ACKOMS_F"), Description("Accumulerad omsättning i fjol")]
		public double AccumulatedTurnoverLastYear {
			get { 
				return AsDouble(50); 
			}
		}

        /// <summary>
        /// Accumulerad omsättning i år. Accessor for field 49.
        /// </summary>
        [AdminDBName("ACKOMS"), Description("Accumulerad omsättning i år")]
		public double AccumulatedTurnoverThisYear {
			get { 
				return AsDouble(49); 
			}
		}

        /// <summary>
        /// Betaltid i fjol. Accessor for field 56.
        /// </summary>
        [AdminDBName("BTID_F"), Description("Betaltid i fjol")]
		public double AverageTimeOfPaymentLastYear {
			get { 
				return AsDouble(56); 
			}
		}

        /// <summary>
        /// Antal fakturor i fjol. Accessor for field 57.
        /// </summary>
        [AdminDBName("BTIDANT_F"), Description("Antal fakturor i fjol")]
		public double AverageTimeOfPaymentLastYearInvoiceCount {
			get { 
				return AsDouble(57); 
			}
		}

        /// <summary>
        /// Betaltid i år. Accessor for field 54.
        /// </summary>
        [AdminDBName("BTID"), Description("Betaltid i år")]
		public double AverageTimeOfPaymentThisYear {
			get { 
				return AsDouble(54); 
			}
		}

        /// <summary>
        /// Antal fakturor i år. Accessor for field 55.
        /// </summary>
        [AdminDBName("BTIDANT"), Description("Antal fakturor i år")]
		public double AverageTimeOfPaymentThisYearInvoiceCount {
			get { 
				return AsDouble(55); 
			}
		}

        /// <summary>
        /// Täckningsbidrag i fjol. Accessor for field 52.
        /// </summary>
        [AdminDBName("TBBEL_F"), Description("Täckningsbidrag i fjol")]
		public double ContributionMarginLastYear {
			get { 
				return AsDouble(52); 
			}
		}

        /// <summary>
        /// Krav. Accessor for field 53.
        /// </summary>
        [AdminDBName("FORDRAN"), Description("Krav")]
		public double Customer_claim {
			get { 
				return AsDouble(53); 
			}
		}

        /// <summary>
        /// Täckningsbidrag procent i fjol. Accessor for field 65.
        /// </summary>
        [AdminDBName(null), Description("Täckningsbidrag procent i fjol")]
		public double ContributionMarginPercentLastYear {
			get { 
				return AsDouble(65); 
			}
		}

        /// <summary>
        /// Täckningsbidrag procent i år. Accessor for field 64.
        /// </summary>
        [AdminDBName(null), Description("Täckningsbidrag procent i år")]
		public double ContributionMarginPercentThisYear {
			get { 
				return AsDouble(64); 
			}
		}

        /// <summary>
        /// Täckningsbidrag i år. Accessor for field 51.
        /// </summary>
        [AdminDBName("TBBEL"), Description("Täckningsbidrag i år")]
		public double ContributionMarginThisYear {
			get { 
				return AsDouble(51); 
			}
		}

        /// <summary>
        /// Webshopskund. Accessor for field 77.
        /// </summary>
        [AdminDBName("WSKUND"), Description("Webshopskund"), AdminVersion(500)]
		public Boolean Wscustomer {
			get { 
				return AsBoolean(77); 
			}
		}

        /// <summary>
        /// Byggtjänst. Accessor for field 78.
        /// </summary>
        [AdminDBName("BYGGTJANST"), Description("Byggtjänst")]
		public Boolean BuildService {
			get { 
				return AsBoolean(78); 
			}
			set { 
				SetAsBoolean(78, value); 
			}
		}

        /// <summary>
        /// EDI order. Accessor for field 79.
        /// </summary>
        [AdminDBName(null), Description("EDI order"), AdminDeprecated(2017, 0)]
		public Boolean Edi_Order {
			get { 
				return AsBoolean(79); 
			}
		}

        /// <summary>
        /// EDI faktura. Accessor for field 80.
        /// </summary>
        [AdminDBName(null), Description("EDI faktura"), AdminDeprecated(2017, 0)]
		public Boolean Edi_Invoice {
			get { 
				return AsBoolean(80); 
			}
		}

        /// <summary>
        /// EDI kreditfaktura. Accessor for field 81.
        /// </summary>
        [AdminDBName(null), Description("EDI kreditfaktura"), AdminDeprecated(2017, 0)]
		public Boolean Edi_Creditinvoice {
			get { 
				return AsBoolean(81); 
			}
		}

        /// <summary>
        /// EDI utskriftsval order. Accessor for field 82.
        /// </summary>
        [AdminDBName(null), Description("EDI utskriftsval order"), AdminDeprecated(2017, 0)]
		public String Edi_PrintOption_Order {
			get { 
				return AsString(82); 
			}
		}

        /// <summary>
        /// EDI utskriftsval faktura . Accessor for field 83.
        /// </summary>
        [AdminDBName(null), Description("EDI utskriftsval faktura "), AdminDeprecated(2017, 0)]
		public String Edi_PrintOption_Invoice {
			get { 
				return AsString(83); 
			}
		}

        /// <summary>
        /// EDI utskriftsval kreditfaktura. Accessor for field 84.
        /// </summary>
        [AdminDBName(null), Description("EDI utskriftsval kreditfaktura"), AdminDeprecated(2017, 0)]
		public String Edi_PrintOption_Creditinvoice {
			get { 
				return AsString(84); 
			}
		}

        /// <summary>
        /// EDI mottagar orgnr. Accessor for field 85.
        /// </summary>
        [AdminDBName(null), Description("EDI mottagar orgnr"), AdminDeprecated(2017, 0)]
		public String Edi_Receiver_id_Orgno {
			get { 
				return AsString(85); 
			}
		}

        /// <summary>
        /// EDI mottagare EAN. Accessor for field 86.
        /// </summary>
        [AdminDBName(null), Description("EDI mottagare EAN"), AdminDeprecated(2017, 0)]
		public String Edi_Receiver_id_Ean {
			get { 
				return AsString(86); 
			}
		}

        /// <summary>
        /// EDI mottagare övr.. Accessor for field 87.
        /// </summary>
        [AdminDBName(null), Description("EDI mottagare övr."), AdminDeprecated(2017, 0)]
		public String Edi_Receiver_id_Other_id {
			get { 
				return AsString(87); 
			}
			set { 
				SetAsString(87, value); 
			}
		}

        /// <summary>
        /// Mobiltelefon. Accessor for field 88.
        /// </summary>
        [AdminDBName("MBTEL"), AdminLength(20), Description("Mobiltelefon"), Display(Name = "Mobiltelefon", ShortName = "Mobil")]
		public String Mobile_phone {
			get { 
				return AsString(88); 
			}
			set { 
				SetAsString(88, value); 
			}
		}

        /// <summary>
        /// Godkänner e-post. Accessor for field 89.
        /// </summary>
        [AdminDBName("REKL_EPOST"), Description("Godkänner e-post")]
		public Boolean Accept_commercial_email {
			get { 
				return AsBoolean(89); 
			}
		}

        /// <summary>
        /// Godkänner SMS. Accessor for field 90.
        /// </summary>
        [AdminDBName("REKL_SMS"), Description("Godkänner SMS")]
		public Boolean Accept_commercial_sms {
			get { 
				return AsBoolean(90); 
			}
		}

        /// <summary>
        /// Sign. Accessor for field 92.
        /// </summary>
        [AdminDBName("REF_SIGN"), AdminLength(8), Description("Sign"), Display(Name = "Signatur", ShortName = "Sign")]
		public String Sign {
			get { 
				return AsString(92); 
			}
		}

        /// <summary>
        /// Bortse från orgnrkontroll (API). Accessor for field 93.
        /// </summary>
        [AdminDBName(null), Description("Bortse från orgnrkontroll (API)")]
		public Boolean Ignore_orgno_check {
			get { 
				return AsBoolean(93); 
			}
			set { 
				SetAsBoolean(93, value); 
			}
		}

        /// <summary>
        /// Senast ändrad. Accessor for field 94.
        /// </summary>
        [AdminDBName("TIMESTAMP"), Description("Senast ändrad")]
		public DateTime Timestamp {
			get { 
				return AsTimeStamp(94); 
			}
		}

        /// <summary>
        /// Resultatenhet. Accessor for field 95.
        /// </summary>
        [AdminDBName("RESENHET"), AdminLength(6), Description("Resultatenhet"), Display(Name = "Resultatenhet", ShortName = "Resenh")]
		public String Profit_centre {
			get { 
				return AsString(95); 
			}
			set { 
				SetAsString(95, value); 
			}
		}

        /// <summary>
        /// Projekt. Accessor for field 96.
        /// </summary>
        [AdminDBName("PROJEKT"), AdminLength(10), Description("Projekt"), Display(Name = "Projekt", ShortName = "Proj")]
		public String Project {
			get { 
				return AsString(96); 
			}
			set { 
				SetAsString(96, value); 
			}
		}

        /// <summary>
        /// Referens offert typ. Accessor for field 97.
        /// </summary>
        [AdminDBName("REFOFF_TYP"), AdminLength(1), Description("Referens offert typ"), AdminVersion(2000)]
		public String RefOff_typ {
			get { 
				return AsString(97); 
			}
		}
        /// <summary>
        /// Referens offert id. Accessor for field 98.
        /// </summary>
        [AdminDBName("REFOFF_ID"), AdminLength(8), Description("Referens offert id"), AdminVersion(2000)]
		public String RefOff_id {
			get { 
				return AsString(98); 
			}
		}

        /// <summary>
        /// Referens order typ. Accessor for field 99.
        /// </summary>
        [AdminDBName("REFORD_TYP"), AdminLength(1), Description("Referens order typ"), AdminVersion(1000)]
		public String RefOrd_typ {
			get { 
				return AsString(99); 
			}
		}
        /// <summary>
        /// Referens order id. Accessor for field 100.
        /// </summary>
        [AdminDBName("REFORD_ID"), AdminLength(8), Description("Referens order id"), AdminVersion(1000)]
		public String RefOrd_id {
			get { 
				return AsString(100); 
			}
		}

        /// <summary>
        /// Referens följesedel typ. Accessor for field 101.
        /// </summary>
        [AdminDBName("REFFLJ_TYP"), AdminLength(1), Description("Referens följesedel typ"), AdminVersion(1000)]
		public String RefFlj_typ {
			get { 
				return AsString(101); 
			}
		}
        /// <summary>
        /// Referens följesedel id. Accessor for field 102.
        /// </summary>
        [AdminDBName("REFFLJ_ID"), AdminLength(8), Description("Referens följesedel id"), AdminVersion(1000)]
		public String RefFlj_id {
			get { 
				return AsString(102); 
			}
		}

        /// <summary>
        /// Referens extra orderdokument typ. Accessor for field 103.
        /// </summary>
        [AdminDBName("REFXORDTYP"), AdminLength(1), Description("Referens extra orderdokument typ"), AdminVersion(1000)]
		public String RefXOrd_typ {
			get { 
				return AsString(103); 
			}
		}
        /// <summary>
        /// Referens extra orderdokument id. Accessor for field 104.
        /// </summary>
        [AdminDBName("REFXORD_ID"), AdminLength(8), Description("Referens extra orderdokument id"), AdminVersion(1000)]
		public String RefXOrd_id {
			get { 
				return AsString(104); 
			}
		}

        /// <summary>
        /// Referens faktura typ. Accessor for field 105.
        /// </summary>
        [AdminDBName("REFFKT_TYP"), AdminLength(1), Description("Referens faktura typ"), AdminVersion(500)]
		public String RefFkt_typ {
			get { 
				return AsString(105); 
			}
		}
        /// <summary>
        /// Referens faktura id. Accessor for field 106.
        /// </summary>
        [AdminDBName("REFFKT_ID"), AdminLength(8), Description("Referens faktura id"), AdminVersion(500)]
		public String RefFkt_id {
			get { 
				return AsString(106); 
			}
		}

        /// <summary>
        /// Referens extra fakturadokument typ. Accessor for field 107.
        /// </summary>
        [AdminDBName("REFXFKTTYP"), AdminLength(1), Description("Referens extra fakturadokument typ"), AdminVersion(500)]
		public String RefXFkt_typ {
			get { 
				return AsString(107); 
			}
		}
        /// <summary>
        /// Referens extra fakturadokument id. Accessor for field 108.
        /// </summary>
        [AdminDBName("REFXFKT_ID"), AdminLength(8), Description("Referens extra fakturadokument id"), AdminVersion(500)]
		public String RefXFkt_id {
			get { 
				return AsString(108); 
			}
		}

        /// <summary>
        /// Referens kravbrev typ. Accessor for field 109.
        /// </summary>
        [AdminDBName("REFKRV_TYP"), AdminLength(1), Description("Referens kravbrev typ"), AdminVersion(500)]
		public String RefKrv_typ {
			get { 
				return AsString(109); 
			}
		}
        /// <summary>
        /// Referens kravbrev id. Accessor for field 110.
        /// </summary>
        [AdminDBName("REFKRV_ID"), AdminLength(8), Description("Referens kravbrev id"), AdminVersion(500)]
		public String RefKrv_id {
			get { 
				return AsString(110); 
			}
		}

        /// <summary>
        /// Leveransid. Accessor for field 111.
        /// </summary>
        [AdminDBName("LEVADRID"), AdminLength(6), Description("Leveransid")]
		public int Delivery_id {
			get { 
				return AsInteger(111); 
			}
		}

        /// <summary>
        /// Er elektroniska referens. Accessor for field 131.
        /// </summary>
        [AdminDBName("EREDIREF"), AdminLength(35), Description("Er elektroniska referens"), Display(Name = "Er elektroniska referens", ShortName = "Er EDI")]
		public String Electronic_reference {
			get { 
				return AsString(131); 
			}
			set { 
				SetAsString(131, value);
			}
		}

        /// <summary>
        /// Speditör. Accessor for field 67.
        /// </summary>
        [AdminDBName("SPEDITOR"), AdminLength(7), AdminVersion(500), Description("Speditör"), Display(Name = "Speditör", ShortName = "Sped")]
		public String Dispatcher {
			get { 
				return AsString(67); 
			}
			set { 
				SetAsString(67, value);
			}
		}

        //
        // workaround property with proper name
        //

        /// <summary>
        /// Kreditgräns. Accessor for field 48.
        /// </summary>
        [AdminDBName("KREDITLIM"), Display(Name = "Kreditgräns", ShortName = "Kredit"), Description("Kreditgräns")]
        public double KreditLimt
        {
            get
            {
                return Credit_Limit;
            }
        }

        /// <summary>
        /// Betalvillkor. Accessor for field 30.
        /// </summary>
        [AdminDBName("BETVILLK")]
        [Description("Betalvillkor")]
        [Display(Name = "Betalvillkor", ShortName = "Betvillk")]
        [AdminLength(8)]
        public string TermsOfPayment
        {
            get
            {
                return AsString(30);
            }
            set
            {
                SetAsString(30, value);
            }
        }


        /// <summary>
        /// Leveransadress - telefon3. Accessor for field 75.
        /// </summary>
        [AdminDBName("LEVTEL3"), AdminLength(20), Description("Leveransadress - telefon3"), Display(Name = "Leveranstelefon 3", ShortName = "Levtel3")]
        public String Delivery_phone3
        {
            get
            {
                return AsString(75);
            }
            set
            {
                SetAsString(75, value);
            }
        }

        /// <summary>
        /// Kravavgift. Accessor for field 33.
        /// </summary>
        [AdminDBName("KRAVAVG"), Description("Kravgift")]
        public Boolean Demand_fee
        {
            get
            {
                return AsBoolean(33);
            }
            set
            {
                SetAsBoolean(33, value);
            }
        }


        /// <summary>
        /// Samlingsfaktura
        /// </summary>
        [AdminDBName("SAMLFAKT"), Description("Samlingsfaktura")]
        [AdminVersion(2000)]
        public Boolean Summary_invoice
        {
            get
            {
                return AsBoolean(60);
            }
            set
            {
                SetAsBoolean(60, value);
            }
        }
        /// <summary>
        /// EU Kund
        /// </summary>
        [AdminDBName("EU_KUND"), Description("EU Kund")]
        public Boolean Eu_customer
        {
            get
            {
                return AsBoolean(61);
            }
            set
            {
                SetAsBoolean(61, value);
            }
        }
        /// <summary>
        /// Dokument Sökvägor för dokument.
        /// </summary>
        [AdminDBName("DOKUMENT"), AdminLength(100), Description("Dokument - sökväg"), Display(Name = "Dokument", ShortName = "Dok")]
        public string Document_path
        {
            get
            {
                return AsString(63);
            }
            set
            {
                SetAsString(63, value);
            }
        }

        /// <summary>
        /// Används i auto faktura rutinen för att avgöra om adressuppgifter skall hämtas från fakturaadressen eller beställningsadressen.
        /// </summary>
        [AdminDBName(null), Description("Överför adress till beställning"), AdminVersion(2000)]
        public Boolean Address_to_booking
        {
            get
            {
                return AsBoolean(76);
            }
            set
            {
                SetAsBoolean(76, value);
            }
        }


        /// <summary>
        /// Bostadsrättsföreningens organisationsnr.
        /// </summary>
        [AdminDBName("H_ORGNR"), Description("Bostadsrättsföreningens organisationsnr")]
        public string Tax_reduction_housing_cooperative_identity_number
        {
            get
            {
                return AsString(134);
            }
            set
            {
                SetAsString(134, value);
            }
        }

        /// <summary>
        /// Fastighetsbetäckning/lägenhetsnummer.
        /// </summary>
        [AdminDBName("H_FASTBET"), Description("Fastighetsbetäckning/lägenhetsnummer")]
        public string Tax_reduction_description_of_property
        {
            get
            {
                return AsString(135);
            }
            set
            {
                SetAsString(135, value);
            }
        }

        [AdminDBName("INAKTIV"), Description("Inaktiv"), Display(Name = "Inaktiv", ShortName = "Inaktiv")]
        public Boolean Inactive
        {
            get
            {
                return AsBoolean(112);
            }
        }

        /// <summary>
        /// Utskriftsval faktura.
        /// </summary>
        [AdminDBName("UTSKVALF"), Description("Utskriftval faktura")]
        public int PrintOption_invoice
        {
            get
            {
                return AsInteger(113);
            }
            set
            {
                SetAsDouble(113, value);
            }
        }

        /// <summary>
        /// Utskriftsval extradokument faktura.
        /// </summary>
        [AdminDBName("UTSKVALEF"), Description("Utskriftsval extradokument faktura")]
        public int PrintOption_invoice_ex
        {
            get
            {
                return AsInteger(114);
            }
            set
            {
                SetAsDouble(114, value);
            }
        }

        /// <summary>
        /// Utskriftsval order.
        /// </summary>
        [AdminDBName("UTSKVALO"), Description("Utskriftsval order"), AdminVersion(1000)]
        public int PrintOption_order
        {
            get
            {
                return AsInteger(115);
            }
            set
            {
                SetAsDouble(115, value);
            }
        }

        /// <summary>
        /// Utskriftsval extradokument order.
        /// </summary>
        [AdminDBName("UTSKVALEO"), Description("Utskriftsval order extradokument"), AdminVersion(1000)]
        public int PrintOption_order_ex
        {
            get
            {
                return AsInteger(116);
            }
            set
            {
                SetAsDouble(116, value);
            }
        }

        /// <summary>
        /// Utskriftsval leveransbesked.
        /// </summary>
        [AdminDBName("UTSKVALFLJ"), Description("Utskriftsval leveransbesked"), AdminVersion(1000)]
        public int PrintOption_deliverynote
        {
            get
            {
                return AsInteger(117);
            }
            set
            {
                SetAsDouble(117, value);
            }
        }

        /// <summary>
        /// Utskriftsval offert.
        /// </summary>
        [AdminDBName("UTSKVALOF"), Description("Utskriftsval offert")]
        public int PrintOption_offer
        {
            get
            {
                return AsInteger(118);
            }
            set
            {
                SetAsDouble(118, value);
            }
        }

        /// <summary>
        /// Utskriftsval kreditfaktura.
        /// </summary>
        [AdminDBName("UTSKVALKR"), Description("Utskriftsval kreditfaktura")]
        public int PrintOption_creditnote
        {
            get
            {
                return AsInteger(119);
            }
            set
            {
                SetAsDouble(119, value);
            }
        }

        /// <summary>
        /// Utskriftsval räntefaktura.
        /// </summary>
        [AdminDBName("UTSKVALR"), Description("Utskriftsval räntefaktura")]
        public int PrintOption_interestinvoice
        {
            get
            {
                return AsInteger(120);
            }
            set
            {
                SetAsDouble(120, value);
            }
        }

        /// <summary>
        /// Utskriftsval kontantnota.
        /// </summary>
        [AdminDBName("UTSKVALKN"), Description("Utskriftsval kontantnota")]
        public int PrintOption_cash_invoice
        {
            get
            {
                return AsInteger(121);
            }
            set
            {
                SetAsDouble(121, value);
            }
        }

        /// <summary>
        /// Utskriftsval fakturakopia.
        /// </summary>
        [AdminDBName("FKOPIA"), Description("Fakturakopia")]
        public int Copy_invoice
        {
            get
            {
                return AsInteger(122);
            }
        }

        /// <summary>
        /// Utskriftsval fakturakopia extradokument.
        /// </summary>
        [AdminDBName("EFKOPIA"), Description("Fakturakopia extradokument")]
        public int Copy_invoice_ex
        {
            get
            {
                return AsInteger(123);
            }
        }

        /// <summary>
        /// Utskriftsval fakturakopia kreditfaktura.
        /// </summary>
        [AdminDBName("KKOPIA"), Description("Fakturakopia kreditfaktura")]
        public int Copy_creditinvoice
        {
            get
            {
                return AsInteger(124);
            }
        }

        /// <summary>
        /// Utskriftsval fakturakopia räntefaktura.
        /// </summary>
        [AdminDBName("RKOPIA"), Description("Fakturakopia räntefaktura")]
        public int Copy_interestinvoice
        {
            get
            {
                return AsInteger(125);
            }
        }


        /// <summary>
        /// Utskriftsval kopia order.
        /// </summary>
        [AdminDBName("OKOPIA"), Description("Kopia order"), AdminVersion(1000)]
        public int Copy_order
        {
            get
            {
                return AsInteger(126);
            }
        }


        /// <summary>
        /// Utskriftsval extra kopia order.
        /// </summary>
        [AdminDBName("EOKOPIA"), Description("Kopia order extradokument"), AdminVersion(1000)]
        public int Copy_order_ex
        {
            get
            {
                return AsInteger(127);
            }
        }


        /// <summary>
        /// Utskriftsval kopia följesedel .
        /// </summary>
        [AdminDBName("FLJKOPIA"), Description("Kopia följesedel"), AdminVersion(1000)]
        public int Copy_deliverynote
        {
            get
            {
                return AsInteger(128);
            }
        }

        /// <summary>
        /// Utskriftsval kopia offert.
        /// </summary>
        [AdminDBName("OFKOPIA"), Description("Kopia offert"), AdminVersion(2000)]
        public int Copy_offer
        {
            get
            {
                return AsInteger(129);
            }
        }

        /// <summary>
        /// Utskriftsval kopia kontantnota.
        /// </summary>
        [AdminDBName("KNKOPIA"), Description("Kopia kontantnota")]
        public int Copy_cash_invoice
        {
            get
            {
                return AsInteger(130);
            }
        }



        /// <summary>
        /// Tjänsteleverantör.
        /// </summary>
        [AdminDBName("TJANSTID"), AdminLength(35), Description("Tjänsteleverantör")]
        public string Service_provider
        {
            get
            {
                return AsString(132);
            }
        }


        /// <summary>
        /// Autoinvoice ID. Accessor for field 133.
        /// </summary>
        [AdminDBName("KOPPLID"), AdminLength(60), AdminSince(2017, 0), Description("Autoinvoice ID")]
        public String Ai_id
        {
            get
            {
                return AsString(133);
            }
        }

        [AdminDBName(null), Description("Aktiv")]
        public Boolean IsActive
        {
            get
            {
                return !AsBoolean(112);
            }
        }
    }
}
