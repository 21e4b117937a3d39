/*
 * Client of the licence web service (SOAP over HTTP): validateApplication answers with the
 * licence's validation, or null when the application is not validated; registerUserInformation
 * answers null or "" when the registration is taken, otherwise the reason it was refused.
 */
using System.Web.Services;
using System.Web.Services.Protocols;


namespace BELNOLIO.License.net.belnolio.external
{
    /// <summary>
    /// The binding name and namespace must match the service's WSDL. Each SOAP action below is the
    /// URN, "#" and the operation name; for example, validateApplication is sent as
    /// "urn:LicensService#validateApplication".
    /// </summary>
    [WebServiceBinding(Name = "LicensServiceBinding", Namespace = LicensService.Urn)]
    public class LicensService : SoapHttpClientProtocol
    {
        public const string Urn = "urn:LicensService";

        /// <summary>
        /// The endpoint comes only from the caller; no default URL is set.
        /// </summary>
        public LicensService(string url)
        {
            Url = url;
        }

        [SoapDocumentMethod(Urn + "#registerUserInformation", RequestNamespace = Urn, ResponseNamespace = Urn)]
        public string registerUserInformation(TAuth auth, TApp app, TRegistrationData regdata, bool reregister)
        {
            // Invoke sends the arguments in this order as the request's parts. It returns the
            // response values with the return value first, so element 0 is the answer, cast to
            // string.
            return (string)Invoke("registerUserInformation", new object[] { auth, app, regdata, reregister })[0];
        }

        [SoapDocumentMethod(Urn + "#validateApplication", RequestNamespace = Urn, ResponseNamespace = Urn)]
        public TValidationResponse validateApplication(TAuth auth, TApp app, TExtraInfo[] extras)
        {
            // The cast expects the response to deserialize into TValidationResponse.
            return (TValidationResponse)Invoke("validateApplication", new object[] { auth, app, extras })[0];
        }
    }

    /// <summary>
    /// The public field names are kept as they are because XmlSerializer uses them as the element
    /// names in the SOAP message.
    /// </summary>
    public class TApp
    {
        public string appname;
        public string users;
        public string version;
    }

    public class TAuth
    {
        public string orgnr;
        public string ftgname;
        public string serial;
        public string ucid;
    }

    public class TExtraInfo
    {
        public string param;
        public string value;
    }

    public class TRegistrationData
    {
        public string address1;
        public string address2;
        public string city;
        public string companyname;
        public string fax;
        public string orgnr;
        public string telephone;
        public string validationkey;
        public string zip;
    }

    public class TValidationResponse
    {
        public string checksum;
        public int asdemo;
        public System.DateTime tstamp;
        public TAuth auth;
        public TApp app;
        public TExtraInfo[] extras;
    }
}
