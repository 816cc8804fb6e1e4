/*
 * Defines how part of a tax return body is laid out in XML for XmlSerializer. Each public field
 * becomes a child element named by its attribute string, not by the C# field name. XfsYanSBBody
 * nests one header block and several data sections, each written as its own element. A section
 * left null is omitted from the output.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.SB059
{
    using System.Xml.Serialization;
    using System.Xml;

    /// <summary>
    /// Header block written under DataHead. Every value is a string, so the serializer writes and
    /// reads the text unchanged, with no number or date parsing. The attribute strings, such as
    /// NSRNM for TaxpayerName, are what appear in the file.
    /// </summary>
    public class XfsYanSBBodyDataHead
    {

        [System.Xml.Serialization.XmlElementAttribute("NSRNM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxpayerName;

        [System.Xml.Serialization.XmlElementAttribute("NSRSBH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxpayerId;

        [System.Xml.Serialization.XmlElementAttribute("SWGLM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxAuthorityCode;

        [System.Xml.Serialization.XmlElementAttribute("JJLX", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EconomicType;

        [System.Xml.Serialization.XmlElementAttribute("ZCLX", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RegistrationType;

        [System.Xml.Serialization.XmlElementAttribute("DZ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Address;

        [System.Xml.Serialization.XmlElementAttribute("KHYH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BankName;

        [System.Xml.Serialization.XmlElementAttribute("KHZH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BankAccount;

        [System.Xml.Serialization.XmlElementAttribute("DH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Phone;

        [System.Xml.Serialization.XmlElementAttribute("KSHLND", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StartAccountingYear;

        [System.Xml.Serialization.XmlElementAttribute("KSSCJYRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OperationStartDate;

        [System.Xml.Serialization.XmlElementAttribute("TBR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Preparer;

        [System.Xml.Serialization.XmlElementAttribute("DLSBR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AgentPerson;

        [System.Xml.Serialization.XmlElementAttribute("CWFZR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FinanceHead;
    }


    /// <summary>
    /// Several element names differ from their field names; for example, DataKCB is read from and
    /// written to DataFB059. Renaming a field leaves the XML unchanged, but editing an attribute
    /// string changes the layout other readers of the file expect.
    /// </summary>
    public class XfsYanSBBody
    {
        [System.Xml.Serialization.XmlElementAttribute("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataHead DataHead;

        [System.Xml.Serialization.XmlElementAttribute("Datamx", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDatamx Datamx;

        [System.Xml.Serialization.XmlElementAttribute("Datazb", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TaxSummary Datazb;

        [System.Xml.Serialization.XmlElementAttribute("DataFB059", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InputTaxCredit DataKCB;

        [System.Xml.Serialization.XmlElementAttribute("DataFB067", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataJYB DataJYB;

        [System.Xml.Serialization.XmlElementAttribute("DataFB071", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataJGB DataJGB;

        [System.Xml.Serialization.XmlElementAttribute("DataFB074", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataNDSXMX DataNDSXMX;

        /// <summary>
        /// Unlike its siblings, this element sets no Form, so it takes the namespace of its parent.
        /// The type comes from the SB061 namespace and is also used by the body class in SB060.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataFBJM")]
        public Bravotix.Qyd.Data.Zenmetor07.SB061.Deduction Deduction;
    }

}
