/*
 * Binds one XML row of type SB_FDQYXHBYXDKSRow to seven string fields through XmlSerializer, each
 * read from an unqualified child element that carries no namespace.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Hd07
{
    [XmlType("SB_FDQYXHBYXDKSRow")]
    public class InputInvoiceDeductionRow
    {
        [XmlElement(ElementName = "FPLB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvoiceType;
        [XmlElement(ElementName = "FPLBMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvoiceTypeName;
        [XmlElement(ElementName = "FPDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvoiceCode;
        [XmlElement(ElementName = "FPHM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvoiceNumber;
        /// <summary>
        /// Amounts stay strings, so their element text is kept as is and never parsed as a number.
        /// </summary>
        [XmlElement(ElementName = "JE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvoiceAmount;
        /// <summary>
        /// With no ElementName given, the element name is the field name DKSE.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DKSE;
        [XmlElement(ElementName = "BDKSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NonDeductibleTax;
    };
}
