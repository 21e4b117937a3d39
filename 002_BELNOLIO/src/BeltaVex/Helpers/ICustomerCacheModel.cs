/*
 * Lets a customer cache model be filled from a Customer or a DataRow.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface ICustomerCacheModel
    {
        void CreateFrom(Customer c);
        void CreateFrom(DataRow r);
    }
}
