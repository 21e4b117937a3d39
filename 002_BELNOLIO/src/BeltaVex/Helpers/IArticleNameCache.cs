/*
 * Lets an article-name cache be filled from ArticleNames or a DataRow.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IArticleNameCache
    {
        void CreateFrom(ArticleNames a);

        void CreateFrom(DataRow row);
    }
}
