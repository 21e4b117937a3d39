/*
 * Lets a supplier cache model be filled from a Supplier or a DataRow.
 */
using BELNOLIO.Adk.Models;
using System.Data;

namespace BeltaVex.Helpers
{
    public interface ISupplierCacheModel
        
    {
        void CreateFrom(Supplier a);
        
        void CreateFrom(DataRow a);
    }
}
