/*
 * Reads the serienr column of prm2 through GetSQLHelper and OleDb, and stops with an exception
 * when that setting is off.
 */
using BELNOLIO.Adk;
using BELNOLIO.Helpers.ODBC;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace BeltaVex.Helpers
{
    public static class Prm2Helper
    {
        /// <summary>
        /// Checks that the serial number column is turned on in the company settings.
        /// Throws if it is turned off.
        /// </summary>
        public static void CheckSerieFlagInPrm2()
        {
            using (var dt = new DataTable("prm2"))
            {
                using (var sqlhelper = AdkUtils.GetSQLHelper())
                {
                    var q = "select serienr from prm2";
                    var prmlist = new List<OleDbParameter>();
                    using (var cmd = new OleDbCommand(q, sqlhelper.Connection))
                    {
                        if (prmlist.Count > 0)
                            cmd.Parameters.AddRange(prmlist.ToArray());

                        using (var da = new OleDbDataAdapter(cmd))
                        {
                            dt.TableName = "prm2";
                            da.Fill(dt);
                        }
                    }


                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        var dr = dt.Rows[i];
                        var v = dr[0].ToString().Trim();
                        bool b;
                        // The first row whose trimmed value bool.TryParse accepts, such as "True"
                        // or "false", decides: true returns and false throws. Rows that don't
                        // parse, such as "1", are skipped, and if none parse the method returns
                        // without throwing.
                        if (bool.TryParse(v, out b))
                        { 
                            if (b)
                                return;
                            throw new Exception("Visa kolumn för serienummer är avbockad. Se Visma företagsinställningar");

                        }
                    }

                }
            }
        }
    }
}
