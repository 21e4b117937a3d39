using System;
using System.Linq.Expressions;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// In the registration page of countries, codes being changed or adding new countries.
    /// </summary>
    public class Country : AdkModel
    {
      public Country() : base(AdkTables.Countries) { 
        AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SO_COUNTRY_CODE;      
      }

      /// <summary>
      /// Code of the country.
      /// 
      /// This code is 2 characters.
      /// </summary>
      public string Code
      {
        get { return AsString(0); }
        set { SetAsString(0, value); }
      }

      /// <summary>
      /// The name of the country.
      /// </summary>
      public string Name
      {
        get { return AsString(1); }
        set { SetAsString(1, value); }
      }

      /// <summary>
      /// The ISO.
      /// </summary>
      public string ISO
      {
        get { return AsString(2); }
      }
      /// <summary>
      /// The country timestamp.
      /// </summary>
      public DateTime Timestamp
      {
        get { return AsTimeStamp(3); }
      }   
    }
}
