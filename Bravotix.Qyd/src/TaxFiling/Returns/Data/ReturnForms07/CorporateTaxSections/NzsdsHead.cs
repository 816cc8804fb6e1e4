/*
 * Holds the twelve header strings of a return, each written as an unqualified element named after
 * its field.
 */
using System.Xml.Serialization;


namespace TaxFiling.Returns.Data.ReturnForms07.CorporateTaxSections
{
    /// <summary>
    /// ZDSYSBHead and TypeHead have the same field names, but only this class sets the unqualified
    /// form. The output differs between them only when an enclosing element declares a namespace.
    /// </summary>
    public class NzsdsHead
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBDM;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBMC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBLX;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBNY;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMMC;	// string
        /// <summary>
        /// SE is kept as text like every other field here, so serialization enforces no numeric
        /// format on it.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;	// string
    }// End Class
}// End Namespace
