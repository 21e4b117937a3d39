using System.Linq.Expressions;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
  /// <summary>
  /// The register of article groups.
  /// 
  /// This register is used to catergorize each article.
  /// </summary>
  public class ArticleGroup : AdkModel
    {
      public ArticleGroup()
        : base(AdkTables.ArticleGroup)
    {
      AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SO_ARTICLE_GROUP_CODE;
    }

    /// <summary>
    /// The code.
    /// 
    /// Track.
    /// </summary>
    public string Code
    {
      get { return AsString(0); }
      set { SetAsString(0, value); }
    }

    /// <summary>
    /// The text.
    /// 
    /// Track.
    /// </summary>
    public string Text
    {
      get { return AsString(1); }
      set { SetAsString(1, value); }
    }
  }
}
