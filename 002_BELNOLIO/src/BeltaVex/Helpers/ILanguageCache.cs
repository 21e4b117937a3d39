/*
 * Lets a language cache be filled from a Language or a DataRow.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface ILanguageCache
    {
        void CreateFrom(Language a);

        void CreateFrom(DataRow r);
    }
}
