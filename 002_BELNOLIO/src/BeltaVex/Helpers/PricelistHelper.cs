/*
 * Loads price lists and price list items into lists of caller-chosen T, built through a
 * parameterless constructor and filled by IPriceListCacheModel or IPriceListItemCacheModel. Price
 * lists come either from the ADK PriceList model, looked up by code or walked in full, or from SQL
 * that the ToSQL extension derives from the PriceList type. Items come only through SQL derived
 * from PriceItem plus a condition. PricelistLM is a price list T that supports only the ADK path.
 */
using BELNOLIO.Adk.Models;
using BELNOLIO.Helpers;
using System.Collections.Generic;
using BELNOLIO.Helpers.ODBC;

namespace BeltaVex.Helpers
{
    public class PricelistHelper<T>
    {
        public static List<T> Get(string[] pricelists)
        {
            var r = new List<T>();

            using (var model = new PriceList())
            {
                foreach (var pricelist in pricelists)
                {
                    // Codes not found are skipped; each found code yields one T.
                    var exists = model.AdkNavFind(pricelist, true, true);
                    if (!exists)
                        continue;

                    var newobject = (T)System.Activator.CreateInstance(typeof(T));
                    (newobject as IPriceListCacheModel).CreateFrom(model);
                    r.Add(newobject);
                }

                return r;
            }
        }

        public static List<T> Get(PriceList model)
        {
            var r = new List<T>();

            // Walks the caller's model from its first record in whatever sort order it already
            // has, without disposing it.
            var exists = model.AdkNavFirst();
            while (exists)
            {
                var newobject = (T)System.Activator.CreateInstance(typeof(T));
                (newobject as IPriceListCacheModel).CreateFrom(model);
                r.Add(newobject);

                exists = model.AdkNavNext();
            }

            return r;
        }

        public static List<T> GetFromPriceListSQL()
        {
            var r = new List<T>();
            using (var sqlhelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper())
            {
                var q = typeof(PriceList).ToSQL();
                // GetAsTable returns a DataTable that this using disposes after all rows are
                // mapped.
                using (var ds = sqlhelper.GetAsTable(q))
                {
                    for (var i = 0; i < ds.Rows.Count; i++)
                    {
                        var dr = ds.Rows[i];
                        var newobject = (T)System.Activator.CreateInstance(typeof(T));
                        (newobject as IPriceListCacheModel).CreateFrom(dr);
                        r.Add(newobject);
                    }
                }
            }
            return r;
        }
    }

    public class PricelistItemHelper<T>
    {
        public static List<T> GetFromPriceListSQL()
        {
            var r = new List<T>();

            using (var sqlhelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper())
            {
                // The condition grund = 1 is handed to ToSQL, so only rows with that value are
                // mapped.
                var q = typeof(PriceItem).ToSQL("grund = 1");
                using (var ds = sqlhelper.GetAsTable(q))
                {
                    for (var i = 0; i < ds.Rows.Count; i++)
                    {
                        var dr = ds.Rows[i];
                        var newobject = (T)System.Activator.CreateInstance(typeof(T));
                        (newobject as IPriceListItemCacheModel).CreateFrom(dr);
                        r.Add(newobject);
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Get items from the price base.
        /// </summary>
        public static List<T> GetFromPriceListSQLWithQty(bool includebase = true)
        {
            var r = new List<T>();

            using (var sqlhelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper())
            {
                // includebase true passes 1 = 1, which keeps every row; false keeps only rows
                // whose grund is 0, leaving out both 1 and null.
                var ctrl = includebase ? "1 = 1" : "grund is not null and grund = 0";
                var q = typeof(PriceItem).ToSQL(ctrl);
                using (var ds = sqlhelper.GetAsTable(q))
                {
                    for (var i = 0; i < ds.Rows.Count; i++)
                    {
                        var dr = ds.Rows[i];
                        var newobject = (T)System.Activator.CreateInstance(typeof(T));
                        (newobject as IPriceListItemCacheModel).CreateFrom(dr);
                        r.Add(newobject);
                    }
                }
            }

            return r;
        }
    }

    public class PricelistLM : IPriceListCacheModel
    {
        public string Code { get; private set; }
        public string CurrencyCode { get; private set; }
        public string LanguageCode { get; private set; }
        public bool IncludingVAT { get; private set; }
        public string Text { get; private set; }
        public string Note { get; private set; }

        /// <summary>
        /// Fills the privately set properties from the model's current record; Currency lands in
        /// CurrencyCode.
        /// </summary>
        public void CreateFrom(PriceList a)
        {
            Code = a.Code;
            CurrencyCode = a.Currency;
            LanguageCode = a.LanguageCode;
            IncludingVAT = a.IncludingVat;
            Text = a.Text ;
            Note = a.Note;
        }

        /// <summary>
        /// This overload always throws NotSupportedException, so
        /// PricelistHelper&lt;PricelistLM&gt;.GetFromPriceListSQL throws as soon as the query
        /// returns a row.
        /// </summary>
        public void CreateFrom(System.Data.DataRow dr)
        {
            throw new System.NotSupportedException("PricelistLM can not be created from a data row.");
        }
    }
}
