namespace BELNOLIO.Adk {
    /// <summary>
    /// Visma Avendo wrapper
    /// Fakturor
    /// </summary>
    public class DB_OOF_INVOICE {
		/// <summary>
		/// Fakturatyp (<see cref="ADK_OOF_InvoiceTypes"/>)
		/// </summary>
        public const string DB_OOF_TYPE_OF_INVOICE = "FKTTYP";
	}
}
