/*
 * Reads every article group through the ADK model's record navigation into detached code and text
 * snapshots. It can then index them by upper-cased code, and ToDictCode calls GetAll, so it walks
 * the full table from the first record.
 */
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeltaVex.Extensions
{
    public static class ArticleGroupsHelper
    {
        public static List<ArticleGroupLookupModel> GetAll(this ArticleGroup model)
        {
            var list = new List<ArticleGroupLookupModel>();

            // If AdkNavFirst returns false there are no records and the list comes back empty.
            // Otherwise each pass copies the current record before moving one step forward.
            if (model.AdkNavFirst())
            {
                while (true)
                {
                    var rec = new ArticleGroupLookupModel(model);
                    list.Add(rec);

                    if (!model.AdkNavNext(1)) break;
                }
            }

            return list;
        }

        /// <summary>
        /// retunerar en lookup list
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static Dictionary<string, ArticleGroupLookupModel> ToDictCode(this ArticleGroup model)
        {
            var list = GetAll(model);

            // Blank codes are dropped, and codes that differ only in case share one key, keeping
            // the first. For example "ab" then "AB" gives one entry under "AB", which also stops
            // ToDictionary throwing on a duplicate key.
            var items = list.Where(w => !string.IsNullOrEmpty(w.Code))
                .GroupBy(w => (w.Code ?? string.Empty).ToUpper())
                .Select(y => y.First()).ToDictionary((d) => (d.Code ?? string.Empty).ToUpper());


            return items;
        }
    }

    /// <summary>
    /// fält som man vill använda sig av
    /// </summary>
    public class ArticleGroupLookupModel
    {
        public ArticleGroupLookupModel(ArticleGroup model)
        {
            Code = model.Code;
            Text = model.Text;
        }

        public string Code { get; set; }

        public string Text { get; set; }
    }
}
