/*
 * Holds one supplier-invoice handle for the application. Init creates a new AdkSupInvoice,
 * replacing any earlier one. Close drops the reference by setting it to null.
 */
namespace BildDokument.Controllers
{
    class PurchaseInvoiceController
    {
        private static PurchaseInvoiceController instance;
        private AdkSupInvoice adkSupInvoice;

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
            this.adkSupInvoice = new AdkSupInvoice ();
        }

        public void Close ()
        {
            this.adkSupInvoice = null;
        }
}
}
