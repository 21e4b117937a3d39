/*
 * Reads ledger accounts into lists of a caller-chosen model type T, either by walking an Account
 * cursor or by running a SQL query and mapping each result row. Each cursor method opens its own
 * Account object and sets a sort order. It positions the cursor with AdkNavFirst or AdkNavFind,
 * then fills a new T from the current record through CreateFrom before AdkNavNext moves on. The
 * SQL path fetches a whole DataTable first and maps its rows the same way. T must implement
 * IAccountCacheModel, because the as-cast gives null otherwise and the CreateFrom call then
 * throws.
 */
using System;
using System.Collections.Generic;
using AdkNet4Wrapper;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public class AccountHelper<T> where T : new()
    {
        /// <summary>
        /// Walks every record from the first in ADK_AS_ASCENDING_2 order; no record is skipped
        /// here, whatever its active state.
        /// </summary>
        public static System.Collections.Generic.List<T> GetActive()
        {
            var ret = new List<T>();
            using (var a = new BELNOLIO.Adk.Models.Account())
            {
                a.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_AS_ASCENDING_2;
                var rslt = a.AdkNavFirst();
                while (rslt)
                {
                    var item = new T();
                    (item as IAccountCacheModel).CreateFrom(a);
                    ret.Add(item);
                    rslt = a.AdkNavNext(1);
                }
            }
            return ret;
        }
        /// <summary>
        /// Same walk as GetActive, but in ADK_AS_BY_INDEX order.
        /// </summary>
        public static System.Collections.Generic.List<T> GetAll()
        {
            var ret = new List<T>();
            using (var a = new BELNOLIO.Adk.Models.Account())
            {
                a.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_AS_BY_INDEX;
                var rslt = a.AdkNavFirst();
                while (rslt)
                {
                    var item = new T();
                    (item as IAccountCacheModel).CreateFrom(a);
                    ret.Add(item);
                    rslt = a.AdkNavNext(1);
                }
            }
            return ret;
        }

        public static System.Collections.Generic.List<T> GetActiveForYear(DateTime dt)
        {
            // Trimmed so it can compare equal to the trimmed Season_id in the loop condition.
            var yearStr = BELNOLIO.Adk.AdkHelper.GetBookingYear(dt).Trim();

            var ret = new List<T>();
            using (var a = new BELNOLIO.Adk.Models.Account())
            {
                a.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_AS_ASCENDING_2;
                // Positions the cursor at the first match for the year string. The loop then reads
                // on only while Season_id still equals it, so it stops at the first record of
                // another year.
                var rslt = a.AdkNavFind(yearStr, true, true);
                while (rslt && a.Season_id.Trim() == yearStr)
                {
                    var item = new T();
                    (item as IAccountCacheModel).CreateFrom(a);
                    ret.Add(item);
                    rslt = a.AdkNavNext(1);
                }
            }
            return ret;
        }
        /// <summary>
        /// Looks up one account code in index order; returns default(T), which is null for a
        /// reference type, when nothing matches.
        /// </summary>
        public static T Get (string Account)
        {
            using (var a = new BELNOLIO.Adk.Models.Account())
            {
                a.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_AS_BY_INDEX;
                var rslt = a.AdkNavFind(Account, true, true);
                if (rslt)
                {
                    var item = new T();
                    (item as IAccountCacheModel).CreateFrom(a);
                    return item;
                }
                else
                {
                    return default(T);
                }
            }
        }

        public static System.Data.DataTable GetAllBySQLAsTable(string query)
        {
            // The connection from GetSQLHelper is disposed when this block ends, after Fill has
            // copied all rows into the returned DataTable, which the caller then owns.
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
        /// Maps each row through the DataRow overload of CreateFrom, so the query must return the
        /// columns that overload reads; an empty result gives an empty list.
        /// </summary>
        public static System.Collections.Generic.List<T> GetBySQL(string query)
        {
            var ret = new List<T>();
            using (System.Data.DataTable dt = AccountHelper<T>.GetAllBySQLAsTable(query))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var row = dt.Rows[i];
                    var item = new T();
                    (item as IAccountCacheModel).CreateFrom(row);
                    ret.Add(item);
                }
            }
            return ret;
        }
    }
}
