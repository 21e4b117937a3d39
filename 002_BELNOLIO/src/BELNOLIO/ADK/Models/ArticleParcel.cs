/*
 * Read-only view of the article parcel table. Every property reads one field by its token value
 * through AdkHelper, and none has a setter. Records can be found with the inherited Get methods
 * and inspected, but not edited, through this class.
 */
using System;
using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    public class ArticleParcel : AdkModel
    {

        public ArticleParcel() : base(AdkTables.ArticleParcel)
        {
            AdkSortOrder = ADK_SORT_ORDER.ASO_PROD_LANG_NR;
        }

        public string Code { get { return AsString((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_KOD); } }

        public string Article_nr { get { return AsString((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_ARTNR); } }

        public string Text { get { return AsString((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_BENAEMN); } }

        public string Text2 { get { return AsString((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_BENAEMN2); } }

        public double Quantity { get { return AsDouble((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_ANTAL); } }

        public double Total { get { return AsDouble((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_BELOPP); } }

        /// <summary>
        /// Row number is read through AsInteger as a 32-bit value.
        /// </summary>
        public Int32 Rownr { get { return AsInteger((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_RADNR); } }

        public string Type_of_row { get { return AsString((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_RADTYP); } }

        public bool Write_offer { get { return AsBoolean((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_SKRIV_OFFERT); } }

        public bool Write_order { get { return AsBoolean((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_SKRIV_ORDER); } }

        public bool Write_invoice { get { return AsBoolean((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_SKRIV_FAKTURA); } }

        public bool Write_delivery_note { get { return AsBoolean((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_SKRIV_FRAKTSEDEL); } }

        /// <summary>
        /// The timestamp is read with AsTimeStamp, whereas ArticleNames reads its timestamp with
        /// AsDateTime.
        /// </summary>
        public DateTime Timestamp { get { return AsTimeStamp((int)ADK_TOKEN_VALUES.SPECIFIKATIONER_TIMESTAMP); } }
    }
}
