/*
 * Reads every verification series from the ADK model into snapshots of series code, name and
 * active flag, and can index them by upper-cased series code.
 */
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeltaVex.Extensions
{
    public static class VerificationHelperExtension
    {
        public static List<VerificationLookupModel> GetAll(this VerificateSeries model)
        {
            var list = new List<VerificationLookupModel>();

            // An empty register yields an empty list. Otherwise records are copied in navigation
            // order until AdkNavNext(1) fails.
            if (model.AdkNavFirst())
            {
                while (true)
                {
                    var rec = new VerificationLookupModel(model);
                    list.Add(rec);

                    if (!model.AdkNavNext(1)) break;
                }
            }

            return list;
        }

        /// <summary>
        /// retunerar en lookup dict
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static Dictionary<string, VerificationLookupModel> ToDictCode(VerificateSeries model)
        {
            // ToDictCode is declared without this, so it is called as
            // VerificationHelperExtension.ToDictCode(series) rather than as an extension. Its
            // result is built from GetAll.
            var list = GetAll(model);

            // Inactive series are kept and only empty series codes are dropped. Case variants of
            // one code keep the first series seen.
            var items = list.Where(w => !string.IsNullOrEmpty(w.VerSerie))
                .GroupBy(w => (w.VerSerie ?? string.Empty).ToUpper())
                .Select(y => y.First()).ToDictionary((d) => (d.VerSerie ?? string.Empty).ToUpper());


            return items;
        }
    }

    /// <summary>
    /// fields to recieve from data model
    /// </summary>
    public class VerificationLookupModel
    {
        public VerificationLookupModel(VerificateSeries model)
        {
            this.VerSerie = model.VerSerie;
            this.Name = model.Name;
            this.Active = model.Active;
        }

        public string VerSerie { get; set; }

        public string Name { get; set; }

        public bool Active { get; set; }
    }
}
