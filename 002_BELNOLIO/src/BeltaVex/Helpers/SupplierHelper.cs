/*
 * Holds four generic loaders, for suppliers, articles, terms of payment and terms of delivery,
 * that fill lists of a caller-chosen type T. Each works either through a record cursor, positioned
 * with AdkNavFirst or AdkNavFind and advanced with AdkNavNext, or through a SQL query whose
 * DataTable rows are mapped one by one. Every item is created with new T() and filled by
 * CreateFrom through the matching interface cast, so T must implement that interface or the call
 * throws. The supplier and article loaders open and dispose their own cursor object, while the
 * terms loaders use and move a cursor the caller passes in.
 */
using System.Collections.Generic;
using System.Linq;
using AdkNet4Wrapper;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public class SupplierHelper<T> where T : new()
    {
        /// <summary>
        /// Finds each code in turn with one shared cursor sorted by ADK_SO_ORDERNO. Codes not found
        /// are skipped, so the list can be shorter than the input; it keeps input order and holds
        /// one item per repeated code. A null array throws at the foreach.
        /// </summary>
        public static System.Collections.Generic.List<T> Get(string[] suppliers)
        {
            var ret = new List<T>();
            using (var a = new BELNOLIO.Adk.Models.Supplier())
            {
                a.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SO_ORDERNO;
                foreach (var s in suppliers)
                {
                    var rslt = a.AdkNavFind(s, true, true);
                    if (rslt)
                    {
                        var item = new T();
                        (item as ISupplierCacheModel).CreateFrom(a);
                        ret.Add(item);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Single-code form of the lookup above; returns default(T), which is null for a reference
        /// type, when the code is not found.
        /// </summary>
        public static T Get(string supplier)
        {
            using (var a = new BELNOLIO.Adk.Models.Supplier())
            {
                a.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SO_ORDERNO;
                var rslt = a.AdkNavFind(supplier, true, true);
                if (rslt)
                {
                    var item = new T();
                    (item as ISupplierCacheModel).CreateFrom(a);
                    return item;
                }
                else
                {
                    return default(T);
                }
            }
        }

        public static System.Collections.Generic.List<T> GetAll()
        {
            var ret = new List<T>();
            using (var a = new BELNOLIO.Adk.Models.Supplier())
            {
                a.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SO_ORDERNO;
                var rslt = a.AdkNavFirst();
                while (rslt)
                {
                    // Inactive suppliers are stepped over; the cursor must still advance here, or
                    // the loop would reread the same record forever.
                    if (a.InActive)
                    {
                        rslt = a.AdkNavNext(1);
                        continue;
                    }
                    
                    var item = new T();
                    (item as ISupplierCacheModel).CreateFrom(a);
                    ret.Add(item);
                    rslt = a.AdkNavNext(1);
                }
                // The list is returned inside the using block, so the Supplier object is disposed
                // on the way out.
                return ret;
            }
        }
        public static System.Collections.Generic.List<T> GetAllFromSQL ()
        {
            // Selects every column of lev, so CreateFrom(DataRow) can read any supplier column.
            return GetAllFromSQL(@"select * from lev");
        }
        public static System.Collections.Generic.List<T> GetAllFromSQL (string str)
        {
            var ret = new List<T>();
            using (var sqlHelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
            {
                // The table is fetched by the helper's GetAsTable while the connection is still
                // open inside the using block.
                var dt = sqlHelper.GetAsTable(str);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var item = new T();
                    (item as ISupplierCacheModel).CreateFrom(dt.Rows[i]);
                    ret.Add(item);
                }
            }

            return ret;
        }
    }
    public class ArticleHelper<T> where T : new()
    {
        /// <summary>
        /// Unlike SupplierHelper.Get, no sort order is set before AdkNavFind, so the search uses
        /// whatever order the new Article object starts with; numbers not found are skipped.
        /// </summary>
        public static System.Collections.Generic.List<T> Get(string[] articlenumbers)
        {
            var ret = new List<T>();
            using (var a = new BELNOLIO.Adk.Models.Article())
            {
                foreach (var s in articlenumbers)
                {
                    var rslt = a.AdkNavFind(s, true, true);
                    if (rslt)
                    {
                        var item = new T();
                        (item as IArticleCacheModel).CreateFrom(a);
                        ret.Add(item);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads every article from the first record on; none is filtered out.
        /// </summary>
        public static System.Collections.Generic.List<T> GetAll()
        {
            var ret = new List<T>();
            using (var a = new Article ())
            {
                var rslt = a.AdkNavFirst();
                while (rslt)
                {
                    var item = new T();
                    (item as IArticleCacheModel).CreateFrom(a);
                    ret.Add(item);
                    rslt = a.AdkNavNext(1);
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills the whole result into a new DataTable before the connection is disposed; the
        /// caller owns the table.
        /// </summary>
        public static System.Data.DataTable GetAllBySQLAsTable(string query)
        {
            using (BELNOLIO.Helpers.ODBC.ODBCHelper sqlHelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
            {
                using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(query, sqlHelper.Connection))
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    using (System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter(cmd))
                    {
                        dataAdapter.Fill(dt);
                        return dt;
                    }
                }
            }
        }
        /// <summary>
        /// Maps row by row through CreateFrom(DataRow), so the query must return the columns that
        /// overload reads; an empty result gives an empty list.
        /// </summary>
        public static System.Collections.Generic.List<T> GetBySQL(string query)
        {
            var ret = new List<T>();
            using (System.Data.DataTable dt = ArticleHelper<T>.GetAllBySQLAsTable(query))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var row = dt.Rows[i];
                    var item = new T();
                    (item as IArticleCacheModel).CreateFrom(row);
                    ret.Add(item);
                }
            }
            return ret;
        }
    }

    public class TermsOfPaymentHelper<T> where T : new()
    {
        /// <summary>
        /// Walks the caller's cursor from the first record to the end, leaves it where the walk
        /// ended, and does not dispose it.
        /// </summary>
        public static List<T> GetAll(TermsOfPayment model)
        {
            List<T> ret = new List<T>();
            for (var rslt = model.AdkNavFirst(); rslt; rslt = model.AdkNavNext(1))
            {
                var item = new T();
                (item as ITermsOfPaymentLookupModel).CreateFrom(model);
                ret.Add(item);
            }
            return ret;
        }
        public static List<T> GetBySQL()
        {
            // Only these three columns are selected, so CreateFrom(DataRow) sees no other
            // terms-of-payment columns on this path.
            return GetBySQL(@"select BETVILLK, TEXT, BETKOD from BETVILLK ");
        }
        /// <summary>
        /// The table is disposed after its rows are mapped; an empty result gives an empty list.
        /// </summary>
        public static List<T> GetBySQL (string query)
        {
            var ret = new List<T>();
            using (var dt = GetAllBySQLAsTable(query))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var row = dt.Rows[i];
                    var item = new T();
                    (item as ITermsOfPaymentLookupModel).CreateFrom(row);
                    ret.Add(item);
                }
            }
            return ret;
        }

        public static System.Data.DataTable GetAllBySQLAsTable(string query)
        {
            using (BELNOLIO.Helpers.ODBC.ODBCHelper sqlHelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
            {
                using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(query, sqlHelper.Connection))
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    using (System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter(cmd))
                    {
                        dataAdapter.Fill(dt);
                        return dt;
                    }
                }
            }
        }
    }
    public class TermsOfDeliveryHelper<T> where T : new()
    {
        /// <summary>
        /// Same cursor walk as TermsOfPaymentHelper.GetAll, but filled through
        /// ITermsOfDeliveryCacheModel.
        /// </summary>
        public static List<T> GetAll(TermsOfDelivery model)
        {
            var ret = new List<T>();
            for (var rslt = model.AdkNavFirst(); rslt; rslt = model.AdkNavNext(1))
            {
                var item = new T();
                (item as ITermsOfDeliveryCacheModel).CreateFrom(model);
                ret.Add(item);
            }
            return ret;
        }
        public static List<T> GetBySQL()
        {
            // Selects only these two columns for the DataRow mapping.
            return GetBySQL(@"select LEVVILLK, TEXT from LEVVILLK ");
        }
        public static List<T> GetBySQL (string query)
        {
            var ret = new List<T>();
            using (var dt = GetAllBySQLAsTable(query))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var row = dt.Rows[i];
                    var item = new T();
                    (item as ITermsOfDeliveryCacheModel).CreateFrom(row);
                    ret.Add(item);
                }
            }
            return ret;
        }

        /// <summary>
        /// Same fill-then-close pattern as the other GetAllBySQLAsTable methods: the rows are
        /// copied in before the connection is disposed.
        /// </summary>
        public static System.Data.DataTable GetAllBySQLAsTable(string query)
        {
            using (BELNOLIO.Helpers.ODBC.ODBCHelper sqlHelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
            {
                using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(query, sqlHelper.Connection))
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    using (System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter(cmd))
                    {
                        dataAdapter.Fill(dt);
                        return dt;
                    }
                }
            }
        }
    }
}
