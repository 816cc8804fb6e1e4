/*
 * Holds one row of twelve generic string columns, XM1 to XM12, which ZDSYSBBodyDataB5FB046 writes
 * as FB046Row elements inside DataRows.
 */
using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    public class ZDSYSBBodyDataB5FB046Row
    {
        /// <summary>
        /// Each XM column is written as an unqualified element of the same name and omitted when
        /// null. A row with gaps therefore has fewer than twelve elements, so readers must match
        /// columns by name, not by position.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM1;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM2;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM3;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM4;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM5;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM6;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM7;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM8;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM9;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM10;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM11;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM12;	// string
    }// End Class
}// End Namespace
