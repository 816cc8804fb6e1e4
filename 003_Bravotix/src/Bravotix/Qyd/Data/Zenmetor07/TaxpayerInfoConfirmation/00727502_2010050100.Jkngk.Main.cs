namespace Bravotix.Qyd.Data.Zenmetor07.TaxpayerInfoConfirmation
{
    using Bravotix.Qyd.Data.Zenmetor07;

    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The root element is NSRXXQRBHBCSJ, in no namespace. Head, Body and CASign are written below
    /// it in field order, and any that is null is left out.
    /// </summary>
    [XmlRootAttribute("NSRXXQRBHBCSJ", Namespace="", IsNullable=false)]
    public class TaxpayerInfoConfirmationForm
    {
        public Head Head;
        public Body Body;
        public CASign CASign;
    }

    public class Head
    {
        /// <summary>
        /// Unqualified keeps these elements free of a namespace prefix. The names match those of
        /// the KjbbHead classes, so both head types produce the same element names.
        /// </summary>
        [XmlElement("NSRSBH", Form = XmlSchemaForm.Unqualified)]
        public string TaxpayerId;
        [XmlElement("NSRMC", Form = XmlSchemaForm.Unqualified)]
        public string TaxpayerName;
        [XmlElement("SBBDM", Form = XmlSchemaForm.Unqualified)]
        public string ReturnFormCode;
        [XmlElement("SBBMC", Form = XmlSchemaForm.Unqualified)]
        public string ReturnFormName;
        [XmlElement("SBBLX", Form = XmlSchemaForm.Unqualified)]
        public string ReturnFormType;
        [XmlElement("SBNY", Form = XmlSchemaForm.Unqualified)]
        public string ReturnPeriod;
        [XmlElement("SSQS", Form = XmlSchemaForm.Unqualified)]
        public string PeriodStart;
        [XmlElement("SSQZ", Form = XmlSchemaForm.Unqualified)]
        public string PeriodEnd;
        [XmlElement("SBRQ", Form = XmlSchemaForm.Unqualified)]
        public string FilingDate;
        [XmlElement("ZSXMDM", Form = XmlSchemaForm.Unqualified)]
        public string TaxItemCode;
        [XmlElement("ZSXMMC", Form = XmlSchemaForm.Unqualified)]
        public string TaxItemName;
        [XmlElement("SE", Form = XmlSchemaForm.Unqualified)]
        public string TaxAmount;
    }
}
