/*
 * Builds lists of caller-chosen T objects that implement IProfitCentreModel from profit centres,
 * either by walking a caller-owned ProfitCentre ADK model or from SQL. GetBySQL without arguments
 * supplies a fixed query and delegates to GetBySQL(query). That overload takes its rows from
 * GetAllBySQLAsTable and passes each one to CreateFrom(DataRow).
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
    public class ProfitCentreHelper<T>
    {
        public static List<T> GetAll(ProfitCentre model)
        {
            var ls = new List<T>();
            // The model is not disposed here; AdkNavFirst restarts it, so the caller's earlier
            // position is lost.
            for (var hasMore = model.AdkNavFirst(); hasMore; hasMore = model.AdkNavNext(1))
            {
                var t = (T)Activator.CreateInstance(typeof(T));
                (t as IProfitCentreModel).CreateFrom(model);

                ls.Add(t);
            }
            return ls;
        }

        public static List<T> GetBySQL()
        {
            // This query uses one text for both database kinds and returns the AAR_ID, RESENH and
            // NAMN columns that ProfitCentreLM.CreateFrom(DataRow) reads.
            string query = "select AAR_ID, RESENH, NAMN from RESENH ";

            return GetBySQL(query);
        }

        /// <summary>
        /// A custom query must return the columns that T's CreateFrom(DataRow) reads; the table is
        /// disposed once the list has been built.
        /// </summary>
        public static List<T> GetBySQL(string query)
        {
            var ls = new List<T>();

            using (DataTable dt = GetAllBySQLAsTable(query))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow r = dt.Rows[i];
                    var t = (T)Activator.CreateInstance(typeof(T));
                    (t as IProfitCentreModel).CreateFrom(r);

                    ls.Add(t);
                }
            }
            return ls;
        }

        /// <summary>
        /// Get all ProfitCentre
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
                        // Only the filled table outlives the disposed command, adapter and SQL
                        // helper, and the caller owns it.
                        adp.Fill(dt);
                        return dt;
                    }
                }
            }
        }
    }
}
