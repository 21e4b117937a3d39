/*
 * Lookup model for a manual delivery-out line, filled either from a ManualDeliveryOut ADK model or
 * from a DataRow of the ARTRAD query. Both CreateFrom overloads set the same properties. Only the
 * row path supplies Price and maps database nulls to empty strings, 0 or null.
 */
using BELNOLIO.Adk.Models;
using System;
using System.Data;

namespace BeltaVex.Helpers
{
    public class ManualDeliveryOutLookupModel : IDeliveryOutCacheModel
    {
        #region Properties
        public string Account { get; private set; }
        public string ArticleNo { get; set; }
        public long Number { get; set; }
        public double? Price { get; set; }
        public double? Qty { get; set; }
        public string Text { get; set; }
        public string Unit { get; private set; }
        #endregion

        public void CreateFrom(ManualDeliveryOut model)
        {
            // A null model resets only Number and Text; Account, ArticleNo, Price, Qty and Unit
            // keep whatever values they held before.
            if (model == null)
            {
                Number = 0;
                Text = string.Empty;
                return;
            }

            Account = model.Account;
            ArticleNo = model.Article_number;
            Number = model.Document_number;
            // The ADK path provides no price, so Price always ends up null here.
            Price = null;
            Qty = model.Quantity;
            Text = model.Text;
            Unit = model.Unit;
        }

        public void CreateFrom(DataRow r)
        {
            // Strings are trimmed at both ends, so ' 3010 ' becomes '3010'. DBNull becomes an
            // empty string for text, 0 for Number, and null for Price and Qty.
            Account = r["KONTO"] == DBNull.Value ? string.Empty : r["KONTO"].ToString().Trim();
            ArticleNo = r["ARTNR"] == DBNull.Value ? string.Empty : r["ARTNR"].ToString().Trim();
            Number = r["DOKNR"] == DBNull.Value ? 0 : Convert.ToInt64(r["DOKNR"]);
            Price = r["PRIS_ST_I"] == DBNull.Value ? (double?)null : Convert.ToDouble(r["PRIS_ST_I"]);
            Qty = r["ANTAL1"] == DBNull.Value ? (double?)null : Convert.ToDouble(r["ANTAL1"]);
            Text = r["TXT"] == DBNull.Value ? string.Empty : r["TXT"].ToString().Trim();
            Unit = r["ENHET"] == DBNull.Value ? string.Empty : r["ENHET"].ToString().Trim();
        }
    }
}
