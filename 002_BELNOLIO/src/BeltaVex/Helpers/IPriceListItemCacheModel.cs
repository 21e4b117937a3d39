/*
 * Lets a price-list item cache model be filled from a DataRow only.
 */
using System.Data;

namespace BeltaVex.Helpers
{
    public interface IPriceListItemCacheModel
    {
        void CreateFrom(DataRow dr);
    }
}
