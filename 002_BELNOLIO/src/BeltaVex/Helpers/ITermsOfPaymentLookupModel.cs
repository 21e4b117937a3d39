/*
 * Declares two void CreateFrom overloads, one taking a TermsOfPayment object and one taking a
 * DataRow.
 */
namespace BeltaVex.Helpers
{
    using System.Data;
    using BELNOLIO.Adk.Models;

    public interface ITermsOfPaymentLookupModel
    {
        void CreateFrom(TermsOfPayment model);

        void CreateFrom(DataRow model);
    }
}
