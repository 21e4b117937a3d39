/*
 * Turns the ADK currency register into detached snapshots and two lookups: one keyed by
 * upper-cased currency code and one by upper-cased country. Both dictionary methods call GetAll,
 * so each makes its own full pass over the records.
 */
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeltaVex.Extensions
{
    public static class CurrencyHelperExtension
    {

        public static List<CurrencyLM> GetAll(this Currency model)
        {
            var list = new List<CurrencyLM>();

            // If there is no first record the list is empty. Otherwise each current record is
            // copied before AdkNavNext(1) advances, and the loop ends when that call fails.
            if (model.AdkNavFirst())
            {
                while (true)
                {
                    var rec = new CurrencyLM(model);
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
        public static Dictionary<string, CurrencyLM> ToDictCode(this Currency model)
        {
            var list = GetAll(model);

            // Empty codes are skipped and case variants collapse to the first one seen. For
            // example "sek" and "SEK" give a single "SEK" entry, so ToDictionary never sees a
            // duplicate key.
            var items = list.Where(w => !string.IsNullOrEmpty(w.Code))
                .GroupBy(w => (w.Code ?? string.Empty).ToUpper())
                .Select(y => y.First()).ToDictionary((d) => (d.Code ?? string.Empty).ToUpper());


            return items;
        }

        public static Dictionary<string, CurrencyLM> ToDictISO(this Currency model)
        {
            var list = GetAll(model);

            // The same rule applies to Country: rows without a country are left out, and two
            // currencies with the same country keep only the first.
            var items = list.Where(w => !string.IsNullOrEmpty(w.Country))
                .GroupBy(w => (w.Country ?? string.Empty).ToUpper())
                .Select(y => y.First()).ToDictionary((d) => (d.Country ?? string.Empty).ToUpper());


            return items;
        }
    }

    /// <summary>
    /// fält som man vill använda sig av
    /// </summary>
    public class CurrencyLM
    {
        /// <summary>
        /// Only Code stays settable after construction. The rates, country and registration date
        /// are fixed at the moment of the copy.
        /// </summary>
        public CurrencyLM(Currency model)
        {
            this.Code = model.Code;
            this.Buy = model.Buy;
            this.Sell = model.Sell;
            this.Country = model.Country;
            this.Date = model.DateOfRegistration;
        }

        public string Code { get; set; }

        public double Buy { get; private set; }

        public double Sell { get; private set; }

        public string Country { get; private set; }

        public DateTime Date { get; private set; }
    }
}
