/*
 * Keeps one lazily created controller whose MakeOpen gives it an AdkInvoice to work with.
 */
namespace BildDokument.Controllers
{
    class SalesInvoiceController
    {
        private static SalesInvoiceController instance;

        private AdkInvoice adkInvoice;

        public static SalesInvoiceController Instance
        {
            get
            {
                if (instance == null)
                    instance = new SalesInvoiceController();
                return instance;
            }
        }

        /// <summary>
        /// Each call builds a new AdkInvoice and drops the previous one, so nothing held by the
        /// earlier handler carries over.
        /// </summary>
        public void MakeOpen()
        {
            adkInvoice = new AdkInvoice();
        }

        public bool Store(Interfaces.ICSInvoice doc)
        {
            return false;
        }

        private bool StoreModel(Models.SalesInvoice.DOCUMENTDATARESULTSALES_INVOICE doc)
        {
            return true;
        }

    }
}
