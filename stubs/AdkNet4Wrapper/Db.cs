// Stand-in for the accounting system's ADK wrapper (AdkNet4Wrapper.dll): the engine behind Api.
// A company is a folder; each table is <TableName>.tsv in it: a header line of field numbers (optionally
// "number:column"), then one record per line, tab-separated; strings escape \t \n \r \\; numbers use a dot;
// bools are 0/1; dates are yyyy-MM-dd or yyyy-MM-dd HH:mm:ss (empty = no date). Document rows live in the row
// table's file, whose first column "head" holds the key of the document they belong to (parts joined by |).
// Lines starting with # before the header are comments (kept on rewrite). Only columns with a value are
// written. Field types and lengths come from the embedded AdkSchema.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using static AdkNet4Wrapper.Api;

namespace AdkNet4Wrapper
{
    internal sealed class FieldDef { public ADK_FIELD_TYPE Type; public int Len; public string Name = ""; }

    internal sealed class TableDef
    {
        public int Id, Ts, RowsField = -1, NrowsField = -1, RowTable = -1;
        public string Name;
        public int[] Key;
        public FieldDef[] Fields;
        public bool IsRowTable;
    }

    internal sealed class Rec { public object[] V; public List<Rec> Rows = new List<Rec>(); }

    // A record buffer (a data handle). Set holds the fields written since it was created or last loaded.
    internal sealed class Buf
    {
        public TableDef T;
        public object[] V;
        public HashSet<int> Set = new HashSet<int>();
        public int[] Index;          // fields the current sort order sorts by
        public Rec At;               // the stored record last loaded (the cursor position)
        public bool AtEnd;           // a find found nothing: Next has nothing more
        public List<int> Rows;       // handles of the document rows (null until asked for or attached)
        public bool RowsSet;         // rows attached with AdkSetData
    }

    internal sealed class RowArray { public List<int> Rows = new List<int>(); }

    internal sealed class AdkException : Exception { public readonly ADKERROR Error; public AdkException(ADKERROR e) { Error = e; } }

    internal static class Db
    {
        public const int NoRecord = 78, EndOfFile = 79, NotFound = 115, NoFieldName = 139,
            UnknownTable = 1001, UnknownField = 1002, DuplicateKey = 1003, BadHandle = 1004, NotOpen = 1005,
            WrongType = 1006, TooLong = 1007, NoFolder = 1008, FileError = 1009, BadDate = 1010, NoSuchRow = 1011,
            EmptyKey = 1012, NotRowsField = 1013, RowTableOnly = 1014;

        static readonly Dictionary<int, string> Texts = new Dictionary<int, string>
        {
            [NoRecord] = "No record (the table is empty)", [EndOfFile] = "End of the table reached",
            [NotFound] = "The record was not found", [NoFieldName] = "The field has no column name",
            [UnknownTable] = "Unknown table", [UnknownField] = "Unknown field in this table",
            [DuplicateKey] = "A record with this key already exists", [BadHandle] = "Invalid data handle",
            [NotOpen] = "No company is open", [WrongType] = "The field has another type",
            [TooLong] = "The text is longer than the field", [NoFolder] = "The company or common files folder does not exist",
            [FileError] = "The table file could not be read or written", [BadDate] = "Invalid date",
            [NoSuchRow] = "No such document row", [EmptyKey] = "A key field is empty",
            [NotRowsField] = "The field is not the document rows field of this table",
            [RowTableOnly] = "Rows are stored through their document",
        };

        static readonly object Gate = new object();
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly DateTime Epoch = new DateTime(2000, 1, 1);
        static Dictionary<int, TableDef> schema;
        static string common, company;                       // company == null: closed
        static readonly Dictionary<int, List<Rec>> data = new Dictionary<int, List<Rec>>();
        static readonly Dictionary<int, object> handles = new Dictionary<int, object>();
        static readonly Dictionary<string, List<Rec>> sorted = new Dictionary<string, List<Rec>>();
        static int nextHandle = 1;

        public static ADKERROR OK => default(ADKERROR);
        public static ADKERROR E(int rc, int table = 0, int field = 0) => new ADKERROR { lRc = rc, lDbTable = table, lField = field };
        static AdkException Fail(int rc, int table = 0, int field = 0) => new AdkException(E(rc, table, field));
        public static string ErrorText(int rc) => rc == 0 ? "OK" : Texts.TryGetValue(rc, out var s) ? s : "Unknown error " + rc;
        public static string Cut(string s, int len) => s != null && len > 0 && s.Length > len ? s.Substring(0, len) : s ?? "";

        public static T Run<T>(Func<T> f)
        {
            lock (Gate)
            {
                try { return f(); }
                catch (AdkException x) { if (typeof(T) == typeof(ADKERROR)) return (T)(object)x.Error; return default(T); }
            }
        }
        public static void Run(Action f) => Run(() => { f(); return 0; });

        // ---- schema ----
        static Dictionary<int, TableDef> Schema
        {
            get
            {
                if (schema != null) return schema;
                var s = new Dictionary<int, TableDef>();
                using (var r = new StreamReader(typeof(Db).Assembly.GetManifestResourceStream("AdkSchema.txt")))
                    for (string line; (line = r.ReadLine()) != null;)
                    {
                        if (line.Length == 0 || line[0] == '#') continue;
                        var c = line.Split(' ');
                        if (c[0] == "T")
                        {
                            var a = c.Skip(3).Select(x => x.Split('=')).ToDictionary(x => x[0], x => x[1]);
                            var t = new TableDef { Id = int.Parse(c[1]), Name = c[2], Ts = int.Parse(a["ts"]) };
                            t.Key = a["key"] == "-" ? new int[0] : a["key"].Split(',').Select(int.Parse).ToArray();
                            t.Fields = Enumerable.Range(0, int.Parse(a["fields"])).Select(_ => new FieldDef { Type = ADK_FIELD_TYPE.STRING, Len = 100 }).ToArray();
                            if (a.TryGetValue("rows", out var rw)) { var p = rw.Split(',').Select(int.Parse).ToArray(); t.RowsField = p[0]; t.NrowsField = p[1]; t.RowTable = p[2]; }
                            s[t.Id] = t;
                        }
                        else
                        {
                            var f = s[int.Parse(c[0])].Fields[int.Parse(c[1])];
                            f.Type = c[2] == "S" ? ADK_FIELD_TYPE.STRING : c[2] == "N" ? ADK_FIELD_TYPE.DOUBLE : c[2] == "B" ? ADK_FIELD_TYPE.BOOL : c[2] == "D" ? ADK_FIELD_TYPE.DATE : ADK_FIELD_TYPE.DATA;
                            f.Len = int.Parse(c[3]);
                            f.Name = c.Length > 4 ? c[4] : "";
                        }
                    }
                foreach (var t in s.Values.Where(t => t.RowTable >= 0)) s[t.RowTable].IsRowTable = true;
                return schema = s;
            }
        }

        static TableDef Table(int id) => Schema.TryGetValue(id, out var t) ? t : throw Fail(UnknownTable, id);
        static FieldDef Field(TableDef t, int f) => f >= 0 && f < t.Fields.Length ? t.Fields[f] : throw Fail(UnknownField, t.Id, f);

        static object Default(FieldDef f) => f.Type == ADK_FIELD_TYPE.STRING ? "" : f.Type == ADK_FIELD_TYPE.DOUBLE ? 0.0 : f.Type == ADK_FIELD_TYPE.DATA ? null : (object)0;
        static object[] Defaults(TableDef t) => t.Fields.Select(Default).ToArray();

        // ---- session and handles ----
        public static ADKERROR Open(string commonFiles, string companyDir)
        {
            if (string.IsNullOrWhiteSpace(companyDir) || !Directory.Exists(companyDir) || string.IsNullOrWhiteSpace(commonFiles) || !Directory.Exists(commonFiles))
                return E(NoFolder);
            Close();
            common = commonFiles; company = companyDir;
            return OK;
        }

        public static void Close() { company = null; common = null; data.Clear(); sorted.Clear(); handles.Clear(); }

        static void CheckOpen() { if (company == null) throw Fail(NotOpen); }

        static int NewHandle(object o) { handles[nextHandle] = o; return nextHandle++; }

        static Buf B(int h)
        {
            CheckOpen();
            return handles.TryGetValue(h, out var o) && o is Buf b ? b : throw Fail(BadHandle);
        }

        static Buf NewBuf(TableDef t) => new Buf { T = t, V = Defaults(t), Index = t.Key.Length > 0 ? t.Key : new[] { 0 } };

        public static ADKERROR Variant(out int instance, out int exclusive, out string variant, out string path)
        {
            CheckOpen();
            var ini = Path.Combine(company, "Ftg.ini");
            instance = 1; variant = "2000"; path = common;
            exclusive = File.Exists(ini) && File.ReadAllLines(ini).Any(l => l.Replace(" ", "") == "Exclusive=1") ? 1 : 0;
            return OK;
        }

        public static int CreateData(int db) { CheckOpen(); return NewHandle(NewBuf(Table(db))); }

        public static int CreateDataRow(int db, int n)
        {
            CheckOpen();
            var t = Table(db);
            var a = new RowArray();
            for (int i = 0; i < n; i++) a.Rows.Add(NewHandle(NewBuf(t)));
            return NewHandle(a);
        }

        public static int GetDataRow(int arr, int i)
        {
            CheckOpen();
            return handles.TryGetValue(arr, out var o) && o is RowArray a && i >= 0 && i < a.Rows.Count ? a.Rows[i] : 0;
        }

        public static ADKERROR DeleteStruct(int h) { CheckOpen(); return handles.Remove(h) ? OK : E(BadHandle); }

        // ---- fields ----
        public static ADKERROR TypeOf(int h, int f, out ADK_FIELD_TYPE type) { var b = B(h); type = Field(b.T, f).Type; return OK; }

        public static ADKERROR GetLength(int h, int f, out int len) { var b = B(h); var d = Field(b.T, f); len = d.Type == ADK_FIELD_TYPE.STRING ? d.Len : 0; return OK; }

        public static ADKERROR Get(int h, int f, ADK_FIELD_TYPE type, out object v)
        {
            var b = B(h);
            if (Field(b.T, f).Type != type) throw Fail(WrongType, b.T.Id, f);
            v = b.V[f];
            return OK;
        }

        public static ADKERROR Set(int h, int f, ADK_FIELD_TYPE type, object v)
        {
            var b = B(h);
            var d = Field(b.T, f);
            if (d.Type != type) return E(WrongType, b.T.Id, f);
            if (v is string s && s.Length > d.Len) return E(TooLong, b.T.Id, f);
            b.V[f] = v;
            b.Set.Add(f);
            return OK;
        }

        public static ADKERROR FieldName(int db, int f, out string name)
        {
            name = Field(Table(db), f).Name;
            return name.Length == 0 ? E(NoFieldName, db, f) : OK;
        }

        public static ADKERROR TimestampField(int h, out int f) { f = B(h).T.Ts; return OK; }

        // ---- dates ----
        public static DateTime FromLong(int v) => v == 0 ? new DateTime(1899, 12, 31) : Epoch.AddSeconds(v > 0 ? v - 1L : v);

        static int ToLong(DateTime d)
        {
            if (d.Year < 1900) return 0; // the customary "no date"
            double s = Math.Floor((d - Epoch).TotalSeconds);
            if (s >= 0) s += 1;
            if (s > int.MaxValue || s < int.MinValue) throw Fail(BadDate);
            return (int)s;
        }

        static DateTime ParseDate(string s) =>
            DateTime.TryParseExact(s.Trim(), new[] { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss" }, Inv, DateTimeStyles.None, out var d) ||
            DateTime.TryParse(s, Inv, DateTimeStyles.None, out d) ? d : throw Fail(BadDate);

        public static ADKERROR TextToLong(string s, out int v)
        {
            v = 0;
            if (string.IsNullOrWhiteSpace(s)) return OK;
            try { v = ToLong(ParseDate(s)); return OK; }
            catch (AdkException x) { return x.Error; }
        }

        // ---- values as text (files) and comparison ----
        static string ToText(object v, ADK_FIELD_TYPE t)
        {
            switch (t)
            {
                case ADK_FIELD_TYPE.STRING: return (string)v;
                case ADK_FIELD_TYPE.DOUBLE: return ((double)v).ToString("R", Inv);
                case ADK_FIELD_TYPE.BOOL: return (int)v != 0 ? "1" : "0";
                case ADK_FIELD_TYPE.DATE:
                    var d = FromLong((int)v);
                    return (int)v == 0 ? "" : d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss");
                default: return "";
            }
        }

        static object FromText(string s, ADK_FIELD_TYPE t)
        {
            switch (t)
            {
                case ADK_FIELD_TYPE.STRING: return s;
                case ADK_FIELD_TYPE.DOUBLE: return s.Trim().Length == 0 ? 0.0 : double.Parse(s, NumberStyles.Float, Inv);
                case ADK_FIELD_TYPE.BOOL: var x = s.Trim().ToLowerInvariant(); return x == "1" || x == "true" ? 1 : x == "" || x == "0" || x == "false" ? 0 : throw new FormatException(s);
                case ADK_FIELD_TYPE.DATE: return s.Trim().Length == 0 ? 0 : ToLong(ParseDate(s));
                default: return null;
            }
        }

        static bool IsDefault(object v) => v == null || v is string s && s.Length == 0 || v is double d && d == 0 || v is int i && i == 0;

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        static string Unescape(string s)
        {
            if (s.IndexOf('\\') < 0) return s;
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        static int Cmp(object a, object b)
        {
            if (a is string sa) return string.Compare(sa.Trim(), (b as string ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
            if (a is double da) return da.CompareTo(Convert.ToDouble(b, Inv));
            if (a is int ia) return ia.CompareTo(Convert.ToInt32(b, Inv));
            return 0;
        }

        static int CmpTuple(object[] x, object[] y, int[] fields, int n)
        {
            for (int i = 0; i < n; i++) { int c = Cmp(x[fields[i]], y[fields[i]]); if (c != 0) return c; }
            return 0;
        }

        // ---- files ----
        static string FileOf(TableDef t) => Path.Combine(company, t.Name + ".tsv");

        static string HeadKey(TableDef t, object[] v) => string.Join("|", t.Key.Select(k => Escape(ToText(v[k], t.Fields[k].Type))));

        static List<Rec> Recs(TableDef t)
        {
            CheckOpen();
            if (data.TryGetValue(t.Id, out var list)) return list;
            list = new List<Rec>();
            try
            {
                foreach (var (_, v) in ReadFile(t, false)) list.Add(new Rec { V = v });
                if (t.RowTable >= 0)
                {
                    var heads = new Dictionary<string, Rec>();
                    foreach (var r in list) heads[HeadKey(t, r.V)] = r;
                    foreach (var (head, v) in ReadFile(Schema[t.RowTable], true))
                        if (heads.TryGetValue(head, out var r)) r.Rows.Add(new Rec { V = v });
                }
            }
            catch (Exception x) when (x is IOException || x is FormatException || x is OverflowException || x is AdkException || x is IndexOutOfRangeException || x is UnauthorizedAccessException)
            {
                throw Fail(FileError, t.Id);
            }
            data[t.Id] = list;
            return list;
        }

        static IEnumerable<(string head, object[] v)> ReadFile(TableDef t, bool rows)
        {
            var path = FileOf(t);
            if (!File.Exists(path)) yield break;
            int[] cols = null;
            foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Trim().Length == 0 || cols == null && line[0] == '#') continue;
                var c = line.Split('\t');
                if (cols == null) { cols = c.Skip(rows ? 1 : 0).Select(h => int.Parse(h.Split(':')[0].Trim(), Inv)).ToArray(); continue; }
                var v = Defaults(t);
                for (int i = 0; i < cols.Length; i++)
                {
                    var text = i + (rows ? 1 : 0) < c.Length ? Unescape(c[i + (rows ? 1 : 0)]) : "";
                    v[cols[i]] = FromText(text, t.Fields[cols[i]].Type);
                }
                yield return (rows ? c[0] : null, v);
            }
        }

        static void Save(TableDef t)
        {
            var list = Recs(t);
            sorted.Clear();
            try
            {
                WriteFile(t, list.Select(r => ((string)null, r.V)).ToList());
                if (t.RowTable >= 0) WriteFile(Schema[t.RowTable], list.SelectMany(r => r.Rows.Select(x => (HeadKey(t, r.V), x.V))).ToList());
            }
            catch (Exception x) when (x is IOException || x is UnauthorizedAccessException) { throw Fail(FileError, t.Id); }
        }

        static void WriteFile(TableDef t, List<(string head, object[] v)> recs)
        {
            bool rows = t.IsRowTable;
            if (rows && recs.Count == 0 && !File.Exists(FileOf(t))) return;
            var cols = Enumerable.Range(0, t.Fields.Length).Where(f => t.Fields[f].Type != ADK_FIELD_TYPE.DATA && f != t.NrowsField &&
                (!rows && t.Key.Contains(f) || recs.Any(r => !IsDefault(r.v[f])))).ToList();
            var sb = new StringBuilder();
            if (File.Exists(FileOf(t))) foreach (var c in File.ReadLines(FileOf(t)).TakeWhile(l => l.StartsWith("#"))) sb.Append(c).Append('\n');
            sb.Append(string.Join("\t", (rows ? new[] { "head" } : new string[0]).Concat(cols.Select(f => t.Fields[f].Name.Length > 0 ? f + ":" + t.Fields[f].Name : f.ToString())))).Append('\n');
            foreach (var r in recs)
                sb.Append(string.Join("\t", (rows ? new[] { r.head } : new string[0]).Concat(cols.Select(f => Escape(ToText(r.v[f], t.Fields[f].Type)))))).Append('\n');
            File.WriteAllText(FileOf(t), sb.ToString(), new UTF8Encoding(false));
        }

        // ---- sort orders and navigation ----
        public enum Step { First, Last, Next, Previous }

        static int[] IndexFor(int so, TableDef t)
        {
            switch ((ADK_SORT_ORDER)so)
            {
                case ADK_SORT_ORDER.NAME301: case ADK_SORT_ORDER.ADK_AS_BY_INDEX: case ADK_SORT_ORDER.PROFITCENTRE301:
                case ADK_SORT_ORDER.SORTORDER_PROFIT1: return new[] { 1 };
                case ADK_SORT_ORDER.art_ckey: return new[] { 1, 0, 2 };
                case ADK_SORT_ORDER.art_ckey2: return new[] { 1, 2, 0 };
                case ADK_SORT_ORDER._ARTNR_SPRAAKKOD: case ADK_SORT_ORDER.ASO_KOLLI_RAD_ID: case ADK_SORT_ORDER.ASO_ART_BEN_X: return new[] { 1, 0 };
                case ADK_SORT_ORDER.IDX2: return new[] { 3, 2 };
                case ADK_SORT_ORDER._191: return new[] { 3 };
                case ADK_SORT_ORDER.INTERNet_ORDER_NR: return new[] { t.Ts };
                case (ADK_SORT_ORDER)179: return new[] { 0, 1 };
                case (ADK_SORT_ORDER)180: return new[] { 0, 2 };
                default: return new[] { 0 };
            }
        }

        public static ADKERROR SetSortOrder(int h, int so)
        {
            var b = B(h);
            var ix = IndexFor(so, b.T).Where(f => f < b.T.Fields.Length).ToArray();
            b.Index = ix.Length > 0 ? ix : new[] { 0 };
            return OK;
        }

        // the full ordering: the sort order's fields, then the key so that every record has its own place
        static int[] Ordering(Buf b) => b.Index.Concat(b.T.Key).Distinct().ToArray();

        static List<Rec> Sorted(TableDef t, int[] ord)
        {
            var id = t.Id + ":" + string.Join(",", ord);
            if (sorted.TryGetValue(id, out var l)) return l;
            l = t.IsRowTable ? new List<Rec>() : new List<Rec>(Recs(t));
            l.Sort((x, y) => CmpTuple(x.V, y.V, ord, ord.Length));
            return sorted[id] = l;
        }

        // position of the first record whose first n ordering fields are >= v (> v when strict)
        static int Seek(List<Rec> l, object[] v, int[] ord, int n, bool strict)
        {
            int lo = 0, hi = l.Count;
            while (lo < hi)
            {
                int m = (lo + hi) / 2, c = CmpTuple(l[m].V, v, ord, n);
                if (c < 0 || strict && c == 0) lo = m + 1; else hi = m;
            }
            return lo;
        }

        static ADKERROR Load(Buf b, Rec r)
        {
            b.V = (object[])r.V.Clone();
            if (b.T.NrowsField >= 0) b.V[b.T.NrowsField] = (double)r.Rows.Count;
            b.Set.Clear(); b.At = r; b.AtEnd = false; b.Rows = null; b.RowsSet = false;
            return OK;
        }

        public static ADKERROR Move(int h, Step step)
        {
            var b = B(h);
            var ord = Ordering(b);
            var l = Sorted(b.T, ord);
            if ((step == Step.First || step == Step.Last) && l.Count == 0) return E(NoRecord, b.T.Id);
            if (step == Step.First || step == Step.Next && b.At == null && !b.AtEnd) return l.Count > 0 ? Load(b, l[0]) : E(EndOfFile, b.T.Id);
            if (step == Step.Last || step == Step.Previous && (b.At == null || b.AtEnd)) return l.Count > 0 ? Load(b, l[l.Count - 1]) : E(EndOfFile, b.T.Id);
            if (b.AtEnd) return E(EndOfFile, b.T.Id);
            int i = step == Step.Next ? Seek(l, b.At.V, ord, ord.Length, true) : Seek(l, b.At.V, ord, ord.Length, false) - 1;
            return i >= 0 && i < l.Count ? Load(b, l[i]) : E(EndOfFile, b.T.Id);
        }

        // Lands on the first record whose sort fields are >= those in the buffer: the sort order's first field,
        // with the following sort fields as far as they have been set.
        public static ADKERROR Find(int h)
        {
            var b = B(h);
            var ord = Ordering(b);
            int n = 1;
            while (n < b.Index.Length && b.Set.Contains(b.Index[n])) n++;
            var l = Sorted(b.T, ord);
            int i = Seek(l, b.V, ord, n, false);
            if (i == l.Count) { b.AtEnd = true; return E(NotFound, b.T.Id); }
            return Load(b, l[i]);
        }

        // Lands on the first record, in the sort order, that equals the buffer in every field set in it.
        public static ADKERROR Find2(int h)
        {
            var b = B(h);
            var fs = b.Set.Where(f => f != b.T.RowsField && f != b.T.NrowsField).ToArray();
            var r = Sorted(b.T, Ordering(b)).FirstOrDefault(x => fs.All(f => Cmp(x.V[f], b.V[f]) == 0));
            return r == null ? E(NotFound, b.T.Id) : Load(b, r);
        }

        // ---- changes ----
        static Rec ByKey(TableDef t, object[] v) => Recs(t).FirstOrDefault(r => t.Key.All(k => Cmp(r.V[k], v[k]) == 0));

        static void Stamp(TableDef t, object[] v) => v[t.Ts] = ToLong(DateTime.Now);

        // the rows held by a buffer, as stored rows of the document's row table (those of the record it was
        // loaded from when they were never asked for)
        static List<Rec> RowsOf(Buf b)
        {
            var rt = Schema[b.T.RowTable];
            if (b.Rows == null) return (b.At?.Rows ?? new List<Rec>()).Select(r => new Rec { V = (object[])r.V.Clone() }).ToList();
            var res = new List<Rec>();
            foreach (var h in b.Rows)
            {
                if (!handles.TryGetValue(h, out var o) || !(o is Buf rb)) continue;
                var v = rb.T == rt ? (object[])rb.V.Clone() : Defaults(rt);
                if (rb.T != rt)
                    for (int f = 0; f < rt.Fields.Length && f < rb.T.Fields.Length; f++)
                        try { v[f] = FromText(ToText(rb.V[f], rb.T.Fields[f].Type), rt.Fields[f].Type); } catch (Exception) { }
                Stamp(rt, v);
                res.Add(new Rec { V = v });
            }
            return res;
        }

        static bool RowsChanged(Buf b) =>
            b.T.RowTable >= 0 && (b.RowsSet || b.Rows != null && b.Rows.Any(h => handles.TryGetValue(h, out var o) && o is Buf rb && rb.Set.Count > 0));

        public static ADKERROR Add(int h)
        {
            var b = B(h); var t = b.T;
            if (t.IsRowTable) return E(RowTableOnly, t.Id);
            var list = Recs(t);
            if (t.Key.Length == 1 && b.V[t.Key[0]] is double d && d == 0)
                b.V[t.Key[0]] = list.Count == 0 ? 1.0 : list.Max(r => (double)r.V[t.Key[0]]) + 1;
            foreach (var k in t.Key) if (b.V[k] is string s && s.Trim().Length == 0) return E(EmptyKey, t.Id, k);
            // adding an article the stock-taking basis (Inventory) already holds changes that article's record
            if (ByKey(t, b.V) != null) return t.Name == "Inventory" ? Update(h) : E(DuplicateKey, t.Id);
            var rec = new Rec { V = (object[])b.V.Clone() };
            if (t.RowTable >= 0) rec.Rows = RowsOf(b);
            Stamp(t, rec.V);
            list.Add(rec);
            Save(t);
            return Load(b, rec);
        }

        // Changes the stored record with the buffer's key: only the fields set in the buffer since it was created
        // or loaded, and the rows when they were attached or changed. The buffer then holds the whole record.
        public static ADKERROR Update(int h)
        {
            var b = B(h); var t = b.T;
            if (t.IsRowTable) return E(RowTableOnly, t.Id);
            var rec = ByKey(t, b.V);
            if (rec == null) return E(NotFound, t.Id);
            foreach (var f in b.Set) if (f != t.RowsField && f != t.NrowsField) rec.V[f] = b.V[f];
            var rows = RowsChanged(b) ? b.Rows : null;
            if (rows != null) rec.Rows = RowsOf(b);
            Stamp(t, rec.V);
            Save(t);
            Load(b, rec);
            if (rows != null) { b.Rows = rows; foreach (var rh in rows) if (handles.TryGetValue(rh, out var o) && o is Buf rb) rb.Set.Clear(); }
            return OK;
        }

        public static ADKERROR Delete(int h)
        {
            var b = B(h);
            if (b.T.IsRowTable) return E(RowTableOnly, b.T.Id);
            var rec = ByKey(b.T, b.V);
            if (rec == null) return E(NotFound, b.T.Id);
            Recs(b.T).Remove(rec);
            Save(b.T);
            return OK;
        }

        // ---- document rows ----
        public static ADKERROR SetData(int h, int field, int arr)
        {
            var b = B(h);
            if (field != b.T.RowsField) return E(NotRowsField, b.T.Id, field);
            if (!handles.TryGetValue(arr, out var o) || !(o is RowArray a)) return E(BadHandle);
            b.Rows = new List<int>(a.Rows);
            b.RowsSet = true;
            b.V[b.T.NrowsField] = (double)a.Rows.Count;
            return OK;
        }

        public static ADKERROR GetData(int h, int field, int i, out int row)
        {
            var b = B(h);
            row = 0;
            if (field != b.T.RowsField) return E(NotRowsField, b.T.Id, field);
            if (b.Rows == null)
            {
                var rt = Schema[b.T.RowTable];
                b.Rows = (b.At?.Rows ?? new List<Rec>()).Select(r => NewHandle(new Buf { T = rt, V = (object[])r.V.Clone(), Index = new[] { 0 } })).ToList();
            }
            if (i < 0 || i >= b.Rows.Count) return E(NoSuchRow, b.T.Id, field);
            row = b.Rows[i];
            return OK;
        }

        // Deletes row number rowNo (1 = the first) of the stored document whose key is in the buffer.
        public static ADKERROR DeleteRow(int h, int rowNo)
        {
            var b = B(h); var t = b.T;
            if (t.RowTable < 0) return E(NotRowsField, t.Id);
            var rec = ByKey(t, b.V);
            if (rec == null) return E(NotFound, t.Id);
            if (rowNo < 1 || rowNo > rec.Rows.Count) return E(NoSuchRow, t.Id, t.RowsField);
            rec.Rows.RemoveAt(rowNo - 1);
            Stamp(t, rec.V);
            Save(t);
            if (b.At == rec)
            {
                if (b.Rows != null && rowNo <= b.Rows.Count) b.Rows.RemoveAt(rowNo - 1);
                b.V[t.NrowsField] = (double)rec.Rows.Count;
            }
            return OK;
        }

        // ---- lookups ----
        static Rec Lookup(int table, object key) { var t = Table(table); var v = Defaults(t); v[t.Key[0]] = key; return ByKey(t, v); }

        public static ADKERROR BookingYear(int date, out string id)
        {
            var d = FromLong(date).Date;
            var y = Recs(Table(67)).FirstOrDefault(r => FromLong((int)r.V[1]).Date <= d && ((int)r.V[2] == 0 || d <= FromLong((int)r.V[2]).Date));
            id = y == null ? "" : (string)y.V[0];
            return y == null ? E(NotFound, 67) : OK;
        }

        // The price of the article in the customer's price list (the row with the largest quantity not above
        // the one asked for), else the article's own price.
        public static ADKERROR CustomerPrice(string customer, string article, double qty, out double price)
        {
            price = 0;
            var c = Lookup(0, customer ?? "");
            if (c == null) return E(NotFound, 0);
            var a = Lookup(1, article ?? "");
            if (a == null) return E(NotFound, 1);
            var list = (string)c.V[43];
            var p = Recs(Table(37)).Where(r => Cmp(r.V[0], list) == 0 && Cmp(r.V[1], article) == 0 && (double)r.V[2] <= Math.Max(qty, 1))
                .OrderByDescending(r => (double)r.V[2]).FirstOrDefault();
            price = p != null ? (double)p.V[3] : (double)a.V[45];
            return OK;
        }

        // VAT from the VAT code (field 9) of the article's accounting code: 1 = 25 %, 2 = 12 %, 3 = 6 %, other = 0 %;
        // 25 % when the article has no accounting code.
        public static ADKERROR VatPercent(string article, out double pct)
        {
            pct = 0;
            var a = Lookup(1, article ?? "");
            if (a == null) return E(NotFound, 1);
            var acc = Lookup(23, (string)a.V[5]);
            var code = acc == null ? "1" : ((string)acc.V[9]).Trim();
            pct = code == "1" ? 25 : code == "2" ? 12 : code == "3" ? 6 : 0;
            return OK;
        }
    }
}
