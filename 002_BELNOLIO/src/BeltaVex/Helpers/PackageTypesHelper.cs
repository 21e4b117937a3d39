/*
 * Reads every row of the forptyp table through the common files SQL helper into a DataTable and
 * turns each row into a PackageTypesLM holding code, name and description, returned as an array.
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
    public static class PackageTypesHelper
    {
        public static PackageTypesLM[] GetPackageTypes()
        {
            var r = new List<PackageTypesLM>();

            using (var ds = new DataTable("forptyp"))
            {
                using (var sqlhelper = AdkUtils.GetCommonFilesSQLHelper())
                {
                    var q = "select typ, benaemn, beskrivn from forptyp";
                    var prmlist = new List<OleDbParameter>();
                    using (var cmd = new OleDbCommand(q, sqlhelper.Connection))
                    {
                        if (prmlist.Count > 0)
                            cmd.Parameters.AddRange(prmlist.ToArray());

                        using (var da = new OleDbDataAdapter(cmd))
                        {
                            ds.TableName = "Forptyp";
                            da.Fill(ds);
                        }
                    }
                }

                // Mapping runs after the connection helper is disposed, since the rows are already
                // in the table.
                for (int i = 0; i < ds.Rows.Count; i++)
                {
                    var dr = ds.Rows[i];

                    // Columns are read by index in the SELECT order typ, benaemn, beskrivn, so
                    // changing that order changes the mapping; DBNull becomes empty and other
                    // values are trimmed.
                    r.Add(new PackageTypesLM
                    {
                        Code = (dr[0] == DBNull.Value ? string.Empty : dr[0].ToString().Trim()),
                        Name = (dr[1] == DBNull.Value ? string.Empty : dr[1].ToString().Trim()),
                        Description = (dr[2] == DBNull.Value ? string.Empty : dr[2].ToString().Trim()),
                    });
                }
            }
            return r.ToArray();
        }
    }

    public class PackageTypesLM
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
