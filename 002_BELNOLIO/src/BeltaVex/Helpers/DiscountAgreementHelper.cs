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
                model.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.BY_CODE;
                foreach (string agreement in agreements)
                {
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
            for (var finished = model.AdkNavFirst(); finished; finished = model.AdkNavNext(1))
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
                string query = BELNOLIO.Helpers.ODBC.ODBCHelperExtension.ToSQL(typeof(BELNOLIO.Adk.Models.DiscountAgreement));

                using (DataTable orders = odbcHelper.GetAsTable(query))
                {
                    for (int orderinx = 0; orderinx < orders.Rows.Count; orderinx++)
                    {
                        DataRow orderRow = orders.Rows[orderinx];
                        var t = (T)Activator.CreateInstance(typeof(T));
                        (t as IDiscountAgreementModel).CreateFrom(orderRow);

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
                string query = BELNOLIO.Helpers.ODBC.ODBCHelperExtension.ToSQL(typeof(BELNOLIO.Adk.Models.DiscountAgreement), cond);

                using (DataTable orders = odbcHelper.GetAsTable(query))
                {
                    for (int orderinx = 0; orderinx < orders.Rows.Count; orderinx++)
                    {
                        DataRow orderRow = orders.Rows[orderinx];
                        var t = (T)Activator.CreateInstance(typeof(T));
                        (t as IDiscountAgreementModel).CreateFrom(orderRow);

                        ls.Add(t);
                    }
                }

            }

            return ls;
        }

        #endregion
    }
}
