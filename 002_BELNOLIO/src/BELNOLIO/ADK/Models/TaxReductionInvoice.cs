using BELNOLIO.Adk.Attributes;
using System;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Representation of the Skattavdragsfaktura
    /// 
    /// Frontpage: Skattavdragsfakturor
    /// Source: SKVHUS
    /// 
    /// </summary>
    [AdminDBTableName("SKVHUS")]
    public class TaxReductionInvoice : AdkModel
    {
        public TaxReductionInvoice() : base(AdkTables.TaxReductionInvoice) { }

        /// <summary>
        /// Document connection number (Admin Doc Number)
        /// </summary>
        [AdminDBName("FKTNR")]
        public long Document_connection_number { get { return AsLong(0); } set { SetAsDouble(0, value); } }

        /// <summary>
        /// Personal identity number
        /// </summary>
        [AdminDBName("PNR")]
        public string Personal_identity_number { get { return AsString(1); } set { SetAsString(1, value); } }

        /// <summary>
        /// Name
        /// </summary>
        [AdminDBName("NAMN")]
        public string Name { get { return AsString(2); } set { SetAsString(2, value); } }

        /// <summary>
        /// Applied amount
        /// </summary>
        [AdminDBName("ANS_BELOPP")]
        public double Applied_amount { get { return AsDouble(3); } set { SetAsDouble(3, value); } }

        /// <summary>
        /// Applied date
        /// </summary>
        [AdminDBName("ANS_DATUM")]
        public DateTime Applied_date { get { return AsDateTime(4); } }

        /// <summary>
        /// Granted amount
        /// </summary>
        [AdminDBName("BEV_BELOPP")]
        public double Granted_amount { get { return AsDouble(5); } }

        /// <summary>
        /// Granted date
        /// </summary>
        [AdminDBName("BEV_DATUM")]
        public DateTime Granted_date { get { return AsDateTime(6); } }

        /// <summary>
        /// Customer payment date (aviseringsdatum)
        /// </summary>
        [AdminDBName("KUNDBETDAT")]
        public DateTime Customer_payment_date { get { return AsDateTime(7); } }

        /// <summary>
        /// Status
        /// </summary>
        [AdminDBName("STATUS")]
        public string Status { get { return AsString(8); } }

        /// <summary>
        /// Timestamp
        /// </summary>
        [AdminDBName("TIMESTAMP")]
        public DateTime Timestamp { get { return AsTimeStamp(9); } }

        /// <summary>
        /// Documenttype
        /// </summary>
        [AdminDBName("DOKTYP")]
        public string Doc_type { get { return AsString(10); } set { SetAsString(10, value); } }
    }
}
