/*
 * Lets an inventory cache be filled from an Inventory model only.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IInventoryCache
    {
        void CreateFrom(Inventory c);
    }
}
