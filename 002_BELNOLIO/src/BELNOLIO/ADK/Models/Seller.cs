/*
 * Exposes one seller record as read-only data: a code, a name and two flags, read from fields 0 to
 * 3 through the base helpers. The Display and Description attributes supply the labels shown for
 * each value.
 */
using BELNOLIO.Adk.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BELNOLIO.Adk.Models
{
	[AdminDBTableName("SAELJARE")]
	public class Seller : AdkModel
	{

		/// <summary>
		/// Besides selecting the seller table, the constructor assigns the sellers sort order to
		/// the inherited AdkSortOrder.
		/// </summary>
		public Seller() : base(AdkTables.Seller)
		{
			AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_SORT_SELLERS;
		}
		#region string

		[AdminDBName("SAELJARE")]
		[Display(Name = "Säljare (kod)", ShortName = "Säljare", GroupName = "Säöljare", Description = "Säljare kod")]
		[Description("Artikelnummer")]
		public string Code
		{
			get
			{
				return AsString(0);
			}
		}

		[AdminDBName("NAMN")]
		[Display(Name = "Säljare namn", ShortName = "Säljare", GroupName = "Säljare", Description = "Säljare")]
		[Description("Säljarens namn")]
		public string Name
		{
			get
			{
				return AsString(1);
			}
		}

	
		#endregion

		#region boolean

		public bool IsSeller
		{
			get
			{
				return AsBoolean(2);
			}
		}

		public bool IsReference
		{
			get
			{
				return AsBoolean(3);
			}
		}

		#endregion

	}
}
