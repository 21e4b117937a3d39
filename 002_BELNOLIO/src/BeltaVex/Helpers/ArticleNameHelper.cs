/*
 * Loads article name records into lists of a caller-chosen type T, either by walking an ADK
 * ArticleNames model or by reading the ARTBEN table through OleDb. Each path creates one T per
 * record and passes the current record or DataRow to IArticleNameCache.CreateFrom. The
 * parameterless overloads own and dispose the model and set its sort order before delegating.
 * ArticleNameLM is a T whose Key joins article number and code.
 */
using static AdkNet4Wrapper.Api;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace BeltaVex.Helpers
{
    public class ArticleNameHelper<T>
    {
        public static List<T> Get(string[] articles)
        {
            using (var model = new BELNOLIO.Adk.Models.ArticleNames())
            {
                // The per-article loop in the overload below stops at the first record whose Artnr
                // differs, so one article's records must sit next to each other under this sort
                // order.
                model.AdkSortOrder = ADK_SORT_ORDER._ARTNR_SPRAAKKOD;
                return Get(model, articles);
            }
        }

        /// <summary>
        /// Precondition: that the model object has its sortorder set right 
        /// to have it group all article names the same together.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="articles"></param>
        public static List<T> Get(BELNOLIO.Adk.Models.ArticleNames a, string[] articles)
        {
            var r = new List<T>();

            // Articles not found are skipped; an article listed twice yields its records twice.
            foreach (var article in articles)
            {
                var exists = a.AdkNavFind(article, true, true);
                if (!exists)
                    continue;

                // Compared case-insensitively: a request for "ab12" collects records with Artnr
                // "AB12" until the next article number or the end of the table.
                while (a.Artnr.ToUpper() == article.ToUpper())
                {
                    // T needs a public parameterless constructor, and because the as cast gives
                    // null for a T without IArticleNameCache, the CreateFrom call would then throw
                    // NullReferenceException.
                    var newobject = (T)Activator.CreateInstance(typeof(T));
                    (newobject as IArticleNameCache).CreateFrom(a);
                    r.Add(newobject);

                    if (!a.AdkNavNext())
                        break;
                }
            }

            return r;
        }

        public static List<T> Get()
        {
            using (var model = new BELNOLIO.Adk.Models.ArticleNames())
            {
                model.AdkSortOrder = ADK_SORT_ORDER._ARTNR_SPRAAKKOD;
                return Get(model);
            }
        }

        public static List<T> Get(BELNOLIO.Adk.Models.ArticleNames model)
        {
            var r = new List<T>();

            // The sort order is set on the caller's model as well, so a model passed in is left in
            // this order after the walk.
            model.AdkSortOrder = ADK_SORT_ORDER._ARTNR_SPRAAKKOD;
            bool success = model.AdkNavFirst();
            while (success)
            {
                var newobject = (T)Activator.CreateInstance(typeof(T));
                (newobject as IArticleNameCache).CreateFrom(model);
                r.Add(newobject);

                success = model.AdkNavNext();
            }

            return r;
        }

        public static DataTable GetAllBySQLAsTable()
        {
            using (var sqlhelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper())
            {
                var sql1 = "SELECT SPRAAKKOD, ARTNR, BENAEMN, BENAEMN_X FROM [dbo].[ARTBEN]";
                var sql2 = "SELECT SPRAAKKOD, ARTNR, BENAEMN, BENAEMN_X FROM ARTBEN";

                // IsSqlVersion picks the dbo-qualified, bracketed table name; otherwise the bare
                // name is used.
                using (var cmd = new OleDbCommand(BELNOLIO.Adk.AdkUtils.IsSqlVersion ? sql1 : sql2, sqlhelper.Connection))
                {
                    var ds = new DataTable();
                    using (var da = new OleDbDataAdapter(cmd))
                    {
                        da.Fill(ds);
                        // The filled table holds its own copy of the rows, so it stays usable
                        // after the command and connection are disposed; the caller owns and
                        // disposes it.
                        return ds;
                    }
                }
            }
        }

        public static List<T> GetAllBySQL()
        {
            var r = new List<T>();

            using (DataTable ds = GetAllBySQLAsTable())
                for (var i = 0; i < ds.Rows.Count; i++)
                {
                    var dr = ds.Rows[i];
                    var newobject = (T)Activator.CreateInstance(typeof(T));
                    (newobject as IArticleNameCache).CreateFrom(dr);
                    r.Add(newobject);
                }

            return r;
        }
    }

    public class ArticleNameLM : IArticleNameCache
    {
        public string ArticleNo { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Name2 { get; set; }
        public DateTime Timestamp { get; set; }
        /// <summary>
        /// Null parts count as empty: ArticleNo "ab1" and Code "sv" give "AB1_SV", and a null Code
        /// gives "AB1_".
        /// </summary>
        public string Key { get { return ((this.ArticleNo ?? string.Empty) + "_" + (this.Code ?? string.Empty)).ToUpper(); } }



        public void CreateFrom(BELNOLIO.Adk.Models.ArticleNames a)
        {
            Code = a.Code;
            ArticleNo = a.Artnr;
            Name = a.Name;
            Name2 = a.Name2;
            Timestamp = a.Timestamp;
        }

        /// <summary>
        /// DBNull columns become empty strings and others are trimmed; Timestamp is not set because
        /// the query doesn't select it, so it keeps DateTime's default.
        /// </summary>
        public void CreateFrom(DataRow r)
        {
            Code = (r["SPRAAKKOD"] == System.DBNull.Value ? string.Empty : r["SPRAAKKOD"].ToString().Trim());
            ArticleNo = (r["ARTNR"] == System.DBNull.Value ? string.Empty : r["ARTNR"].ToString().Trim());
            Name = (r["BENAEMN"] == System.DBNull.Value ? string.Empty : r["BENAEMN"].ToString().Trim());
            Name2 = (r["BENAEMN_X"] == System.DBNull.Value ? string.Empty : r["BENAEMN_X"].ToString().Trim());
        }
    }
}
