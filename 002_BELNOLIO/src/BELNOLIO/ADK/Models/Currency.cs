using System;
using System.Linq.Expressions;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
  /// <summary>
  /// In the register page for the currencies, currency codes and their rates are entered.
  /// </summary>
  public class Currency : AdkModel
  {
    public Currency() : base(AdkTables.Currencies) {
      AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SO_CURRENCY_CODE;
    }

    /// <summary>
    /// The code of the currency.
    /// 
    /// Track.
    /// </summary>
    public string Code
    {
      get { return AsString(0); }
    }

    /// <summary>
    /// The country to which the code belongs. 
    /// 
    /// This is just a note.
    /// </summary>
    public string Country
    {
      get { return AsString(1); }
    }

    /// <summary>
    /// The amount per unit that the code represents.
    /// </summary>
    public double Unit
    {
      get { return AsDouble(2); }
    }

    /// <summary>
    /// Date of registration.
    /// </summary>
    public DateTime DateOfRegistration
    {
      get { return AsDateTime(3); }
      set { SetAsDate(3, value); }
    }

    /// <summary>
    /// Sell price.
    /// </summary>
    public double Sell
    {
      get { return AsDouble(4); }
      set { SetAsDouble(4, value); }
    }

    /// <summary>
    /// Buy price.
    /// </summary>
    public double Buy
    {
      get { return AsDouble(5); }
      set { SetAsDouble(5, value); }
    }

    /// <summary>
    /// Time of the posting.
    /// </summary>
    public DateTime Timestamp
    {
      get { return AsTimeStamp(6); }
    }
  }
}
