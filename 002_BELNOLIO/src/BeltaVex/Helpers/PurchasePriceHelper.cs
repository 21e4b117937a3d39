/*
 * Fetches purchase prices into lists of caller-chosen T objects that implement
 * IPurchasePriceItemModel. There are three routes: a lookup by keys through the ADK, a full walk
 * of a caller-owned ADK model, and SQL generated by ODBCHelperExtension.ToSQL from the
 * PurchasePrice model type. The advanced SQL form can take a condition, extra column pairs and a
 * join. Every entry comes from T's parameterless constructor and is filled by CreateFrom, with the
 * ADK model or a DataRow depending on the route.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using BELNOLIO.Helpers.ODBC;
using System;
using System.Collections.Generic;
using System.Data;

namespace BeltaVex.Helpers
{
    public class PurchasePriceHelper<T>
    {
        public static List<T> Get(string[] purchaseprices)
        { 
            var ls = new List<T>();

            using (var model = new PurchasePrice())
            {
                // AdkNavFind below runs under the supplier-article sort order, and each input
                // string is handed to it as the key.
                model.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.BY_SUPPLIER_ARTICLE;
                
                foreach (string purchasePrice in purchaseprices)
                {
                    // Keys that are not found are dropped silently, so the list can be shorter
                    // than the input. Duplicated keys give duplicated entries, and the input order
                    // is kept.
                    if (!model.AdkNavFind(purchasePrice, true, true))
                        continue;
                    var t = (T)Activator.CreateInstance(typeof(T));
                    (t as IPurchasePriceItemModel).CreateFrom(model);

                    ls.Add(t);
                }
            }
            return ls;
        }

        public static List<T> Get(PurchasePrice model)
        {        
            var ls = new List<T>();
            // This overload neither sets the sort order nor disposes the model; the caller's sort
            // order decides the list order.
            for (var hasMore = model.AdkNavFirst(); hasMore; hasMore = model.AdkNavNext(1))
            {
                var t = (T)Activator.CreateInstance(typeof(T));
                (t as IPurchasePriceItemModel).CreateFrom(model);

                ls.Add(t);
            }
            return ls;
        }

        #region Advanced

        public static List<T> GetFromPurchasePricesSQL()
        {
            var ls = new List<T>();

            using (BELNOLIO.Helpers.ODBC.ODBCHelper odbcHelper = AdkUtils.GetSQLHelper(true))
            {
                // The generated query follows the PurchasePrice type, so the rows carry the
                // columns that type maps to.
                string query = BELNOLIO.Helpers.ODBC.ODBCHelperExtension.ToSQL(typeof(BELNOLIO.Adk.Models.PurchasePrice));

                using (DataTable rows = odbcHelper.GetAsTable(query))
                {
                    for (int i = 0; i < rows.Rows.Count; i++)
                    {
                        DataRow row = rows.Rows[i];
                        var t = (T)Activator.CreateInstance(typeof(T));
                        (t as IPurchasePriceItemModel).CreateFrom(row);

                        ls.Add(t);
                    }
                }

            }

            return ls;
        }

        public static List<T> GetFromPurchasePricesSQLAdvanced(string cond, Tuple<string, string>[] extra = null, string join = null)
        {
            var ls = new List<T>();

            using (BELNOLIO.Helpers.ODBC.ODBCHelper odbcHelper = AdkUtils.GetSQLHelper(true))
            {
                string query;

                // With no extra pairs and no join, the shorter ToSQL overload gets only cond. If
                // either one is given, all three go to the longer overload, so extra may be null
                // when only join is set and join may be null when only extra is set.
                if (extra == null && string.IsNullOrEmpty(join)) 
                {
                    query = BELNOLIO.Helpers.ODBC.ODBCHelperExtension.ToSQL(typeof(BELNOLIO.Adk.Models.PurchasePrice), cond);
                }
                else
                {
                    query = BELNOLIO.Helpers.ODBC.ODBCHelperExtension.ToSQL(typeof(BELNOLIO.Adk.Models.PurchasePrice), cond, extra, join);
                }

                // The helper stays open until every row has been converted, then it and the table
                // are disposed.
                using (DataTable rows = odbcHelper.GetAsTable(query))
                {
                    for (int i = 0; i < rows.Rows.Count; i++)
                    {
                        DataRow row = rows.Rows[i];
                        var t = (T)Activator.CreateInstance(typeof(T));
                        (t as IPurchasePriceItemModel).CreateFrom(row);

                        ls.Add(t);
                    }
                }
            }

            return ls;
        }

        #endregion
    }
}
