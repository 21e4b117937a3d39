/*
 * Holds one supplier-invoice handle for the application. Init creates a new SupplierInvoice,
 * replacing any earlier one. Close drops the reference by setting it to null.
 */
namespace BildDokument.Controllers
{
    class PurchaseInvoiceController
    {
        private static PurchaseInvoiceController instance;
        private BELNOLIO.Adk.Models.SupplierInvoice adkSupInvoice;

        public static PurchaseInvoiceController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PurchaseInvoiceController();
                }

                return instance;
            }
        }

        public void Init ()
        {
            this.adkSupInvoice = new BELNOLIO.Adk.Models.SupplierInvoice ();
        }

        public void Close ()
        {
            this.adkSupInvoice = null;
        }
}
}
