/*
 * Holds one line with the fields HC, XMMC, BQSJE and LJSJE, all strings written as unqualified
 * elements, with null fields omitted.
 */
using System.Xml.Serialization;


namespace TaxFiling.Returns.Data.ReturnForms07.CorporateTaxSections
{
    public class Row
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XMMC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSJE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LJSJE;	// string
    }// End Class
}// End Namespace
