using BELNOLIO.Adk;
using System;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// TB_FILE_TEXT codes 1=swe etc
    /// </summary>
    public class Language : AdkModel
    {
        public Language() : base(AdkTables.Languages) { AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.SORTORDER_SPRAK; }
        /// <summary>
        /// A1
        /// </summary>
        public string Code
        {
            get { return AsString(0);  }
            set { SetAsString(0, value); }
        }
        /// <summary>
        /// A2
        /// </summary>
        public string Text
        {
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }
        /// <summary>
        /// TimeStamp
        /// </summary>
        public DateTime Timestamp { get { return AsTimeStamp(3); } }
        /// <summary>
        /// ISO
        /// </summary>
        public bool ISO { get { return AsBoolean(2); } }
    }
}
