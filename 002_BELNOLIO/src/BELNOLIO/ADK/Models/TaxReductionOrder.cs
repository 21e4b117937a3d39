/*
 * Models one tax reduction order record. The document connection number, personal identity number,
 * name, applied amount and document type can be written. The applied date, granted amount and
 * date, customer payment date, status and timestamp are read-only. Each value is reached by a
 * fixed field index through the base helpers.
 */
using BELNOLIO.Adk.Attributes;
using System;

namespace BELNOLIO.Adk.Models
{
	[AdminDBTableName("SKVHUS")]
	public class TaxReductionOrder : AdkModel
	{
		public TaxReductionOrder() : base(AdkTables.TaxReductionOrder)
		{
		}
		#region double

		/// <summary>
		/// The value is read as a long but stored through SetAsDouble, so it is converted to
		/// double. Whole numbers up to 2^53 round-trip exactly; for example, 12345 is written as
		/// 12345.0 and read back as 12345.
		/// </summary>
		[AdminDBName("FKTNR")]
		public long Document_connection_number
		{
			get
			{
				return AsLong(0);
			}
			set
			{
				SetAsDouble(0, value);
			}
		}

		#endregion double

		#region string

		[AdminDBName("PNR")]
		public string Personal_identity_number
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
		public string Name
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

		[AdminDBName("ANS_BELOPP")]
		public double Applied_amount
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

		[AdminDBName("ANS_DATUM")]
		public DateTime Applied_date
		{

			get
			{
				return AsDateTime(4);
			}
		}

		[AdminDBName("BEV_BELOPP")]
		public double Granted_amount
		{
			
			get
			{
				return AsDouble(5);
			}
		}

		[AdminDBName("BEV_DATUM")]
		public DateTime Granted_date
		{
			
			get
			{
				return AsDateTime(6);
			}
		}

		[AdminDBName("KUNDBETDAT")]
		public DateTime Customer_payment_date
		{
			
			get
			{
				return AsDateTime(7);
			}
		}

		[AdminDBName("STATUS")]
		public string Status
		{
			
			get
			{
				return AsString(8);
			}
		}

		/// <summary>
		/// The timestamp is read through AsTimeStamp rather than AsDateTime, unlike the date fields
		/// above.
		/// </summary>
		[AdminDBName("TIMESTAMP")]
		public DateTime Timestamp
		{
			
			get
			{
				return AsTimeStamp(9);
			}
		}

		[AdminDBName("DOKTYP")]
		public string Doc_type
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
		#endregion string
	}
}
