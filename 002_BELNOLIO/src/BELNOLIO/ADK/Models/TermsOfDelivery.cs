/*
 * Presents delivery-term records as a read-only model. The AdkModel base holds the record for the
 * table named in the constructor, and each property reads one field by its position: the code at
 * 0, the text at 1 and the last-changed timestamp at 2. No property has a setter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using AdkNet4Wrapper;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("LEVVILLK")]
    [Category("Leveransvillkor")]
    public class TermsOfDelivery : AdkModel
    {
        public TermsOfDelivery() : base(AdkTables.TermsOfDelivery)
        {
            // The sort order is assigned after the base constructor has run, so it applies to this
            // table's record set.
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SOME_ORDER3;
        }

        /// <summary>
        /// Leveransvillkor
        /// </summary>
        [AdminDBName("LEVVILLK")]
        [Display(Name ="Leveransvillkor", ShortName = "Levvillk" )]
        [Description("Leveransvillkor kod")]
        public string Code { get { return AsString(0); } }

        /// <summary>
        /// Beskrivning
        /// </summary>
        [AdminDBName("TEXT")]
        [Display(Name = "Text", ShortName = "Text")]
        [Description("Beskrivning")]
        public string Text { get { return AsString(1); } }

        /// <summary>
        /// Senast ändrad
        /// </summary>
        [AdminDBName("TIMESTAMP")]
        public DateTime Timestamp { get { return AsTimeStamp(2); } }        

    }
}
