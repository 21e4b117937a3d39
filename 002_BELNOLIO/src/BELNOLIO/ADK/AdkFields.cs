/*
 * Holds Swedish text descriptions for the fields of the ADK data tables, one static string array
 * per table, such as customers, articles, quotes, orders, invoices, suppliers and accounts.
 * GetAvailableFields gathers these arrays into one jagged array indexed by the AdkTables value and
 * keeps it in a static field after its first call. GetFieldDescriptions takes one AdkTables value,
 * gets that shared jagged array and returns the entry for that table, or null. No call order is
 * required, because whichever method runs first builds the cache.
 */
using System;

namespace BELNOLIO.Adk
{
	/// <summary>
	/// A long list of names and meanings as given by ADK UPPSALA
	/// </summary>
	public class AdkFields
	{
		/// <summary>
		/// Descriptions for the customer table (Kunder), in order: customer number, name, postal
		/// and delivery addresses, terms, statistics for this and last year, and flags.
		/// GetAvailableFields stores this same array, not a copy, at the Kunder index.
		/// </summary>
		private static string[] kunderFaltNamn = new string[] { "Kundnr", "Namn", "Kortnamn", "Adress", "Adress 2", "Besöksadress", "Postnr", "Ort", "Land", "Telefon", "Telefon 2", "Fax", "Lev. namn", "Lev. adress", "Lev. adress 2", "Lev. besöksadress", "Lev. postnr", "Lev. ort", "Lev. land", "Lev. telefon", "Lev. telefon 2", "Lev. fax", "Referens", "Bankgiro", "Postgiro", "Organisationsnr", "Kategori", "Distrikt", "Säljare", "Leveransvillkor", "Betalningsvillkor", "Leveranssätt", "Påminnelse", "Kravavgift", "Räntefakturering", "Expeditionsavgift", "Frakt", "Valuta", "Språk", "Rabattavtal", "Restnotera ej", "Export", "Senaste fakturadatum", "Prislista", "Fakturarabatt", "Radrabatt", "Anmärkning 1", "Anmärkning 2", "Kreditgräns", "Accumulerad omsättning i år", "Accumulerad omsättning i fjol", "Täckningsbidrag i år", "Täckningsbidrag i fjol", "Kravbrev", "Betaltid i år", "Antal betalningar i år", "Betaltid i fjol", "Antal betalningar i fjol", "Sorteringsbegrepp", "VAT-nr", "Samlingsfaktura", "EU kund", "E-post", "Dokument", "Täckningsgrad i år", "Täckningsgrad i fjol", "Senast ändrad", "Speditör", "EAN lokaliseringskod", "Leverans EAN lok.kod", "Landskod", "Lev Landskod", "Förnamn", "Medlemsflagga", "Telefon 3", "Lev. telefon 3", "Adress till best.", "WebShopkund", "Byggtjänst" };
		/// <summary>
		/// Descriptions for the article table (Artiklar). Most entries are short labels, but some
		/// are whole sentences and some are raw constant-style names. Callers get the strings
		/// exactly as written, so display code must handle long text.
		/// </summary>
		private static string[] artiklarFaltNamn = new string[] { "Artikelnr", "Benämning", "Annan benämning", "Kortnamn", "Artikelgrupp", "Konteringskod", "Lagervara", "Enhet", "Sorteringsbegrepp", "Antal i lager", "Reserverat antal", "Beställningspunkt", "Minsta orderantal", "Största orderantal", "Beställt antal", "Normal leveranstid", "Lagerplats", "Vikt", "Volym", "Huvudleverantör", "Senaste fakturadatum", "Inventeringsdatum", "Inventerat antal", "Inventeringsdifferens", "Accumulerad differens", "Senaste inköpspris", "ADK_ARTICLE_NOTE_OF_OUTSTANDING_ARTICLES", "Ursprungsland", "Exportkod", "Anmärkning 1", "Anmärkning 2", "Dokument", "Accumulerad omsättning i år", "Accumulerad omsättning i fjol", "Accumulerat antal i år", "Accumulerat antal i fjol", "Täckningsbidrag i kronor. Updateras direkt av fakturor", "Täckningsbidrag i kronor föregående år", "sann indikerar Utgående artikel", "Inköpspris", "Frakt", "Övriga kostnader", "Lagervärde", "Sann: lagerrörelse sedan senaste lagervärdering: STOCK_VALUE = lagrets dagsvärde", "Prislista som ska anvädas. Definieras i eget register.", "Pris", "Totalpris", "Disponibelt antal", "Omsättningshastighet i föregående år", "Ackumulerad omsättning i paket", "Ackumulerad omsättning", "Ackumulerad omsättning föregående år i paket", "Ackumulerad omsättning föregående år", "Ackumulerat antal i paket", "Ackumulerat antal", "Ackumulerat antal föregående år i paket", "Ackumulerat antal föregående år", "Täckningsbidrag i paket", "Täckningsbidrag", "Täckningsbidrag föregående år i paket", "Täckningsbidrag föregående år", "Täckningsgrad", "Täckningsgrad i paket", "Täckningsgrad totalt", "Täckningsgrad föregående år", "Täckningsgrad föregående år i paket", "Täckningsgrad totalt föregående år", "Streckkod", "Streckkodstyp", "Paketartikel", "Artikeltyp", "Webbshopsartikel", "Bildlänk", "Ursprungslandskod" };
		
		/// <summary>
		/// Descriptions for the quote head table (Offerter). Entries of string.Empty keep their
		/// place in the sequence but carry no text. A caller showing these should expect blanks,
		/// not null, at those positions.
		/// </summary>
		private static string[] offertFaltNamn = new string[] { "Offertnr", "Vidarekoppling till dokumentnummer i kedjan. Offert - Order - Faktura.", "Vidarekoppling till dokumentnummer i kedjan. Offert - Order - Faktura. Offert: Ordernr.", string.Empty, string.Empty, "Ej klar", "Utskriven", "Makulerad", "Offertdatum", "Giltighetsdatum", "Levererad", "Plocklista", "Följesedel", "Fakturatyp. ", "Kundnummer", "Kundnamn", "Postadress", "Postadress, rad 2", "Postnummer", "Ort", "Land", "Lev.uppg. namn", "Lev.uppg. postadress", "Lev.uppg. postadress 2", "Lev.uppg. postnr", "Lev.uppg. ort", "Lev.uppg. land", "Referensperson", string.Empty, "Kundens referensnummer.", "Vår referens", "Distrikt", "Säljare", "Valuta", "Språkkod", "Valutakurs", "Valutaenhet", "Kravbrev", "Kravavgift", "Räntefaktura", "Export", "Inkl.moms", "Restnotera ej", "Prislista", "Fakturarabatt", "Rabattavtal", "Betalningsvillkor", "Leveransvillkor", "Leveranssätt", "Text 1", "Text 2", "Text 3", "Momssats 1", "Momssats 2", "Momssats 3", "Momssats 4", "Frakt", "Momskod för frakt", "Expeditionsavgift", "Momskod för expeditionsavgift", "Öresavrundning", "Totalbelopp", "Saldo", "Projekt", "Resultatenhet", "Momsunderlag för momskod 0", "Momsunderlag för momskod 1", "Momsunderlag för momskod 2", "Momsunderlag för momskod 3", "Momsunderlag för momskod 4", "Momsbelopp för momskod 1", "Momsbelopp för momskod 2", "Momsbelopp för momskod 3", "Momsbelopp för momskod 4", "Dröjsmålsräntesats", "Kontonummer för kundfordran", "Kontonummer för frakt", "Kontonummer för expeditionsavgift", "Saldo i inhemsk valuta", string.Empty, "Fakturanr som krediteras", "Konto för momskod 1", "Konto för momskod 2", "Konto för momskod 3", "Konto för momskod 4", "Konto för avrundning", "Konto för givna rabatter", "Momsregistreringsnr", "Samlingsfaktura", "Kvatralsredovisa EU", "EU-handel", "Fakturan avser avsänt arbetsbeting", "Fakturan avser utfört arbetsbeting", "Behåll innehållet i textraderna när order el. faktura skapas.", "Extra dokument utskrivet", "En order har skapats från detta dokument", "Brutto", "Netto", "Totalbelopp exkl. ev. moms i fakturans valuta", "Totalt momsbelopp", "Täckningsbidrag efter fakturarabatt", "Ordervärdet efter fakturarabatt", "Fakturatyp", string.Empty, "Antalet tillhörande rader", "Lokal anmärkning", "Faktura att kreditera vid skapande av kreditfaktura", "Vad som ska kopieras vid skapande av kreditfaktura", "EAN-lokaliseringsnummer", "Lev.uppg. EAN-lokaliseringsnummer", "Speditör", "Kreditfakturor som påverkar lagret", "OCRnr", "Landskod", "Lev.uppg. landskod", "Fakturaunderlagsnr", "Kontraktnr", "Total sändningsvikt", "Datum 3", "Byggtjänst", "Senaste betalning", "Kassakvitto", "ADK_OOI_HEAD_STOCK_SHIP_VER_DATE", "ADK_OOI_HEAD_REDUCED_GENERAL_PENSION_FEE" };
		/// <summary>
		/// Descriptions for quote rows (Offertrader). The entries follow the same order as the
		/// order and invoice row arrays, with a few texts that differ for quotes. Empty strings
		/// mark positions that have no description.
		/// </summary>
		private static string[] offertraderFaltNamn = new string[] { "Artikelnr", "Leverantörens artnr", "Antalsfält. Offert: används ej.", "Antal", "Extra antalsfält. Offert: används ej.", "á pris", "Kalkylpris", "Rabatt", "Beloppsrabatt", "Summa", "Summa inhemsk valuta", "Kontonr", "Resultatenhet", "Projekt", "Text", "Enhet", "Momskod", "Restnotera", "Extra datum", "Radtyp", "Täckningsgrad", "Täckningsbidrag", "Skriv ut", "Skriv ut på följesedel", string.Empty, "Streckkod", "Datum 3", "Arttyp", string.Empty, string.Empty, string.Empty, "Radnummer", "Kopplingstyp", "Kopplingsdokument", "Kopplingsnummer", "Serienr", "Batchnr", "Bäst före", "Avi antal 1", "Avi antal 2", "PINBST", "ANTPINBST" };
		/// <summary>
		/// Descriptions for the order head table (Ordrar). This field is public while the others
		/// are private, so code outside the class can read or even replace its entries directly.
		/// GetAvailableFields returns the same array at the Ordrar index, so any change made here
		/// is also seen there.
		/// </summary>
		public static string[] orderFaltNamn = new string[] { "Ordernr", "Offertnr", "Fakturanr", "Restordernr", "Ursprungsorder", "Ej klart", "Ordererkännande", "Makulerat", "Orderdatum", "Leveransdatum", "Levererad", "Plocklista utskriven", "Följesedel utskriven", "Fakturatyp", "Kundnummer", "Kundnamn", "Postadress", "Postadress 2", "Postnr", "Ort", "Land", "Lev.uppg. namn", "Lev.uppg. adress", "Lev.uppg. adress 2", "Lev.uppg. ppstnr", "Lev.uppg. ort", "Lev.uppg. land", "Referens", "Ert ordernr", "Ert offertnr", "Vår referens", "Distrikt", "Säljare", "Valuta", "Språk", "Valutakurs", "Valutaenhet", "Kravbrev", "Kravavgift", "Dröjsmålsränta", "Export", "Inkl.moms", "Restnotera ej", "Prislista", "Faktrarabatt", "Rabattavtal", "Betalningsvillkor", "Leveransvillkor", "Leveranssätt", "Text 1", "Text 2", "Text 3", "Moms 1", "Moms 2", "Moms 3", "Moms 4", "Frakt", "Momskod frakt", "Expeditionsavgift", "Momskod exp.avgift", "Öresavrundning", "Totalt", "Saldo/kundfordran", "Projekt", "Resultatenhet", "Momsunderlag 0", "Momsunderlag 1", "Momsunderlag 2", "Momsunderlag 3", "Momsunderlag 4", "Momsbelopp 1", "Momsbelopp 2", "Momsbelopp 3", "Momsbelopp 4", "Dröjsmålsränta %", "Kontonr kundfordran", "Kontonr frakt", "Kontonr exp.avgift", "Saldo inhemsk valuta", string.Empty, "Orginalfaktura", "Konto moms 1", "Konto moms 2", "Konto moms 3", "Konto moms 4", "Konto avrundning", "Konto för rabatt", "Momsreg.nr/VAT nr", "Samlingsfakturera", "Kvartalsredovisning EU", "Tredjepartshandel EU", "Avser avsänt arbetsbeting", "Avser utfört arbetsbeting", "Behåll texter", "Extra dokument", "Beställning skapad", "Brutto", "Netto", "Totalt exkl.moms", "Totalt momsbelopp", "Täckningsbidrag", "Värde", "Fakturatyp", "Rader (Data)", "Antal rader", "Lokal anmärkning", "Faktura som skall krediteras", "Vad skall kopieras vid skapandet", "EAN lokaliseringskod", "Leverans EAN lok.kod", "Speditör", "Kreditfakturor skall påverka lagret", "OCRnr på faktura", "Landskod", "Lev Landskod", "Orderunderlagsnr", "Kontraktnr", "Total sändningsvikt", "Datum 3", "Byggtjänst", "Senaste betalning", "Kassakvitto", "ADK_OOI_HEAD_STOCK_SHIP_VER_DATE", "ADK_OOI_HEAD_REDUCED_GENERAL_PENSION_FEE" };
		/// <summary>
		/// Descriptions for order rows (Ordrarader). These match the layout of
		/// fakturaraderFaltNamn, including the run of empty strings before "Radnummer".
		/// </summary>
		private static string[] orderraderFaltNamn = new string[] { "Artikelnr", "Leverantörens artnr", "Levererat antal", "Beställt antal", "Restnoterat antal", "á pris", "Kalkylpris", "Rabatt", "Beloppsrabatt", "Summa", "Summa inhemsk valuta", "Kontonr", "Resultatenhet", "Projekt", "Text", "Enhet", "Momskod", "Restnotera", "Beräknat lev.datum", "Radtyp", "Täckningsgrad", "Täckningsbidrag", "Skriv ut", "Skriv ut på följesedel", string.Empty, "Streckkod", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "Radnummer", "Kopplingstyp", "Kopplingsdokument", "Kopplingsnummer", "Serienummer", "Batchnummer", "Bästföre datum", "Avi antal 1", "Avi antal 2", "PINBST", "ANTPINBST" };
		/// <summary>
		/// Descriptions for the invoice head table (Fakturor). After the first few date and number
		/// fields, the sequence mirrors orderFaltNamn almost entry for entry.
		/// </summary>
		private static string[] fakturaFaltNamn = new string[] { "Fakturanr", "Ordernr", "Avtalsnr", "Journalnr", "Vernr", "Ej klar", "Utskriven", "Makulerad", "Fakturadatum", "Förfallodatum", "Levererad", "Plocklista", "Följesedel", "Fakturatyp", "Kundnummer", "Namn", "Postadress", "Postadress 2", "Postnr", "Ort", "Land", "Lev.uppg. namn", "Lev.uppg. adress", "Lev.uppg. adress 2", "Lev.uppg. posnr", "Lev.uppg. ort", "Lev.uppg. land", "Referens", "Ert ordernr", "Ert offertnr", "Vår referens", "Distrikt", "Säljare", "Valuta", "Språk", "Valutakurs", "Valutaenhet", "Krav", "Kravavgift", "Räntefakturering", "Export", "Ink. moms", "Skapa restorder", "Prislista", "Fakturarabatt %", "Rabattavtal", "Betalningsvillkor", "Leveransvillkor", "Leveranssätt", "Text 1", "Text 2", "Text 3", "Moms 1", "Moms 2", "Moms 3", "Moms 4", "Frakt", "Momskod frakt", "Expeditionsavgift", "Momskod exp.avgift", "Öresavrundning", "Totalt", "Saldo/kundfordran", "Projekt", "Resultatenhet", "Momsunderlag 0", "Momsunderlag 1", "Momsunderlag 2", "Momsunderlag 3", "Momsunderlag 4", "Momsbelopp 1", "Momsbelopp 2", "Momsbelopp 3", "Momsbelopp 4", "Dröjsmålsränta %", "Kontonr kundfordran", "Kontonr frakt", "Kontonr exp.avgift", "Saldo inhemsk valuta", string.Empty, "Orginalfaktura", "Konto moms 1", "Konto moms 2", "Konto moms 3", "Konto moms 4", "Konto avrundning", "Konto för rabatt", "Momsreg.nr/VAT nr", "Samlingsfaktura", "Kvartalsredovisning EU", "Tredjepartshandel EU", "Avser avsänt arbetsbeting", "Avser utfört arbetsbeting", "Behåll texter", "Extra dokument", "Beställning skapad", "Brutto", "Netto", "Totalt exkl.moms", "Totalt momsbelopp", "Täckningsbidrag", "Värde", "Fakturatyp", "Rader (Data)", "Antal rader", "Lokal anmärkning", "Faktura som skall krediteras", "Vad skall kopieras vid skapandet", "EAN lokaliseringskod", "Leverans EAN lok.kod", "Speditör", "Kreditfakturor skall påverka lagret", "OCRnr på faktura", "Landskod", "Lev Landskod", "Orderunderlagsnr", "Kontraktnr", "Total sändningsvikt", "Datum 3", "Byggtjänst", "Senaste betalning", "Kassakvitto", "ADK_OOI_HEAD_STOCK_SHIP_VER_DATE", "ADK_OOI_HEAD_REDUCED_GENERAL_PENSION_FEE" };
		/// <summary>
		/// Descriptions for invoice rows (Fakturarader). The layout is the same as order rows; only
		/// a few texts differ, such as the delivery date for back-ordered items.
		/// </summary>
		private static string[] fakturaraderFaltNamn = new string[] { "Artikelnr", "Leverantörens artnr", "Levererat antal", "Beställt antal", "Restnoterat antal", "á pris", "Kalkylpris", "Rabatt", "Beloppsrabatt", "Summa", "Summa inhemsk valuta", "Kontonr", "Resultatenhet", "Projekt", "Text", "Enhet", "Momskod", "Restnotera", "Lev.datum för restnoterat", "Radtyp", "Täckningsgrad", "Täckningsbidrag", "Skriv ut", "Skriv ut på följesedel", string.Empty, "Streckkod", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "Radnummer", "Kopplingstyp", "Kopplingsdokument", "Kopplingsnummer", "Serienummer", "Batchnummer", "Bästföre", "Avi antal 1", "Avi antal 2", "PINBST", "ANTPINBST" };
		/// <summary>
		/// Descriptions for supplier invoice heads (Leverantorsfakturor). "Fakturatyp" appears
		/// twice. Nothing in this class looks an entry up by its text, so duplicate texts cause no
		/// clash here.
		/// </summary>
		private static string[] leverantorsfakturorFaltNamn = new string[] { "Löpnr", "Leverantörsnummer", "Leverantörens namn", "Postgiro", "OCR kod", "Bankgiro", "Fakturanummer", "Vårt kundnummer hos leverantör", "Fakturadatum", "Förfallodatum", "Valuta", "Valutakurs", "Fakturatyp", "Fakturabelopp", "Saldo", "Betalningar på väg (i inhemsk valuta)", "Momsbelopp", "Frakt", "Attesteras av", "Attesterad", "Makulerad", "Projekt", "Resultatenhet", "Journalnummer", "Text 1", "Text 2", "Text 3", "Valutaenhet", "Konto för skulder till leverantör", "Riksbankskod", "Valutakonto", "Utlandsbetalning", "Avgiftskod bankbetalning utland", "Fakturatyp", "Verifikationsnr", "Inleverans", string.Empty, "Antalet tillhörande rader", "Fakturanr vid kreditering", "Vad som ska kopieras vid skapande av kreditfaktura", "Den faktura som krediterar eller krediteras vid kreditfaktura", "ADK_SUP_INV_HEAD_IGNORE_CHECK_INVNR" };
		/// <summary>
		/// Descriptions for supplier invoice rows (Leverantorsfakturarader). Several entries hold
		/// explanatory sentences rather than short labels, and empty strings mark positions with no
		/// text.
		/// </summary>
		private static string[] leverantorsfakturaraderFaltNamn = new string[] { "Artikelnnummer", "Leverantörens artikelnummer", "Levererat antal", "Restnoterat antal", "Extra antalsfält. Leverantörsfaktura: används ej.", "á-Pris", "Extra fält för pris. Offert, order och faktura: kalkylpris per enhet utan moms. Visar beräknat täckningsbidrag.", "Rabatt", "Beloppsrabatt", "Totalt", "Totalt inhemsk valuta exkl moms", "Kontonummer", "Resultatenhet", "Projekt", "Text", "Enhetskod", "Momskod", "Restnotera ej", "Extra datumfält", "Radtyp", "Täckningsgrad", "Täckningsbidrag", "Skriv ut", string.Empty, string.Empty, "Streckkod", string.Empty, string.Empty, string.Empty, "Dokumenttyp", "Dokumentrad", "Radnummer", "Kopplingstyp", "Kopplingsdokument", "Kopplingsnummer", "Serienr", "Batchnr", "Bäst före", "Avi antal 1", "Avi antal 2", "PINBST", "ANTPINBST" };
		/// <summary>
		/// Descriptions for the project table (Projekt). The free-note entries repeat the same
		/// text, which is fine because the entries are identified only by their position in the
		/// array.
		/// </summary>
		private static string[] projektFaltNamn = new string[] { "Kod för projekt, unikt.", "Projektets benämning", "Projektets början", "Projektets beräknade slut", "Datum då projektet avslutas", "Namn på ansvarig", "Kundnummer", "Kundens namn", "Vårt ordernummer", "Kundens ordernummer", "Kundens kontaktperson", "Telefon", "Fax", "Anteckningsfält för uppgifter om arbetsplats", "Anteckningsfält för uppgifter om arbetsplats", "Anteckningsfält för fri användning", "Anteckningsfält för fri användning", "Anteckningsfält för fri användning", "Anteckningsfält för fri användning", "Kontoplanstyp", "Avsluta projekt" };
		private static string[] kontoFaltNamn = new string[] { "Årsid, A-J", "Kontonummer, förberett för upp till sex sifforor", "Kontobenämning", "Innehåller momskod", "SRU-kod. Skatteverkets koder vid SRU. Även vid export på SIE-format.", "Anger vanligaste konteringssätt: D=Debit, K=Kredit, * eller \" \"= lika vanligt", "Kod för eventuell automatfördelning", "Sann = spärrad för manuell kontering. Används på konton som försystem använder.", "Resultatenhet på detta konto", "Resultatenhet. Defineras i eget register.", "Projekt på detta konto", "Projekt. Definieras i eget register.", "Subkonto på detta konto, A=Alltid, E=Ej tillåtet, O=Ofta, S=Sällan.", "Subkonto", "Kvantitetsenhet på detta konto", "Kvantitetsenhet", "Kvantitetsenhet. Om skillt från blankt ska normalt kvantitet registreras på kontot.", "Radinfo på detta konto", "Radinfo", "Kontotyp på detta konto. Giltiga lternativ: T=Tillgång, S=Skuld, I=Intäkt, K=Kostnad.", "Sann: ett konto är inaktivt", "Sann: kontot visas aldrig detaljerat vid utskrift av bokföringsunderlag." };
		/// <summary>
		/// Descriptions for the supplier table (Leverantorer), covering address, bank, payment,
		/// turnover and foreign-payment fields.
		/// </summary>
		private static string[] leverantorerFaltNamn = new string[] { "Leverantörsnumer, unikt", "Namn", "Kortnamn", "Postadress, gata, box", "Postadress, rad 2", "Besöksadress", "Postnummer", "Ortsnamn", "Land", "Telefonnummer", "Alternativt telefonnummer", "Faxnummer", "Referensperson hos leverantör", "Vår referens på fakturorna", "Organisationsnummer", "Valutakod", "Språkkod", "Bankgironummer", "Postgironummer", "Vårt kundnummer hos leverantör", "Kreditgräns i leverantörens valuta", "Summa obetalda fakturor i inhemsk valuta", "Betalningar som är avsända, ej bekräftade i fakturans valuta", "Datum för senaste faktura", "Årets omsättning", "Förra årets omsättning", "Kod för betalningsvillkor", "Kod för leveransvillkor", "Kod för leveranssätt", "Anteckningsfält", "Anteckningsfält", "Sorteringsbegrepp", "Landskod", "Riksbankskod", "Mottagarnummer", "Swiftadress", "Bankkod", "Bankens namn", "Bankens adress", "Bankens postnummer", "Bankens ort", "Sann: Utlandsbetalning", "Avgiftskod bankbetalning utland", "E-postadress", "Web-adress", "Sökväg externt dokument", "Sann: OCR-Leverantör", "Sann: Valutakonto", "EAN-lokaliseringsnummer", "Markering för betalning i SEK eller EUR" };
		/// <summary>
		/// Descriptions for delivery terms, with one code entry and one text entry.
		/// GetAvailableFields has no slot assignment that uses this array.
		/// </summary>
		private static string[] leveransvillkorFaltNamn = new string[] { "Kod för leveransvillkoret, unikt", "Text för leveransvillkor" };
		/// <summary>
		/// Descriptions for delivery methods (Leveranssatt), with one code entry and one text
		/// entry.
		/// </summary>
		private static string[] leveranssattFaltNamn = new string[] { "Kod för leveranssätt, unikt", "Text för leveranssätt" };
		/// <summary>
		/// Descriptions for payment terms (Betalningsvillkor). The last entry says that a numeric
		/// code gives the due date as the invoice date plus the field's value, so a code of 30
		/// would mean 30 days after the invoice date.
		/// </summary>
		private static string[] betalningsvillkorFaltNamn = new string[] { "Kod för betalningsvillkor, unikt", "Text för betalningsvillkor", "Koder som anger hur betalvillkor och förfallodatum ska behandals, numeriskt=fakturadatum + fältinnehåll." };
		/// <summary>
		/// Descriptions for the language table (Sprak), with a code and a name.
		/// </summary>
		private static string[] sprakFaltNamn = new string[] { "Kod för språket", "språkets benämning" };
		/// <summary>
		/// Descriptions for the currency table (Valutor). The third entry explains the currency
		/// unit with its own worked example: a rate of 0,49 with unit 100 means 100 units cost 0,49
		/// kr.
		/// </summary>
		private static string[] valutorFaltNamn = new string[] { "Kod för valuta, unikt", "Land i klartext", "Ex Italienska lire: en lire värd 0,0049 kr. Om kursen är 0,49 blir enheten 100. Dvs 100 lire = 0,49 kr.", "Datum för kursregistrering", "Bankens köpkurs", "Bankens säljkurs" };
		/// <summary>
		/// Descriptions for customer categories (Kundkategorier).
		/// </summary>
		private static string[] kundkategorierFaltNamn = new string[] { "Kategori", "Benämning", "Medlemskategori" };
		/// <summary>
		/// Descriptions for districts (Distrikt), with a unique code and a name.
		/// </summary>
		private static string[] distriktFaltNamn = new string[] { "Kod för distrikt, unikt", "Benämning på distrikt" };
		/// <summary>
		/// Descriptions for salespeople (Saljare). The third entry is a raw uppercase name, which
		/// callers show as it stands.
		/// </summary>
		private static string[] saljareFaltNamn = new string[] { "Signatur", "Namn", "SAELJARES", "Vår referens", "Attest" };
		/// <summary>
		/// Descriptions for discount agreements (Rabattavtal), including the price list and the
		/// invoice and row discount percentages.
		/// </summary>
		private static string[] rabattavtalFaltNamn = new string[] { "Kod för rabattavtal, unikt", "Benämning på rabattavtal", "Den försäljningsprislista som ska användas. Definieras i eget register.", "Fakturarabatt i procent", "Radrabatt i procent. Gäller där inga andra radrabatter angets." };
		/// <summary>
		/// Descriptions for article groups (Artikelgrupper), with a code and a name.
		/// </summary>
		private static string[] artikelgrupperFaltNamn = new string[] { "Kod för artikelgruppen", "Benämning" };
		/// <summary>
		/// Descriptions for article account codes (Artikelkonto). These list the sales, export, EU,
		/// purchase and stock accounts, followed by entries given as raw constant-style names.
		/// </summary>
		private static string[] artikelkontoFaltNamn = new string[] { "Konteringskod", "Benämning", "Konto för försäljning", "Konto för exportförsäljning", "Konto för EU-försäljning", "Konto för inköp", "Konto för lager (tillgångskonto)", "Konto för lagerförändring", "Resultatenhet", "Momskod", "konto moms, EU-försäljning", "Byggtjänst", "Byggkonto", "KNTEUTREP", "ADK_CODE_OF_ARTICLE_ACCOUNT_REDUCED_GPF" };
		/// <summary>
		/// Descriptions for units (Enheter), including the number of decimals and the ISO unit.
		/// </summary>
		private static string[] enheterFaltNamn = new string[] { "Enhetskod", "Inhemsk", "Språkkod", "Enhet", "Antal decimaler", "ISO-enhet" };
		/// <summary>
		/// Descriptions for cost centres (Kostnadsstallen). Like kontoFaltNamn, this array starts
		/// with a year id in the range A to J.
		/// </summary>
		private static string[] kostnadsstallenFaltNamn = new string[] { "Årsid, A-J", "Kod resultatenhet", "Resultatenhetens namn" };
		/// <summary>
		/// Descriptions for price lists (Prislistor). The later entries describe rounding
		/// intervals, where a rounding value of 1 means whole numbers and 10 means tens.
		/// </summary>
		private static string[] prislistorFaltNamn = new string[] { "Prislista", "Benämning", "Valutakod", "Språkkod", "Sann: inklusive moms", "Anmärkning", "Prisomräkningsdatum", "Avrundning skall ske from detta belopp", "Nästa eventuella avrundningsintervall skall ske from detta belopp", "Nästa eventuella avrundningsintervall skall ske from detta belopp", "Nästa eventuella avrundningsintervall skall ske from detta belopp", "Avrundning för INTERVAL 1. 1=heltal, 10=tiotal, osv", "Avrundning för INTERVAL 2. 1=heltal, 10=tiotal, osv", "Avrundning för INTERVAL 1. 1=heltal, 10=tiotal, osv", "Avrundning för INTERVAL 4. 1=heltal, 10=tiotal, osv" };
		/// <summary>
		/// Descriptions for the company settings (Installningar), covering the company's own
		/// addresses, its delivery details and its bank details.
		/// </summary>
		private static string[] installningarFaltNamn = new string[] { "Företagsnamn", "Postadress", "Besöksadress", "Postnr", "Ort", "Landskod", "Telefonnummer", "Telefonnummer 2", "Fax", "Bankgironummer", "Postgironummer", "Organisationsnummer", "Momsregistreringsnummer", "VAT-nr", "Språkkod", "Valuta", "Branchkod", "E-postadress", "Hemsida", "Säte", "Lev.uppg. namn", "Lev.uppg. adress", "Lev.uppg. adress 2", "Lev.uppg. postnummer", "Lev.uppg. ort", "Lev.uppg. postadress", "Lev.uppg. land", "Lev.uppg. telefon", "Lev.uppg. referens", "EAN-lokaliseringsnummer", "Lev.uppg. EAN-lokaliseringsnummer", "IBAN-nummer", "Swift-adress", "Bankens namn", "Bankens adress", "Bankens adress 2", "Bankens postnummer", "Bankens ortsnamn", "Bankens land", "Kontonummer", "Landskod", "Lev.uppg. landskod" };
		/// <summary>
		/// Descriptions for stock-taking (Inventering). "Diff" appears twice, and each occurrence
		/// is a separate field position.
		/// </summary>
		private static string[] inventeringFaltNamn = new string[] { "Artnr", "Benämning", "Artikelgrupp", "Lagerplats", "Enhet", "Inv.antal", "Inv.datum", "I lager", "Diff", "Senast inv.datum", "Diff", "Acc.diff", "Inventerad" };
		/// <summary>
		/// Descriptions for manual stock receipts (Manuellinleverans). This array has price and
		/// freight entries that the manual issue array below does not have.
		/// </summary>
		private static string[] manuellinleveransFaltNamn = new string[] { "Dokumentnummer som raden tillhör, manuell inleverans", "Transaktionsdatum", "Artikelnummer", "Artikelns benämning på det egna språket. Andra språk anges i annat fält.", "Enhetskod. Defineras i enhetskodsregister.", "Antal", "Pris", "Fraktkostnad per styck", "Kommentar", "Konto", "Kod för resultatenhet. Defineras i eget register.", "Projekt. Definieras i eget register.", "Sann indikerar att dokumentet är markulerat.", "Sann indikerar att dokumentet är journalfört" };
		/// <summary>
		/// Descriptions for manual stock issues (Manuellutleverans). It has the same layout as
		/// manual receipts, but without the price and freight-per-item entries.
		/// </summary>
		private static string[] manuellutleveransFaltNamn = new string[] { "Dokumentnummer som raden tillhör, manuell utleverans", "Transaktionsdatum", "Artikelnummer", "Artikelns benämning på det egna språket. Andra språk anges i annat fält.", "Enhetskod. Enhetskoder defineras i enhetskodsregister.", "Antal", "Kommentar", "Konto", "Kod för resultatenhet. Definieras i ett eget register.", "Projekt. Definieras i eget register.", "Sann: dokumentet är markulerat", "Sann: dokumentet är journalfört" };
		/// <summary>
		/// Descriptions for freight forwarders (Speditor), with a code, a name and our customer
		/// number.
		/// </summary>
		private static string[] speditorFaltNamn = new string[] { "Speditörkod", "Speditör", "Vårt kundnummer" };

		/// <summary>
		/// Sets the number of slots in the outer jagged array. Every AdkTables value used as an
		/// index in GetAvailableFields must be below 66, or the first call throws
		/// IndexOutOfRangeException. Because this is a public const, its value is compiled into any
		/// code that uses it.
		/// </summary>
		public const int AdkTableCount			= 66;

		/// <summary>
		/// Caches the jagged array. It stays null until the first call to GetAvailableFields, and
		/// after that it keeps pointing to the same array for the life of the process.
		/// </summary>
		private static string[][] allAvailableFields = null;

		/// <summary>
		/// Returns the jagged array of field descriptions indexed by AdkTables value, building it
		/// on the first call only. Inner entries may be null for tables that have no descriptions.
		/// </summary>
		public static string[][] GetAvailableFields()
		{
			// The array is built only when the cache is null, so the assignments below run once
			// and later calls skip straight to the return.
			if(allAvailableFields == null)
			{
				// A new jagged array starts with every slot null, so any table index that is not
				// assigned below also returns null.
				allAvailableFields						= new string[AdkTableCount][];

				// Each slot is chosen by casting the enum value to int. This means the position of
				// a description array depends on the numeric value of the AdkTables member, not on
				// the order of these lines.
				allAvailableFields[(int)AdkTables.Kunder]					= kunderFaltNamn;
				allAvailableFields[(int)AdkTables.Artiklar]					= artiklarFaltNamn;
				allAvailableFields[(int)AdkTables.Offerter] 				= offertFaltNamn;
				allAvailableFields[(int)AdkTables.Offertrader]				= offertraderFaltNamn;
				allAvailableFields[(int)AdkTables.Ordrar]					= orderFaltNamn;
				allAvailableFields[(int)AdkTables.Ordrarader]				= orderraderFaltNamn;
				allAvailableFields[(int)AdkTables.Fakturor]					= fakturaFaltNamn;
				allAvailableFields[(int)AdkTables.Fakturarader]				= fakturaraderFaltNamn;
				allAvailableFields[(int)AdkTables.Leverantorsfakturor]		= leverantorsfakturorFaltNamn;
				allAvailableFields[(int)AdkTables.Leverantorsfakturarader]	= leverantorsfakturaraderFaltNamn;
				allAvailableFields[(int)AdkTables.Projekt]					= projektFaltNamn;
				allAvailableFields[(int)AdkTables.Konton]					= kontoFaltNamn;
				allAvailableFields[(int)AdkTables.Leverantorer]				= leverantorerFaltNamn;
				allAvailableFields[(int)AdkTables.Leveranssatt]				= leveranssattFaltNamn;
				allAvailableFields[(int)AdkTables.Betalningsvillkor]		= betalningsvillkorFaltNamn;
				allAvailableFields[(int)AdkTables.Sprak]					= sprakFaltNamn;
				allAvailableFields[(int)AdkTables.Valutor]					= valutorFaltNamn;
				allAvailableFields[(int)AdkTables.Kundkategorier]			= kundkategorierFaltNamn;
				allAvailableFields[(int)AdkTables.Distrikt]					= distriktFaltNamn;
				allAvailableFields[(int)AdkTables.Saljare]					= saljareFaltNamn;
				allAvailableFields[(int)AdkTables.Rabattavtal]				= rabattavtalFaltNamn;
				// Momssats is set to null on purpose, so a lookup for it gives null just like
				// AdkTables.None does.
				allAvailableFields[(int)AdkTables.Momssats]					= null;
				allAvailableFields[(int)AdkTables.Artikelgrupper]			= artikelgrupperFaltNamn;
				allAvailableFields[(int)AdkTables.Artikelkonto]				= artikelkontoFaltNamn;
				allAvailableFields[(int)AdkTables.Enheter]					= enheterFaltNamn;
				allAvailableFields[(int)AdkTables.Kostnadsstallen]			= kostnadsstallenFaltNamn;
				allAvailableFields[(int)AdkTables.Prislistor]				= prislistorFaltNamn;
				allAvailableFields[(int)AdkTables.Installningar]			= installningarFaltNamn;
				allAvailableFields[(int)AdkTables.Inventering]				= inventeringFaltNamn;
				allAvailableFields[(int)AdkTables.Manuellinleverans]		= manuellinleveransFaltNamn;
				allAvailableFields[(int)AdkTables.Manuellutleverans]		= manuellutleveransFaltNamn;
				allAvailableFields[(int)AdkTables.Speditor]					= speditorFaltNamn;
				// From here to the end, every table is set to null. A lookup for any of these
				// tables returns null rather than an empty array.
				allAvailableFields[(int)AdkTables.Artikelleverantor]		= null;
				allAvailableFields[(int)AdkTables.Leverantorsstatistik]		= null;
				allAvailableFields[(int)AdkTables.Artikelgruppsbudgetar]	= null;
				allAvailableFields[(int)AdkTables.Utforsaljningar]			= null;
				allAvailableFields[(int)AdkTables.Utforsaljningarrader]		= null;
				allAvailableFields[(int)AdkTables.Bilagor]					= null;
				allAvailableFields[(int)AdkTables.Bilagorader]				= null;
				allAvailableFields[(int)AdkTables.Distriktsprognos]			= null;
				allAvailableFields[(int)AdkTables.Saljaresprognos]			= null;
				allAvailableFields[(int)AdkTables.Spedunderlag]				= null;
				allAvailableFields[(int)AdkTables.SpedunderlagNr]			= null;
				allAvailableFields[(int)AdkTables.SpedunderlagPaket]		= null;
				allAvailableFields[(int)AdkTables.Varukorg]					= null;
				allAvailableFields[(int)AdkTables.Budget]					= null;
				allAvailableFields[(int)AdkTables.Byggtjanst]				= null;
				allAvailableFields[(int)AdkTables.Byggprojekt]				= null;
				allAvailableFields[(int)AdkTables.Postorder]				= null;
				allAvailableFields[(int)AdkTables.SendWebOrder]				= null;
				allAvailableFields[(int)AdkTables.Artikelpaket]				= null;
				allAvailableFields[(int)AdkTables.Artikelpaketrader]		= null;
				allAvailableFields[(int)AdkTables.Artikelleverantorpaket]	= null;
				allAvailableFields[(int)AdkTables.Artikelkontohierarki]		= null;
				allAvailableFields[(int)AdkTables.Externabehorigheter]		= null;
				allAvailableFields[(int)AdkTables.Rep]						= null;
				allAvailableFields[(int)AdkTables.Recepterror]				= null;
				allAvailableFields[(int)AdkTables.Uppdragsmottagningsrader]	= null;
				allAvailableFields[(int)AdkTables.StockList]				= null;
				allAvailableFields[(int)AdkTables.Bundles]					= null;
				allAvailableFields[(int)AdkTables.Bundle]					= null;
				allAvailableFields[(int)AdkTables.Journaler]				= null;
				allAvailableFields[(int)AdkTables.Modules]					= null;
			}
			// Returns the cached array itself, not a copy. If a caller changes an entry, every
			// later caller sees that change.
			return allAvailableFields;
		}

		/// <summary>
		/// Returns the description array for one table. It returns null for AdkTables.None and for
		/// tables that have no descriptions.
		/// </summary>
		public static string[] GetFieldDescriptions(AdkTables table)
		{
			// None is handled first, so looking it up never builds the cache.
			if(table != AdkTables.None)
			{
				// If this is the first lookup, this call builds the cache.
				string[][]	tables	= AdkFields.GetAvailableFields();
				// Uses the enum's hash code as the index. This relies on it equalling the (int)
				// value that GetAvailableFields used to fill each slot.
				int			tableNo	= table.GetHashCode();

				// Rejects an index larger than the array length with a plain Exception. For
				// example, a hash code of 70 against a length of 66 throws here, before any
				// indexing happens.
				if(tableNo > tables.Length)
					throw new Exception(string.Format("Implementation ERROR: Table {0:d} finns inte angiven som tabell", tableNo));

				// This can be null even when the table is not None, for example for Momssats or
				// any table in the null run above. Callers must check for null before using the
				// result.
				return tables[tableNo];
			}
			else
			{
				// Returns the same null that unmapped tables give, so a caller cannot tell None
				// apart from a table without descriptions by the result alone.
				return null;
			}
		}
	}
}
