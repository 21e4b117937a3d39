/*
 * Exposes one row of the ADK order-rows data as typed properties. Each property reads or writes
 * one field of that row by a fixed index, using the base helpers AsDouble, AsString, AsBoolean,
 * AsDateTime and AsInteger and their setters. The attributes tag each property with a column name,
 * the table "ARTRAD" and a version number. Several properties share an index, so the same value
 * can be reached under more than one name. The class keeps no fields of its own.
 */
using BELNOLIO.Adk.Attributes;
using System;

namespace BELNOLIO.Adk.Models
{
	public class BookingRow : AdkRowModel
	{
		/// <summary>
		/// The row pointer identifies which row the field reads and writes act on. It is passed to
		/// the base together with the order-rows table id.
		/// </summary>
		public BookingRow(int rowpointer) : base(AdkTables.Orderrows, rowpointer)
		{
		}
		#region double

		/// <summary>
		/// QuantityOrdered is an alias for Quantity1, so it reads and writes field 2 through that
		/// property. Moving Quantity1 to another index moves this value too.
		/// </summary>
		[AdminDBName("ANTAL1")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double QuantityOrdered { get { return Quantity1; } set { Quantity1 = value; } }

		/// <summary>
		/// QuantityExpected is an alias for Quantity2 and works on field 3 the same way.
		/// </summary>
		[AdminDBName("ANTAL2")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double QuantityExpected { get { return Quantity2; } set { Quantity2 = value; } }

		/// <summary>
		/// QuantityDelivered reads field 4 directly rather than going through Quantity3, so the two
		/// must be changed together if the index moves. It has no setter.
		/// </summary>
		[AdminDBName("ANTAL3")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double QuantityDelivered
		{
			
			get
			{
				return AsDouble(4);
			}
		}

		/// <summary>
		/// IsArticleRow is derived from field 19, the same field Type_of_row exposes. It is true
		/// only when that string is empty: a row type of "" gives true, and any other text gives
		/// false. ToUpper does not change the outcome of a comparison with an empty string.
		/// </summary>
		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public bool IsArticleRow
		{
			get
			{
				return this.AsString(19).ToUpper().Equals(string.Empty);
			}
		}

		#endregion double

		#region string

		/// <summary>
		/// Field 0 is both read and written here. In this class only some fields have setters, and
		/// the rest are read-only.
		/// </summary>
		[AdminDBName("ARTNR")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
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

		[AdminDBName("LEVARTNR")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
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

		/// <summary>
		/// Quantity1 is the storage behind QuantityOrdered, so a write through either name lands in
		/// field 2.
		/// </summary>
		[AdminDBName("ANTAL1")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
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
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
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
		/// Quantity3 exposes the same field 4 as QuantityDelivered and is likewise read-only.
		/// </summary>
		[AdminDBName("ANTAL3")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Quantity3
		{
			
			get
			{
				return AsDouble(4);
			}
			
		}

		/// <summary>
		/// The per-unit price in the current currency is writable at field 5. Price2 at field 6 is
		/// read-only.
		/// </summary>
		[AdminDBName("PRIS_ST_V")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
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
		/// The column name is given as null here, as it is for several other read-only fields
		/// below. The value is still read from field 6.
		/// </summary>
		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Price2
		{
			get
			{
				return AsDouble(6);
			}
		}

		[AdminDBName("RABATT")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Discount
		{
			
			get
			{
				return AsDouble(7);
			}
		}

		[AdminDBName("BEL_RAB_FL")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public bool Amount_discount_flag
		{
			
			get
			{
				return AsBoolean(8);
			}
		}

		/// <summary>
		/// Only the current-currency amount (field 9) can be set. The domestic amount at field 10
		/// has only a getter.
		/// </summary>
		[AdminDBName("BELOPP_V")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Amount_current_currency
		{
			get
			{
				return AsDouble(9);
			}
			set
			{
				SetAsDouble(9, value);
			}
		}

		[AdminDBName("BELOPP_I")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Amount_domestic_currency
		{
			
			get
			{
				return AsDouble(10);
			}
		}

		[AdminDBName("KONTO")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Account_number
		{
			
			get
			{
				return AsString(11);
			}
		}

		[AdminDBName("RESENH")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Profit_centre
		{
			get
			{
				return AsString(12);
			}
			set
			{
				SetAsString(12, value);
			}
		}

		[AdminDBName("PROJEKT")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Project
		{
			get
			{
				return AsString(13);
			}
			set
			{
				SetAsString(13, value);
			}
		}

		[AdminDBName("TXT")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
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

		[AdminDBName("ENHET")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Unit
		{
			get
			{
				return AsString(15);
			}
			set
			{
				SetAsString(15, value);
			}
		}

		[AdminDBName("MOMSKOD")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Vat_code
		{
			
			get
			{
				return AsDouble(16);
			}
		}

		[AdminDBName("RESTN_EJ")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public bool Note_of_outstanding_orders
		{
			
			get
			{
				return AsBoolean(17);
			}
		}

		/// <summary>
		/// Date2 is read with AsDateTime but written with SetAsDate, both at field 18.
		/// </summary>
		[AdminDBName("DATUM2")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public DateTime Date2
		{
			
			get
			{
				return AsDateTime(18);
			}
			set
			{
				SetAsDate(18, value);
			}
		}

		/// <summary>
		/// Writing field 19 also changes IsArticleRow, which is computed from this same value.
		/// </summary>
		[AdminDBName("RADTYP")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Type_of_row
		{
			get
			{
				return AsString(19);
			}
			set
			{
				SetAsString(19, value);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Contribution_degree
		{
			
			get
			{
				return AsDouble(20);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Contribution_margin
		{
			
			get
			{
				return AsDouble(21);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Print
		{
			
			get
			{
				return AsString(22);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Print2
		{
			
			get
			{
				return AsString(23);
			}
		}

		[AdminDBName("STRECKKOD")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Bar_code
		{
			get
			{
				return AsString(25);
			}
			set
			{
				SetAsString(25, value);
			}
		}

		[AdminDBName("DATUM3")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public DateTime Date3
		{
			
			get
			{
				return AsDateTime(26);
			}
		}

		[AdminDBName("ARTTYP")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Article_type
		{
			
			get
			{
				return AsString(27);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string From_type
		{
			
			get
			{
				return AsString(28);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double From_document
		{
			
			get
			{
				return AsDouble(29);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double From_docrow
		{
			
			get
			{
				return AsDouble(30);
			}
		}

		/// <summary>
		/// Rownumber carries version 500, unlike the 2000 on every other property here. It reads
		/// field 31 as an integer, the same field RowNoAsInt reads.
		/// </summary>
		[AdminDBName("RADNR")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(500)]
		public int Rownumber
		{
			
			get
			{
				return AsInteger(31);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Connection_type
		{
			
			get
			{
				return AsString(32);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Connection_document
		{
			
			get
			{
				return AsDouble(33);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Connection_docrow
		{
			
			get
			{
				return AsDouble(34);
			}
		}

		[AdminDBName("SERIENR")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Serial_number
		{
			
			get
			{
				return AsString(35);
			}
		}

		[AdminDBName("BATCHNR")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Batch_number
		{
			
			get
			{
				return AsString(36);
			}
		}

		[AdminDBName("BASTFORE")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public string Best_before
		{
			
			get
			{
				return AsString(37);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Notify_qt1
		{
			
			get
			{
				return AsDouble(38);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Notify_qt2
		{
			
			get
			{
				return AsDouble(39);
			}
		}

		[AdminDBName("PINBST")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public bool Pin_booking
		{
			
			get
			{
				return AsBoolean(40);
			}
		}

		[AdminDBName("ANTPINBST")]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Num_pin_booking
		{
			
			get
			{
				return AsDouble(41);
			}
		}

		[AdminDBName(null)]
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public bool Labour_cost
		{
			
			get
			{
				return AsBoolean(42);
			}
		}

		/// <summary>
		/// Qt_booking is the only property in the class with no AdminDBName attribute. It reads
		/// field 43, the highest index used in this class.
		/// </summary>
		[AdminDBTableName("ARTRAD")]
		[AdminVersion(2000)]
		public double Qt_booking
		{
			
			get
			{
				return AsDouble(43);
			}
		}

		#endregion string

		/// <summary>
		/// RowNoAsInt returns the same field 31 as Rownumber. It carries a null column name and no
		/// table or version attribute.
		/// </summary>
		[AdminDBName(null)]
		public int RowNoAsInt { get { return AsInteger(31); } }
	}
}
