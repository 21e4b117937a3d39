/*
 * Reads all units from the ADK model into snapshots carrying code, text, ISO code and decimal
 * count. It offers two lookups, keyed by upper-cased code or by upper-cased ISO code, and each
 * lookup calls GetAll itself, so requesting both walks the records twice.
 */
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeltaVex.Extensions
{
    public static class UnitHelperExtension
    {
        /// <summary>
        /// retunerar lookup alla enheter
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static List<UnitLookupModel> GetAll(this Unit model)
        {
            var list = new List<UnitLookupModel>();

            // If AdkNavFirst is false there are no units and the list is empty. Otherwise each
            // iteration snapshots the current unit before stepping one record on.
            if (model.AdkNavFirst())
            {
                while (true)
                {
                    var rec = new UnitLookupModel(model);
                    list.Add(rec);

                    if (!model.AdkNavNext(1)) break;
                };
            }

            return list;
        }

        /// <summary>
        /// retunerar en lookup list
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static Dictionary<string, UnitLookupModel> ToDictCode(this Unit model)
        {
            var list = GetAll(model);

            // Blank codes are excluded. Codes "st" and "ST" collapse to one "ST" entry holding the
            // first unit, which keeps ToDictionary free of duplicate keys.
            var items = list.Where(w => !string.IsNullOrEmpty(w.Code))
                .GroupBy(w => (w.Code ?? string.Empty).ToUpper())
                .Select(y => y.First()).ToDictionary((d) => (d.Code ?? string.Empty).ToUpper());


            return items;
        }

        /// <summary>
        /// retunerar en lookup list med ISO som nyckel
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static Dictionary<string, UnitLookupModel> ToDictISO(this Unit model)
        {
            var list = GetAll(model);

            // Units without an ISO code are left out. If several units share one ISO code, such as
            // two codes both mapped to "KGM", only the first in navigation order is kept.
            var items = list.Where(w => !string.IsNullOrEmpty(w.ISO))
                .GroupBy(w => (w.ISO ?? string.Empty).ToUpper())
                .Select(y => y.First()).ToDictionary((d) => (d.ISO ?? string.Empty).ToUpper());


            return items;
        }
    }

    /// <summary>
    /// fält som man vill använda sig av
    /// </summary>
    public class UnitLookupModel
    {
        public UnitLookupModel(Unit model)
        {
            this.ISO = model.ISO;
            this.Decimals = model.Decimals;
            this.Code = model.Code;
            this.Text = model.Text;
        }

        public string Code { get; set; }

        public int Decimals { get; set; }

        public string ISO { get; set; }

        public string Text { get; set; }
    }
}
