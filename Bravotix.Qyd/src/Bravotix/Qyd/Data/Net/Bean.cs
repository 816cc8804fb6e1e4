/*
 * Plain classes whose public fields XmlSerializer maps to and from XML, one child element per
 * field, named after the field. SBXHBDQQXYSBJLSB nests an array of SBXHBDQQXYSBJLSBSBXMHSBXM
 * items, and CXXY repeats the three fields of CXQQ and adds CXSJ and CWXX.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Net {
    public class SBXHBDQQXYSBJLSB {
        /// <summary>
        /// Unqualified form writes these elements with no namespace prefix.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBXH;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CGBZ;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBXX;
        /// <summary>
        /// Items go inside one SBXMH wrapper element, each as an SBXM child; with IsNullable false,
        /// null entries are left out rather than written as nil.
        /// </summary>
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified), XmlArrayItem("SBXM", typeof(SBXHBDQQXYSBJLSBSBXMHSBXM), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public SBXHBDQQXYSBJLSBSBXMHSBXM[] SBXMH;
    }

    public class SBXHBDQQXYSBJLSBSBXMHSBXM {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBXMDM;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;
    }

    public class YHXXDJ {
        public string DZBSZHH;
        public string YHMC;
        public string YZBM;
        public string LXDZ;
        public string LXDH;
        public string LXR;
        public string EMAIL;
    }

    public class YHXXDJXY {
        public string FHDM;
        public string FHXX;
        public string CWXX;
    }

    public class CXQQ {
        public string DZBSZHH;
        public string NSRSBH;
        public string CXYF;
    }

    public class CXXY {
        public string DZBSZHH;
        public string NSRSBH;
        public string CXYF;
        /// <summary>
        /// XmlSerializer writes this byte array as base64 text.
        /// </summary>
        public byte[] CXSJ;
        public string CWXX;
    }
}
