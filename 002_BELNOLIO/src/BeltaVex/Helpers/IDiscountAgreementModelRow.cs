/*
 * Lets a discount-agreement row be filled from a DataRow or a CustomerDiscountRow.
 */
using BELNOLIO.Adk.Models;
using System.Data;

namespace BeltaVex.Helpers
{
    public interface IDiscountAgreementModelRow
    {
        void CreateFrom(DataRow dr);
        void CreateFrom(CustomerDiscountRow a);
    }
}
