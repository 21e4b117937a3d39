using BildDokument.Interfaces;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BildDokument.Models.GeneralSettings
{
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DOCUMENT : ICSDocument
    {

        private string nUMBERField;

        private string vERSIONField;

        private DOCUMENTHEADER hEADERField;

        private DOCUMENTDATA dATAField;

        private DOCUMENTCONTROL cONTROLField;
        public bool CheckResponse()
        {
            return (CONTROL.STATUS.MESSAGE.ToUpper().Equals("OK"));
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NUMBER
        {
            get
            {
                return this.nUMBERField;
            }
            set
            {
                this.nUMBERField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VERSION
        {
            get
            {
                return this.vERSIONField;
            }
            set
            {
                this.vERSIONField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DOCUMENTHEADER HEADER
        {
            get
            {
                return this.hEADERField;
            }
            set
            {
                this.hEADERField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DOCUMENTDATA DATA
        {
            get
            {
                return this.dATAField;
            }
            set
            {
                this.dATAField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DOCUMENTCONTROL CONTROL
        {
            get
            {
                return this.cONTROLField;
            }
            set
            {
                this.cONTROLField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DOCUMENTHEADER
    {

        private DOCUMENTHEADERRESPONSE rESPONSEField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DOCUMENTHEADERRESPONSE RESPONSE
        {
            get
            {
                return this.rESPONSEField;
            }
            set
            {
                this.rESPONSEField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DOCUMENTDATA
    {

        private DOCUMENTDATARESULT rESULTField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DOCUMENTDATARESULT RESULT
        {
            get
            {
                return this.rESULTField;
            }
            set
            {
                this.rESULTField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DOCUMENTDATARESULT
    {

        private string dEFAULT_SALES_JOURNALField;

        private string dEFAULT_PURCHASE_JOURNALField;

        private string lEDGER_DEBTORField;

        private string lEDGER_CREDITORField;

        private string uSE_COST_CENTREField;

        private string dEFAULT_SALES_LEDGERField;

        private string dEFAULT_PURCHASE_LEDGERField;

        private string dEFAULT_DISCOUNT_LEDGERField;

        private string sYNCHRONISE_SALES_DISCOUNTField;

        private string eXPORT_BLOCKED_ACCOUNTSField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DEFAULT_SALES_JOURNAL
        {
            get
            {
                return this.dEFAULT_SALES_JOURNALField;
            }
            set
            {
                this.dEFAULT_SALES_JOURNALField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DEFAULT_PURCHASE_JOURNAL
        {
            get
            {
                return this.dEFAULT_PURCHASE_JOURNALField;
            }
            set
            {
                this.dEFAULT_PURCHASE_JOURNALField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LEDGER_DEBTOR
        {
            get
            {
                return this.lEDGER_DEBTORField;
            }
            set
            {
                this.lEDGER_DEBTORField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LEDGER_CREDITOR
        {
            get
            {
                return this.lEDGER_CREDITORField;
            }
            set
            {
                this.lEDGER_CREDITORField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string USE_COST_CENTRE
        {
            get
            {
                return this.uSE_COST_CENTREField;
            }
            set
            {
                this.uSE_COST_CENTREField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DEFAULT_SALES_LEDGER
        {
            get
            {
                return this.dEFAULT_SALES_LEDGERField;
            }
            set
            {
                this.dEFAULT_SALES_LEDGERField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DEFAULT_PURCHASE_LEDGER
        {
            get
            {
                return this.dEFAULT_PURCHASE_LEDGERField;
            }
            set
            {
                this.dEFAULT_PURCHASE_LEDGERField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DEFAULT_DISCOUNT_LEDGER
        {
            get
            {
                return this.dEFAULT_DISCOUNT_LEDGERField;
            }
            set
            {
                this.dEFAULT_DISCOUNT_LEDGERField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SYNCHRONISE_SALES_DISCOUNT
        {
            get
            {
                return this.sYNCHRONISE_SALES_DISCOUNTField;
            }
            set
            {
                this.sYNCHRONISE_SALES_DISCOUNTField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EXPORT_BLOCKED_ACCOUNTS
        {
            get
            {
                return this.eXPORT_BLOCKED_ACCOUNTSField;
            }
            set
            {
                this.eXPORT_BLOCKED_ACCOUNTSField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DOCUMENTCONTROL
    {

        private DOCUMENTCONTROLSTATUS sTATUSField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DOCUMENTCONTROLSTATUS STATUS
        {
            get
            {
                return this.sTATUSField;
            }
            set
            {
                this.sTATUSField = value;
            }
        }
    }
}
