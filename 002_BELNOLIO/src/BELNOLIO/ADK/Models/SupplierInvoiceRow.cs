/*
 * Wraps one supplier invoice row, given the row pointer that SupplierInvoice.LoadRows obtains. For
 * the same column names its field indexes match BookingRow's: account 11, profit centre 12,
 * project 13, amounts 9 and 10, text 14 and row number 31. Unlike BookingRow, most of its fields
 * can be written.
 */
using BELNOLIO.Adk.Attributes;
namespace BELNOLIO.Adk.Models
{
	[AdminDBTableName("ARTRAD")]
	public class SupplierInvoiceRow : AdkRowModel
	{
		public SupplierInvoiceRow(int rowpointer) : base(AdkTables.SupplierInvoicerows, rowpointer)
		{
		}
		#region string

		[AdminDBName("KONTO")]
		public string Account { get { return AsString(11); } set { SetAsString(11, value); } }

		[AdminDBName("PROJEKT")]
		public string Project { get { return AsString(13); } set { SetAsString(13, value); } }

		[AdminDBName("RESENH")]
		public string ProfitCentre { get { return AsString(12); } set { SetAsString(12, value); } }


		#endregion

		#region double

		[AdminDBName("BELOPP_V")]
		public double Amount { get { return AsDouble(9); } set { SetAsDouble(9, value); } }

		[AdminDBName("BELOPP_I")]
		public double AmountDomestic { get { return AsDouble(10); } set { SetAsDouble(10, value); } }


		#endregion

		#region string

		/// <summary>
		/// Desc and Text both read and write field 14 under different column names, so setting one
		/// changes the other.
		/// </summary>
		[AdminDBName("TEXT")]
		public string Desc { get { return AsString(14); } set { SetAsString(14, value); } }


		#endregion

		#region integer

		/// <summary>
		/// RowNo is read as an integer and written through SetAsDouble, which widens the int to
		/// double.
		/// </summary>
		[AdminDBName("RADNR")]
		public int RowNo { get { return AsInteger(31); } set { SetAsDouble(31, value); } }


		#endregion

		#region string

		[AdminDBName("ARTNR")]
		public string Article_number
		{
			get
			{
				return AsString(0);
			}
			set
			{
				SetAsString(0, value);
			}
		}

		[AdminDBName("TXT")]
		public string Text
		{
			get
			{
				return AsString(14);
			}
			set
			{
				SetAsString(14, value);
			}
		}

        [AdminDBName("LEVARTNR")]
		public string Supplier_article_number
		{
			get
			{
				return AsString(1);
			}
			set
			{
				SetAsString(1, value);
			}
		}

		[AdminDBName("ANTAL1")]
		public double Quantity1
		{
			get
			{
				return AsDouble(2);
			}
			set
			{
				SetAsDouble(2, value);
			}
		}

		[AdminDBName("ANTAL2")]
		public double Quantity2
		{
			get
			{
				return AsDouble(3);
			}
			set
			{
				SetAsDouble(3, value);
			}
		}

		/// <summary>
		/// Here field 6 is writable and is named PRIS_ST_I, whereas BookingRow exposes the same
		/// index as a read-only property.
		/// </summary>
		[AdminDBName("PRIS_ST_I")]
		public double Price2
		{
			get
			{
				return AsDouble(6);
			}
			set
			{
				SetAsDouble(6, value);
			}
		}

		[AdminDBName("PRIS_ST_V")]
		public double Price_each_current_currency
		{
			get
			{
				return AsDouble(5);
			}
			set
			{
				SetAsDouble(5, value);
			}
		}

		/// <summary>
		/// These three setters write the same fields 28 to 30 that BookingRow only reads.
		/// </summary>
		public string From_type { get { return AsString(28); } set { SetAsString(28, value); } }
		public double From_document { get { return AsDouble(29); } set { SetAsDouble(29, value); } }
		public double From_docrow { get { return AsDouble(30); } set { SetAsDouble(30, value); } }

		/// <summary>
		/// N1 to N4 are auto-properties that are not tied to any field. Their values exist only in
		/// this object.
		/// </summary>
		[AdminDBName("ANTECK_1")]
		public string N1 { get; set; }

		[AdminDBName("ANTECK_2")]
		public string N2 { get; set; }

		[AdminDBName("ANTECK_3")]
		public string N3 { get; set; }

		[AdminDBName("ANTECK_4")]
		public string N4 { get; set; }

		#endregion

	}
}
