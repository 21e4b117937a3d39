/*
 * Lets a currency cache be filled from a Currency or a DataRow.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface ICurrencyCache
    {
        void CreateFrom(Currency a);

        void CreateFrom(DataRow r);
    }
}
