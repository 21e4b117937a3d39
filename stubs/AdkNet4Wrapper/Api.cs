// Stand-in for the accounting system's ADK wrapper (AdkNet4Wrapper.dll): the Api class the program calls,
// with its nested struct and enums and the 45 functions. The work is done by Db (Db.cs), which keeps each
// company table as a tab-separated text file in the company folder.
using System;

namespace AdkNet4Wrapper
{
    public static class Api
    {
        public struct ADKERROR
        {
            public int lRc;
            public int lDbTable;
            public int lField;
        }

        public enum ADK_FIELD_TYPE
        {
            STRING = 0,
            DOUBLE = 1,
            BOOL = 2,
            DATE = 3,
            DATA = 4, // the document-rows field of a head (rows are reached with AdkGetData)
        }

        // The value is what the caller's KeyFieldIndexBySortOrder is indexed with, so each value was chosen
        // where that table gives the field a single-value search sets. Db.IndexFor gives the fields each sorts by.
        public enum ADK_SORT_ORDER
        {
            // key field 0
            ADK_SORT_ORDER_KUNDNR = 0, ARTNR = 2, SORTBY_ARTNR = 9, SORTBY_DOKNR = 12, SO_BY_INDEX3 = 14,
            ADK_SO_ORDERNO = 16, pli_ckey = 28, ASO_PRICE_LIST_ID = 29, CURRENCY301 = 30, ADK_SO_CURRENCY_CODE = 31,
            PROJECT301 = 33, _PNR_DOKNR = 34, ADK_SO_COUNTRY_CODE = 35, SORTORDER_BETVILLK = 36, SORTORDER_SPRAK = 37,
            ADK_SO_ARTICLE_ACCOUNTING_CODE = 39, ADK_SO_ARTICLE_GROUP_CODE = 40, ASO_UNIT_ID = 41, ADK_SOME_ORDER9 = 43,
            ADK_SORT_SUPDOC = 45, ADK_SO_DOKNR = 50, ADK_SORT_SELLERS = 51, ADK_SORT_COD_SEL = 56, ADK_SORT_BY_ID = 64,
            ASO_CUST_DISCOUNT = 68, BY_CODE = 69, ADK_AS_ASCENDING_2 = 73, BY_BOOKING_YEAR_CODE = 75,
            ADK_SORT_VERIF_YEAR = 90, BY_VERIFICATION_NUMBER = 94, ADK_SOME_ORDER1 = 96, ADK_SOME_ORDER3 = 100,
            ADK_SOME_ORDER23 = 101, ADK_SOME_ORDER24 = 102, ADK_SOME_ORDER25 = 104, ADK_SOME_ORDER26 = 107,
            BY_ARIICLE_NO = 111, art_cgrupp = 112, IDX1 = 113, _PNR_DOKNR_NAMN = 114, ASO_CUST_ARTICLE = 120,
            ASO_PROD_LANG_NR = 121, BY_NAME = 122, BY_SUPPLIER_ARTICLE = 124, IDX_UNIQUE = 125,
            ADK_ARENR_OCH_PLTYP = 129, ADK_PLTYP_OCH_NR = 130,
            // key field 1 (account/profit centre code, article of a price or name, document of a package)
            NAME301 = 1, ADK_AS_BY_INDEX = 3, PROFITCENTRE301 = 17, art_ckey = 21, art_ckey2 = 24,
            _ARTNR_SPRAAKKOD = 32, ASO_KOLLI_RAD_ID = 38, SORTORDER_PROFIT1 = 42, ASO_ART_BEN_X = 77,
            // key field 3 (customer number of a contact)
            IDX2 = 18, _191 = 191,
            // the table's timestamp field
            INTERNet_ORDER_NR = 220,
        }

        // Field numbers within their table.
        public enum ADK_TOKEN_VALUES
        {
            BEN_SPRAAKKOD = 0, BEN_ARTNR = 1, BEN_BENAEMN = 2, BEN_BENAEMN_X = 3, BEN_TIMESTAMP = 4,
            CUARTI_KUNDNR = 0, CUARTI_ARTNR = 1, CUARTI_KUARTINR = 2,
            ENHET_CODE = 0, ENHET_TEXT = 3, ENHET_DISPDEC = 4, ENHET_ISO = 5,
            KUNDRBT_KODNR = 0, KUNDRBT_BENAEMN = 1, KUNDRBT_PRISL = 2, KUNDRBT_FKTRBT = 3, KUNDRBT_RADRBT = 4, KUNDRBT_TIMESTAMP = 5,
            KUNDRBT2_KUNDRABNR = 0, KUNDRBT2_ARTGRPFLG = 1, KUNDRBT2_ARTGRP = 2, KUNDRBT2_ARTNR = 3, KUNDRBT2_PRISL = 4,
            KUNDRBT2_RADRBT = 5, KUNDRBT2_TIMESTAMP = 6,
            OLEV_KOLLI2_LOPNR = 0, OLEV_KOLLI2_KOPPELDOK = 1, OLEV_KOLLI2_KOLLIREF = 2, OLEV_KOLLI2_ANTAL = 3,
            OLEV_KOLLI2_KOLLITYP = 4, OLEV_KOLLI2_BRUTVIKT = 5, OLEV_KOLLI2_BRUTVOL = 6, OLEV_KOLLI2_NETTOVIKT = 7,
            OLEV_KOLLI2_NETTOVOL = 8, OLEV_KOLLI2_AREA = 9, OLEV_KOLLI2_PLOMBNR = 10, OLEV_KOLLI2_BATCHNR = 11,
            OLEV_KOLLI2_BASTFORE = 12, OLEV_KOLLI2_RAD = 13, OLEV_KOLLI2_NRROWS = 14,
            OLEV_KOLLI2RAD_RADNR = 0, OLEV_KOLLI2RAD_ARTNR = 1, OLEV_KOLLI2RAD_RADTXT = 2, OLEV_KOLLI2RAD_ANTAL = 3,
            OLEV_KOLLI2RAD_SERNR = 4, OLEV_KOLLI2RAD_BATCHNR = 5, OLEV_KOLLI2RAD_BASTFORE = 6,
            PRISL_PRISL = 0, PRISL_BENAEMN = 1, PRISL_VALUTAKOD = 2, PRISL_SPRAAKKOD = 3, PRISL_INKLMOMS = 4, PRISL_ANM = 5,
            PRISL_AVRUND1 = 11, PRISL_AVRUND2 = 12, PRISL_AVRUND3 = 13, PRISL_AVRUND4 = 14, PRISL_TIMESTAMP = 15,
            PRIS_PRISLISTA = 0, PRIS_ARTNR = 1, PRIS_ANTAL = 2, PRIS_PRIS = 3, PRIS_PROCENT = 4, PRIS_GRUND = 5,
            PRIS_AENDRDATUM = 6, PRIS_TIMESTAMP = 7,
            SPECIFIKATIONER_KOD = 0, SPECIFIKATIONER_RADNR = 1, SPECIFIKATIONER_RADTYP = 2, SPECIFIKATIONER_ARTNR = 3,
            SPECIFIKATIONER_BENAEMN = 4, SPECIFIKATIONER_BENAEMN2 = 5, SPECIFIKATIONER_ANTAL = 6, SPECIFIKATIONER_BELOPP = 7,
            SPECIFIKATIONER_SKRIV_OFFERT = 8, SPECIFIKATIONER_SKRIV_ORDER = 9, SPECIFIKATIONER_SKRIV_FAKTURA = 10,
            SPECIFIKATIONER_SKRIV_FRAKTSEDEL = 11, SPECIFIKATIONER_TIMESTAMP = 12,
        }

        // Session
        public static ADKERROR AdkOpen(ref string commonFiles, ref string company) { var c = commonFiles; var f = company; return Db.Run(() => Db.Open(c, f)); }
        /// <summary>
        /// The user and password are ignored in this stub, so any login opens the company. The
        /// ADK's AdkOpen2 opens it with that login.
        /// </summary>
        public static ADKERROR AdkOpen2(ref string commonFiles, ref string company, ref string user, ref string password) { var c = commonFiles; var f = company; return Db.Run(() => Db.Open(c, f)); }
        public static void AdkClose() { Db.Run(Db.Close); }
        /// <summary>
        /// The version is fixed in this stub, whereas the ADK reports the version of the installed
        /// ADK.
        /// </summary>
        public static ADKERROR AdkGetVersion(ref int major, ref int minor) { major = 2024; minor = 1; return default(ADKERROR); }
        public static ADKERROR AdkGetVariant(ref int instance, ref int exclusive, ref string variant, int maxLen, ref string path)
        {
            int i = 0, x = 0; string v = "", p = "";
            var e = Db.Run(() => Db.Variant(out i, out x, out v, out p));
            instance = i; exclusive = x; variant = Db.Cut(v, maxLen); path = p;
            return e;
        }
        /// <summary>
        /// textType is ignored, so the text always describes lRc. The ADK can also give the text
        /// for the table or field part of the error.
        /// </summary>
        public static ADKERROR AdkGetErrorText(ref ADKERROR error, int textType, ref string text, int maxLen) { text = Db.Cut(Db.ErrorText(error.lRc), maxLen); return default(ADKERROR); }

        // Record buffers and document rows
        public static int AdkCreateData(int dbId) => Db.Run(() => Db.CreateData(dbId));
        public static int AdkCreateDataRow(int dbId, int nRows) => Db.Run(() => Db.CreateDataRow(dbId, nRows));
        public static int AdkGetDataRow(int rowArray, int index) => Db.Run(() => Db.GetDataRow(rowArray, index));
        public static ADKERROR AdkDeleteStruct(int h) => Db.Run(() => Db.DeleteStruct(h));
        public static ADKERROR AdkSetData(int h, int rowsField, int rowArray) => Db.Run(() => Db.SetData(h, rowsField, rowArray));
        public static ADKERROR AdkGetData(int h, int rowsField, int index, ref int row) { int r = 0; var e = Db.Run(() => Db.GetData(h, rowsField, index, out r)); row = r; return e; }
        public static ADKERROR AdkDeleteRow(int h, int rowNo) => Db.Run(() => Db.DeleteRow(h, rowNo));

        // Navigation and changes
        public static ADKERROR AdkSetSortOrder(int h, ADK_SORT_ORDER order) => Db.Run(() => Db.SetSortOrder(h, (int)order));
        public static ADKERROR AdkFirst(int h) => Db.Run(() => Db.Move(h, Db.Step.First));
        public static ADKERROR AdkLast(int h) => Db.Run(() => Db.Move(h, Db.Step.Last));
        public static ADKERROR AdkNext(int h) => Db.Run(() => Db.Move(h, Db.Step.Next));
        public static ADKERROR AdkNextEx(int h, int includeRows) => Db.Run(() => Db.Move(h, Db.Step.Next));
        public static ADKERROR AdkPrevious(int h) => Db.Run(() => Db.Move(h, Db.Step.Previous));
        public static ADKERROR AdkFind(int h) => Db.Run(() => Db.Find(h));
        public static ADKERROR AdkFindEx(int h, int includeRows) => Db.Run(() => Db.Find(h));
        public static ADKERROR AdkFind2(int h, int flag) => Db.Run(() => Db.Find2(h));
        public static ADKERROR AdkAdd(int h) => Db.Run(() => Db.Add(h));
        public static ADKERROR AdkUpdate(int h) => Db.Run(() => Db.Update(h));
        public static ADKERROR AdkDelete(int h) => Db.Run(() => Db.Delete(h));

        // Fields
        public static ADKERROR AdkGetType(int h, int field, ref ADK_FIELD_TYPE type) { var t = type; var e = Db.Run(() => Db.TypeOf(h, field, out t)); type = t; return e; }
        public static ADKERROR AdkGetLength(int h, int field, ref int length) { int n = 0; var e = Db.Run(() => Db.GetLength(h, field, out n)); length = n; return e; }
        public static ADKERROR AdkGetStr(int h, int field, ref string value, int length)
        {
            object v = null;
            var e = Db.Run(() => Db.Get(h, field, ADK_FIELD_TYPE.STRING, out v));
            if (e.lRc == 0) value = Db.Cut((string)v, length);
            return e;
        }
        public static ADKERROR AdkGetDouble(int h, int field, ref double value) { object v = null; var e = Db.Run(() => Db.Get(h, field, ADK_FIELD_TYPE.DOUBLE, out v)); if (e.lRc == 0) value = (double)v; return e; }
        public static ADKERROR AdkGetBool(int h, int field, ref int value) { object v = null; var e = Db.Run(() => Db.Get(h, field, ADK_FIELD_TYPE.BOOL, out v)); if (e.lRc == 0) value = (int)v; return e; }
        public static ADKERROR AdkGetDate(int h, int field, ref int value) { object v = null; var e = Db.Run(() => Db.Get(h, field, ADK_FIELD_TYPE.DATE, out v)); if (e.lRc == 0) value = (int)v; return e; }
        public static ADKERROR AdkSetStr(int h, int field, ref string value) { var s = value ?? ""; return Db.Run(() => Db.Set(h, field, ADK_FIELD_TYPE.STRING, s)); }
        public static ADKERROR AdkSetDouble(int h, int field, double value) => Db.Run(() => Db.Set(h, field, ADK_FIELD_TYPE.DOUBLE, value));
        public static ADKERROR AdkSetBool(int h, int field, int value) => Db.Run(() => Db.Set(h, field, ADK_FIELD_TYPE.BOOL, value != 0 ? 1 : 0));
        public static ADKERROR AdkSetDate(int h, int field, int value) => Db.Run(() => Db.Set(h, field, ADK_FIELD_TYPE.DATE, value));
        public static ADKERROR AdkGetFieldName(int dbId, int field, ref string name, int length) { string n = null; var e = Db.Run(() => Db.FieldName(dbId, field, out n)); if (e.lRc == 0) name = Db.Cut(n, length); return e; }
        /// <summary>
        /// Every field counts as writable in this stub. The ADK answers per field and gives false
        /// for fields that cannot be written.
        /// </summary>
        public static bool AdkIsReadWrite(int h, int field) => true;
        public static ADKERROR AdkGetTimestampField(int h, ref int field) { int f = 0; var e = Db.Run(() => Db.TimestampField(h, out f)); if (e.lRc == 0) field = f; return e; }

        // Dates: an int "long" is seconds from 2000-01-01 (one added from the epoch on, so 0 stays "no date")
        public static ADKERROR AdkDateToLong(ref string date, ref int value) { var e = Db.TextToLong(date, out int v); value = v; return e; }
        public static ADKERROR AdkDateTimeToLong(ref string dateTime, ref int value) { var e = Db.TextToLong(dateTime, out int v); value = v; return e; }
        public static ADKERROR AdkLongToDate(int value, ref string date, int length) { date = Db.Cut(Db.FromLong(value).ToString("yyyy-MM-dd"), length); return default(ADKERROR); }
        public static ADKERROR AdkLongToDateTime(int value, ref string dateTime, int length) { dateTime = Db.Cut(Db.FromLong(value).ToString("yyyy-MM-dd HH:mm:ss"), length); return default(ADKERROR); }

        // Lookups the accounting system answers itself
        public static ADKERROR AdkGetBookingYearId(int date, ref string id, int length) { string s = ""; var e = Db.Run(() => Db.BookingYear(date, out s)); id = Db.Cut(s, length); return e; }
        public static ADKERROR AdkGetCustomerPrice(ref string customer, ref string article, double quantity, int a, int b, int c, int d, ref double price)
        {
            string cu = customer, ar = article; double p = 0;
            var e = Db.Run(() => Db.CustomerPrice(cu, ar, quantity, out p));
            if (e.lRc == 0) price = p;
            return e;
        }
        public static ADKERROR AdkGetVatpercentOnArticle(ref string article, ref double percent) { string ar = article; double p = 0; var e = Db.Run(() => Db.VatPercent(ar, out p)); if (e.lRc == 0) percent = p; return e; }
    }
}
