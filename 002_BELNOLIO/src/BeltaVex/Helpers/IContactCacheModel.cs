/*
 * Lets a cache item fill its own fields from a Contact model.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IContactCacheModel
    {
        void CreateFrom(Contact a);
    }
}
