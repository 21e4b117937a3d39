/*
 * Lets a discount-agreement model be filled from a DataRow or a DiscountAgreement.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IDiscountAgreementModel
    {
        void CreateFrom(DataRow dr);
        void CreateFrom(DiscountAgreement a);
    }
}
