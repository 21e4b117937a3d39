/*
 * Lets a profit-centre model be filled from a ProfitCentre or a DataRow.
 */
using BELNOLIO.Adk.Models;
using System.Data;

namespace BeltaVex.Helpers
{
    public interface IProfitCentreModel 
    {
        void CreateFrom(ProfitCentre model);
        void CreateFrom(DataRow model);
    }
}
