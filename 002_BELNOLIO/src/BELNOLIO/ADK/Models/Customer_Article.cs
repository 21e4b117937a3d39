/*
 * Links a customer number and an article number to the customer's own article number, searched
 * with the customer-article sort order.
 */
using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    public class Customer_Article : AdkModel
    {
        public Customer_Article() : base (AdkTables.Customer_Article)
        {
            AdkSortOrder = ADK_SORT_ORDER.ASO_CUST_ARTICLE;
        }

        /// <summary>
        /// Null or empty values are ignored for the two key fields, so the field keeps its previous
        /// content. Customers_ArticleNumber has no such guard and is always written.
        /// </summary>
        public string CustomerNumber { get { return AsString((int)ADK_TOKEN_VALUES.CUARTI_KUNDNR); } set { if (!string.IsNullOrEmpty(value)) SetAsString((int)ADK_TOKEN_VALUES.CUARTI_KUNDNR, value); } }
        public string ArticleNumber { get { return AsString((int)ADK_TOKEN_VALUES.CUARTI_ARTNR); } set { if (!string.IsNullOrEmpty(value)) SetAsString((int)ADK_TOKEN_VALUES.CUARTI_ARTNR, value); } }
        public string Customers_ArticleNumber { get { return AsString((int)ADK_TOKEN_VALUES.CUARTI_KUARTINR); } set { SetAsString((int)ADK_TOKEN_VALUES.CUARTI_KUARTINR, value); } }
    }
}
