/*
 * Loads countries into lists of caller-chosen T objects, either from a SQL query over the country
 * table or by walking an ADK Country model that the caller supplies. The SQL path picks one of two
 * SELECT texts by AdkUtils.IsSqlVersion and fills a DataTable. GetAllBySQL then hands each row of
 * that table to ICountryCache.CreateFrom, while the ADK path passes the positioned model itself. T
 * needs a public parameterless constructor and must implement ICountryCache.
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
    public class CountryHelper<T>
    {
        #region GetAll
        /// <summary>
        /// Get all Country
        /// </summary>
        public static DataTable GetAllBySQLAsTable()
        {
            // This connection comes from GetCommonFilesSQLHelper rather than the GetSQLHelper used
            // by the other helpers here.
            using (ODBCHelper odbc = AdkUtils.GetCommonFilesSQLHelper(true))
            {
                string select;
                // The SQL-server form names the schema-qualified [dbo].[LAND] table and the other
                // form uses the bare table name; both return the same KOD, LAND and ISO columns.
                if (AdkUtils.IsSqlVersion)
                {
                    select = $@"SELECT KOD, LAND, ISO FROM [dbo].[LAND] ";
                }
                else
                {
                    select = $@"SELECT KOD, LAND, ISO  FROM land ";
                }

                using (OleDbCommand command = new OleDbCommand(select, odbc.Connection))
                {
                    DataTable dt = new DataTable();
                    using (OleDbDataAdapter adp = new OleDbDataAdapter(command))
                    {
                        adp.Fill(dt);
                        return dt;
                    }
                }
            }
        }

        /// <summary>
        /// Get all Country
        /// </summary>
        public static List<T> GetAllBySQL()
        {
            var ls = new List<T>();
            
            // The table from GetAllBySQLAsTable is disposed here once all rows have been copied
            // into T objects.
            using (DataTable dt = GetAllBySQLAsTable())
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var t = (T)Activator.CreateInstance(typeof(T));
                    (t as ICountryCache).CreateFrom(dt.Rows[i]);

                    ls.Add(t);
                }
            }
            return ls;
        }

        /// <summary>
        /// Get all Country
        /// </summary>
        public static List<T> GetAll(Country adkmodel)
        {
            var ls = new List<T>();

            // The caller's model is not disposed here. AdkNavFirst moves its cursor, so any
            // earlier position is lost, and the model's current sort order sets the order of the
            // list.
            for (var hasMore = adkmodel.AdkNavFirst(); hasMore; hasMore = adkmodel.AdkNavNext(1))
            {
                var t = (T)Activator.CreateInstance(typeof(T));
                (t as ICountryCache).CreateFrom(adkmodel);

                ls.Add(t);
            }
            return ls;
        }
        #endregion
    }
}
