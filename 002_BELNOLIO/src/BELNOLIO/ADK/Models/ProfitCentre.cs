/*
 * Maps a profit-centre row of the ADK ProfitCentres table, also tagged with admin table RESENH,
 * onto Code, Name and Year. Only Code can be written.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// RESENH1,NAMN1, AAR
    /// </summary>
    [AdminDBTableName("RESENH")]
    public class ProfitCentre
        : AdkModel
    {
        public ProfitCentre() : base(AdkTables.ProfitCentres)
        {
            // Assigned after the base constructor has run, so every instance uses the PROFIT1 sort
            // order.
            AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.SORTORDER_PROFIT1;
        }

        [AdminDBName("RESENH")]
        public string Code
        {
            // Code is column 1 and Year is column 0, so property order does not follow column
            // order.
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }

        [AdminDBName("NAMN")]
        public string Name
        {
            get { return AsString(2); }
        }

        [AdminDBName("AAR_ID")]
        public string Year
        {
            get { return AsString(0); }
        }
    }


}
