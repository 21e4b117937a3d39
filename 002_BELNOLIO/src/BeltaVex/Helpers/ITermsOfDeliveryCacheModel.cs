/*
 * Lets a terms-of-delivery cache model be filled from TermsOfDelivery or a DataRow.
 */
using BELNOLIO.Adk.Models;
using System.Data;

namespace BeltaVex.Helpers
{
    public interface ITermsOfDeliveryCacheModel 
    {
        void CreateFrom(TermsOfDelivery model);
        void CreateFrom(DataRow model);
    }
}
