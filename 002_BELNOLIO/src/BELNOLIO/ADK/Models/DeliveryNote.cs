/*
 * Exposes one delivery-note record as typed properties, each reading and writing a fixed field
 * index of the record structure through the AdkModel helpers, with AdminDB attributes naming the
 * table and some columns. Rows are handled apart from the header fields. LoadRows reads the child
 * row handles into the rows array. AddRows enlarges the row block held in field 14, and
 * DeleteFsline removes a row by number through a second, temporary note.
 */
namespace BELNOLIO.Adk.Models
{
	using BELNOLIO.Adk.Attributes;
	using System;
	using System.Collections.Generic;

	using AdkNet4Wrapper;

	[AdminDBTableName("INKFLJ")]
	public class DeliveryNote : AdkModel
	{
		/// <summary>
		/// Binds the instance to the delivery-note table and gives it a fixed sort order when it is
		/// created.
		/// </summary>
		public DeliveryNote() : base(AdkTables.DeliveryNote)
		{
			AdkSortOrder = (Api.ADK_SORT_ORDER)146;
		}

		/// <summary>
		/// Filled only by LoadRows, so it stays null until that runs; AddRows and DeleteFsline do
		/// not refresh it.
		/// </summary>
		public DeliveryNoteRow[] rows { get; set; }

		[AdminDBName("LOEPNR")]
		public long Document_number
		{
            get { return AsLong(0); }
			// Whole-number fields such as this one and Nrows are written through SetAsDouble and
			// read back as integers.
			set { SetAsDouble(0, value); }
		}

		public int Nrows
		{
			// Row count of the record; AddRows uses it as the number of existing rows to copy, so
			// it has to agree with the block in field 14.
			get { return AsInteger(15); }
			set { SetAsDouble(15, value); }
		}

		[AdminDBName("ANKDATUM")]
		public DateTime Arrival_date
		{
			get { return AsDateTime(5); }
			set { SetAsDate(5, value); }
		}

		public bool Cancelled
		{
			get { return AsBoolean(6); }
			set { SetAsBoolean(6, value); }
		}

		public string Currency_code
		{
			get { return AsString(13); }
			set { SetAsString(13, value); }
		}

		public DateTime Date
		{
			get { return AsDateTime(4); }
			set { SetAsDate(4, value); }
		}

		public string Delivery_number
		{
            get { return AsString(3); }
            set { SetAsString(3, value); }
		}

		public DateTime Dn_arrival_date
		{
			get { return AsDateTime(16); }
			set { SetAsDate(16, value); }
		}

		public bool Dn_created_edi
		{
			get { return AsBoolean(20); }
			set { SetAsBoolean(20, value); }
		}

		public DateTime Dn_deliver_date
		{
			get { return AsDateTime(17); }
			set { SetAsDate(17, value); }
		}

		public bool Dn_not_done
		{
			get { return AsBoolean(19); }
			set { SetAsBoolean(19, value); }
		}

		public string Dn_number
		{
			get { return AsString(18); }
			set { SetAsString(18, value); }
		}

		public DateTime Inv_date
		{
			get { return AsDateTime(21); }
			set { SetAsDate(21, value); }
		}

		public bool Invoice_sent
		{
			get { return AsBoolean(12); }
			set { SetAsBoolean(12, value); }
		}

		public string Local_remark
		{
			get { return AsString(23); }
			set { SetAsString(23, value); }
		}

		public string Note1
		{
			get { return AsString(7); }
			set { SetAsString(7, value); }
		}

		public string Note2
		{
			get { return AsString(8); }
			set { SetAsString(8, value); }
		}

		public string Note3
		{
			get { return AsString(9); }
			set { SetAsString(9, value); }
		}

		public string Profit_centre
		{
			get { return AsString(11); }
			set { SetAsString(11, value); }
		}

		public string Project_code
		{
			get { return AsString(10); }
			set { SetAsString(10, value); }
		}
		
		public string Supplier_name
		{
            get { return AsString(2); }
            set { SetAsString(2, value); }
		}

		public string Supplier_number
		{
                      get { return AsString(1); }
            set { SetAsString(1, value); }
		}

		public DateTime Timestamp
		{
			// Read-only: the timestamp can be read, but this class has no way to set it.
			get { return AsTimeStamp(22); }
		}

		public void AddRows(int i)
		{
			// Example: with Nrows 3 and i 2, a block of 5 rows is created, the first 3 are copied
			// into it, Nrows becomes 5 and the new block replaces field 14.
			int NumberRows = Nrows;
			int AddedRows = Nrows + i;
			int rowBlock = Api.AdkCreateDataRow((int)AdkTables.DeliveryNoteRows, AddedRows);
			// The old count is kept apart because Nrows changes below, and only that many rows
			// exist to copy.
			CopyRowsTo(rowBlock, NumberRows);

			Nrows = AddedRows;

			// Attached after the count is updated, so the record's row field ends up pointing to
			// the enlarged block.
			Api.AdkSetData(adkstruct, 14, rowBlock);
		}

		public virtual void LoadRows()
		{
			RowStruct = 0;
			int num = 0;
			int rowDataFieldIdx = 0;
			string parentDoc = string.Empty;
			List<DeliveryNoteRow> list = new List<DeliveryNoteRow>();
			// The base call returns the row handle, the row count and the field index where the
			// row handles sit; with a count of 0 the loop is skipped and rows becomes an empty
			// array.
			RowStruct = base.GetChildRowData(out num, out rowDataFieldIdx, out parentDoc);
			for (int i = 0; i < num; i++)
			{
				int rowstruct = 0;
				// Reads the handle of row i from that field, and a DeliveryNoteRow is built from
				// it.
				Api.AdkGetData(base.adkstruct, rowDataFieldIdx, i, ref rowstruct);
				DeliveryNoteRow item = new DeliveryNoteRow(rowstruct);
				list.Add(item);
			}
			rows = list.ToArray();
		}

		public void DeleteFsline(double rownumber)
		{
			// The temporary note is disposed when the using block ends; only this note's document
			// number is copied into it, and Convert.ToInt32 rounds the row number, so 2.6 deletes
			// row 3.
			using (DeliveryNote deliveryNote = new DeliveryNote())
			{
				deliveryNote.Document_number = AsInteger(0);
				AdkHelper.HandleError(Api.AdkDeleteRow(deliveryNote.AdkStruct, Convert.ToInt32(rownumber)));
			}
		}
	}
}
