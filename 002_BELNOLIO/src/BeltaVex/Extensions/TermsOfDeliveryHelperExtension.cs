/*
 * Loads delivery terms from the ADK model into code and text snapshots and indexes them by
 * upper-cased code. The snapshot class can also be filled from a DataRow or left empty, so the
 * same type serves both ADK reads and table-based loading.
 */
using BELNOLIO.Adk.Models;
using BeltaVex.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BeltaVex.Extensions
{
    public static class TermsOfDeliveryHelperExtension
    {
        public static List<TermsOfDeliveryLM> GetAll(this TermsOfDelivery model)
        {
            var list = new List<TermsOfDeliveryLM>();

            // An empty register returns an empty list. Otherwise each pass copies the current
            // record, then steps forward until navigation fails.
            if (model.AdkNavFirst())
            {
                while (true)
                {
                    var rec = new TermsOfDeliveryLM(model);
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
        public static Dictionary<string, TermsOfDeliveryLM> ToDictCode(this TermsOfDelivery model)
        {
            var list = GetAll(model);

            // Codes "ex" and "EX" both map to the key "EX", and only the first survives. Empty
            // codes never enter the dictionary.
            var items = list.Where(w => !string.IsNullOrEmpty(w.Code))
                .GroupBy(w => (w.Code ?? string.Empty).ToUpper())
                .Select(y => y.First()).ToDictionary((d) => (d.Code ?? string.Empty).ToUpper());


            return items;
        }
    }

    /// <summary>
    /// fält som man vill använda sig av
    /// </summary>
    public class TermsOfDeliveryLM : ITermsOfDeliveryCacheModel
    {
        public TermsOfDeliveryLM(TermsOfDelivery model)
        {
            this.CreateFrom(model);
        }

        public TermsOfDeliveryLM()
        {
            Code = string.Empty;
            Text = string.Empty;
        }

        public string Code { get; set; }

        public string Text { get; set; }

        public void CreateFrom(TermsOfDelivery model)
        {
            // A null model leaves the code and text empty instead of throwing.
            if (model == null)
            {
                Code = string.Empty;
                Text = string.Empty;
                return;
            }

            this.Code = model.Code;
            this.Text = model.Text;
        }

        public void CreateFrom(DataRow model)
        {
            // Column 0 is the code and column 1 the text. DBNull becomes an empty string and
            // trailing spaces are cut, so "FCA  " is stored as "FCA".
            this.Code = model[0] == DBNull.Value ? string.Empty : Convert.ToString(model[0]).TrimEnd();
            this.Text = model[1] == DBNull.Value ? string.Empty : Convert.ToString(model[1]).TrimEnd();
        }
    }
}
