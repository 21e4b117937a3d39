/*
 * Builds lists of caller-chosen T objects for verification series, either by walking the ADK
 * VerificateSeries register or from rows of a caller-supplied SQL query. Both paths create each T
 * through its parameterless constructor and fill it through IVerSeriesCacheModel.CreateFrom. That
 * method receives either the positioned model or a DataRow. GetBySQL takes its table from
 * GetAllBySQLAsTable and disposes it after converting the rows.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using BELNOLIO.Helpers.ODBC;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace BeltaVex.Helpers
{
    public class VerificateSeriesHelper<T>
    {
        /// <summary>
        /// Get all VerificateSeries
        /// </summary>
        public static List<T> GetAll()
        {
            var ls = new List<T>();
            using (var model = new VerificateSeries())
            {
                // Setting the sort order before AdkNavFirst makes the list follow
                // verification-number order.
                model.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.BY_VERIFICATION_NUMBER;
                bool hasMore = model.AdkNavFirst();
                while (hasMore)
                {
                    // T must implement IVerSeriesCacheModel, or the as cast yields null and the
                    // next call throws NullReferenceException.
                    var t = (T)Activator.CreateInstance(typeof(T));
                    (t as IVerSeriesCacheModel).CreateFrom(model);

                    ls.Add(t);
                    hasMore = model.AdkNavNext(1);
                }
            }
            return ls;
        }

        /// <summary>
        /// Get all VerificateSeries
        /// </summary>
        public static DataTable GetAllBySQLAsTable(string query)
        {
            using (ODBCHelper odbc = AdkUtils.GetSQLHelper(true))
            {
                using (OleDbCommand command = new OleDbCommand(query, odbc.Connection))
                {
                    DataTable dt = new DataTable();
                    using (OleDbDataAdapter adp = new OleDbDataAdapter(command))
                    {
                        // The command, adapter and SQL helper are disposed on return, so only the
                        // filled table survives and the caller owns it.
                        adp.Fill(dt);
                        return dt;
                    }
                }
            }
        }

        public static List<T> GetBySQL(string query)
        {
            var ls = new List<T>();

            // The query must return the columns that T's CreateFrom(DataRow) reads; an empty
            // result gives an empty list.
            using (DataTable dt = GetAllBySQLAsTable(query))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow r = dt.Rows[i];
                    var t = (T)Activator.CreateInstance(typeof(T));
                    (t as IVerSeriesCacheModel).CreateFrom(r);

                    ls.Add(t);
                }
            }

            return ls;
        }
    }
}
