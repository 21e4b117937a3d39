using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    /// <summary>
    /// Generic interface that hndles a cache of Model data
    /// </summary>
    public interface IDeliveryOutHelper
    {
        void CreateFrom(ManualDeliveryOut model);

        void CreateFrom(DataRow row);
    }
}
