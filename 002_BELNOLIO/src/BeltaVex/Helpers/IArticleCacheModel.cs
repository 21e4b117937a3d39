/*
 * Lets an article cache model be filled from an Article or a DataRow.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IArticleCacheModel
    {
        void CreateFrom(Article a);
        void CreateFrom(DataRow item);
    }
}
