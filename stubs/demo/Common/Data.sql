-- Stand-in data of the accounting system's common database (read through stubs/OleDb; the same currencies, countries and languages as the demo company's *.tsv files).
CREATE TABLE VALUTA (VALUTAKOD TEXT, LAND TEXT, ENHET DOUBLE, REGDAT DATETIME, SAELJKURS DOUBLE, KOEPKURS DOUBLE);
INSERT INTO VALUTA VALUES ('SEK', 'Sverige', 1, NULL, 1, 1), ('EUR', 'Euroområdet', 1, '2026-12-01', 11.42, 11.58), ('USD', 'USA', 1, '2026-12-01', 10.61, 10.79);
CREATE TABLE LAND (KOD TEXT, LAND TEXT, ISO TEXT);
INSERT INTO LAND VALUES ('SE', 'Sverige', 'SE'), ('NO', 'Norge', 'NO'), ('FI', 'Finland', 'FI');
CREATE TABLE SPRAK (SPRAAKKOD TEXT, BENAEMN TEXT, ISO BOOLEAN);
INSERT INTO SPRAK VALUES ('SV', 'Svenska', 1), ('EN', 'Engelska', 1);
CREATE TABLE FORPTYP (TYP TEXT, BENAEMN TEXT, BESKRIVN TEXT);
INSERT INTO FORPTYP VALUES ('EUP', 'EUR-pall', 'Lastpall 1200 x 800 mm'), ('KRT', 'Kartong', 'Wellpappkartong'), ('PKT', 'Paket', 'Mindre paket, högst 20 kg');
