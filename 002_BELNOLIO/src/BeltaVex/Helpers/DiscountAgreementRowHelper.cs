/*
 * Builds lists of T from customer discount rows in one of two ways. It either walks records with
 * the ADK navigation calls of a CustomerDiscountRow, or reads them into a DataTable over ODBC.
 * Each element is made through Activator, which needs a public parameterless constructor, and
 * filled by IDiscountAgreementModelRow.CreateFrom. That method takes either the navigated model or
 * a DataRow, so T must implement the interface.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using BELNOLIO.Helpers.ODBC;
using System;
using System.Collections.Generic;
using System.Data;

namespace BeltaVex.Helpers
{
    public class DiscountAgreementRowHelper<T>
    {
        public static List<T> Get(string[] agreements)
        {
            var ls = new List<T>();
            using (var model = new CustomerDiscountRow())
            {
                // Set before any find, so the searches and next-steps below move through records
                // in this order.
                model.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.BY_NAME;
                foreach (string agreement in agreements)
                {
                    // Codes that are not found add nothing to the list.
                    if (!model.AdkNavFind(agreement, true, true))
                        continue;

                    // Every row of the agreement, up to the next agreement's code.
                    while (model.Code.ToUpper() == agreement.ToUpper())
                    {
                        var t = (T)Activator.CreateInstance(typeof(T));
                        (t as IDiscountAgreementModelRow).CreateFrom(model);

                        ls.Add(t);

                        // Ends this agreement when navigation reports no further record. Since one
                        // model is reused, the next agreement starts with its own find.
                        if (!model.AdkNavNext())
                            break;
                    }
                }
            }
            return ls;
        }

        /// <summary>
        /// The caller's model is not disposed here. The loop starts from its first record and adds
        /// one T per record it steps to.
        /// </summary>
        public static List<T> Get(CustomerDiscountRow model)
        {
            var ls = new List<T>();
            for (var hasMore = model.AdkNavFirst(); hasMore; hasMore = model.AdkNavNext(1))
            {
                var t = (T)Activator.CreateInstance(typeof(T));
                (t as IDiscountAgreementModelRow).CreateFrom(model);

                ls.Add(t);
            }
            return ls;
        }

        #region Advanced

        /// <summary>
        /// Reads the whole table with a query built from the CustomerDiscountRow type. It adds one
        /// T per returned row, in the table's row order.
        /// </summary>
        public static List<T> GetFromDiscountAgreementRowsSQL()
        {
            var ls = new List<T>();

            using (BELNOLIO.Helpers.ODBC.ODBCHelper odbcHelper = AdkUtils.GetSQLHelper(true))
            {
                string query = BELNOLIO.Helpers.ODBC.ODBCHelperExtension.ToSQL(typeof(BELNOLIO.Adk.Models.CustomerDiscountRow));

                using (DataTable rows = odbcHelper.GetAsTable(query))
                {
                    for (int i = 0; i < rows.Rows.Count; i++)
                    {
                        DataRow row = rows.Rows[i];
                        var t = (T)Activator.CreateInstance(typeof(T));
                        (t as IDiscountAgreementModelRow).CreateFrom(row);

                        ls.Add(t);
                    }
                }
                
            }

            return ls;
        }

        public static List<T> GetFromDiscountAgreementRowsSQLAndCondition(string cond)
        {
            var ls = new List<T>();

            using (BELNOLIO.Helpers.ODBC.ODBCHelper odbcHelper = AdkUtils.GetSQLHelper(true))
            {
                // Differs from the method above only in passing cond to ToSQL when the query is
                // built.
                string query = BELNOLIO.Helpers.ODBC.ODBCHelperExtension.ToSQL(typeof(BELNOLIO.Adk.Models.CustomerDiscountRow), cond);

                using (DataTable rows = odbcHelper.GetAsTable(query))
                {
                    for (int i = 0; i < rows.Rows.Count; i++)
                    {
                        DataRow row = rows.Rows[i];
                        var t = (T)Activator.CreateInstance(typeof(T));
                        (t as IDiscountAgreementModelRow).CreateFrom(row);

                        ls.Add(t);
                    }
                }

            }

            return ls;
        }

        #endregion

    }
}
