/*
 * Wraps one OLE DB connection and runs queries into DataTables. The constructor opens the
 * connection by default, and GetAsTable fills a new table through a data adapter. Dispose releases
 * the connection and sets the field to null, after which the helper can't run queries any more.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Odbc;
using System.Data.OleDb;

using System.Reflection;

namespace BELNOLIO.Helpers.ODBC
{
    public class ODBCHelper : IDisposable
    {
        public static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private OleDbConnection thesqlconnection;

        public ODBCHelper(string connectionstring, bool connect = true)
        {
            thesqlconnection = new OleDbConnection(connectionstring);
            // With connect false the connection stays closed. Fill then opens it for the duration
            // of each query and closes it again.
            if (connect)
            {
                Connect();
            }
        }

        public OleDbConnection Connection { get { return thesqlconnection; } }

        #region IDisposable Members

        /// <summary>
        /// The nested flag is not consulted. Calling Dispose a second time does nothing because the
        /// field is already null.
        /// </summary>
        public void Dispose(bool nested)
        {
            if (thesqlconnection != null)
            {
                thesqlconnection.Dispose();
            }
            thesqlconnection = null;
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

        private void Connect(string constring = null)
        {
            thesqlconnection.Open();
        }

        public DataTable GetAsTable(string query, params object[] p)
        {
            // A null or empty p goes to the plain overload, so a call without arguments never
            // creates parameters.
            if (p == null || p.Count() == 0)
                return GetAsTable(query);

            using (OleDbCommand cmd = new OleDbCommand(query, Connection))
            {
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(cmd))
                {
                    DataTable results = new DataTable("Name");

                    // OLE DB binds parameters by position, not by name, so each value fills the
                    // next "?" in query: ("... where kundnr = ? and levadrid = ?", "1001", 5)
                    // binds "1001" first and 5 second.
                    var clonedparams = p.Select(q => new OleDbParameter() { Value = q }).ToArray();

                    cmd.Parameters.AddRange(clonedparams);
                    try
                    {
                        adapter.Fill(results);
                        return results;
                    }
                    catch (Exception ex)
                    {
                        // On failure the query text is logged with the error, the partly filled
                        // table is disposed and the original exception is rethrown. On success the
                        // caller owns the returned table.
                        logger.Error("Misslyckades\r\n " + query, ex);
                        results.Dispose();
                        throw;
                    }
                }
            }
        }

        public DataTable GetAsTable(string query)
        {
            using (OleDbCommand cmd = new OleDbCommand(query, Connection))
            {
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(cmd))
                {
                    DataTable results = new DataTable("Name");
                    try
                    {
                        adapter.Fill(results);
                        return results;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Misslyckades\r\n " + query, ex);
                        results.Dispose();
                        throw;
                    }
                }
            }
        }
    }
}
