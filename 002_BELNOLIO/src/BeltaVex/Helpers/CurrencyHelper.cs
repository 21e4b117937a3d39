/*
 * Loads currency codes into lists of caller-chosen T objects that implement ICurrencyCache. The
 * rows come either from a SQL query over the currency table or from walking a caller-owned ADK
 * Currency model. GetAllBySQLAsTable chooses the SELECT text by AdkUtils.IsSqlVersion and returns
 * a filled DataTable. GetAllBySQL feeds each row of that table to CreateFrom(DataRow) and then
 * disposes the table.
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
    public class CurrencyHelper<T>
    {
        #region GetAll
        public static DataTable GetAllBySQLAsTable()
        {
            using (ODBCHelper odbc = AdkUtils.GetCommonFilesSQLHelper(true))
            {
                string select;
                // Both query forms return the single VALUTAKOD column; only the table naming
                // differs between the SQL-server form and the other form.
                if (AdkUtils.IsSqlVersion)
                {
                    select = $@"SELECT VALUTAKOD FROM [dbo].[VALUTA] ";
                }
                else
                {
                    select = $@"SELECT VALUTAKOD  FROM valuta ";
                }


                using (OleDbCommand command = new OleDbCommand(select, odbc.Connection))
                {
                    DataTable dt = new DataTable();
                    using (OleDbDataAdapter adp = new OleDbDataAdapter(command))
                    {
                        // On success the command, adapter and helper are disposed and the caller
                        // owns the returned table.
                        adp.Fill(dt);
                        return dt;
                    }
                }
            }
        }
        /// <summary>
        /// Get all Currency
        /// </summary>
        public static List<T> GetAllBySQL()
        {
            var ls = new List<T>();

            using (DataTable dt = GetAllBySQLAsTable())
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A table with no rows gives an empty list, not null.
                    var t = (T)Activator.CreateInstance(typeof(T));
                    (t as ICurrencyCache).CreateFrom(dt.Rows[i]);

                    ls.Add(t);
                }
            }



            
            return ls;
        }

        /// <summary>
        /// Get all Currency
        /// </summary>
        public static List<T> GetAll(Currency adkmodel)
        {
            var ls = new List<T>();

            // The model stays owned by the caller and is not disposed here; AdkNavFirst restarts
            // it from its first record under whatever sort order it already has.
            for (var hasMore = adkmodel.AdkNavFirst(); hasMore; hasMore = adkmodel.AdkNavNext(1))
            {
                var t = (T)Activator.CreateInstance(typeof(T));
                (t as ICurrencyCache).CreateFrom(adkmodel);

                ls.Add(t);
            }
            return ls;
        }
        #endregion
    }
}
