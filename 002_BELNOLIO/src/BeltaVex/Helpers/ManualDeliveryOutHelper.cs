/*
 * Reads manual delivery-out lines into lists of caller-chosen T objects that implement
 * IDeliveryOutCacheModel. The lines come either from walking a caller-owned ManualDeliveryOut ADK
 * model or from one fixed SQL query on ARTRAD. GetAllBySQLAsTable picks the query text by
 * AdkUtils.IsSqlVersion and returns a filled DataTable. GetAllFromSql turns each row of that table
 * into a T through CreateFrom(DataRow) and then disposes the table.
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
    public class ManualDeliveryOutHelper<T>
    {
        public static List<T> GetAll(ManualDeliveryOut model)
        {
            var ls = new List<T>();
            // The caller keeps ownership of the model; AdkNavFirst moves it to its first record
            // under its current sort order.
            for (var hasMore = model.AdkNavFirst(); hasMore; hasMore = model.AdkNavNext(1))
            {
                var t = (T)Activator.CreateInstance(typeof(T));
                (t as IDeliveryOutCacheModel).CreateFrom(model);

                ls.Add(t);
            }
            return ls;
        }

        public static DataTable GetAllBySQLAsTable()
        {
            using (ODBCHelper odbc = AdkUtils.GetSQLHelper(true))
            {
                string select;
                if (AdkUtils.IsSqlVersion)
                {
                    // Only rows with typ 'MU' and an ORDNING of null or 0 are returned. The column
                    // list must keep every column that T's CreateFrom(DataRow) reads, such as
                    // KONTO, DOKNR and PRIS_ST_I for ManualDeliveryOutLookupModel, or the row
                    // indexer throws.
                    select = $@"SELECT DOKNR, ARTNR, ANTAL1, TXT, PRIS_ST_I, MAKUL, DAT, RESENH, PROJEKT, ENHET, KONTO FROM [dbo].[ARTRAD] where typ='MU' and (ORDNING is null or ORDNING = 0) ";
                }
                else
                {
                    select = $@"SELECT DOKNR, ARTNR, ANTAL1, TXT, PRIS_ST_I, MAKUL, DAT, RESENH, PROJEKT, ENHET,KONTO FROM [ARTRAD] where typ='MU' and (ORDNING is null or ORDNING = 0)  ";
                }

                using (OleDbCommand command = new OleDbCommand(select, odbc.Connection))
                {
                    DataTable dt = new DataTable();
                    // If Fill fails, the new table is disposed and the exception is rethrown
                    // unchanged; on success the caller owns the returned table.
                    try
                    {
                        using (OleDbDataAdapter adp = new OleDbDataAdapter(command))
                        {
                            adp.Fill(dt);
                            return dt;
                        }
                    }
                    catch (Exception)
                    {
                        dt.Dispose();
                        throw;
                    }
                    
                }
            }
        }


        public static List<T> GetAllFromSql()
        {
            var ls = new List<T>();

            // The table is disposed here after every row has been copied into a T.
            using (DataTable dt = GetAllBySQLAsTable())
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var t = (T)Activator.CreateInstance(typeof(T));
                    (t as IDeliveryOutCacheModel).CreateFrom(dt.Rows[i]);

                    ls.Add(t);
                }
            }
            return ls;
        }
    }
}
