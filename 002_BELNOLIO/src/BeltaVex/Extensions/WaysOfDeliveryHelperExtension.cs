/*
 * Collects ways of delivery from the ADK model as code and text pairs and indexes them by
 * upper-cased code.
 */
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeltaVex.Extensions
{
    public static class WaysOfDeliveryHelperExtension
    {
        public static List<WayOfDeliveryLM> GetAll(this WayOfDelivery model)
        {
            var list = new List<WayOfDeliveryLM>();

            // If there is no first record the list is empty. Otherwise each record is copied
            // before navigation moves one step.
            if (model.AdkNavFirst())
            {
                while (true)
                {
                    var rec = new WayOfDeliveryLM(model);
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
        public static Dictionary<string, WayOfDeliveryLM> ToDictCode(this WayOfDelivery model)
        {
            var list = GetAll(model);

            // Empty codes are excluded, and codes that differ only in case keep the first entry.
            // For example "post" and "POST" give one "POST" key.
            var items = list.Where(w => !string.IsNullOrEmpty(w.Code))
                .GroupBy(w => (w.Code ?? string.Empty).ToUpper())
                .Select(y => y.First()).ToDictionary((d) => (d.Code ?? string.Empty).ToUpper());


            return items;
        }
    }

    /// <summary>
    /// fält som man vill använda sig av
    /// </summary>
    public class WayOfDeliveryLM
    {
        public WayOfDeliveryLM(WayOfDelivery model)
        {
            // A null model gives empty code and text instead of a NullReferenceException. GetAll
            // never reaches this with null, since it has already called AdkNavFirst on the model.
            if (model == null)
            {
                Code = string.Empty;
                Text = string.Empty;
                return;
            }

            this.Code = model.Code;
            this.Text = model.Text;
        }

        public string Code { get; set; }

        public string Text { get; set; }
    }
}
