/*
 * Keeps one lazily created controller whose MakeOpen gives it an Invoice to work with.
 */
namespace BildDokument.Controllers
{
    class SalesInvoiceController
    {
        private static SalesInvoiceController instance;

        private BELNOLIO.Adk.Models.Invoice adkInvoice;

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
        /// Each call builds a new Invoice and drops the previous one, so nothing held by the
        /// earlier handler carries over.
        /// </summary>
        public void MakeOpen()
        {
            adkInvoice = new BELNOLIO.Adk.Models.Invoice();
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
