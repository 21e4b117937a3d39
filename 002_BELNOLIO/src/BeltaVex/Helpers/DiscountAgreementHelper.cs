/*
 * Fetches discount agreements into lists of caller-chosen T objects that implement
 * IDiscountAgreementModel. It draws on three sources: a lookup by codes through the ADK, a full
 * walk of a caller-owned ADK model, and SQL that ODBCHelperExtension.ToSQL builds from the
 * DiscountAgreement model type, with or without a condition. Each entry is created with T's
 * parameterless constructor and filled by CreateFrom. CreateFrom receives the ADK model or a
 * DataRow, depending on the path.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using BELNOLIO.Helpers.ODBC;
using System;
using System.Collections.Generic;
using System.Data;

namespace BeltaVex.Helpers
{
    public class DiscountAgreementHelper<T>
    {
        public static List<T> Get(string[] agreements)
        { 
            var ls = new List<T>();
            using (var model = new DiscountAgreement())
            {
                // AdkNavFind below runs under this code sort order, and each string from
                // agreements is passed to it as the search key.
                model.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.BY_CODE;
                foreach (string agreement in agreements)
                {
                    // Keys that are not found are skipped without error, so the result can be
                    // shorter than the input. A key listed twice yields two entries, and the list
                    // keeps the order of the input array.
                    if (!model.AdkNavFind(agreement, true, true))
                        continue;

                    var t = (T)Activator.CreateInstance(typeof(T));
                    (t as IDiscountAgreementModel).CreateFrom(model);

                    ls.Add(t);
                }
            }
            return ls;
        }

        public static List<T> Get(DiscountAgreement model)
        {
            var ls = new List<T>();
            // This overload neither sets the sort order nor disposes the model. Both stay with the
            // caller, and AdkNavFirst moves the model's cursor back to its first record.
            for (var hasMore = model.AdkNavFirst(); hasMore; hasMore = model.AdkNavNext(1))
            {
                var t = (T)Activator.CreateInstance(typeof(T));
                (t as IDiscountAgreementModel).CreateFrom(model);

                ls.Add(t);
            }
            return ls;
        }

        #region Advanced

        public static List<T> GetFromDiscountAgreementsSQL()
        {
            var ls = new List<T>();

            using (BELNOLIO.Helpers.ODBC.ODBCHelper odbcHelper = AdkUtils.GetSQLHelper(true))
            {
                // The query text is generated from the DiscountAgreement type, so the rows carry
                // the columns that type maps to.
                string query = BELNOLIO.Helpers.ODBC.ODBCHelperExtension.ToSQL(typeof(BELNOLIO.Adk.Models.DiscountAgreement));

                using (DataTable rows = odbcHelper.GetAsTable(query))
                {
                    for (int i = 0; i < rows.Rows.Count; i++)
                    {
                        DataRow row = rows.Rows[i];
                        var t = (T)Activator.CreateInstance(typeof(T));
                        (t as IDiscountAgreementModel).CreateFrom(row);

                        ls.Add(t);
                    }
                }
                
            }

            return ls;
        }

        public static List<T> GetFromDiscountAgreementsSQLAndCondition(string cond)
        {
            var ls = new List<T>();

            using (BELNOLIO.Helpers.ODBC.ODBCHelper odbcHelper = AdkUtils.GetSQLHelper(true))
            {
                // The cond text is handed to ToSQL together with the model type; how it is joined
                // into the generated query is decided there.
                string query = BELNOLIO.Helpers.ODBC.ODBCHelperExtension.ToSQL(typeof(BELNOLIO.Adk.Models.DiscountAgreement), cond);

                // GetAsTable runs on the same helper, which is disposed after the table and its
                // rows have been consumed.
                using (DataTable rows = odbcHelper.GetAsTable(query))
                {
                    for (int i = 0; i < rows.Rows.Count; i++)
                    {
                        DataRow row = rows.Rows[i];
                        var t = (T)Activator.CreateInstance(typeof(T));
                        (t as IDiscountAgreementModel).CreateFrom(row);

                        ls.Add(t);
                    }
                }

            }

            return ls;
        }

        #endregion
    }
}
