/*
 * Builds lists of caller-chosen T from customers, either via the ADK Customer model or from the
 * rows of a SQL query the caller supplies. Each T is created through its parameterless constructor
 * and filled by ICustomerCacheModel.CreateFrom with the current record or a DataRow.
 */
using BELNOLIO.Adk.Models;
using BELNOLIO.Helpers.ODBC;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace BeltaVex.Helpers
{
    public class CustomerHelper<T>
    {
        public static List<T> Get(string[] customernumbers)
        {
            var r = new List<T>();

            using (var model = new Customer())
            {
                foreach (var customerno in customernumbers)
                {
                    // Each found number yields exactly one T; numbers not found are skipped and
                    // repeated numbers give repeated entries. No sort order is set, so the find
                    // uses the order the Customer model starts with.
                    var exists = model.AdkNavFind(customerno, true, true);
                    if (!exists)
                        continue;
                    

                    var newobject = (T)Activator.CreateInstance(typeof(T));
                    (newobject as ICustomerCacheModel).CreateFrom(model);
                    r.Add(newobject);
                }
            }


            return r;
        }

        public static List<T> GetAll()
        {
            var r = new List<T>();

            using (var model = new Customer())
            {
                var success = model.AdkNavFirst();
                while (success)
                {
                    var newobject = (T)Activator.CreateInstance(typeof(T));
                    (newobject as ICustomerCacheModel).CreateFrom(model);
                    r.Add(newobject);
                    success = model.AdkNavNext();
                }
            }


            return r;
        }

        public static DataTable GetAllBySQLAsTable(string query)
        {
            // The query text runs exactly as given, with no parameters; the returned table
            // outlives the disposed command and connection and belongs to the caller.
            using (ODBCHelper sqlhelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper())
            using (var cmd = new OleDbCommand(query, sqlhelper.Connection))
            {
                var ds = new DataTable();
                using (var da = new OleDbDataAdapter(cmd))
                {
                    da.Fill(ds);
                    return ds;
                }
            }
        }

        public static List<T> GetBySQL(string query)
        {
            var r = new List<T>();

            // An empty result gives an empty list; the table is disposed once every row is mapped.
            using (DataTable ds = GetAllBySQLAsTable(query))
            {
                for (var i = 0; i < ds.Rows.Count; i++)
                {
                    var dr = ds.Rows[i];

                    var newobject = (T)Activator.CreateInstance(typeof(T));
                    (newobject as ICustomerCacheModel).CreateFrom(dr);
                    r.Add(newobject);
                }
            }


            return r;
        }
    }
}
