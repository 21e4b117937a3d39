/*
 * Presents delivery-method records as a read-only model, in the same pattern as the delivery-terms
 * model. The AdkModel base holds the record for the table passed to it, and each getter reads one
 * field by its position: the code at 0, the text at 1 and the timestamp at 2. No property has a
 * setter.
 */
using AdkNet4Wrapper;
using BELNOLIO.Adk.Attributes;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// The table-name attribute links the class to LEVSAETT. Category, DisplayName and Description
    /// add standard component-model metadata for display.
    /// </summary>
    [AdminDBTableName("LEVSAETT")]
    [Category("Leveranssätt")]
    [DisplayName("Leveranssätt"), Description("Leveranssätt")]
    public class WayOfDelivery : AdkModel
    {
        public WayOfDelivery() : base(AdkTables.WayOfDelivery)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SOME_ORDER25;
        }

        /// <summary>
        /// Leveranssätt
        /// 
        /// </summary>        

        [AdminDBName("LEVSAETT")]
        [Display(Name = "Leveranssätt", ShortName = "Levsätt"), Description("Leveranssättets kod")]
        public string Code { get { return AsString(0); } }

        /// <summary>
        /// Beskrivning
        /// </summary>     
        [AdminDBName("TEXT")]
        [Display(Name = "Text", ShortName = "Text"), Description("Leveranssättets beskrivning")]
        public string Text { get { return AsString(1); } }

        /// <summary>
        /// Senast ändrad
        /// </summary>
        [AdminDBName("TIMESTAMP")]
        public DateTime Timestamp { get { return AsTimeStamp(2); } }
    }
}
