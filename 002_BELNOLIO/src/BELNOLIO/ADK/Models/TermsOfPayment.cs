/*
 * Reads one payment-terms row of the ADK TermsOfPayment table as four read-only properties: code
 * (column 0), text (1), payment code (2) and timestamp (3). The AdminDBName, Display and
 * Description attributes supply the admin column names and Swedish labels. Code and PaymentCode
 * share the same Display names.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Attributes;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Visma Database TermsOfPayment
    /// </summary>
    [AdminDBTableName("BETVILLK")]
    public class TermsOfPayment : AdkModel
    {
        /// <summary>
        /// The sort order is assigned after the base constructor has bound the instance to
        /// AdkTables.TermsOfPayment, so every instance uses the BETVILLK sort order.
        /// </summary>
        public TermsOfPayment() : base(AdkTables.TermsOfPayment) { AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.SORTORDER_BETVILLK; }

        #region Other Column
        /// <summary>
        /// (string) BETVILLK
        /// </summary>
        [AdminDBName("BETVILLK")]
        [Display(Name = "Betalvillkor", ShortName = "Betvillk")]
        [Description("Betalvillkor kod")]
        public string Code { get { return AsString(0); } }
        /// <summary>
        /// (string) TEXT
        /// </summary>
        [AdminDBName("TEXT")]
        [Display(Name = "Namn", ShortName = "Namn")]
        [Description("Beskrivning av betalvillkor")]
        public string Text { get { return AsString(1); } }
        /// <summary>
        /// (string) BETKOD
        /// </summary>
        [AdminDBName("BETKOD")]
        [Display(Name = "Betalvillkor", ShortName = "Betvillk")]
        [Description("Beräkningskod för hur många dagar det skall ta innan betalningen skall ske.")]
        public string PaymentCode { get { return AsString(2); } }
        /// <summary>
        /// (date) TIMESTAMP Date
        /// </summary>
        [AdminDBName("TIMESTAMP")]
        public DateTime Timestamp { get { return AsTimeStamp(3); } }
        #endregion
    }
}
