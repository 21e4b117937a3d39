/*
 * Reads payment terms from the ADK model into lightweight code and text objects and builds a
 * lookup keyed on upper-cased code, so callers must upper-case the code they look up. The object
 * can be filled from an ADK record, from the first two columns of a DataRow, or start blank.
 */
using BELNOLIO.Adk.Models;
using BeltaVex.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BeltaVex.Extensions
{
    public static class TermsOfPaymentHelperExtension
    {
        public static List<TermsOfPaymentLM> GetAll(this TermsOfPayment model)
        {
            var list = new List<TermsOfPaymentLM>();

            // If AdkNavFirst fails the list stays empty. Otherwise records are copied in
            // navigation order until AdkNavNext(1) returns false.
            if (model.AdkNavFirst())
            {
                while (true)
                {
                    var rec = new TermsOfPaymentLM(model);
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
        public static Dictionary<string, TermsOfPaymentLM> ToDictCode(this TermsOfPayment model)
        {
            var list = GetAll(model);

            // Grouping by upper-cased code before ToDictionary keeps the first of any case-variant
            // duplicates, such as "30d" and "30D", and avoids a duplicate-key exception.
            var items = list.Where(w => !string.IsNullOrEmpty(w.Code))
                .GroupBy(w => (w.Code ?? string.Empty).ToUpper())
                .Select(y => y.First()).ToDictionary((d) => (d.Code ?? string.Empty).ToUpper());


            return items;
        }
    }

    /// <summary>
    /// fält som man vill använda sig av
    /// </summary>
    public class TermsOfPaymentLM : ITermsOfPaymentLookupModel
    {
        public TermsOfPaymentLM(TermsOfPayment model)
        {
            this.CreateFrom(model);
        }

        public TermsOfPaymentLM()
        {
            Code = string.Empty;
            Text = string.Empty;
        }

        public string Code { get; set; }

        public string Text { get; set; }

        public void CreateFrom(TermsOfPayment model)
        {
            // Null input resets both fields to empty strings, matching the parameterless
            // constructor.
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
            // The row is read by position, not by column name, so it must hold the code first and
            // the text second. DBNull gives an empty string.
            this.Code = model[0] == DBNull.Value ? string.Empty : Convert.ToString(model[0]).TrimEnd();
            this.Text = model[1] == DBNull.Value ? string.Empty : Convert.ToString(model[1]).TrimEnd();
        }
    }
}
