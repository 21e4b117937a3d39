/*
 * Lets a price-list cache model be filled from a PriceList or a DataRow.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IPriceListCacheModel
    {
        void CreateFrom(PriceList a);

        void CreateFrom(DataRow dr);
    }
}
