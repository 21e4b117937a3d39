using System.Linq.Expressions;
using AdkNet4Wrapper;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
  /// <summary>
  /// The registry of accounting codes.
  /// 
  /// These codes decide which account an article belongs on.
  /// </summary>
  public class ArticleAccounting : AdkModel
  {
    public ArticleAccounting()
      : base(AdkTables.ArticleAccounts)
    {
      AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SO_ARTICLE_ACCOUNTING_CODE;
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

    /// <summary>
    /// The account stock change in the register.
    /// 
    /// Track.
    /// </summary>
    public string AccountStockChange
    {
      get { return AsString(7); }
      set { SetAsString(7, value); }
    }

    /// <summary>
    /// The project code.
    /// 
    /// Track.
    /// </summary>
    public string Project
    {
      get { return AsString(15); }
      set { SetAsString(15, value); }
    }

    /// <summary>
    /// The profit centre.
    /// 
    /// Track.
    /// </summary>
    public string ProfitCentre
    {
      get { return AsString(8); }
      set { SetAsString(8, value); }
    }
  }
}
