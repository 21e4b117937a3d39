namespace BELNOLIO.Adk {
	/// <summary>
	/// Visma Avendo wrapper
	/// Ordern
	/// </summary>
	public class DB_OOF_ORDER {
		/// <summary>
		/// Dokumenttyp (<see cref="ADK_OOF_DocumentTypes"/>)
		/// </summary>
		public const string DB_OOF_DOCTYPE = "DOKTYP";
		/// <summary>
		/// Makulerad
		/// </summary>
		public const string DB_OOF_CANCELLED = "MAKUL";
		/// <summary>
		/// Frakt
		/// </summary>
		public const string DB_OOF_CARGO = "FRAKT";
		/// <summary>
		/// Momskod Frakt
		/// </summary>
		public const string DB_OOF_CARGO_VAT_CODE = "FRAKTMK";
		/// <summary>
		/// Fraktkonto
		/// </summary>
		public const string DB_OOF_CARGO_ACCOUNT = "KNTFRAKT";
		/// <summary>
		/// Valutakod
		/// </summary>
		public const string DB_OOF_CURRENCY_CODE = "VALUTAKOD";
		/// <summary>
		/// Er order
		/// </summary>
		public const string DB_OOF_CUSTOMER_ORDER_NUMBER = "ERORDER";
		/// <summary>
		/// Er referens
		/// </summary>
		public const string DB_OOF_CUSTOMER_REFERENCE_NUMBER = "eroffref";
		/// <summary>
		/// Referensansvarig
		/// </summary>
		public const string DB_OOF_CUSTOMER_REFERENCE_SIGN = "ref_sign";
		/// <summary>
		/// Kund namn (ex. 'Kund resurs')
		/// </summary>
		public const string DB_OOF_CUSTOMERNAME = "NAMN";
		/// <summary>
		/// Kundnr
		/// </summary>
		public const string DB_OOF_CUSTOMERNO = "KUNDNR";
		/// <summary>
		/// Kundfordringskonto
		/// </summary>
		public const string DB_OOF_CUSTOMER_DEMAND_ACCOUNT = "KNTKUNDF";
		/// <summary>
		/// Datum ordning
		/// </summary>
		public const string DB_OOF_DATE1 = "DATUM1";
		/// <summary>
		/// Datum leverans
		/// </summary>
		public const string DB_OOF_DATE2 = "DATUM2";
		/// <summary>
		/// Sista betaldag
		/// </summary>
		public const string DB_OOF_DATE3 = "DATUM3";
		/// <summary>
		/// Levererad
		/// </summary>
		public const string DB_OOF_DELIVERED = "ORDERLEV";
		/// <summary>
		/// Landkod
		/// </summary>
		public const string DB_OOF_DELIVERY_CODE_OF_COUNTRY = "LEVLANDKOD";
		/// <summary>
		/// EAN-nr
		/// </summary>
		public const string DB_OOF_DELIVERY_EAN = "LEVEANLOC";
		/// <summary>
		/// Leveransmeddelande skrivet
		/// </summary>
		public const string DB_OOF_DELIVERY_NOTE_PRINTED = "DB_OOF_DELIVERY_NOTE_PRINTED";
		/// <summary>
		/// Leveransadress-ID
		/// </summary>
		public const string DB_OOF_DELIVERY_ID = "LEVADRID";
		/// <summary>
		/// Expeditionsavgift
		/// </summary>
		public const string DB_OOF_DISPATCH_FEE = "EXPAVG";
		/// <summary>
		/// Konto expeditionsavgift
		/// </summary>
		public const string DB_OOF_DISPATCH_FEE_ACCOUNT = "KNTEXPAVG";
		/// <summary>
		/// Momskod expeditionsavgift
		/// </summary>
		public const string DB_OOF_VAT_CODE_DISPATCH_FEE = "EXPAVGMK";
		/// <summary>
		/// Expedit
		/// </summary>
		public const string DB_OOF_DISPATCHER = "SPEDITOR";
		/// <summary>
		/// Distriktskod
		/// </summary>
		public const string DB_OOF_DISTRICT_CODE = "DISTRIKT";
		/// <summary>
		/// E-faktura-referens
		/// </summary>
		public const string DB_OOF_ELECTRONIC_REFERENCE = "EREDIREF";
		/// <summary>
		/// E-faktura-bilaga
		/// </summary>
		public const string DB_OOF_ELECTRONIC_INVOICE_ATTACHMENT = "BILAGAPATH";
		/// <summary>
		/// Postadress1
		/// </summary>
		public const string DB_OOF_INVOICE_ADDRESS1 = "POSTADR";
		/// <summary>
		/// Postadress2
		/// </summary>
		public const string DB_OOF_INVOICE_ADDRESS2 = "POSTADR2";
		/// <summary>
		/// Postort
		/// </summary>
		public const string DB_OOF_INVOICE_CITY = "ORT";
		/// <summary>
		/// Landkod
		/// </summary>
		public const string DB_OOF_INVOICE_CODE_OF_COUNTRY = "LANDKOD";
		/// <summary>
		/// Faktura-Land
		/// </summary>
		public const string DB_OOF_INVOICE_COUNTRY = "LAND";
		/// <summary>
		/// Levadr
		/// </summary>
		public const string DB_OOF_INVOICE_DELIVERY_ADDRESS1 = "LEVADR";
		/// <summary>
		/// Levadress2
		/// </summary>
		public const string DB_OOF_INVOICE_DELIVERY_ADDRESS2 = "LEVADR2";
		/// <summary>
		/// Levort
		/// </summary>
		public const string DB_OOF_INVOICE_DELIVERY_CITY = "LEVORT";
		/// <summary>
		/// Levland
		/// </summary>
		public const string DB_OOF_INVOICE_DELIVERY_COUNTRY = "LEVLAND";
		/// <summary>
		/// Levnamn
		/// </summary>
		public const string DB_OOF_INVOICE_DELIVERY_NAME = "LEVNAMN";
		/// <summary>
		/// Levpostnr
		/// </summary>
		public const string DB_OOF_INVOICE_DELIVERY_ZIP = "LEVPOSTNR";
		/// <summary>
		/// EAN-nr
		/// </summary>
		public const string DB_OOF_INVOICE_EAN = "EANLOC";
		/// <summary>
		/// Kopplat fakturanummer 2
		/// </summary>
		public const string DB_OOF_INVOICE_NO = "KOPPL_DOK2";
		/// <summary>
		/// Postnr
		/// </summary>
		public const string DB_OOF_INVOICE_ZIPCODE = "POSTNR";
		/// <summary>
		/// Motsvarar ARÄNTEFKT i daedalusfakturan
		/// </summary>
		public const string DB_OOF_INVOICE_INTEREST = "RAENTEFKT";
		/// <summary>
		/// Fakturarabatt
		/// </summary>
		public const string DB_OOF_INVOICE_DISCOUNT = "FKTRBT";
		/// <summary>
		/// Språkkod
		/// </summary>
		public const string DB_OOF_LANGUAGE_CODE = "SPRAAKKOD";
		/// <summary>
		/// Lokal anm
		/// </summary>
		public const string DB_OOF_LOCAL_REMARK = "LOKALANM";
		/// <summary>
		/// Ej klar
		/// </summary>
		public const string DB_OOF_NOT_DONE = "EJ_KLAR";
		/// <summary>
		/// Kopplat offertnummer 1
		/// </summary>
		public const string DB_OOF_OFFER_NO = "KOPPL_DOK1";
		/// <summary>
		/// Vår referens
		/// </summary>
		public const string DB_OOF_OUR_REFERENCE_NAME = "VAARREF";
		/// <summary>
		/// Utskriven
		/// </summary>
		public const string DB_OOF_PRINTED = "UTSK";
		/// <summary>
		/// Plocklista utskriven
		/// </summary>
		public const string DB_OOF_PICKLIST_PRINTED = "ORDERPLOCK";
		/// <summary>
		/// Tilläggsdokument utskrivet
		/// </summary>
		public const string DB_OOF_EXTRADOC_PRINTED = "UTSKEXTRA";
		/// <summary>
		/// Kravbrev av typ redovisas i daedalusfakturans ANTALKRAV
		/// </summary>
		public const string DB_OOF_REMINDER = "KRAVBREV";
		/// <summary>
		/// Motsvarar kravavgift i daedalusfakturan
		/// </summary>
		public const string DB_OOF_DEMAND_FEE = "KRAVAVG";
		/// <summary>
		/// Manuella Writes
		/// </summary>
		public const string DB_OOF_EXPORT = "EXPORT";
		/// <summary>
		/// Inkl. moms
		/// </summary>
		public const string DB_OOF_INCLUDING_VAT = "INKLMOMS";
		/// <summary>
		/// Motsvarar RESTEJ
		/// </summary>
		public const string DB_OOF_DO_NOT_CREATE_BACKORDER = "RESTN_EJ";
		/// <summary>
		/// Prislista
		/// </summary>
		public const string DB_OOF_LIST_OF_PRICE_CODE = "PRISL";
		/// <summary>
		/// Kundrabattnummer
		/// </summary>
		public const string DB_OOF_CODE_OF_DISCOUNT = "KUNDRBTNR";
		/// <summary>
		/// Dröjsmålsränta
		/// </summary>
		public const string DB_OOF_PENALTY_INTEREST_RATE = "RAENTA";
		/// <summary>
		/// Nummer på ursprungsfaktura
		/// </summary>
		public const string DB_OOF_NUMBER_OF_ORIGINAl_INVOICE = "KVITTFKTNR";
		/// <summary>
		/// Rabattkonto
		/// </summary>
		public const string DB_OOF_DISCOUNT_ACCOUNT = "KNTGIVRBT";
		/// <summary>
		/// Samlingsfaktura
		/// </summary>
		public const string DB_OOF_SUMMARY_INVOICE = "SAMLFAKT";
		/// <summary>
		/// Konto EU-varuförsäljning
		/// </summary>
		public const string DB_OOF_EU_ACCOUNT_FOR_QUARTERLY = "EU_KVARTAL";
		/// <summary>
		/// Treparttriangelhandel EU
		/// </summary>
		public const string DB_OOF_EU_THIRD_PART_TRADE = "EU_TREPART";
		/// <summary>
		/// Typtext
		/// </summary>
		public const string DB_OOF_TYPE_IN_TEXT = "TYPTXT";
		/// <summary>
		/// Antal rader
		/// </summary>
		public const string DB_OOF_NROWS = "ANTALRADER";
		/// <summary>
		/// Byggtjänst-info
		/// </summary>
		public const string DB_OOF_BUILDSERVICE = "BYGGTJANST";
		/// <summary>
		/// Sista betaldag
		/// </summary>
		public const string DB_OOF_LAST_PAYMENT = "SENBETDAT";
		/// <summary>
		/// Kassa-Kvitto Q3
		/// </summary>
		public const string DB_OOF_CASH_RECEIPT = "KKVITTO";
		/// <summary>
		/// Fakturering optional datumfält
		/// </summary>
		public const string DB_OOF_AGREEMENT_DATE_TYPE = "AVTAL_FAKTURA_DATUM";
		/// <summary>
		/// Tidstämpel
		/// </summary>
		public const string DB_OOF_TIMESTAMP = "TIMESTAMP";
		/// <summary>
		/// Spara text ändring Q6
		/// </summary>
		public const string DB_OOF_SAVE_TEXT = "SPARATEXT";
		/// <summary>
		/// Bestmottagningsorder
		/// </summary>
		public const string DB_OOF_BOOK_ORDER = "BESTORDER";
		/// <summary>
		/// Faktureringskomm ang
		/// </summary>
		public const string DB_OOF_CREATED_INVCOM = "FKTKOMM";
		/// <summary>
		/// Faktureringskomm skickat
		/// </summary>
		public const string DB_OOF_CREATED_SEND = "FKTKOMSKI";
		/// <summary>
		/// Faktureringskomm mottaget
		/// </summary>
		public const string DB_OOF_CREATED_RECEIVED = "FKTKOMHAM";
		/// <summary>
		/// Er referens
		/// </summary>
		public const string DB_OOF_REFERENCE_NAME = "ERREF";
		/// <summary>
		/// Säljare
		/// </summary>
		public const string DB_OOF_SELLER_CODE = "SAELJARE";
		/// <summary>
		/// Leveransvillkor
		/// </summary>
		public const string DB_OOF_TERMS_OF_DELIVERY = "LEVVILLK";
		/// <summary>
		/// Betalningsvillkor
		/// </summary>
		public const string DB_OOF_TERMS_OF_PAYMENT = "BETVILLK";
		/// <summary>
		/// Textrad
		/// </summary>
		public const string DB_OOF_TEXT1 = "TXT1";
		/// <summary>
		/// Textrad
		/// </summary>
		public const string DB_OOF_TEXT2 = "TXT2";
		/// <summary>
		/// Textrad
		/// </summary>
		public const string DB_OOF_TEXT3 = "TXT3";
		/// <summary>
		/// Totalsumma
		/// </summary>
		public const string DB_OOF_TOTAL = "TOTALT";
		/// <summary>
		/// Leveranssätt
		/// </summary>
		public const string DB_OOF_WAY_OF_DELIVERY = "LEVSAETT";
		/// <summary>
		/// Total fraktvikt
		/// </summary>
		public const string DB_OOF_TOT_SHIPWT = "SANDVIKT";
		/// <summary>
		/// Exp beräknad datum
		/// </summary>
		public const string DB_OOF_STOCK_SHIP_VER_DATE = "ORDERTDATE";
		/// <summary>
		/// Neddsatt genavtal
		/// </summary>
		public const string DB_OOF_REDUCED_GENERAL_PENSION_FEE = "NEDEGENAVG";
		/// <summary>
		/// Resultatenhet
		/// </summary>
		public const string DB_OOF_PROFIT_CENTRE = "RESENH";
		/// <summary>
		/// Projekt
		/// </summary>
		public const string DB_OOF_PROJECT = "PROJEKT";
		/// <summary>
		/// Innehåller det som i daedalusfakturans orderdel är SALDO
		/// </summary>
		public const string DB_OOF_BALANCE = "SALDO";
		/// <summary>
		/// Innehåller det som i daedalusfakturans fakturadel är SALDO_KR
		/// </summary>
		public const string DB_OOF_BALANCE2 = "SALDO_KR";
		/// <summary>
		/// Motsvarar VARDE1 i kalkylfältet (Svenskkrona)
		/// </summary>
		public const string DB_OOF_GROSS = "BRUTTO";
		/// <summary>
		/// Motsvarar NVARDE1 i kalkylfältet (Svenskkrona)
		/// </summary>
		public const string DB_OOF_NET = "NETTO";
		/// <summary>
		/// Motsvarar VARDE2
		/// </summary>
		public const string DB_OOF_EXCLUDING_OF_VAT = "EXKLMOMS";
		/// <summary>
		/// Momsbelopp (Svenskkrona)
		/// </summary>
		public const string DB_OOF_VAT_AMOUNT = "MOMSBEL";
		/// <summary>
		/// Täckningsbidrag
		/// </summary>
		public const string DB_OOF_CONTRIBUTION_MARGIN = "TBBEL_KR";
		/// <summary>
		/// Värde
		/// </summary>
		public const string DB_OOF_VALUE = "VAERDE_KR";
		/// <summary>
		/// Momskod1
		/// </summary>
		public const string DB_OOF_VAT1 = "MOMS1";
		/// <summary>
		/// Momskod2
		/// </summary>
		public const string DB_OOF_VAT2 = "MOMS2";
		/// <summary>
		/// Momskod3
		/// </summary>
		public const string DB_OOF_VAT3 = "MOMS3";
		/// <summary>
		/// Momskod4
		/// </summary>
		public const string DB_OOF_VAT4 = "MOMS4";
		/// <summary>
		/// Momsunderlag0
		/// </summary>
		public const string DB_OOF_VAT_BASIS0 = "MOMSU0";
		/// <summary>
		/// Momsunderlag1
		/// </summary>
		public const string DB_OOF_VAT_BASIS1 = "MOMSU1";
		/// <summary>
		/// Momsunderlag2
		/// </summary>
		public const string DB_OOF_VAT_BASIS2 = "MOMSU2";
		/// <summary>
		/// Momsunderlag3
		/// </summary>
		public const string DB_OOF_VAT_BASIS3 = "MOMSU3";
		/// <summary>
		/// Momsunderlag4
		/// </summary>
		public const string DB_OOF_VAT_BASIS4 = "MOMSU4";
		/// <summary>
		/// Momsbelopp1
		/// </summary>
		public const string DB_OOF_VAT_AMOUNT1 = "MOMSBEL1";
		/// <summary>
		/// Momsbelopp2
		/// </summary>
		public const string DB_OOF_VAT_AMOUNT2 = "MOMSBEL2";
		/// <summary>
		/// Momsbelopp3
		/// </summary>
		public const string DB_OOF_VAT_AMOUNT3 = "MOMSBEL3";
		/// <summary>
		/// Momsbelopp4
		/// </summary>
		public const string DB_OOF_VAT_AMOUNT4 = "MOMSBEL4";
		/// <summary>
		/// Konto momsförsäljning1
		/// </summary>
		public const string DB_OOF_VAT1_ACCOUNT = "KNTMOMS1";
		/// <summary>
		/// Konto momsförsäljning2
		/// </summary>
		public const string DB_OOF_VAT2_ACCOUNT = "KNTMOMS2";
		/// <summary>
		/// Konto momsförsäljning3
		/// </summary>
		public const string DB_OOF_VAT3_ACCOUNT = "KNTMOMS3";
		/// <summary>
		/// Konto momsförsäljning4
		/// </summary>
		public const string DB_OOF_VAT4_ACCOUNT = "KNTMOMS4";
		/// <summary>
		/// Avrundning
		/// </summary>
		public const string DB_OOF_ROUNDOFF = "AVRUND";
		/// <summary>
		/// Konto avrundning
		/// </summary>
		public const string DB_OOF_ROUND_OFF_ACCOUNT = "KNTAVRUND";
		/// <summary>
		/// OCR-nr
		/// </summary>
		public const string DB_OOF_OCR = "OCRNR";
		/// <summary>
		/// Kontraktnr
		/// </summary>
		public const string DB_OOF_CONTRACT_NO = "KONTRAKTNR";
		/// <summary>
		/// Valutakurs
		/// </summary>
		public const string DB_OOF_CURRENCY_RATE = "VALUTAKURS";
		/// <summary>
		/// Valutaenhet
		/// </summary>
		public const string DB_OOF_CURRENCY_UNIT = "VALUTAENH";
		/// <summary>
		/// Kreditfaktura påverkar lager
		/// </summary>
		public const string DB_OOF_CREDIT_NOTE_STORAGE_AFFECT = "KRFKTLAGER";
		/// <summary>
		/// Skatteavdrag
		/// </summary>
		public const string DB_OOF_TAX_REDUCTION_INCLUDED = "H_SKVHUS";
		/// <summary>
		/// Skatteavdrag inkl manuellt In
		/// </summary>
		public const string DB_OOF_TAX_REDUCTION_MANUALLY = "H_MANUELL";
		/// <summary>
		/// Skatteavdragsunderlag
		/// </summary>
		public const string DB_OOF_TAX_REDUCTION_TAX_BASIS = "H_UNDERLAG";
		/// <summary>
		/// Beregnat skatteavdrag
		/// </summary>
		public const string DB_OOF_TAX_REDUCTIOND = "H_SKATTRED";
		/// <summary>
		/// Antal skatteavdragsberättigade
		/// </summary>
		public const string DB_OOF_TAX_REDUCTION_NUMBER_OF_PERSONS = "H_PERSANT";
		/// <summary>
		/// Byggarbete
		/// </summary>
		public const string DB_OOF_TAX_REDUCTION_BUILDING_WORK = "H_ROTARB";
		/// <summary>
		/// Att betala med skatteavdrag
		/// </summary>
		public const string DB_OOF_TAX_REDUCTION_AMOUNT_TO_PAY = "H_ATTBET";
		/// <summary>
		/// Bitfält för GEMDOK ErDataExpress
		/// </summary>
		public const string DB_OOF_PRINTOPTION = "UTSKVAL";
		/// <summary>
		/// Bitfält för GEMDOK ErDataExpress, följesedel
		/// </summary>
		public const string DB_OOF_PRINTOPTION_DELIVERY_NOTE = "UTSKVAL2";
		/// <summary>
		/// Bitfält för GEMDOK ErDataExpress, tilläggsdokument
		/// </summary>
		public const string DB_OOF_PRINTOPTION_EXTRA_DOCUMENT = "UTSKVAL3";
	}
}
