/*
 * Represents one purchase-price record with fields reached by index through the AdkModel helpers
 * and display names in Description attributes. AdkNavFind looks a price up by article and supplier
 * number. It writes both as the search key and calls AdkFind2. Return code 115 means not found.
 * With exactMatch, the keys read back from the record must also equal the sought ones.
 */
using System;
using BELNOLIO.Adk.Attributes;
using AdkNet4Wrapper;
using System.ComponentModel;

namespace BELNOLIO.Adk.Models
{
	[AdminDBTableName("inkpris")]
	public class PurchasePrice : AdkModel
	{
		/// <summary>
		/// Binds the model to the purchase-price table and sets its fixed sort order.
		/// </summary>
		public PurchasePrice()
			: base(AdkTables.PurchasePrices)
		{
			AdkSortOrder = (Api.ADK_SORT_ORDER)123;
		}

		[Description("Artikelnummer")]
		[AdminDBName("ARTNR")]
		public string ArticleNumber
		{
			get { return this.AsString(0); }
			set { SetAsString(0, value); }
		}

		[Description("Baspris")]
		[AdminDBName("GRUND")]
		public bool Base
		{
			get { return AsBoolean(5); }
		}

		[Description("Pris")]
		[AdminDBName("PRIS")]
		public double Price
		{
			get { return AsDouble(3); }
			set { SetAsDouble(3, value); }
		}
		/// <summary>
		/// Has a display name but no AdminDBName, unlike the other properties.
		/// </summary>
		[Description("Prisändring i procent")]
		public double PricePercent {
			get { return AsDouble(9); }
			set { SetAsDouble(9, value); }
		}
		[Description("Leverantörens artikelnummer")]
		[AdminDBName("LEVARTNR")]
		public string SupplierArticleNumber
		{
			get { return AsString(4); }
			set { SetAsString(4, value); }
		}

		[Description("Leverantörsnummer")]
		[AdminDBName("INKPRIS.LEVNR")]
		public string SupplierNumber
		{
			get { return AsString(1); }
			set { SetAsString(1, value); }
		}

		[Description("Antal")]
		[AdminDBName("ANTAL")]
		public double Quantity
		{
			get { return AsDouble(2); }
			set { SetAsDouble(2, value); }
		}

		[Description("Ändrad")]
		[AdminDBName("AENDRAT")]
		public bool Changed
		{
			get { return AsBoolean(6); }
			set { SetAsBoolean(6, value); }
		}

		[Description("Prisändringsdatum")]
		[AdminDBName("AENDRDAT")]
		public DateTime Change_date
		{
			get { return AsDateTime(7); }
		}

		[Description("Nytt pris")]
		[AdminDBName("NYPRIS")]
		public double Price_new
		{
			get { return AsDouble(8); }
			set { SetAsDouble(8, value); }
		}

		public bool AdkNavFind(string articleNumber, string supplierNumber, bool exactMatch)
		{
			bool found = false;

			try
			{
				// The model's sort order is set before every search, then the article and supplier
				// numbers are written into fields 0 and 1 as the search key.
				AdkHelper.HandleError(Api.AdkSetSortOrder(adkstruct, AdkSortOrder));
				this.SetAsString(0, articleNumber);
				this.SetAsString(1, supplierNumber);

				Api.ADKERROR err = Api.AdkFind2(adkstruct, 1);

				// Code 0 continues, 115 returns false without raising, and any other code is
				// passed to HandleError.
				switch (err.lRc)
				{
					case 0:
						break;
					case 115:
						return false;
					default:
						AdkHelper.HandleError(err);
						break;
				}

				// Without exactMatch any successful find returns true; with it, trimmed keys are
				// joined and compared upper-cased, so sought "a1 " and "S9" give "A1S9", matching
				// a record holding "A1" and "s9".
				if (exactMatch)
				{
					string article = this.AsString(0).Trim();
					article += this.AsString(1).Trim();

					string soughtAnt = (articleNumber.Trim() + supplierNumber.Trim()).ToUpper();

					if (article.ToUpper().CompareTo(soughtAnt) == 0)
					{
						found = true;
					}
				}
				else
				{
					found = true;
				}
			}
			catch (Exception ex)
			{
				// Any exception from the block, including one raised by HandleError, is rethrown
				// as a plain Exception whose message ends with the original message.
				throw new Exception(string.Format("Misslyckades att hitta pris / prislista: {0:s}", ex.Message));
			}

			return found;
		}
	}
}
