/*
 * Lets a purchase-price item be filled from a DataRow or a PurchasePrice.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IPurchasePriceItemModel
    {
        void CreateFrom(DataRow dr);
        void CreateFrom(PurchasePrice a);
    }
}
