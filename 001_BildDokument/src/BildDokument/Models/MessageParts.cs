/*
 * The message parts of the xsd documents that their own files leave out, in the shape the
 * GeneralSettings document shows: HEADER holds the RESPONSE, DATA the RESULT records and CONTROL
 * the STATUS, whose MESSAGE is "OK" when the request went through.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BildDokument.Models.GeneralSettings
{
    /// <summary>
    /// XmlType AnonymousType marks the class as the unnamed type of the RESPONSE element, so
    /// XmlSerializer maps it by its place in the document rather than by a schema type name.
    /// System.Serializable plays no part in XML serialization.
    /// </summary>
    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTHEADERRESPONSE
    {
        /// <summary>
        /// Unqualified form matches the child element in no namespace, so DESCRIPTION, DATE and
        /// TIME must appear unprefixed under RESPONSE to be read.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DESCRIPTION;

        /// <summary>
        /// Date and time stay strings because the serializer does no parsing here. Any format
        /// passes through, and a caller that needs a DateTime must parse it itself.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DATE;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string TIME;
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTCONTROLSTATUS
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string MESSAGE;
    }
}

namespace BildDokument.Models.PurchaseInvoice
{
    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTHEADER
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DOCUMENTHEADERRESPONSE RESPONSE;
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTDATA
    {
        /// <summary>
        /// XmlArray with XmlArrayItem reads RESULT as a wrapper whose PURCHASE_INVOICE children
        /// become the array's elements. An empty RESULT gives an empty array, while a missing one
        /// leaves the field null.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("PURCHASE_INVOICE", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public DOCUMENTDATARESULTPURCHASE_INVOICE[] RESULT;
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTCONTROL
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DOCUMENTCONTROLSTATUS STATUS;
    }

    /// <summary>
    /// Each namespace declares its own DOCUMENTCONTROLSTATUS because DOCUMENTCONTROL.STATUS binds
    /// to the class in its own namespace. The copies map the same MESSAGE element and have to stay
    /// alike.
    /// </summary>
    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTCONTROLSTATUS
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string MESSAGE;
    }
}

namespace BildDokument.Models.Relation
{
    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTHEADER
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DOCUMENTHEADERRESPONSE RESPONSE;
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTDATA
    {
        /// <summary>
        /// This follows the same wrapper pattern as the purchase invoice data, with RELATION as the
        /// item element name. Child elements with any other name are not collected into the array.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("RELATION", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public DOCUMENTDATARESULTRELATION[] RESULT;
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTCONTROL
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DOCUMENTCONTROLSTATUS STATUS;
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTCONTROLSTATUS
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string MESSAGE;
    }
}

namespace BildDokument.Models.SalesInvoice
{
    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTHEADER
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DOCUMENTHEADERRESPONSE RESPONSE;
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTDATA
    {
        /// <summary>
        /// The item name must match the element exactly as SALES_INVOICE, since XML element names
        /// are case-sensitive.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("SALES_INVOICE", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public DOCUMENTDATARESULTSALES_INVOICE[] RESULT;
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTCONTROL
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DOCUMENTCONTROLSTATUS STATUS;
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTCONTROLSTATUS
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string MESSAGE;
    }
}

namespace BildDokument.Models.UnpaidInvoices
{
    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTHEADER
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DOCUMENTHEADERRESPONSE RESPONSE;
    }

    /// <summary>
    /// With no members, DATA is read but its contents are skipped. XmlSerializer raises its
    /// UnknownElement event for such child elements rather than failing.
    /// </summary>
    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTDATA
    {
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTCONTROL
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DOCUMENTCONTROLSTATUS STATUS;
    }

    [System.Serializable]
    [XmlType(AnonymousType = true)]
    public class DOCUMENTCONTROLSTATUS
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string MESSAGE;
    }
}
