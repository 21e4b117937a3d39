using BELNOLIO.Adk.Attributes;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

/// <summary>
/// The structure SPEDITOR is only used in fetching; no other operations are performed.
/// </summary>
namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Speditör
    /// 
    /// Font Page: Speditörer
    /// 
    /// Source: SPEDITOR
    /// </summary>
    [AdminDBTableName("SPEDITOR")]
    public class Dispatcher : AdkModel
    {
        public Dispatcher() : base(AdkTables.Speditor) { AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_SOME_ORDER9; }

        /// <summary>
        /// Speditörskod
        /// </summary>
        [AdminDBName("SPEDITOR")]
        [Display(Name = "Kod", ShortName = "Kod")]        
        public string Id { get { return AsString(0); } }

        public string Code
        {
            get
            {
                return Id;
            }
        }

        /// <summary>
        /// Namn
        /// </summary>
        [AdminDBName("TEXT")]
        [Display(Name = "Namn", ShortName = "Namn")]
        [Description("Speditörens namn")]
        public string Text { get { return AsString(1); } }

        /// <summary>
        /// Kundnr. hos transportör
        /// </summary>
        [AdminDBName("V_KUNDNR")]
        [Display(Name = "Kundnr. hos transportör", ShortName = "Kundnr")]
        [Description("Vårt kundnummer hos transportören")]
        public string Our_customer_number { get { return AsString(2); } }        

        public DateTime Timestamp { get { return AsTimeStamp(3); } }
    }
}
