/*
 * Maps prisl price-list rows to properties, each reading or writing one field by token. Code,
 * currency, VAT flag, language, note and text can be set. The four rounding values and the
 * timestamp can only be read. The constructor selects the price-list id sort order.
 */
using System;
using System.ComponentModel;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("prisl")]
    public class PriceList : AdkModel
    {
        public PriceList() : base(AdkTables.PriceLists)
        {
            // The price-list id sort order is set once here and kept for the life of the instance
            // unless it is reassigned.
            AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ASO_PRICE_LIST_ID;
        }

        [Description("Kod")]
        [AdminDBName("prisl")]
        public string Code
        {
            get
            {
                return AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_PRISL);
            }
            set
            {
                SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_PRISL, value);
            }
        }

        /// <summary>
        /// Holds the currency code string stored under the valutakod column.
        /// </summary>
        [Description("Valutakurs")]
        [AdminDBName("valutakod")]
        public string Currency
        {
            get
            {
                return AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_VALUTAKOD);
            }
            set
            {
                SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_VALUTAKOD, value);
            }
        }

        /// <summary>
        /// Read and written as a boolean through AsBoolean and SetAsBoolean.
        /// </summary>
        [Description("Inklusive moms")]
        [AdminDBName("inklmoms")]
        public bool IncludingVat
        {
            get
            {
                return AsBoolean((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_INKLMOMS);
            }
            set
            {
                SetAsBoolean((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_INKLMOMS, value);
            }
        }

        [Description("Språkkod")]
        [AdminDBName("spraakkod")]
        public string LanguageCode
        {
            get
            {
                return AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_SPRAAKKOD);
            }
            set
            {
                SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_SPRAAKKOD, value);
            }
        }

        [Description("Anmärkning")]
        [AdminDBName("anm")]
        public string Note
        {
            get
            {
                return AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_ANM);
            }
            set
            {
                SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_ANM, value);
            }
        }

        [Description("Benämning")]
        [AdminDBName("benaemn")]
        public string Text
        {
            get
            {
                return AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_BENAEMN);
            }
            set
            {
                SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_BENAEMN, value);
            }
        }

        /// <summary>
        /// The four rounding values are read-only doubles, and this class offers no way to write
        /// them.
        /// </summary>
        [Description("Avrudning 1")]
        [AdminDBName("avrund1")]
        public double RoundOff1
        {
            get
            {
                return AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_AVRUND1);
            }
        }

        [Description("Avrunding 2")]
        [AdminDBName("avrund2")]
        public double RoundOff2
        {
            get
            {
                return AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_AVRUND2);
            }
        }

        [Description("Avrundning 3")]
        [AdminDBName("avrund3")]
        public double RoundOff3
        {
            get
            {
                return AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_AVRUND3);
            }
        }

        [Description("Avrundning 4")]
        [AdminDBName("avrund4")]
        public double RoundOff4
        {
            get
            {
                return AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_AVRUND4);
            }
        }

        /// <summary>
        /// Read with AsTimeStamp and has no setter.
        /// </summary>
        [Description("Timestamp")]
        [AdminDBName("timestamp")]
        public DateTime TimeStamp
        {
            get
            {
                return AsTimeStamp((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.PRISL_TIMESTAMP);
            }
        }
    }
}
