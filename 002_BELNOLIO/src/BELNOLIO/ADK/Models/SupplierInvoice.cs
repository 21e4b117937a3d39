/*
 * Models a supplier invoice header over ADK data, reading and writing fields 0 to 46 by index
 * through the base helpers. Its rows are handled separately. LoadRows fills Rows with one
 * SupplierInvoiceRow wrapper per child row. AddRows and ClearRows attach a fresh row block at
 * field 36 and store its size in Nrows at field 37. RemoveAllRows deletes rows by index. Rows is
 * rebuilt only by LoadRows or its setter, so after AddRows or ClearRows it still holds the earlier
 * wrappers until LoadRows runs again.
 */
using AdkNet4Wrapper;
using BELNOLIO.Adk.Attributes;
using System;
using System.Collections.Generic;

namespace BELNOLIO.Adk.Models
{
	[AdminDBTableName("LEVFKT")]
	public class SupplierInvoice : AdkModel
	{
		/// <summary>
		/// The rows field is null until LoadRows or the Rows setter assigns it.
		/// </summary>
		private SupplierInvoiceRow[] rows;
		public SupplierInvoiceRow[] Rows { get { return rows; } set { rows = value; } }

		/// <summary>
		/// The constructor selects the supplier-invoice table and sets the supplier-document sort
		/// order on the inherited AdkSortOrder.
		/// </summary>
		public SupplierInvoice() : base(AdkTables.SupplierInvoice)
		{
			AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SORT_SUPDOC;
		}

		#region double

		[AdminDBName("LOEPNR")]
		public double Given_number
		{
			get
			{
				return AsDouble(0);
			}
			set
			{
				SetAsDouble(0, value);
			}
		}

		[AdminDBName("LEVNR")]
		public string Supplier_number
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

		[AdminDBName("NAMN")]
		public string Supplier_name
		{
			get
			{
				return AsString(2);
			}
			set
			{
				SetAsString(2, value);
			}
		}

		[AdminDBName("PGIRO")]
		public string Pgiro
		{
			get
			{
				return AsString(3);
			}
			set
			{
				SetAsString(3, value);
			}
		}

		[AdminDBName("OCR")]
		public string Organisation_number
		{
			get
			{
				return AsString(4);
			}
			set
			{
				SetAsString(4, value);
			}
		}

		[AdminDBName("BGIRO")]
		public string Bgiro
		{
			get
			{
				return AsString(5);
			}
			set
			{
				SetAsString(5, value);
			}
		}

		[AdminDBName("FKT_NR")]
		public string Invoice_number
		{
			get
			{
				return AsString(6);
			}
			set
			{
				SetAsString(6, value);
			}
		}

		[AdminDBName("KUNDNR")]
		public string Customer_number
		{
			get
			{
				return AsString(7);
			}
			set
			{
				SetAsString(7, value);
			}
		}

		[AdminDBName("FDATUM")]
		public DateTime Invoice_date
		{
			get
			{
				return AsDateTime(8);
			}
			set
			{
				SetAsDate(8, value);
			}
		}

		[AdminDBName("FFDATUM")]
		public DateTime Due_date
		{
			get
			{
				return AsDateTime(9);
			}
			set
			{
				SetAsDate(9, value);
			}
		}

		[AdminDBName("VALUTAKOD")]
		public string Currency_code
		{
			get
			{
				return AsString(10);
			}
			set
			{
				SetAsString(10, value);
			}
		}

		[AdminDBName("VKURS")]
		public double Currency_rate
		{
			get
			{
				return AsDouble(11);
			}
			set
			{
				SetAsDouble(11, value);
			}
		}

		[AdminDBName("FKT_TYP")]
		public string Type_of_invoice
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

		[AdminDBName("Total")]
		public double Total
		{
			get
			{
				return AsDouble(13);
			}
			set
			{
				SetAsDouble(13, value);
			}
		}

		[AdminDBName("Saldo")]
		public double Balance_current_currency
		{
			get
			{
				return AsDouble(14);
			}
			set
			{
				SetAsDouble(14, value);
			}
		}

		public double Outgoing_payments_current_currency
		{
			get
			{
				return AsDouble(15);
			}
			set
			{
				SetAsDouble(15, value);
			}
		}

		[AdminDBName("MOMSBEL")]
		public double Vat_amount
		{
			get
			{
				return AsDouble(16);
			}
			set
			{
				SetAsDouble(16, value);
			}
		}

		[AdminDBName("FRAKT")]
		public double Cargo_fee
		{
			get
			{
				return AsDouble(17);
			}
			set
			{
				SetAsDouble(17, value);
			}
		}

		[AdminDBName("FATTEST")]
		public string Name_of_certifier
		{
			get
			{
				return AsString(18);
			}
			set
			{
				SetAsString(18, value);
			}
		}

		/// <summary>
		/// Certified uses the same field 19 as Attest, so writing either one changes what the other
		/// returns.
		/// </summary>
		[Obsolete("Duplicate property for ATTEST")]
		public bool Certified
		{
			get
			{
				return AsBoolean(19);
			}
			set
			{
				SetAsBoolean(19, value);
			}
		}

		[AdminDBName("MAKUL")]
		public bool Cancelled
		{
			get
			{
				return AsBoolean(20);
			}
			set
			{
				SetAsBoolean(20, value);
			}
		}

		[AdminDBName("PROJEKT")]
		public string Project
		{
			get
			{
				return AsString(21);
			}
			set
			{
				SetAsString(21, value);
			}
		}

		[AdminDBName("RESENH")]
		public string Profit_centre
		{
			get
			{
				return AsString(22);
			}
			set
			{
				SetAsString(22, value);
			}
		}

		[AdminDBName("JOURN_NR")]
		public double Journal_number
		{
			get
			{
				return AsDouble(23);
			}
			set
			{
				SetAsDouble(23, value);
			}
		}

		[AdminDBName("ANM1")]
		public string Note1
		{
			get
			{
				return AsString(24);
			}
			set
			{
				SetAsString(24, value);
			}
		}

		[AdminDBName("ANM2")]
		public string Note2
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

		[AdminDBName("ANM3")]
		public string Note3
		{
			get
			{
				return AsString(26);
			}
			set
			{
				SetAsString(26, value);
			}
		}

		/// <summary>
		/// From here through Remark, no property carries an AdminDBName attribute. These values are
		/// reached only through their field index.
		/// </summary>
		public double Currency_unit
		{
			get
			{
				return AsDouble(27);
			}
			set
			{
				SetAsDouble(27, value);
			}
		}

		public string Supplier_debt_account
		{
			get
			{
				return AsString(28);
			}
			set
			{
				SetAsString(28, value);
			}
		}

		public string Code_of_central_bank
		{
			get
			{
				return AsString(29);
			}
			set
			{
				SetAsString(29, value);
			}
		}

		public bool Pay_with_currency_account
		{
			get
			{
				return AsBoolean(30);
			}
			set
			{
				SetAsBoolean(30, value);
			}
		}

		public bool Payment_abroad
		{
			get
			{
				return AsBoolean(31);
			}
			set
			{
				SetAsBoolean(31, value);
			}
		}

		public double Code_of_charge_on_payment_abroad
		{
			get
			{
				return AsDouble(32);
			}
			set
			{
				SetAsDouble(32, value);
			}
		}

		public string Type_in_text
		{
			get
			{
				return AsString(33);
			}
			set
			{
				SetAsString(33, value);
			}
		}

		public string Verification_series_id
		{
			get
			{
				return AsString(34);
			}
			set
			{
				SetAsString(34, value);
			}
		}

		public string Change_of_stock
		{
			get
			{
				return AsString(35);
			}
			set
			{
				SetAsString(35, value);
			}
		}

		/// <summary>
		/// Nrows is read as an integer but written through SetAsDouble, so the int is widened to
		/// double. AddRows and ClearRows set it to the size of the row block they attach at field
		/// 36.
		/// </summary>
		public int Nrows
		{
			get
			{
				return AsInteger(37);
			}
			set
			{
				SetAsDouble(37, value);
			}
		}

		public double Credit_invoice_copy_number
		{
			get
			{
				return AsDouble(38);
			}
			set
			{
				SetAsDouble(38, value);
			}
		}

		public double Credit_invoice_copy_what
		{
			get
			{
				return AsDouble(39);
			}
			set
			{
				SetAsDouble(39, value);
			}
		}

		public string Credit_number
		{
			get
			{
				return AsString(40);
			}
			set
			{
				SetAsString(40, value);
			}
		}

		public bool Ignore_check_invnr
		{
			get
			{
				return AsBoolean(41);
			}
			set
			{
				SetAsBoolean(41, value);
			}
		}

		public string Document
		{
			get
			{
				return AsString(42);
			}
			set
			{
				SetAsString(42, value);
			}
		}

		/// <summary>
		/// Timestamp is read-only and goes through AsTimeStamp rather than AsDateTime.
		/// </summary>
		public DateTime Timestamp
		{
			get
			{
				return AsTimeStamp(43);
			}
		}

		public string Remark
		{
			get
			{
				return AsString(46);
			}
			set
			{
				SetAsString(46, value);
			}
		}

		#endregion double

		#region new

		[AdminDBName("ATTEST")]
		public bool Attest { get { return AsBoolean(19); } set { SetAsBoolean(19, value); } }

		/// <summary>
		/// The two ODBC_ properties are plain auto-properties that are not tied to any ADK field.
		/// They hold only what a caller assigns, and are null by default.
		/// </summary>
		[AdminDBName("VER_SERIE")]
		public double? ODBC_Verification_series{ get; set; }

		[AdminDBName("VER_NR")]
		public double? ODBC_Verification_Number { get; set; }

		#endregion

		/// <summary>
		/// GetChildRowData reports how many rows exist and which field holds the row data. The loop
		/// asks for the row pointer at each index from 0 to count minus 1 and wraps it. For
		/// example, a count of 3 calls AdkGetData with 0, 1 and 2 and yields three wrappers. The
		/// whole array is replaced each time, and a count of 0 gives an empty array.
		/// </summary>
		public virtual void LoadRows()
		{
			int RowCount;
			int rowDataFieldIdx;
			string parentDoc;

			GetChildRowData(out RowCount, out rowDataFieldIdx, out parentDoc);

			var list = new List<SupplierInvoiceRow>();
			for (int i = 0; i < RowCount; i++)
			{
				// The pointer starts at 0 and is filled in by the ref argument of AdkGetData.
				int rowPointer = 0;
				Api.AdkGetData(adkstruct, rowDataFieldIdx, i, ref rowPointer);
				SupplierInvoiceRow m = new SupplierInvoiceRow(rowPointer);

				list.Add(m);
			}
			rows = list.ToArray();
		}

		/// <summary>
		/// AddRows computes the new size from the current Nrows before overwriting it. For example,
		/// Nrows 3 and i 2 create a 5-row block, set Nrows to 5 and attach the block at field 36.
		/// Rows is not touched, so call LoadRows afterwards to get wrappers for the new block.
		/// </summary>
		public void AddRows(int i)
		{
			int newValue = Nrows + i;

			int new_row = Api.AdkCreateDataRow((int)AdkTables.SupplierInvoicerows, newValue);
			Nrows = newValue;
			Api.AdkSetData(adkstruct, 36, new_row);
		}

		/// <summary>
		/// ClearRows works like AddRows but takes the count as given and ignores the current Nrows.
		/// For example, ClearRows(1) on a 4-row invoice attaches a one-row block and sets Nrows to
		/// 1.
		/// </summary>
		public void ClearRows(int count)
		{
			int newValue = count;
			int new_row = Api.AdkCreateDataRow((int)AdkTables.SupplierInvoicerows, newValue);
			Nrows = newValue;
			Api.AdkSetData(adkstruct, 36, new_row);

		}

		/// <summary>
		/// The loop deletes indexes from max down to 1, so index 0 is never passed, and a max of 0
		/// or less deletes nothing. Each return code goes to AdkHelper.HandleError before the next
		/// deletion.
		/// </summary>
		public void RemoveAllRows(int max)
		{
			for (int i = max; i > 0; i--)
			{
				Api.ADKERROR retVal = Api.AdkDeleteRow(adkstruct, i);
				AdkHelper.HandleError(retVal);
			}
		}
	}
}
