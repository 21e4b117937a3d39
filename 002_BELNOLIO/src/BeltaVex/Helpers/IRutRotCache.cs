/*
 * Lets this cache be filled from a TaxReductionOrder only.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IRutRotCache
    {
        void CreateFrom(TaxReductionOrder c);
    }
}
