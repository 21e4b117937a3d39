/*
 * Declares two void CreateFrom overloads, one taking a VerificateSeries object and one taking a
 * DataRow.
 */
namespace BeltaVex.Helpers
{
    using System.Data;
    using BELNOLIO.Adk.Models;

    public interface IVerSeriesCacheModel
    {
        void CreateFrom(VerificateSeries series);

        void CreateFrom(DataRow dataRow);
    }
}
