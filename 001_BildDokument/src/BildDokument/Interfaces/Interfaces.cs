/*
 * What the xsd message classes offer: a document that can tell whether the response was OK, and
 * the codes in a sales or supplier invoice that must exist in the registers.
 */
namespace BildDokument.Interfaces
{
    public interface ICSDocument
    {
        bool CheckResponse();
    }

    public interface ICSInvoice
    {
        string GetCustomerNo();
        string GetInvoiceNo();
        string GetReferenceNo();
        string[] GetProjects();
        string[] GetAccounts();
        string[] GetProfitCentres();
        string[] GetCurrencies();
    }

    public interface ICSSupplierInvoice
    {
        string[] GetProjects();
        string[] GetProfitCentres();
        string[] GetCurrencies();
    }
}
