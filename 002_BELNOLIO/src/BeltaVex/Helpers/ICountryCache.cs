/*
 * Lets a country cache be filled from a Country or a DataRow.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface ICountryCache
    {
        void CreateFrom(Country a);

        void CreateFrom(DataRow r);
    }
}
