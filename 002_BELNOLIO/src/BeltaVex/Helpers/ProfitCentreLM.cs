/*
 * Holds the year, code and name of one profit centre, filled either from a ProfitCentre ADK model
 * or from a DataRow with AAR_ID, RESENH and NAMN columns.
 */
using BELNOLIO.Adk.Attributes;
using BELNOLIO.Adk.Models;
using System;
using System.Data;

namespace BeltaVex.Helpers
{
    /// <summary>
    /// Profit centre for lookups and inits
    /// </summary>
    public class ProfitCentreLM : IProfitCentreModel
    {
        #region Properties        
        [ConnectedField(typeof(ProfitCentre), "Year")]
        public string Year { get; set; }
        [ConnectedField(typeof(ProfitCentre), "Code")]
        public string Code { get; set; }
        /// <summary>
        /// Text is tied to the ProfitCentre member Name, not to a member called Text.
        /// </summary>
        [ConnectedField(typeof(ProfitCentre), "Name")]
        public string Text { get; set; }
        #endregion

        /// <summary>
        /// Update the model
        /// </summary>
        /// <param name="model">The profit centre</param>
        public void CreateFrom(ProfitCentre model)
        {
            // A null model clears all three properties to empty strings instead of leaving earlier
            // values behind.
            if (model == null)
            {
                Code = string.Empty;
                Text = string.Empty;
                Year = string.Empty;
            }
            else
            {
                Code = model.Code;
                Text = model.Name;
                Year = model.Year;
            }
        }

        /// <summary>
        /// Get a given DataRow and update the model
        /// </summary>
        /// <param name="r"></param>
        public void CreateFrom(DataRow r)
        {
            // Only trailing spaces are removed, so '  A1  ' becomes '  A1', and DBNull becomes an
            // empty string. The ADK path copies its values without trimming.
            Year = r["AAR_ID"] == DBNull.Value ? string.Empty : Convert.ToString(r["AAR_ID"]).TrimEnd();
            Code = r["RESENH"] == DBNull.Value ? string.Empty : Convert.ToString(r["RESENH"]).TrimEnd();
            Text = r["NAMN"] == DBNull.Value ? string.Empty : Convert.ToString(r["NAMN"]).TrimEnd();
        }
    }
}
