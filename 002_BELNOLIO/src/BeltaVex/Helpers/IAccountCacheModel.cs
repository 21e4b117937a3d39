/*
 * Lets an account cache model be filled from an Account or a DataRow.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using System.Data;

namespace BeltaVex.Helpers
{
    public interface IAccountCacheModel
    {
        void CreateFrom(Account a);
        void CreateFrom(DataRow dataRow);
    }
}
