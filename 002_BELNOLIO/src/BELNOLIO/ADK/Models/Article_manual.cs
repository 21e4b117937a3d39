/*
 * Adds inventory-entry and price-change fields to Article as plain nullable in-memory values.
 * Unlike the generated properties, these never pass through the base class's typed accessors. Each
 * starts as null, meaning not set, until a caller assigns it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    public partial class Article
    {
        /// <summary>
        /// Hidden from the debugger so that only the matching public properties appear when
        /// inspecting an Article.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? tMPINVDAT = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Double? tMPILAGER = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? pRISAENDAT = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? iNVFLG = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean? bAKDAT = null;

        [Description("Inventerat antal, inmatat")]
        [AdminDBName("TMPINVANT")]
        public String TMPINVANT { get; set; } = null;
        [Description("Inventerings datum, inmatat")]
        [AdminDBName("TMPINVDAT")]
        public DateTime? TMPINVDAT
        {
            get => tMPINVDAT;
            set => tMPINVDAT = value;
        }
        [Description("Inventerad lager, inmatat")]
        [AdminDBName("TMPILAGER")]
        public Double? TMPILAGER
        {
            get => tMPILAGER;
            set => tMPILAGER = value;
        }
        [Description("Senaste prisändring")]
        [AdminDBName("PRISAENDAT")]
        public DateTime? PRISAENDAT
        {
            get => pRISAENDAT;
            set => pRISAENDAT = value;
        }
        [Description("Inventeringsflagga")]
        [AdminDBName("INVFLG")]
        public DateTime? INVFLG
        {
            get => iNVFLG;
            set => iNVFLG = value;
        }
        [Description("BAKDAT")]
        [AdminDBName("BAKDAT")]
        public Boolean? BAKDAT
        {
            get => bAKDAT;
            set => bAKDAT = value;
        }
    }
}
