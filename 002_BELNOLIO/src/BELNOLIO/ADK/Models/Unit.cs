/*
 * Maps ENHKOD unit records to code, text, decimal count and ISO properties. Display names label
 * each property. The constructor sets the unit id sort order.
 */
using System.ComponentModel.DataAnnotations;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("ENHKOD")]
    public class Unit : AdkModel
    {
        public Unit()
            : base(AdkTables.Units)
        {
            AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ASO_UNIT_ID;

        }

        [AdminDBName("ENHKOD")]
        [Display(Name = "Enhet")]
        public string Code
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.ENHET_CODE);

            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.ENHET_CODE, value);
        }

        [AdminDBName("TEXT")]
        [Display(Name = "Enhetsnamn")]
        public string Text
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.ENHET_TEXT);

            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.ENHET_TEXT, value);
        }

        /// <summary>
        /// Read as an integer but written through SetAsDouble, so the int is widened to double on
        /// write.
        /// </summary>
        [AdminDBName("DISPDEC")]
        [Display(Name = "Antal decimaler")]
        public int Decimals
        {
            get => AsInteger((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.ENHET_DISPDEC);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.ENHET_DISPDEC, value);

        }

        /// <summary>
        /// ISO is a plain string field with no format check in this class.
        /// </summary>
        [AdminDBName("ISO")]
        [Display(Name = "ISO")]
        public string ISO
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.ENHET_ISO);

            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.ENHET_ISO, value);
        }
    }
}
