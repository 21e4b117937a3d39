using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using AdkNet4Wrapper;
using static AdkNet4Wrapper.Api;
using log4net;
using System.ComponentModel;
using BELNOLIO.Adk.Models;
using System.Runtime.ExceptionServices;

namespace BELNOLIO.Adk {
    /// <summary>
    /// Holds one native struct pointer in adkstruct, an optional second pointer in RowStruct, and
    /// separate row-block state in rowpointer and rowpointercount, which is used only while
    /// building child rows for a head.
    /// </summary>
    public class AdkHelper : IDisposable {
        /// <summary>
        /// Selects which database number, field span, child table, row fields and key field apply
        /// to this helper. Each of the three constructors sets it, and most lookups in the class
        /// switch on it.
        /// </summary>
        public AdkTables adktable;
        /// <summary>
        /// Constructors never set this, so it keeps the enum's zero value until AdkSortOrder is
        /// assigned. AdkNavFirst, AdkNavLast and AdkNavFind pass it to AdkSetSortOrder, and
        /// AdkNavFind also uses it to choose the key field.
        /// </summary>
        private ADK_SORT_ORDER adksortorder;

        // This pointer holds reference "to object" on ADK Side, we don't have access to the object
        // within an ADK DB on the Visma Side we only have pointers to it in the AdkHelpre Context
        public int AdkStruct {
            get {
                return adkstruct;
            }
        }

        /// <summary>
        /// A second native struct pointer that DeallocRows frees; 0 means none is held. The
        /// constructors that set it leave it at 0.
        /// </summary>
        public int RowStruct {
            get; set;
        }

        public virtual void DeallocRows() {
            // The zero check keeps 0 from reaching AdkDeleteStruct, and resetting to 0 afterwards
            // turns a repeated call into a no-op. Every navigation method calls this before
            // moving, so a value stored here does not survive a move to another record.
            if (RowStruct != 0) {
                Api.AdkDeleteStruct(RowStruct);
                RowStruct = 0;
            }
        }

        /// <summary>
        /// Looks up one customer's price for one article, passing the fixed arguments 1d, 1, 1, 0,
        /// 0 through unchanged. A blank customerNo throws before the call, but articleNo is not
        /// checked. The catch turns any failure, including the exception HandleError raises, into
        /// null. Codes 208 and 488 pass HandleError silently, so in those cases the method returns
        /// whatever value price holds after the call.
        /// </summary>
        public static double? AdkGetPrice(string customerNo, string articleNo) {
            if (string.IsNullOrWhiteSpace(customerNo)) throw new ArgumentException("message", "customerNo");

            double price = 0;
            try {
                ADKERROR error = Api.AdkGetCustomerPrice(ref customerNo, ref articleNo, 1d, 1, 1, 0, 0, ref price);
                HandleError(error);
            }
            catch {
                // This catch treats native failures and ADK error codes the same way, so a null
                // result does not tell the caller which of them happened.
                return null;
            }
            

            return price;
        }

        /// <summary>
        /// Negates AdkIsReadWrite for the current struct. CopyRowsTo calls it on the target row to
        /// skip fields that cannot be written.
        /// </summary>
        public bool IsReadOnly(int field) {
            return !Api.AdkIsReadWrite(adkstruct, field);
        }

        /// <summary>
        /// Follows the same pattern as AdkGetPrice: a blank articleNo throws ArgumentException, any
        /// failure afterwards returns null, and codes 208 and 488 return the value percent holds
        /// after the call.
        /// </summary>
        public static double? AdkGetVatpercentOnArticle(string articleNo) {
            if (string.IsNullOrWhiteSpace(articleNo)) throw new ArgumentException("message", "articleNo");

            double percent = 0;
            try {
                ADKERROR error = Api.AdkGetVatpercentOnArticle(ref articleNo, ref percent);
                HandleError(error);
            }
            catch {
                return null;
            }

            return percent;
        }

        /// <summary>
        /// The row block made by CreateRows, or the first row pointer read by InitRowPointer.
        /// LoadRow indexes into it, and StoreRows hands it to the head's row data field.
        /// </summary>
        private int rowpointer = 0;
        /// <summary>
        /// The number of rows allocated by CreateRows. StoreRows writes it, as text, into the
        /// head's row count field.
        /// </summary>
        private int rowpointercount = 0;

        /// <summary>
        /// Parses the decimal text of the int, so 3 becomes (AdkTables)3. The pointer is wrapped as
        /// given, without any allocation, and RowStruct keeps its default of 0.
        /// </summary>
        public AdkHelper(int table, int pntr) {
            adkstruct = pntr;
            adktable = (AdkTables)Enum.Parse(typeof(AdkTables), table.ToString());
        }

        /// <summary>
        /// Wraps an existing pointer without allocating a new one. Dispose will still delete that
        /// pointer, unless the table is one of the four row tables that Dispose skips.
        /// </summary>
        public AdkHelper(AdkTables table, int pntr) {
            adktable = table;
            adkstruct = pntr;
            RowStruct = 0;
        }

        /// <summary>
        /// Allocates a fresh struct through CreateAdkStructFromAdkTable. It throws when GetAdkDBFor
        /// has no database number for the table.
        /// </summary>
        public AdkHelper(AdkTables table) {
            RowStruct = 0;
            adktable = table;
            CreateAdkStructFromAdkTable();
        }

        // https://community.visma.com/t5/Tips-Tricks/ADK-and-Vismabusinesscom-The-3-methods-for-searching-in-ADK/ba-p/317200
        public ADK_SORT_ORDER AdkSortOrder {
            get {
                return adksortorder;
            }
            // Only stores the value. It reaches ADK when AdkNavFirst, AdkNavLast or AdkNavFind
            // call AdkSetSortOrder; AdkNavNext, AdkNavNext2 and AdkNavPrior rely on an order set
            // earlier.
            set {
                adksortorder = value;
            }
        }

        /// <summary>
        /// The native struct pointer itself, with 0 meaning none. LoadRowToTable, LoadRow and the
        /// create and delete methods reassign it, so at a given moment it may point at a row this
        /// helper did not allocate.
        /// </summary>
        protected int adkstruct
        {
            get;
            set;
        }

        // check error state & throw exception
        public static void HandleError(ADKERROR error) {
            // Code 0 is success. Codes 208 and 488 also return silently, so any caller that must
            // react to them has to test lRc before calling this.
            if (error.lRc != 0) {
                if (error.lRc == 208) {
                    return;
                }

                if (error.lRc == 488) {
                    return;
                }

                System.Text.StringBuilder _errorText = new System.Text.StringBuilder();
                _errorText.Append(string.Format("Visma Integration felkod {0}: ", error.lRc));
                // A buffer of 200 spaces is passed by ref as the output for the error text, with
                // the same length given as the limit. The text is appended as ADK returns it,
                // without trimming.
                string text = new string(' ', 200);
                int textType = 0;
                Api.AdkGetErrorText(ref error, textType, ref text, 200);
                _errorText.Append(text);
                // The table and field part is added only when one of them is nonzero. For example,
                // lDbTable 6 with lField 0 yields "(Tabell: 6)", and with lField 12 it yields
                // "(Tabell: 6, fält: 12)".
                if (error.lDbTable != 0 || error.lField != 0) {
                    _errorText.Append("(");
                    _errorText.Append(string.Format("Tabell: {0}", error.lDbTable));
                    if (error.lField != 0) {
                        _errorText.Append(string.Format(", fält: {0}", error.lField));
                    }
                    _errorText.Append(")");
                }
                // Throws a plain Exception, so callers further up catch Exception and can only
                // read the code back from the message text.
                throw new Exception(_errorText.ToString());
            }
        }

        /// <summary>
        /// Removes every character that is not an ASCII digit. For example, "12-34 5" becomes
        /// "12345" and "-1,5" becomes "15", so the sign and the decimal separator are lost. A null
        /// argument throws from Regex.Replace.
        /// </summary>
        public static string FormatVismaNumeric(string vismaNumericValue) {
            Regex regex = new Regex(@"[^0-9]*");
            string clean = regex.Replace(vismaNumericValue, string.Empty);
            regex = null; // Can not dispose of this object we hope that because it's a value object we can just set it to null

            return clean;
        }

        // get booking year id from date (eg. 2013 or 2013-2014)
        [HandleProcessCorruptedStateExceptions]
        public static string GetBookingYear(DateTime d) {
            // ADK takes dates as yyyy-MM-dd text and converts them to its long form before the
            // booking-year lookup. Only the date part of d is used.
            var vd_str = d.ToString("yyyy-MM-dd");
            int vd_lng = 0;
            Api.AdkDateToLong(ref vd_str, ref vd_lng);

            // A 20-character output buffer for the year id. The id is returned untrimmed, so
            // callers comparing ids compare them padding included. An all-blank result throws
            // instead of returning.
            var yearid = new string(' ', 20);
            Api.AdkGetBookingYearId(vd_lng, ref yearid, 20);
            if (yearid.Trim().Equals(string.Empty)) throw new Exception("No booking year found for date: " + vd_str);

            return yearid;
        }

        /// <summary>
        /// Returns one id when both dates resolve to the same booking year, otherwise exactly two:
        /// the start year and the end year. Any years lying between them are not listed. A start
        /// date after the end date throws ArgumentException.
        /// </summary>
        public static string[] GetBookingYearsForPeriod(DateTime start, DateTime end) {
            if (start > end) throw new ArgumentException("Start date is greater than the specified end date");

            var startY = AdkHelper.GetBookingYear(start);
            var endY = AdkHelper.GetBookingYear(end);

            if (string.IsNullOrWhiteSpace(startY)) {
                throw new Exception("Start year has no known year in the company settings " + start.ToString());
            }

            if (string.IsNullOrWhiteSpace(endY)) {
                throw new Exception("End year has no known year in the company settings" + end.ToString());
            }

            if (startY == endY) return new string[] { startY };


            return new string[] { startY, endY };
        }

        /// <summary>
        /// Create a new ADK structure to get rid off not able to change back
        /// field that is read/write to an inactive data field that is read only
        /// from the previus row
        /// </summary>
        [Obsolete("This method should not be used. Use new model to avoid leaking memory")]
        public void Reset() {
            // Points adkstruct at a newly allocated struct for the same table. The previous
            // pointer is not passed to AdkDeleteStruct here, whereas Reset2 deletes it first. The
            // sort order assignment only stores the same value again.
            CreateAdkStructFromAdkTable();
            this.AdkSortOrder = this.adksortorder;
        }

        public void Dispose() {
            // The disposing flag is not read by Dispose(bool), so this call and any other caller
            // behave the same.
            Dispose(true);
        }

        /// <summary>
        /// This method should be expanded to automatically deconstruct complex states.
        /// </summary>
        /// <remarks>Some tables need to have child states deconstructed first.</remarks>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            // The helpers for Orderrows, Invoicerow, KolliRows and OfferRows return before any
            // deletion, so for those four tables Dispose never frees the pointer. Row helpers for
            // other tables, such as VerificationRows, do fall through to the delete below.
            if (adktable == AdkTables.Orderrows) {
                // Matching rows etc. needs further deconstruction.
                return;
            }

            if (adktable == AdkTables.Invoicerow) {
                // Matching rows etc. needs further deconstruction.
                return;
            }

            if (adktable == AdkTables.KolliRows) {
                // Matching rows etc. needs further deconstruction.
                return;
            }

            if (adktable == AdkTables.OfferRows) {
                // Matching rows etc. needs further deconstruction.
                return;
            }

            /**
             * - Be carefull if the struct is used somewhere else and is popped an exception will occur
             * - Add a try catch block unless the logs are corrupted the structure may, be deleted twice etc...
             **/

            if (adkstruct != 0) {
                // When the delete reports an error that HandleError throws for, the rethrow skips
                // the reset to 0 and adkstruct keeps its value. Codes 208 and 488 pass silently
                // and still reset it, so a second Dispose does nothing.
                ADKERROR error = Api.AdkDeleteStruct(adkstruct);

                if (error.lRc != 0) {
                    try {
                        HandleError(error);
                    }
                    catch (Exception ex) {
                        throw new Exception("Failed to dispose " + ex.Message);
                    }
                }

                adkstruct = 0;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [Obsolete("This method is broken")]
        public void Delete() {
            // Deletes the current record in the database, then frees the struct and allocates a
            // fresh empty one for the same table. If AdkDelete fails, HandleError throws before
            // the struct is touched.
            if (adkstruct != 0) {
                ADKERROR error = Api.AdkDelete(adkstruct);
                HandleError(error);
                Api.AdkDeleteStruct(adkstruct);
                CreateAdkStructFromAdkTable();
            }
        }

        /// <summary>
        /// Deletes the current record and frees the struct, leaving adkstruct at 0. Field access
        /// after this passes 0 to ADK. There is no zero check, so calling it on a helper whose
        /// pointer is already 0 still reaches AdkDelete.
        /// </summary>
        public void DeleteAndForget() {
            ADKERROR error = Api.AdkDelete(adkstruct);
            HandleError(error);
            Api.AdkDeleteStruct(adkstruct);
            adkstruct = 0;
        }

        /// <summary>
        /// Looks up the name by table number and field number only, so the current struct does not
        /// matter. Code 139 gives an empty name. Otherwise the 30-character buffer is returned
        /// untrimmed, and AsDataTable trims it itself.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public string GetNameForADKField(int field) {
            string text = new string(' ', 30);
            ADKERROR error = Api.AdkGetFieldName((int)adktable, field, ref text, 30);

            if (error.lRc == 139) {
                text = string.Empty;
            }
            else {
                HandleError(error);
            }

            return text;
        }

        /// <summary>
        /// Writes the field values currently set on the struct back to the record it was found as.
        /// Errors other than 208 and 488 throw.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void UpdateRecord() {
            //Update field and record counter
            ADKERROR error = Api.AdkUpdate(adkstruct);
            HandleError(error);
        }

        /// <summary>
        /// Inserts the struct's current field values as a new record, so the SetAs calls for that
        /// record must come before this call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void AddRecord() {
            //Add new record
            ADKERROR error = Api.AdkAdd(adkstruct);
            HandleError(error);
        }

        /// <summary>
        /// Frees the current struct before allocating a new one for the same table. The delete's
        /// return code is not checked.
        /// </summary>
        public void Reset2() {
            Api.AdkDeleteStruct(adkstruct);
            CreateAdkStructFromAdkTable();
        }

        #region AsXXXX Field value retrievers

        /// <summary>
        /// First reads the field type, then reads by type. STRING text is parsed as a number,
        /// DOUBLE is read directly, and BOOL becomes 0 or 1. DATE and any other type fall through
        /// with value 0. Codes accepted by CheckForInactiveFields return 0, so a disabled field
        /// cannot be told apart from a stored zero.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public double AsDouble(int field) {
            ADK_FIELD_TYPE type = (ADK_FIELD_TYPE)0;
            ADKERROR error;
            int length = 0;
            double value = 0;

            // If the type lookup returns 208 or 488, HandleError lets it pass and type keeps its
            // initial zero value, which then decides the switch below.
            error = Api.AdkGetType(adkstruct, field, ref type);
            HandleError(error);

            switch (type) {
                case ADK_FIELD_TYPE.STRING:
                    error = Api.AdkGetLength(adkstruct, field, ref length);

                    if (CheckForInactiveFields(error)) {
                        return 0;
                    }

                    if (error.lRc == 208) {
                        return 0;
                    }

                    if (error.lRc == 208) {
                        //Fältet är inaktiverat eller inte aktuellt för artikeln
                        return 0;
                    }

                    HandleError(error);

                    // The buffer is sized to the field length reported above. double.Parse uses
                    // the current culture and accepts surrounding white space, so padding is fine,
                    // but an all-blank field throws FormatException, which is not caught here.
                    string text = new string(' ', length);
                    error = Api.AdkGetStr(adkstruct, field, ref text, length);
                    HandleError(error);

                    //Convert it
                    value = double.Parse(text);
                    break;

                case ADK_FIELD_TYPE.DOUBLE:
                    double v = 0;
                    error = Api.AdkGetDouble(adkstruct, field, ref v);

                    if (CheckForInactiveFields(error)) {
                        return 0;
                    }

                    if (error.lRc == 208) {
                        return 0;
                    }

                    if (error.lRc == 488) {
                        return 0;
                    }

                    HandleError(error);
                    value = v;
                    break;

                case ADK_FIELD_TYPE.BOOL:
                    int bv = 0;
                    error = Api.AdkGetBool(adkstruct, field, ref bv);

                    if (CheckForInactiveFields(error)) {
                        return 0;
                    }

                    if (error.lRc == 208) {
                        HandleError(error);
                        value = bv;
                    }
                    else if (error.lRc == 488) {
                        HandleError(error);
                        value = bv;
                    }
                    else {
                        // The usual success path: the flag is converted to double, so a set flag
                        // reads as 1.0 and a cleared one as 0.0.
                        return Convert.ToDouble(bv);
                    }

                    break;
            }

            // DATE fields and unhandled types arrive here still at 0, so AsInteger and AsLong on a
            // date field return 0 rather than throwing.
            return value;
        }

        /// <summary>
        /// Returns value for a field as a Boolean
        /// </summary>
        /// <param name="fieldno">field number in ADKStruct</param>
        /// <returns>boolean</returns>
        [HandleProcessCorruptedStateExceptions]
        public bool AsBoolean(int fieldno) {
            // Both the type and the length are fetched before the switch. A failing length lookup
            // therefore throws before any value is read, even for DOUBLE or BOOL fields, and it
            // does so outside the try that adds the field number.
            ADK_FIELD_TYPE fieldtype = (ADK_FIELD_TYPE)0;
            ADKERROR error;
            int length = 0;
            bool value = false;

            error = Api.AdkGetType(adkstruct, fieldno, ref fieldtype);
            HandleError(error);

            error = Api.AdkGetLength(adkstruct, fieldno, ref length);
            HandleError(error);

            try {
                // Any exception raised inside this switch, including those from HandleError and
                // from the conversions, is rewrapped below with the field number and the last
                // error code.
                switch (fieldtype) {
                    case ADK_FIELD_TYPE.STRING:
                        string text = new string(' ', length);
                        error = Api.AdkGetStr(adkstruct, fieldno, ref text, length);

                        if (CheckForInactiveFields(error)) {
                            return false;
                        }

                        if (error.lRc == 208) {
                            return false;
                        }

                        if (error.lRc == 488) {
                            return false;
                        }

                        HandleError(error);
                        // Convert.ToBoolean on text accepts "True" or "false" in any case. Text
                        // such as "1" or "J" throws FormatException, which the catch below turns
                        // into "Fel vid fält".
                        value = Convert.ToBoolean(text);
                        break;

                    case ADK_FIELD_TYPE.DOUBLE:
                        double doubleValue = 0;
                        error = Api.AdkGetDouble(adkstruct, fieldno, ref doubleValue);

                        if (CheckForInactiveFields(error)) {
                            return false;
                        }

                        if (error.lRc == 208) {
                            return false;
                        }

                        if (error.lRc == 488) {
                            return false;
                        }

                        HandleError(error);
                        // Any nonzero number counts as true, so 0.5 gives true and 0 gives false.
                        value = Convert.ToBoolean(doubleValue);
                        break;

                    case ADK_FIELD_TYPE.BOOL:
                        int flagAsInt = 0;
                        error = Api.AdkGetBool(adkstruct, fieldno, ref flagAsInt);

                        if (CheckForInactiveFields(error)) {
                            return false;
                        }

                        HandleError(error);
                        value = Convert.ToBoolean(flagAsInt);
                        break;
                    // A DATE field throws, and the catch below adds the field number to the
                    // message. Types not listed leave value at false.
                    case ADK_FIELD_TYPE.DATE:
                        throw new Exception("Cannot access a DateField as boolean");
                }
            }
            catch (Exception ex) {
                // The message carries the field number, the inner message and the last lRc, for
                // example "Fel vid fält: 12  Cannot access a DateField as boolean 0".
                throw new Exception("Fel vid fält: " + fieldno.ToString() + "  " + ex.Message + " " + error.lRc);
            }

            return value;
        }

        /// <summary>
        /// Returns value for a field as an Int32
        /// </summary>
        /// <param name="fieldno">field number in ADKStruct</param>
        /// <returns>int</returns>
        [HandleProcessCorruptedStateExceptions]
        public int AsInteger(int fieldno) {
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even one:
            // 2.5 gives 2 and 3.5 gives 4. Values outside the int range throw OverflowException.
            // Inactive fields and date fields give 0 through AsDouble.
            return Convert.ToInt32(AsDouble(fieldno));
        }

        /// <summary>
        /// Uses the same rounding as AsInteger but has the wider long range, so a large count read
        /// as a double still converts.
        /// </summary>
        public long AsLong(int fieldno) {
            return Convert.ToInt64(AsDouble(fieldno));
        }

        /// <summary>
        /// Returns value for a field as a string representation
        /// </summary>
        /// <param name="fieldno">field number in ADKStruct</param>
        [HandleProcessCorruptedStateExceptions]
        public string AsString(int fieldno) {
            // Returns null for field types that are not listed in the switch. Every exception
            // raised inside, including those from HandleError, is rewrapped with the prefix
            // "AsString: ".
            string value = null;

            try {
                ADK_FIELD_TYPE fieldtype = (ADK_FIELD_TYPE)0;
                ADKERROR error;
                int length = 0;

                error = Api.AdkGetType(adkstruct, fieldno, ref fieldtype);

                HandleError(error);

                switch (fieldtype) {
                    case ADK_FIELD_TYPE.STRING:
                        error = Api.AdkGetLength(adkstruct, fieldno, ref length);
                        HandleError(error);

                        // The text is returned as ADK filled the buffer, untrimmed; AdkNavFind
                        // trims it before comparing. The value is read before the inactive-field
                        // checks, and an inactive field yields "N/A" instead.
                        string t = new string(' ', length);
                        error = Api.AdkGetStr(adkstruct, fieldno, ref t, length);

                        Api.AdkGetType(adkstruct, fieldno, ref fieldtype);

                        if (CheckForInactiveFields(error)) {
                            return "N/A";
                        }

                        if (error.lRc == 208) {
                            return "N/A";
                        }

                        if (error.lRc == 488) {
                            return "N/A";
                        }

                        HandleError(error);
                        value = t;
                        break;

                    case ADK_FIELD_TYPE.DOUBLE:
                        double d = 0;
                        error = Api.AdkGetDouble(adkstruct, fieldno, ref d);

                        if (CheckForInactiveFields(error)) {
                            return "N/A";
                        }

                        if (error.lRc == 208) {
                            return "N/A";
                        }

                        if (error.lRc == 488) {
                            return "N/A";
                        }

                        HandleError(error);
                        // ToString uses the current culture, so 12.5 may come out as "12,5".
                        // SetAsString parses with the current culture as well, so the text
                        // round-trips when both calls run under the same culture.
                        value = d.ToString();
                        break;

                    case ADK_FIELD_TYPE.BOOL:
                        int b = 0;
                        error = Api.AdkGetBool(adkstruct, fieldno, ref b);

                        if (CheckForInactiveFields(error)) {
                            return "N/A";
                        }

                        if (error.lRc == 208) {
                            return "N/A";
                        }

                        if (error.lRc == 488) {
                            return "N/A";
                        }

                        HandleError(error);

                        // Only exactly 1 gives "True", and any other value, such as 2, gives
                        // "False". AsBoolean instead treats every nonzero value as true.
                        if (b == 1) {
                            value = Boolean.TrueString;
                        }
                        else {
                            value = Boolean.FalseString;
                        }
                        break;

                    case ADK_FIELD_TYPE.DATE:
                        int dv = 0;
                        error = Api.AdkGetDate(adkstruct, fieldno, ref dv);

                        if (CheckForInactiveFields(error)) {
                            return "N/A";
                        }

                        if (error.lRc == 208) {
                            return "N/A";
                        }

                        if (error.lRc == 488) {
                            return "N/A";
                        }

                        var vd_str = new string(' ', 16);

                        // A zero date returns "1899-12-31" without calling ADK, which is the same
                        // default date that AsDateTime and AsTimeStamp start from.
                        if (dv == 0) {
                            value = "1899-12-31";
                            return value;
                        }

                        // A 16-character output buffer, returned untrimmed as ADK filled it.
                        error = Api.AdkLongToDate(dv, ref vd_str, 16);
                        HandleError(error);

                        value = vd_str;
                        break;
                }
            }
            catch (Exception ex) {
                throw new Exception("AsString: " + ex.Message);
            }

            return value;
        }

        /// <summary>
        /// Passing 0, or omitting the argument, makes it look up the table's timestamp field, so
        /// field number 0 itself can never be requested. The long value is converted with
        /// AdkLongToDateTime and parsed exactly as "yyyy-MM-dd HH:mm:ss" under the invariant
        /// culture, which means the text must match that pattern with no extra characters. Errors
        /// are rewrapped as "AsDateTime: ".
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public DateTime AsTimeStamp(int tsf = 0) {
            DateTime value = new DateTime(1899, 12, 31);

            try {
                if (tsf == 0) {
                    //Get the field number of the timestamp
                    ADKERROR error = Api.AdkGetTimestampField(adkstruct, ref tsf);
                    HandleError(error);
                }

                var dlng = 0;
                Api.AdkGetDate(adkstruct, tsf, ref dlng);

                var v = new string(' ', 20);
                ADKERROR conversionError = Api.AdkLongToDateTime(dlng, ref v, 20);

                HandleError(conversionError);
                value = DateTime.ParseExact(v, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch (Exception ex) {
                throw new Exception("AsDateTime: " + ex.Message);
            }

            return value;
        }

        /// <summary>
        /// Accepts only DATE fields. For the other three known types it throws ArgumentException,
        /// rewrapped as "AsDateTime: ". An inactive field or a zero date returns 31 Dec 1899, and
        /// unlisted types return that default as well.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public DateTime AsDateTime(int fieldno) {
            DateTime value = new DateTime(1899, 12, 31);

            try {
                ADK_FIELD_TYPE fieldtype = (ADK_FIELD_TYPE)0;
                ADKERROR error = Api.AdkGetType(adkstruct, fieldno, ref fieldtype);
                HandleError(error);

                switch (fieldtype) {
                    case ADK_FIELD_TYPE.STRING:
                        throw new ArgumentException("DateTime on Char field");

                    case ADK_FIELD_TYPE.DOUBLE:
                        throw new ArgumentException("DateTime on double field");

                    case ADK_FIELD_TYPE.BOOL:
                        throw new ArgumentException("DateTime on bol field");

                    case ADK_FIELD_TYPE.DATE:
                        var dlng = 0;
                        error = Api.AdkGetDate(adkstruct, fieldno, ref dlng);

                        if (CheckForInactiveFields(error)) {
                            return value;
                        }

                        if (error.lRc == 208) {
                            return value;
                        }

                        if (error.lRc == 488) {
                            return value;
                        }

                        var vd_str = new string(' ', 16);

                        if (dlng == 0) {
                            return value;
                        }

                        error = Api.AdkLongToDate(dlng, ref vd_str, 16);
                        HandleError(error);

                        // The yyyy-MM-dd text from ADK is parsed with DateTime.Parse under the
                        // current culture, which gives a DateTime at midnight.
                        value = DateTime.Parse(vd_str);
                        break;
                }
            }
            catch (Exception ex) {
                throw new Exception("AsDateTime: " + ex.Message);
            }

            return value;
        }

        /// <summary>
        /// Builds only the schema, with one column per field in GetTableSpan, named after the ADK
        /// field and typed after its ADK type. The columns come in field order, so that
        /// LoadRowToTable can write row[i] for field i. An optional ChildKey column comes after the
        /// fields, and a ModifiedFields column is always added last.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public DataTable AsDataTable(bool asChildtable) {
            DataTable table = new DataTable();
            DataColumn column = null;

            try {
                ADK_FIELD_TYPE fieldtype = (ADK_FIELD_TYPE)0;
                ADKERROR error;

                int first = 0;
                int last = 0;

                try {
                    GetTableSpan(ref first, ref last);
                }
                catch (Exception ex) {
                    throw new Exception("GetTableSpan::" + ex.Message);
                }

                // last is exclusive, so for Order, whose span is 0 and 149, fields 0 to 148 become
                // the first 149 columns.
                for (int i = first; i < last; i++) {
                    //Vad för fält har vi?
                    error = Api.AdkGetType(adkstruct, i, ref fieldtype);
                    // A field that is inactive still gets a hidden Boolean placeholder column
                    // named "N/A Field: i". Without it, the column index would no longer equal the
                    // field number.
                    if (error.lRc == 208) {
                        //Fältet är inaktiverat/inte aktuellt för artikeln
                        //field is foobar. It's currently disabled by other state.
                        column = new DataColumn(
                        String.Format("N/A Field: {0:d}", i),
                        typeof(System.Boolean),
                        string.Empty,
                        System.Data.MappingType.Hidden);
                    }
                    else if (error.lRc == 488) {
                        //Fältet är inaktiverat/inte aktuellt för artikeln
                        //field is foobar. It's currently disabled by other state.
                        column = new DataColumn(
                        String.Format("N/A Field: {0:d}", i),
                        typeof(System.Boolean),
                        string.Empty,
                        System.Data.MappingType.Hidden);
                    }
                    else {
                        try {
                            HandleError(error);
                        }
                        catch (Exception ex) {
                            throw new Exception("HandleError::" + error.lRc.ToString() + " " + ex.Message);

                        }

                        //Hämta namnet på fältet. (ServerKolumn)
                        string text = new string(' ', 30);
                        error = Api.AdkGetFieldName((int)adktable, i, ref text, 30);

                        if (error.lRc == 139) {
                            text = string.Empty;
                            //We use reference number if the fields don't have names.
                        }
                        else {
                            HandleError(error);
                        }

                        // The name is trimmed of buffer padding, and the name "NOT_USED" counts as
                        // no name, which leads to the fallback "Field i" below.
                        if (text == null) text = string.Empty;
                        text = text.Trim();

                        if (text == "NOT_USED")
                            text = string.Empty;

                        //Skapa kolumnen
                        switch (fieldtype) {
                            case ADK_FIELD_TYPE.STRING:
                                // Column names must be unique. If two fields report the same name,
                                // DataColumnCollection.Add throws DuplicateNameException, and that
                                // surfaces with the prefix "AsDataTable::".
                                if (text != string.Empty) {
                                    column = new DataColumn(text, typeof(string));
                                }
                                else {
                                    column = new DataColumn("Field " + i.ToString(), typeof(string));
                                }
                                break;

                            case ADK_FIELD_TYPE.DOUBLE:
                                if (text != string.Empty) {
                                    column = new DataColumn(text, typeof(double));
                                }
                                else {
                                    column = new DataColumn("Field " + i.ToString(), typeof(double));
                                }
                                break;

                            case ADK_FIELD_TYPE.BOOL:
                                if (text != string.Empty) {
                                    column = new DataColumn(text, typeof(bool));
                                }
                                else {
                                    column = new DataColumn("Field " + i.ToString(), typeof(bool));
                                }
                                break;

                            case ADK_FIELD_TYPE.DATE:
                                if (text != string.Empty) {
                                    column = new DataColumn(text, typeof(DateTime));
                                }
                                else {
                                    column = new DataColumn("Field " + i.ToString(), typeof(DateTime));
                                }
                                break;

                            default:
                                if (text != string.Empty) {
                                    column = new DataColumn(text, typeof(string));
                                }
                                else {
                                    column = new DataColumn("Field " + i.ToString(), typeof(string));
                                }
                                break;
                        }
                    }

                    // A column is added for every field index, including inactive ones, which
                    // keeps the column positions aligned with the field numbers.
                    table.Columns.Add(column);
                }

                // LoadChildRowsToTable writes caRow["ChildKey"], so a table meant for child rows
                // must be built with asChildtable set to true. Otherwise that assignment throws
                // ArgumentException.
                if (asChildtable) {
                    //Lägg till en kolumn för att koppla till parenten
                    column = new DataColumn("ChildKey", typeof(string));
                    table.Columns.Add(column);
                }
            }
            catch (Exception ex) {
                throw new Exception("AsDataTable::" + ex.Message);
            }

            // This column is added outside the try, after ChildKey when that column is present. No
            // method in this class writes a value to it.
            column = new DataColumn("ModifiedFields", typeof(bool[]));
            table.Columns.Add(column);

            return table;
        }

        [HandleProcessCorruptedStateExceptions]
        public void LoadChildRowsToTable(DataTable dt, AdkHelper radhelper) { // depricated
            // The radhelper argument is ignored; the call goes straight to the one-argument
            // overload.
            LoadChildRowsToTable(dt);
        }

        /// <summary>
        /// Load targeted rows into a table
        /// </summary>
        /// <param name="dt">The table our rows should be loaded into.</param>
        public void LoadChildRowsToTable(DataTable dt) {
            // For each row of the head, reads the row pointer from the head's row data field and
            // loads it into dt as a new row. It then stamps the row's ChildKey column with the
            // head's document key from GetChildRowData. A row count of 0 or less loads nothing.
            try {
                int rowCount;
                int rowDataFieldIdx;
                string parentDoc;

                GetChildRowData(out rowCount, out rowDataFieldIdx, out parentDoc);

                if (rowCount > 0) {
                    for (int i = 0; i < rowCount; i++) {
                        // The helper is created with pointer 0, so no struct is allocated.
                        // LoadRowToTable then points it at the row that was read.
                        AdkHelper rowHelper = new AdkHelper(GetChildTableFor(adktable), 0);
                        int pntr = 0;

                        //Hämta rad
                        ADKERROR error = Api.AdkGetData(adkstruct, rowDataFieldIdx, i, ref pntr);
                        AdkHelper.HandleError(error);

                        //Koppla raden med huvudet
                        DataRow caRow = rowHelper.LoadRowToTable(dt, pntr);
                        caRow["ChildKey"] = parentDoc;
                    }
                }
            }
            finally {

            }
        }

        /// <summary>
        /// Chooses, per head table, the field numbers that hold the row data and the row count,
        /// reads the count through AsInteger, and reads the document key from field 0 (field 1 for
        /// Verifications). The return value is the row data field read through AsInteger. For
        /// Order, Invoice, Verifications, KolliHuvud and DeliveryNote the numbers match
        /// GetNrowsFieldFor. Booking, SupplierInvoice, Agreements and Offer appear only here, so
        /// CreateRows and StoreRows throw for those heads. Any other table throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public int GetChildRowData(out int rowCount, out int rowDataFieldIdx, out string parentDoc) {
            rowCount = 0;
            rowDataFieldIdx = 0;
            parentDoc = string.Empty;
            int storage_idx = 0;

            switch (adktable) {
                case AdkTables.Order:
                    storage_idx = this.AsInteger(103);
                    rowDataFieldIdx = 103;
                    // An inactive count field reads as 0 through AsDouble, in which case
                    // LoadChildRowsToTable loads no rows.
                    rowCount = this.AsInteger(104);
                    parentDoc = this.AsString(0);
                    break;

                case AdkTables.KolliHuvud:
                    storage_idx = this.AsInteger(13);
                    rowDataFieldIdx = 13;
                    rowCount = this.AsInteger(14);
                    parentDoc = this.AsString(0);
                    break;

                case AdkTables.DeliveryNote:
                    storage_idx = this.AsInteger(14);
                    rowDataFieldIdx = 14;
                    rowCount = this.AsInteger(15);
                    parentDoc = this.AsString(0);
                    break;

                case AdkTables.Booking:
                    storage_idx = this.AsInteger(39);
                    rowDataFieldIdx = 39;
                    rowCount = this.AsInteger(40);
                    parentDoc = this.AsString(0);
                    break;

                case AdkTables.SupplierInvoice:
                    storage_idx = this.AsInteger(36);
                    rowDataFieldIdx = 36;
                    rowCount = this.AsInteger(37);
                    parentDoc = this.AsString(0);
                    break;

                case AdkTables.Invoice:
                    storage_idx = this.AsInteger(103);
                    rowDataFieldIdx = 103;
                    rowCount = this.AsInteger(104);
                    parentDoc = this.AsString(0);
                    break;

                case AdkTables.Verifications:
                    storage_idx = this.AsInteger(14);
                    rowDataFieldIdx = 14;
                    rowCount = this.AsInteger(15);
                    parentDoc = this.AsString(1);
                    break;

                case AdkTables.Agreements:
                    storage_idx = this.AsInteger(82);
                    rowDataFieldIdx = 82;
                    rowCount = this.AsInteger(83);
                    parentDoc = this.AsString(0);
                    break;

                case AdkTables.Offer:
                    storage_idx = this.AsInteger(103);
                    rowDataFieldIdx = 103;
                    rowCount = this.AsInteger(104);
                    parentDoc = this.AsString(0);
                    break;

                default:
                    throw new Exception("LoadChildRowsNotImplemented for " + adktable.ToString());
            }

            return storage_idx;
        }

        /// <summary>
        /// GetChildRowData throws for tables that have no row layout, so this works only on the
        /// head tables listed there. The row number passed to ADK is recNo + 1, so recNo 0 becomes
        /// row 1. DeleteInvoiceLine and DeleteOrderLine, by contrast, pass their number unchanged.
        /// </summary>
        public void DeleteChildRow(int recNo) {
            int rowCount;
            int rowDataFieldIdx;
            string parentDoc;
            GetChildRowData(out rowCount, out rowDataFieldIdx, out parentDoc);

            HandleError(AdkNet4Wrapper.Api.AdkDeleteRow(adkstruct, recNo + 1));
        }

        /// <summary>
        /// Creates an Invoice helper, assigns field 0 of the current record to its Document_number,
        /// and deletes row no on that helper's struct. The using block disposes the helper even
        /// when HandleError throws.
        /// </summary>
        public void DeleteInvoiceLine(int no) {
            using (var inv = new Invoice()) {
                inv.Document_number = this.AsInteger(0);
                HandleError(AdkNet4Wrapper.Api.AdkDeleteRow(inv.AdkStruct, no));
            }
        }

        /// <summary>
        /// Follows the same pattern as DeleteInvoiceLine, but with an Order helper and the current
        /// record's field 0.
        /// </summary>
        public void DeleteOrderLine(int no) {
            using (var order = new Order()) {
                order.Document_number = this.AsInteger(0);
                HandleError(AdkNet4Wrapper.Api.AdkDeleteRow(order.AdkStruct, no));
            }
        }

        /// <summary>
        /// Loads the record this helper currently points at.
        /// </summary>
        public DataRow LoadRowToTable(DataTable dt) {
            return LoadRowToTable(dt, adkstruct);
        }

        /// <summary>
        /// Permanently repoints this helper at pntr, so a struct this helper allocated is no longer
        /// referenced by it. Values are written by field number with row[i], so dt needs the
        /// field-ordered columns that AsDataTable builds. Inactive fields are skipped and stay
        /// DBNull. Date fields go through AsString, and the DataTable converts that text to the
        /// DateTime column when the value is set. The row is added to dt before it is returned.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public DataRow LoadRowToTable(DataTable dt, int pntr) {
            this.adkstruct = pntr;

            ADK_FIELD_TYPE fieldtype = (ADK_FIELD_TYPE)0;
            ADKERROR error;

            DataRow row = dt.NewRow();

            int first = 0;
            int last = 0;
            GetTableSpan(ref first, ref last);

            for (int i = first; i < last; i++) {
                //Vad för fält har vi?
                error = Api.AdkGetType(adkstruct, i, ref fieldtype);

                if (error.lRc == 208) {
                    //Fältet är inaktiverat/inte aktuellt för artikeln
                    continue;
                }

                if (error.lRc == 488) {
                    //Fältet är inaktiverat/inte aktuellt för artikeln
                    continue;
                }

                HandleError(error);

                //Skapa kolumnen
                switch (fieldtype) {
                    case ADK_FIELD_TYPE.STRING:
                        row[i] = AsString(i);
                        break;

                    case ADK_FIELD_TYPE.DOUBLE:
                        row[i] = AsDouble(i);
                        break;

                    case ADK_FIELD_TYPE.BOOL:
                        row[i] = AsBoolean(i);
                        break;

                    default:
                        row[i] = AsString(i);
                        break;
                }
            }

            // Does not handle if adkstruct has child rows which we don't know yet
            dt.Rows.Add(row);

            return row;
        }

        #endregion AsXXX

        #region SetAsXXXX Field Value setters

        /// <summary>
        /// Writes text into a field of any of the four types: STRING after a length check, DOUBLE
        /// and DATE after parsing with the current culture, and BOOL from "True" or "False". Other
        /// types throw. Every exception, including a null value, is rewrapped with the field number
        /// and value in front of the inner message.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public virtual void SetAsString(int fieldno, string value) {
            try {
                if (value == null) {
                    throw new ArgumentNullException("value", "Value may not be null");
                }

                ADK_FIELD_TYPE fieldtype = (ADK_FIELD_TYPE)0;
                ADKERROR error;
                int length = 0;

                error = Api.AdkGetType(adkstruct, fieldno, ref fieldtype);
                HandleError(error);

                switch (fieldtype) {
                    case ADK_FIELD_TYPE.STRING:
                        error = Api.AdkGetLength(adkstruct, fieldno, ref length);
                        HandleError(error);

                        string t = value;
                        // The limit is the length that ADK reports for the field. For example,
                        // with a length of 10, an 11-character value throws here instead of being
                        // cut.
                        if (t.Length > length) {
                            throw new Exception(string.Format("String length is greater than fieldlength. Table:{0:s},Field:{1:d},Maxlen:{2:d},Value:{3:s}", adktable.ToString(), fieldno, length, value));
                        }

                        error = Api.AdkSetStr(adkstruct, fieldno, ref t);
                        HandleError(error);
                        break;

                    case ADK_FIELD_TYPE.DOUBLE:
                        // Uses the current culture, which is the same culture AsString uses when
                        // it prints doubles, so a value read as "12,5" can be written back under
                        // the same culture.
                        double number = double.Parse(value, CultureInfo.CurrentCulture);
                        error = Api.AdkSetDouble(adkstruct, fieldno, number);
                        HandleError(error);
                        break;

                    case ADK_FIELD_TYPE.BOOL:
                        var flag = false;
                        try {
                            flag = bool.Parse(value);
                        }
                        catch (Exception ex) {
                            throw new Exception("Failed to parse " + value + " into boolean." + ex.Message);
                        }

                        int flagAsInt = Convert.ToInt32(flag);
                        error = Api.AdkSetBool(adkstruct, fieldno, flagAsInt);
                        HandleError(error);
                        break;

                    case ADK_FIELD_TYPE.DATE:
                        // Any time of day in the text is dropped later, because SetAsDate sends
                        // only the date part.
                        var thedate = DateTime.Parse(value);
                        SetAsDate(fieldno, thedate);
                        break;

                    default:
                        throw new Exception(string.Format("Not yet implemented SetAsString for type {0:s}", fieldtype.ToString()));
                }
            }
            catch (Exception ex) {
                throw new Exception(string.Format("SetAsString:: {0} {1}", fieldno, value) + ex.Message);
            }
        }

        // ADK datetype conversion
        [HandleProcessCorruptedStateExceptions]
        public virtual void SetAsDate(int fieldno, DateTime thedate) {
            // Accepts only DATE fields. The date is formatted as yyyy-MM-dd and converted to ADK's
            // long form, so the time part is lost: 14:30 on a day is stored as that day.
            ADK_FIELD_TYPE fieldtype = (ADK_FIELD_TYPE)0;
            ADKERROR error = Api.AdkGetType(adkstruct, fieldno, ref fieldtype);
            HandleError(error);

            switch (fieldtype) {
                case ADK_FIELD_TYPE.DATE:
                    var vd_str = thedate.ToString("yyyy-MM-dd");
                    int vd_lng = 0;
                    error = Api.AdkDateToLong(ref vd_str, ref vd_lng);
                    HandleError(error);

                    error = AdkNet4Wrapper.Api.AdkSetDate(adkstruct, fieldno, vd_lng);
                    HandleError(error);
                    break;

                default:
                    throw new Exception(string.Format("Not yet implemented SetAsDate for type {0:s}", fieldtype.ToString()));
            }
        }

        /// <summary>
        /// Accepts only BOOL fields, and writes true as 1 and false as 0.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public virtual void SetAsBoolean(int fieldno, bool value) {
            ADK_FIELD_TYPE fieldtype = (ADK_FIELD_TYPE)0;
            ADKERROR error = Api.AdkGetType(adkstruct, fieldno, ref fieldtype);

            HandleError(error);

            switch (fieldtype) {
                case ADK_FIELD_TYPE.BOOL:

                    int flagAsInt = Convert.ToInt32(value);
                    error = Api.AdkSetBool(adkstruct, fieldno, flagAsInt);
                    HandleError(error);
                    break;

                default:
                    throw new Exception(string.Format("Not yet implemented SetAsBoolean for type {0:s}", fieldtype.ToString()));
            }
        }

        /// <summary>
        /// Accepts only DOUBLE fields. Even after the nonzero check, HandleError still lets codes
        /// 208 and 488 pass without throwing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public virtual void SetAsDouble(int fieldno, double value) {
            //Skriv som double med som decimaltal
            ADK_FIELD_TYPE fieldtype = (ADK_FIELD_TYPE)0;
            ADKERROR error = Api.AdkGetType(adkstruct, fieldno, ref fieldtype);
            HandleError(error);

            switch (fieldtype) {
                case ADK_FIELD_TYPE.DOUBLE:

                    error = Api.AdkSetDouble(adkstruct, fieldno, value);

                    //Check if field did not exceed precision max
                    if (error.lRc != 0) {
                        HandleError(error);
                    }

                    break;

                default:
                    throw new Exception(string.Format("Not yet implemented SetAsDouble for type {0:s}", fieldtype.ToString()));
            }
        }

        #endregion SetAsXXXX Field Value setters

        /// <summary>
        /// Reads field 2 through AsDouble. Any nonzero value, for example 1, returns true, and an
        /// inactive field returns false.
        /// </summary>
        public bool IsOrderInvoiced() {
            return 0 != AsDouble(2);
        }

        /// <summary>
        /// Shorthand for an exact, case-insensitive match on the key field of the current sort
        /// order, with doFetchRows set to true.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool AdkNavFind(string searchvalue) {
            //Search for field and exactMatch
            return AdkNavFind(searchvalue, false, true);
        }

        /// <summary>
        /// Finds a record by its timestamp field. It sets the sort order to INTERNet_ORDER_NR,
        /// writes the converted date into the timestamp field and calls a find. Every path that
        /// returns gives true, both on code 0 and on code 115, so failures show only as exceptions.
        /// The sort order stays changed after the call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool AdkFindTimeStamp(DateTime indate, Boolean includeTimeOfDay = false) {
            try {
                //hard reset it to 00:00:00
                DateTime cleandate;

                // Milliseconds are dropped in both branches: 14:05:30.750 becomes 14:05:30 when
                // includeTimeOfDay is set, and 00:00:00 otherwise.
                if (includeTimeOfDay) {
                    cleandate = new DateTime(indate.Year, indate.Month, indate.Day, indate.Hour, indate.Minute, indate.Second);
                }
                else {
                    cleandate = new DateTime(indate.Year, indate.Month, indate.Day, 0, 0, 0);
                }

                ADKERROR error = AdkNet4Wrapper.Api.AdkSetSortOrder(adkstruct, ADK_SORT_ORDER.INTERNet_ORDER_NR);
                //Get the field number of the timestamp
                int tsf = 0;
                Api.AdkGetTimestampField(adkstruct, ref tsf);

                string vd_str = cleandate.ToString("yyyy-MM-dd HH:mm:ss");
                int vd_lng = 0;

                error = Api.AdkDateTimeToLong(ref vd_str, ref vd_lng);
                error = Api.AdkSetDate(adkstruct, tsf, vd_lng);

                //Slå upp...

                if (this.GetType() == typeof(PurchasePrice)) {
                    error = Api.AdkFind2(adkstruct, 0);
                }
                else {
                    error = Api.AdkFind(adkstruct);
                }

                switch (error.lRc) {
                    case 0:
                        return true;

                    case 115:
                        //Detta fel är ok och returneras om artikeln inte finns i systemet alls. Fortsätt att söka.
                        return true;

                    default:
                        HandleError(error); //Andra fel orsakar exception.
                        return true;
                }
            }
            catch (AccessViolationException ex) {
                // With the HandleProcessCorruptedStateExceptions attribute, .NET Framework lets an
                // AccessViolationException from the native call reach this catch. Both catches
                // rewrap it with the same "AdkNavFind::" prefix.
                throw new Exception(string.Format("AdkNavFind:: {0:s}", ex.Message));
            }
            catch (Exception ex) {
                throw new Exception(string.Format("AdkNavFind:: {0:s}", ex.Message));
            }
        }

        /// <summary>
        /// Frees RowStruct, applies the stored sort order, and moves to the first record. Prm and
        /// Prm2 skip the sort order call. Code 78 returns false, and other codes throw unless
        /// HandleError passes them.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool AdkNavFirst() {
            DeallocRows();

            ADKERROR error;
            if (adktable != AdkTables.Prm && adktable != AdkTables.Prm2) {
                error = Api.AdkSetSortOrder(adkstruct, adksortorder);
                HandleError(error);
            }

            error = Api.AdkFirst(adkstruct);

            if (error.lRc == 78) {
                return false;
            }
            else if (error.lRc != 0) {
                HandleError(error);
            }

            return true;
        }

        /// <summary>
        /// Moves to the next record using the sort order applied by an earlier AdkNavFirst,
        /// AdkNavLast or AdkNavFind. includerows is passed to AdkNextEx as given. Codes 78 and 79
        /// return false, and other codes throw, or return false when HandleError passes them.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool AdkNavNext(int includerows = 1) {
            DeallocRows();

            ADKERROR error = Api.AdkNextEx(adkstruct, includerows);

            if (error.lRc != 0) {
                switch (error.lRc) {
                    case 78:
                        return false;

                    case 79:
                        return false;

                    default:
                        //This means you need to deallocate rows after
                        HandleError(error);
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Does the same as AdkNavNext, but calls AdkNext, which has no include-rows argument.
        /// </summary>
        public bool AdkNavNext2() {
            DeallocRows();

            ADKERROR error = Api.AdkNext(adkstruct);

            if (error.lRc != 0) {
                switch (error.lRc) {
                    case 78:
                        return false;

                    case 79:
                        return false;

                    default:
                        //This means you need to deallocate rows after
                        HandleError(error);
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Mirrors AdkNavFirst, but moves to the last record and also returns false on code 79.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool AdkNavLast() {
            DeallocRows();

            ADKERROR error;
            if (adktable != AdkTables.Prm && adktable != AdkTables.Prm2) {
                error = Api.AdkSetSortOrder(adkstruct, adksortorder);
                HandleError(error);
            }

            error = Api.AdkLast(adkstruct);

            if (error.lRc == 78) {
                return false;
            }
            else if (error.lRc == 79) {
                return false;
            }
            else if (error.lRc != 0) {
                HandleError(error);
            }

            return true;
        }

        /// <summary>
        /// Unlike the other moves, any nonzero code returns false and nothing is thrown, so a
        /// failure here cannot be told apart from an ordinary end of movement.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool AdkNavPrior() {
            DeallocRows();

            ADKERROR error = Api.AdkPrevious(adkstruct);

            if (error.lRc != 0) {
                switch (error.lRc) {
                    case 78:
                        return false;

                    case 79:
                        return false;

                    default:
                        //This means you need to deallocate rows after
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Frees RowStruct, applies the stored sort order, writes searchvalue into that order's key
        /// field through SetAsString, and then finds. Because SetAsString is used, a value too long
        /// for the field or of the wrong form throws. Code 115 returns false. With exactMatch, the
        /// found key must equal searchvalue ignoring case and trailing padding; otherwise any
        /// accepted find returns true. doFetchRows is not read here. Errors are rewrapped with the
        /// search value.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public virtual bool AdkNavFind(string searchvalue, bool exactMatch, bool doFetchRows = true) {
            DeallocRows();

            bool foundrecord = false;

            try {
                ADKERROR error = Api.AdkSetSortOrder(adkstruct, adksortorder);
                HandleError(error);

                int keyFieldIndex = GetAdkKeyFieldIndex(adktable, adksortorder);
                SetAsString(keyFieldIndex, searchvalue);

                // For KolliHuvud, field 0 is set to "1" after the key has been written, and the
                // search uses AdkFind2 with 1 instead of AdkFindEx.
                if (this.adktable == AdkTables.KolliHuvud) {
                    // If no partial is supplied, fail...
                    SetAsString(0, "1");
                    error = Api.AdkFind2(adkstruct, 1);
                }
                else if ((int)this.adksortorder == 180) {
                    SetAsString(0, "F");
                    error = Api.AdkFindEx(adkstruct, 1);
                }
                else if ((int)this.adksortorder == 179) {
                    SetAsString(0, "F");
                    error = Api.AdkFindEx(adkstruct, 1);
                }
                else {
                    // Load all subsets
                    error = Api.AdkFindEx(adkstruct, 1);
                }

                switch (error.lRc) {
                    case 0:
                        //Ok
                        break;

                    case 115:
                        //Ingen post
                        return false;

                    default:
                        HandleError(error);

                        break;
                }

                if (exactMatch) {
                    string vs = AsString(keyFieldIndex);
                    // Only the found key is trimmed. searchvalue is not trimmed, so "ABC " never
                    // matches a key of "ABC". Both sides are upper-cased with the current culture.
                    if (vs.Trim().ToUpper().CompareTo(searchvalue.ToUpper()) == 0) {
                        foundrecord = true;
                    }
                }
                else {
                    foundrecord = true;
                }
            }
            catch (Exception ex) {
                throw new Exception(string.Format("AdkNavFind:: [{0:s}] - {1:s}", searchvalue, ex.Message));
            }

            return foundrecord;
        }

        /// <summary>
        /// The last step of building rows. Once CreateRows has allocated the block and each row has
        /// been filled after LoadRow, this writes rowshelper's count into the head's row count
        /// field and attaches its block to the head's row data field. Only heads known to
        /// GetNrowsFieldFor are accepted; others throw NotImplementedException.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void StoreRows(AdkHelper rowshelper) {
            int n_rows_fval = 0;
            int rowdata_fval = 0;

            AdkTables rows_field = GetChildTableFor(adktable);

            GetNrowsFieldFor(adktable, out n_rows_fval, out rowdata_fval);

            //Sätt rader i huvudet
            SetAsString(n_rows_fval, rowshelper.rowpointercount.ToString());

            //Matcha rader i huvudet
            ADKERROR error = Api.AdkSetData(adkstruct, rowdata_fval, rowshelper.rowpointer);
            HandleError(error);
        }

        /// <summary>
        /// does not fully work - if there is already CREATED rows, it will crash
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public AdkHelper CreateRows(int n) {
            // Allocates a block of n rows for the head's child table and returns a helper that
            // holds it in rowpointer, with rowpointercount set to n. For example, an Order head
            // gets n Orderrows rows from database 3. The returned helper also allocates a struct
            // of its own for the child table.
            var adkrow_table = GetChildTableFor(adktable);
            AdkHelper rowshelper = new AdkHelper(adkrow_table);

            int n_rows_key = 0;
            int row_data_key = 0;
            GetNrowsFieldFor(adktable, out n_rows_key, out row_data_key);

            double rows_allocated = AsDouble(n_rows_key);

            // Any rows already counted on the head make this throw instead of allocating, so it
            // works only on a head whose row count field reads 0, or reads as inactive.
            if (rows_allocated > 0) {
                throw new NotImplementedException("AdkHelper.Resize()");
            }
            else {
                //Allocate stuff
                int adkdb_for_row_table = GetAdkDBFor(adkrow_table);
                rowshelper.rowpointer = Api.AdkCreateDataRow(adkdb_for_row_table, n);
                rowshelper.rowpointercount = n;
            }

            return rowshelper;
        }

        /// <summary>
        /// does not fully work - if there is already CREATED rows, it will crash
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public AdkHelper CreateRows(int n, Type tp) {
            // Same as CreateRows(n), except that the helper comes from tp. tp must derive from
            // AdkHelper and have a constructor accepting the single argument 0, or else Activator
            // or the cast throws.
            AdkTables rowTable = GetChildTableFor(adktable);
            AdkHelper rowshelper = (AdkHelper)Activator.CreateInstance(tp, new object[] { 0 });

            int n_rows_key = 0;
            int row_data_key = 0;
            GetNrowsFieldFor(adktable, out n_rows_key, out row_data_key);

            double rows_allocated = AsDouble(n_rows_key);

            if (rows_allocated > 0) {
                throw new NotImplementedException("AdkHelper.Resize()");
            }
            else {
                //Allocate stuff
                int adkdb_for_row_table = GetAdkDBFor(rowTable);
                rowshelper.rowpointer = Api.AdkCreateDataRow(adkdb_for_row_table, n);
                rowshelper.rowpointercount = n;
            }

            return rowshelper;
        }

        /// <summary>
        /// Copies the first n rows of the head, field by field, into a new row block, so that the
        /// block can take their place without losing them.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void CopyRowsTo(int rowblock, int n) {
            // n must not exceed the number of rows the head holds or the size of rowblock. Fields
            // whose type lookup fails on the source row, and fields that are read-only on the
            // target, are skipped. Values go through the As and SetAs pairs, so an inactive source
            // date is copied as 31 Dec 1899 and an inactive string as "N/A".
            int rowCount, rowDataFieldIdx;
            string parentDoc;
            GetChildRowData(out rowCount, out rowDataFieldIdx, out parentDoc);
            AdkTables rowTable = GetChildTableFor(adktable);

            for (int i = 0; i < n; i++) {
                int pntr = 0;
                HandleError(Api.AdkGetData(adkstruct, rowDataFieldIdx, i, ref pntr));
                // Both helpers wrap existing pointers and are not disposed, so this loop frees
                // nothing.
                AdkHelper source = new AdkHelper(rowTable, pntr);
                AdkHelper target = new AdkHelper(rowTable, Api.AdkGetDataRow(rowblock, i));

                int first = 0, last = 0;
                source.GetTableSpan(ref first, ref last);
                for (int f = first; f < last; f++) {
                    ADK_FIELD_TYPE fieldtype = (ADK_FIELD_TYPE)0;
                    if (Api.AdkGetType(pntr, f, ref fieldtype).lRc != 0 || target.IsReadOnly(f)) {
                        continue;
                    }

                    switch (fieldtype) {
                        case ADK_FIELD_TYPE.STRING: target.SetAsString(f, source.AsString(f)); break;
                        case ADK_FIELD_TYPE.DOUBLE: target.SetAsDouble(f, source.AsDouble(f)); break;
                        case ADK_FIELD_TYPE.BOOL: target.SetAsBoolean(f, source.AsBoolean(f)); break;
                        case ADK_FIELD_TYPE.DATE: target.SetAsDate(f, source.AsDateTime(f)); break;
                    }
                }
            }
        }

        /// <summary>
        /// Points adkstruct at row i of the block from CreateRows, so the SetAs calls that follow
        /// fill that row. The previous pointer is not freed, and i must be smaller than
        /// rowpointercount.
        /// </summary>
        public void LoadRow(int i) {
            adkstruct = Api.AdkGetDataRow(rowpointer, i);
        }

        /// <summary>
        /// Gets the length of a field (> 0 only for strings)
        /// </summary>
        public int GetFieldLength(int fieldno) {
            // Any error other than 208 or 488 throws. On those two codes the method returns 0.
            ADKERROR error;
            int length = 0;
            error = Api.AdkGetLength(adkstruct, fieldno, ref length);
            HandleError(error);
            return length;
        }

        /// <summary>
        /// Reads row 0 of the given head's row data field into this helper's rowpointer, so that
        /// LoadRow can then index into the same row storage. It throws for heads unknown to
        /// GetNrowsFieldFor.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void InitRowPointer(AdkHelper helper) {
            int n_rowkey = 0, rowkey = 0;

            GetNrowsFieldFor(helper.adktable, out n_rowkey, out rowkey);

            Api.AdkGetData(helper.AdkStruct, rowkey, 0, ref rowpointer);
        }

        /// <summary>
        /// Maps a document head to its row table. The Orderrows default is always replaced by a
        /// case or followed by a throw, so unknown heads never get Orderrows silently.
        /// </summary>
        private static AdkTables GetChildTableFor(AdkTables table) {
            AdkTables childTable = AdkTables.Orderrows; //Default

            switch (table) {
                case AdkTables.Order:
                    childTable = AdkTables.Orderrows; //Orderrader
                    break;

                case AdkTables.Invoice:
                    childTable = AdkTables.Invoicerow; //Fakturarader
                    break;

                case AdkTables.Verifications:
                    childTable = AdkTables.VerificationRows; //Verifikatrader
                    break;

                case AdkTables.KolliHuvud:
                    childTable = AdkTables.KolliRows; //KolliRader
                    break;

                case AdkTables.DeliveryNote:
                    childTable = AdkTables.DeliveryNoteRows; //FolljesedelRader
                    break;

                case AdkTables.Booking:
                    childTable = AdkTables.BookingRows; //Bestallningsrader
                    break;

                case AdkTables.SupplierInvoice:
                    childTable = AdkTables.SupplierInvoicerows; //Leverantorsfakturarader
                    break;

                case AdkTables.Agreements:
                    childTable = AdkTables.AgreementRows; //Avtalsrader
                    break;

                case AdkTables.Offer:
                    childTable = AdkTables.OfferRows; //Offertrader
                    break;

                default:
                    throw new NotImplementedException("GetChildTable:: " + table.ToString());
            }

            return childTable;
        }

        /// <summary>
        /// Maps a table to the ADK database number passed to AdkCreateData and AdkCreateDataRow.
        /// Customer maps to 0, so 0 is a real database number here and does not mean none. Tables
        /// without a case throw after the switch.
        /// </summary>
        private static int GetAdkDBFor(AdkTables table) {
            switch (table) {
                case AdkTables.Article:
                    return 1; //Produkter;

                case AdkTables.Prm:
                    return 27; //Pristabeller;

                case AdkTables.Prm2:
                    return 58; //Pristabeller v1.1

                case AdkTables.ArticleAccounts:
                    return 23; //Artikelkontodata;

                case AdkTables.Customer:
                    return 0; //Kunder;

                case AdkTables.Order:
                    return 2; //Ordrar;

                case AdkTables.Orderrows:
                    return 3; //Orderrader;

                case AdkTables.PriceLists:
                    return 26; //Prislistor;

                case AdkTables.PriceDetails:
                    return 37; //Prislisteraden;

                case AdkTables.KolliHuvud:
                    return 53; //KolliHuvud;

                case AdkTables.KolliRows:
                    return 54; //KolliRader;

                case AdkTables.DeliveryNote:
                    return 51; //Foljesedel;

                case AdkTables.DeliveryNoteRows:
                    return 52; //FolljesedelRader;

                case AdkTables.Booking:
                    return 32; //Bestallning;

                case AdkTables.BookingRows:
                    return 33; //BestallningRader;

                case AdkTables.Units:
                    return 24; //Enheter;

                case AdkTables.SupplierInvoice:
                    return 8; //KOPFAKTURA;

                case AdkTables.SupplierInvoicerows:
                    return 9; //KOPFRAD;

                case AdkTables.Supplier:
                    return 12; //Leverantor;

                case AdkTables.Invoice:
                    return 6; //Faktura;

                case AdkTables.Invoicerow:
                    return 7; //Fakturarad;

                case AdkTables.Countries:
                    return 61; //Lander

                case AdkTables.Currencies:
                    return 17; //Valutor

                case AdkTables.Projects:
                    return 10; //Projekt

                case AdkTables.Verifications:
                    return 65; //Verifikat

                case AdkTables.VerificationRows:
                    return 66; //Verifikatrad

                case AdkTables.VerificateYears:
                    return 67; //Ver\Int år

                case AdkTables.Accounts:
                    return 11; //Konton

                case AdkTables.ProfitCentres:
                    return 25;

                case AdkTables.Agreements:
                    return 74; //Avtalad

                case AdkTables.AgreementRows:
                    return 75; //AvtalsRader

                case AdkTables.ManualDeliveryIn:
                    return 29; //ManuellLevIN

                case AdkTables.ManualDeliveryOut:
                    return 30; //ManuellLevUT

                case AdkTables.PurchasePrices:
                    return 38; //Inkopspriser

                case AdkTables.ArticleNames:
                    return 36; //Artikelbenamningar

                case AdkTables.Offer:
                    return 4; //offert

                case AdkTables.OfferRows:
                    return 5; //Offertrader

                case AdkTables.Languages:
                    return 16; //Sprak

                case AdkTables.Contact:
                    return 69; //Kontakter

                case AdkTables.WayOfDelivery:
                    return 14; //Transporter

                case AdkTables.TermsOfPayment:
                    return 15; //Betalningsvillkor

                case AdkTables.Seller:
                    return 20;

                case AdkTables.PeriodicAdjustment:
                    return 80; //Verifikatmallar

                case AdkTables.CustomerPayments:
                    return 62;

                case AdkTables.ArticleParcel:
                    return 35; //Artikelfraktlista

                case AdkTables.Customer_Article:
                    return 81; //KundArtikel Direkt Omsättningsattribut version 6.4.1

                case AdkTables.ArticleGroup:
                    return 22; //Artikelgrupper

                case AdkTables.VerificationsSeries:
                    return 78; //VerifikatSerie Verifikatserier 64.x.x

                case AdkTables.TermsOfDelivery:
                    return 13; //Transportsvillkor

                case AdkTables.DeliveryAdress:
                    return 57; //Kundleveransadress

                case AdkTables.Speditor:
                    return 31; //Speditor

                case AdkTables.CustomerDiscountRow:
                    return 34; //Kundrabattrad

                case AdkTables.DiscountAgreement:
                    return 21; //Rabattavtal

                case AdkTables.Inventory:
                    return 28; //Inventeringar

                case AdkTables.TaxReductionOrder:
                    return 76; //SkatteavdragOrder 62.1.2

                case AdkTables.TaxReductionInvoice:
                    return 73; //SkatteavdragFaktura 62.1.2
            }
            throw new Exception("GetAdkDBFor() :: Not implemented for: " + table.ToString());
        }

        /// <summary>
        /// Returns true for the six codes that the readers treat as an inactive or blocked field.
        /// They then return a neutral default instead of calling HandleError. Every other code,
        /// including 0, returns false.
        /// </summary>
        private static bool CheckForInactiveFields(ADKERROR error) {
            bool errorsteps = false;

            switch (error.lRc) {
                case 379:

                    //Fältet är avstängt i registerbeskrivningen
                    //(resultat vid AdkGetx och AdkSetx)

                    errorsteps = true;
                    break;

                case 208:

                    //Fältet är inaktiverat/inte aktuellt för artikeln (eller annan huvudpost)
                    //(resultat vid AdkGetx)

                    errorsteps = true;

                    break;

                case 523:

                    //Fältet är avstängt i registerbeskrivningen
                    //(resultat vid AdkSetx om skrivskyddat)

                    errorsteps = true;
                    //all other errors are bad. and should be handled outside
                    break;

                case 488:

                    //Fältet är inaktiverat/inte aktuellt för artikeln (eller annan huvudpost)
                    //(resultat vid AdkSetx efter AdkGetx oavsett skrivskydd)

                    errorsteps = true;
                    break;

                case 526:

                    //Fältet är avpluggat för administration och innehåller spärrat datum
                    //(resultat vid AdkSetx) 

                    errorsteps = true;
                    break;

                case 522:

                    //Fältet har status reserverat och har spärrat värde
                    //(resultat vid AdkSetx)
                    errorsteps = true;
                    break;
            }

            return errorsteps;
        }

        // field numbers holding the row count and the row data of a document head
        private static void GetNrowsFieldFor(AdkTables table, out int nrowsfield, out int rowsfield) {
            // In all five cases the count field is the row data field plus one, and these are the
            // same numbers GetChildRowData uses for these tables. Other heads, such as Booking or
            // Offer, throw here.
            switch (table) {
                case AdkTables.Order:
                    nrowsfield = 104;
                    rowsfield = 103;
                    break;

                case AdkTables.Invoice:
                    nrowsfield = 104;
                    rowsfield = 103;
                    break;

                case AdkTables.Verifications:
                    nrowsfield = 15;
                    rowsfield = 14;
                    break;

                case AdkTables.KolliHuvud:
                    nrowsfield = 14;
                    rowsfield = 13;
                    break;

                case AdkTables.DeliveryNote:
                    nrowsfield = 15;
                    rowsfield = 14;
                    break;

                default:
                    throw new NotImplementedException("GetNrowsFieldFor:: " + table);
            }
        }

        /// <summary>
        /// Overwrites adkstruct without freeing its previous value. Delete and Reset2 free the old
        /// struct first, while Reset and the table constructor do not.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private void CreateAdkStructFromAdkTable() {
            adkstruct = Api.AdkCreateData(GetAdkDBFor(adktable));
        }

        // first and last (exclusive) field number of the current table
        [HandleProcessCorruptedStateExceptions]
        private void GetTableSpan(ref int first, ref int last) {
            // ArticleNames has an empty span from 0 to 0, so AsDataTable gives it no field columns
            // and LoadRowToTable writes no values. Tables not listed, such as Prm, throw
            // NotImplementedException.
            switch (adktable) {
                case AdkTables.None:
                    throw new Exception("Could not create DataTable: No AdkTable selected.");

                case AdkTables.Article: first = 0; last = 77; break;
                case AdkTables.Customer: first = 0; last = 135; break;
                case AdkTables.KolliHuvud: first = 0; last = 14; break;
                case AdkTables.KolliRows: first = 0; last = 7; break;
                case AdkTables.Order: first = 0; last = 149; break;
                case AdkTables.Orderrows: first = 0; last = 51; break;
                case AdkTables.PriceLists: first = 0; last = 15; break;
                case AdkTables.PriceDetails: first = 0; last = 7; break;
                case AdkTables.DeliveryNote: first = 0; last = 23; break;
                case AdkTables.DeliveryNoteRows: first = 0; last = 51; break;
                case AdkTables.Booking: first = 0; last = 48; break;
                case AdkTables.BookingRows: first = 0; last = 51; break;
                case AdkTables.Units: first = 0; last = 6; break;
                case AdkTables.SupplierInvoice: first = 0; last = 47; break;
                case AdkTables.SupplierInvoicerows: first = 0; last = 51; break;
                case AdkTables.ArticleAccounts: first = 0; last = 16; break;
                case AdkTables.Supplier: first = 0; last = 65; break;
                case AdkTables.Invoice: first = 0; last = 149; break;
                case AdkTables.Invoicerow: first = 0; last = 51; break;
                case AdkTables.Countries: first = 0; last = 3; break;
                case AdkTables.Currencies: first = 0; last = 6; break;
                case AdkTables.Projects: first = 0; last = 22; break;
                case AdkTables.Verifications: first = 0; last = 19; break;
                case AdkTables.VerificationRows: first = 0; last = 15; break;
                case AdkTables.Accounts: first = 0; last = 24; break;
                case AdkTables.Agreements: first = 0; last = 119; break;
                case AdkTables.AgreementRows: first = 0; last = 51; break;
                case AdkTables.ManualDeliveryIn: first = 0; last = 17; break;
                case AdkTables.ManualDeliveryOut: first = 0; last = 15; break;
                case AdkTables.PurchasePrices: first = 0; last = 10; break;
                case AdkTables.ArticleNames: first = 0; last = 0; break;
                case AdkTables.Offer: first = 0; last = 149; break;
                case AdkTables.OfferRows: first = 0; last = 51; break;
                case AdkTables.Contact: first = 0; last = 23; break;
                case AdkTables.WayOfDelivery: first = 0; last = 2; break;
                case AdkTables.TermsOfPayment: first = 0; last = 3; break;
                case AdkTables.Languages: first = 0; last = 3; break;
                case AdkTables.CustomerPayments: first = 0; last = 38; break;
                case AdkTables.Customer_Article: first = 0; last = 3; break;
                case AdkTables.VerificationsSeries: first = 0; last = 4; break;
                case AdkTables.VerificateYears: first = 0; last = 6; break;

                default:
                    throw new NotImplementedException("[GetTableSpan]::Could not create DataTable: Table not implemented: " + adktable.ToString());
            }
        }

        // marks a sort order that has no key field
        private const int InvalidSortOrder = int.MinValue;

        // key field number per sort order, indexed by the sort order's value
        private static readonly int[] KeyFieldIndexBySortOrder = {
            /*   0 */ 0, 1, 0, 1, 2, 6, 58, 0, 8, 0,
            /*  10 */ 8, 9, 0, 8, 0, 9, 0, 1, 3, 8,
            /*  20 */ 4, 1, 2, 0, 1, 2, 31, 9, 0, 0,
            /*  30 */ 0, 0, 1, 0, 0, 0, 0, 0, 1, 0,
            /*  40 */ 0, 0, 1, 0, 14, 0, 8, 14, 15, 14,
            /*  50 */ 0, 0, 8, 14, 15, 9, 0, 8, 14, 15,
            /*  60 */ 9, 9, 14, 15, 0, 14, 8, 14, 0, 0,
            /*  70 */ 8, 14, 15, 0, InvalidSortOrder, 0, 6, 1, 2, 9,
            /*  80 */ 1, 6, 1, 2, 9, 6, 1, 2, 9, 6,
            /*  90 */ 0, 16, 1, 2, 0, 1, 0, 1, 0, 0,
            /* 100 */ 0, 0, 0, 2, 0, 1, 29, 0, 1, 2,
            /* 110 */ 29, 0, 0, 0, 0, 1, 1, 1, 1, 1,
            /* 120 */ 0, 0, 0, 0, 0, 0, 1, 1, 1, 0,
            /* 130 */ 0, 1, 2, 6, 11, 17, 18, 19, 20, 21,
            /* 140 */ 22, 23, 24, 25, 26, 27, 0, 1, 2, 0,
            /* 150 */ 0, 2, 11, InvalidSortOrder, 0, 71, 67, 2, 0, 0,
            /* 160 */ 0, 1, 0, 0, 2, 0, 0, 0, 0, 0,
            /* 170 */ 5, 5, 5, 5, 121, 118, 14, 15, 0, 1,
            /* 180 */ 2, 0, 1, 0, 0, 2, 10, 5, 2, 10,
            /* 190 */ 5, 3, 2, 10, 5, 4, 2, 10, 5, 2,
            /* 200 */ 2, 3, 4, 1, 0, 1, 0, 1, 0, 1,
            /* 210 */ 0, 0, 0, 1, 1, 1, 0, 0, 14, 0,
            /* 220 */ -1, 0, 0, 0, 1, 4, 0, 1, 0, 0,
            /* 230 */ 1, 0, InvalidSortOrder, 2, 0, 1, 2
        };

        /// <summary>
        /// Key fields come from the KeyFieldIndexBySortOrder table, indexed by the sort order's
        /// integer value. For example, order 4 gives field 2 and order 5 gives field 6. The table
        /// has 237 entries, and values 74, 153 and 232 are marked invalid.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int GetAdkKeyFieldIndex(AdkTables selectedTable, ADK_SORT_ORDER sortOrder) {
            int order = (int)sortOrder;

            // timestamp sort order, only orders have a key field for it
            if (order == 220) {
                // Sort order 220 is handled before the table lookup: Order gets field 137, and
                // every other table gets -1. The -1 stored at index 220 is never read.
                return selectedTable == AdkTables.Order ? 137 : -1;
            }

            // Negative values, values of 237 or more, and the entries marked invalid all throw
            // here instead of returning a field number.
            if (order < 0 || order >= KeyFieldIndexBySortOrder.Length || KeyFieldIndexBySortOrder[order] == InvalidSortOrder) {
                throw new Exception("Ogiltligt sorteringsordning");
            }

            return KeyFieldIndexBySortOrder[order];
        }

        /// <summary>
        /// Register numbers from 0 to 21, each with a Description attribute that can be read
        /// through System.ComponentModel.
        /// </summary>
        public enum VismaRegisters {
            [Description("Kund")]
            Kund = 0,
            [Description("Leverantör")]
            Leverantör = 1,
            [Description("Offert")]
            Offert = 2,
            [Description("Order")]
            Order = 3,            // Ordrehuvud-1
            [Description("Faktura")]
            Faktura = 4,
            [Description("Leverantör")]
            Leverantörsfaktura = 5,
            [Description("Artikel")]
            Artikel = 6,
            [Description("Projekt")]
            Projekt = 7,
            [Description("Konto")]
            Konto = 8,
            [Description("Kundrabatt")]
            Kundrabatt = 9,
            [Description("Inventering")]
            Inventering = 10,
            [Description("Manuellinlevera")]
            Manuellinlevera = 11,
            [Description("Manuellutlevera")]
            Manuellutlevera = 12,
            [Description("Beställning")]
            Beställning = 13,       //Beställningshuvud
            [Description("Inköpspriser")]
            Inköpspriser = 14,
            [Description("Medlem")]
            Medlem = 15,
            [Description("Följesedel")]
            Följesedel = 16,
            [Description("Kundinbetalning")]
            Kundinbetalning = 17,
            [Description("Leverantörsutbe")]
            Leverantörsutbe = 18,
            [Description("Verifikationer")]
            Verifikationer = 19,
            [Description("Kontakter")]
            Kontakter = 20,
            [Description("Avtal")]
            Avtal = 21
        }
    }
}
