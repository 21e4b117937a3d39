/*
 * Builds lists of a model type T, which must implement IProjectCacheModel, from project records.
 * It either walks a Project cursor supplied by the caller or maps the rows of a SQL query run over
 * a fresh connection.
 */
using System.Collections.Generic;
using System.Linq;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public class ProjectHelper<T> where T : new()
    {
        /// <summary>
        /// Uses and moves the caller's cursor without disposing it; an empty register gives an
        /// empty list.
        /// </summary>
        public static List<T> GetAll(Project model)
        {
            List<T> ret = new List<T>();
            for (var rslt = model.AdkNavFirst(); rslt; rslt= model.AdkNavNext(1))
            {
                var item = new T();
                (item as IProjectCacheModel).CreateFrom(model);
                ret.Add(item);
            }
            return ret;
        }
        public static List<T> GetBySQL()
        {
            // Only these three columns reach CreateFrom(DataRow) on this path.
            return GetBySQL(@"select AVSLUTATX, PROJEKT, NAMN from PROJ ");
        }
        /// <summary>
        /// Each row becomes one T, in result order.
        /// </summary>
        public static List<T> GetBySQL(string query)
        {
            var ret = new List<T>();
            using (var dt = GetAllBySQLAsTable(query))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var row = dt.Rows[i];
                    var item = new T();
                    (item as IProjectCacheModel).CreateFrom(row);
                    ret.Add(item);
                }
            }
            return ret;
        }

        public static System.Data.DataTable GetAllBySQLAsTable(string query)
        {
            // The table is filled before the connection is disposed, so the returned DataTable
            // stays readable.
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
