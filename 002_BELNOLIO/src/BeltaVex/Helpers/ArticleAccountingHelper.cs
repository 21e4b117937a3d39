/*
 * Extension methods that copy every ArticleAccounting record into detached lookup models, returned
 * either as a list or as a dictionary keyed by upper-cased code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public static class ArticleAccountingHelper
    {
        /// <summary>
        /// Moves the caller's cursor to the end and does not dispose it; each model is built before
        /// AdkNavNext, so it copies the current record.
        /// </summary>
        public static List<ArticleAccountingLookupModel> Get(this ArticleAccounting model)
        {
            var ret = new List<ArticleAccountingLookupModel>();
            var rslt = model.AdkNavFirst();
            while (rslt)
            {
                var a = new ArticleAccountingLookupModel(model);
                rslt = model.AdkNavNext(1);
                ret.Add(a);
            }
            return ret;
        }

        public static Dictionary<string, ArticleAccountingLookupModel> ToDictCode (this ArticleAccounting model)
        {
            var items = Get(model);
            // Drops null or empty codes and keeps the first record for each upper-cased code, so
            // ToDictionary meets no duplicate key: "abc" then "ABC" gives one key "ABC" holding
            // the "abc" record.
            return items.Where(w => !string.IsNullOrEmpty(w.Code)).GroupBy(w => (w.Code??string.Empty).ToUpper()).Select(y => y.First()).ToDictionary(d => (d.Code??string.Empty).ToUpper());
        }
    }

    public class ArticleAccountingLookupModel
    {
        public ArticleAccountingLookupModel(ArticleAccounting model)
        {
            this.Code = model.Code;
            this.Text = model.Text;
            this.ProfitCentre = model.ProfitCentre;
            this.Project = model.Project;
            this.AccountStockChange = model.AccountStockChange;
        }

        public string AccountStockChange { get; set; }
        public string Code { get; set; }
        public string ProfitCentre { get; set; }
        public string Project { get; set; }
        public string Text { get; set; }
    }
}
