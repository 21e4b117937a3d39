using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    /// <summary>
    /// Generic interface that hndles a cache of Model data
    /// </summary>
    public interface IDeliveryOutCacheModel
    {
        void CreateFrom(ManualDeliveryOut model);

        void CreateFrom(DataRow row);
    }
}
