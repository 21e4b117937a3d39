/*
 * Reads and adds rows of the SPRAK table through the common files SQL helper and OleDb, and maps
 * them, or the records of a caller's ADK Language model, into lists of caller-chosen T. Both read
 * paths build T through a parameterless constructor and ILanguageCache.CreateFrom;
 * LanguageLookupModel is such a T and can also be built straight from either source through its
 * constructors.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using BELNOLIO.Helpers.ODBC;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace BeltaVex.Helpers
{
    public class LanguageHelper<T>
    {
        public static void AddLanguageBySQL(string code, bool iso, string name)
        {
            using (ODBCHelper sqlhelper = AdkUtils.GetCommonFilesSQLHelper(true))
            {
                var q = AdkUtils.IsSqlVersion ?
                    "INSERT INTO[dbo].[SPRAK] (SPRAAKKOD ,BENAEMN, ISO) VALUES (?, ?, ? ) " :
                    "INSERT INTO sprak (SPRAAKKOD ,BENAEMN, ISO) VALUES (?, ?, ? ) ";
                using (var cmd = new OleDbCommand(q, sqlhelper.Connection))
                {
                    var prmlist = new List<OleDbParameter>();
                    // OleDb binds ? placeholders by position, not by name, so these three must
                    // stay in the column order of the INSERT; the code is stored uppercased, so
                    // "sv" becomes "SV", and iso is written as 1 or 0.
                    prmlist.Add(new OleDbParameter("SPRAAKKOD", code.ToUpper()));
                    prmlist.Add(new OleDbParameter("BENAEMN", name));
                    prmlist.Add(new OleDbParameter("ISO", (iso ? 1 : 0)));
                    cmd.Parameters.AddRange(prmlist.ToArray());
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static DataTable GetAllBySQLAsTable()
        {
            using (ODBCHelper sqlhelper = AdkUtils.GetCommonFilesSQLHelper())
            {
                var q = AdkUtils.IsSqlVersion ? 
                    "SELECT SPRAAKKOD, BENAEMN, ISO FROM [dbo].[SPRAK] " :
                    "SELECT SPRAAKKOD, BENAEMN, ISO FROM sprak ";

                using (var cmd = new OleDbCommand(q, sqlhelper.Connection))
                {
                    var ds = new DataTable();
                    using (var da = new OleDbDataAdapter(cmd))
                    {
                        da.Fill(ds);
                        return ds;
                    }
                }
            }
        }

        public static List<T> GetAllBySQL()
        {
            var r = new List<T>();

            using (DataTable ds = GetAllBySQLAsTable())
            {
                for (var i = 0; i < ds.Rows.Count; i++)
                {
                    var dr = ds.Rows[i];
                    var newobject = (T)Activator.CreateInstance(typeof(T));
                    (newobject as ILanguageCache).CreateFrom(dr);
                    r.Add(newobject);
                }
            }
            return r;
        }

        /// <summary>
        /// Walks the caller's model from its first record without setting a sort order or disposing
        /// it; the model stays owned by the caller.
        /// </summary>
        public static List<T> GetAll(Language adkmodel)
        {
            var r = new List<T>();

            var exists = adkmodel.AdkNavFirst();
            while (exists)
            {
                var newobject = (T)Activator.CreateInstance(typeof(T));
                (newobject as ILanguageCache).CreateFrom(adkmodel);
                r.Add(newobject);
                exists = adkmodel.AdkNavNext();
            }
            return r;
        }
    }

    public class LanguageLookupModel : ILanguageCache
    {
        public LanguageLookupModel()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor, then copies from the model; the DataRow
        /// constructor does the same for a row.
        /// </summary>
        public LanguageLookupModel(Language model) : this()
        {
            CreateFrom(model);
        }

        public LanguageLookupModel(DataRow datarow) : this()
        {
            CreateFrom(datarow);
        }

        public string Code { get; set; }
        public bool IsISO { get; set; }
        public string Text { get; set; }

        public void CreateFrom(Language model)
        {
            IsISO = model.ISO;
            Code = model.Code;
            Text = model.Text;
        }

        public void CreateFrom(DataRow r)
        {
            // A DBNull ISO reads as false, otherwise Convert.ToBoolean turns the stored value into
            // a bool, for instance 1 into true; DBNull text columns become empty and others are
            // trimmed.
            IsISO = (r["ISO"] != System.DBNull.Value ? System.Convert.ToBoolean(r["ISO"]) : false);
            Code = (r["SPRAAKKOD"] == System.DBNull.Value ? string.Empty : r["SPRAAKKOD"].ToString().Trim());
            Text = (r["BENAEMN"] == System.DBNull.Value ? string.Empty : r["BENAEMN"].ToString().Trim());
        }
    }
}
