/*
 * Defines the root of the SB063 return document and the methods that write it to a file and read
 * it back. XfsqtxfpSB holds Head, Body and CASign. Head and Body have no attributes, so their
 * element names are the field names. Serial and DeSerial follow the same pattern as the SB062
 * root.
 */
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Data.Zenmetor07.SB063 {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("XfsqtxfpSB", Namespace="", IsNullable=false)]
    public class XfsqtxfpSB {
        
        /// <remarks/>
        public XfsqtxfpSBHead Head;
        
        /// <remarks/>
        public XfsqtxfpSBBody Body;
        
        /// <remarks/>
		public CASign CASign;

        /// <summary>
        /// Serialize self to file
        /// </summary>
        /// <param name="filename">filename of output file.</param>
        public void Serial(string filename) {
			// Declared before the try block and set to null, so the finally block can tell whether
			// the file was opened.
			TextWriter reviewStreamWriter = null;
			try {
				// The serializer is created from the runtime type on each call, so a subclass is
				// written with its own layout.
				XmlSerializer serializer = new XmlSerializer (this.GetType ());
				// This overwrites any existing file rather than appending, and writes gb2312
				// bytes. If the encoding lookup throws, the file is never opened.
				reviewStreamWriter = new StreamWriter (filename, false, Encoding.GetEncoding ("gb2312")); 
				XmlSerializerNamespaces ns = new XmlSerializerNamespaces ();
				// The empty prefix mapping suppresses the default xsi and xsd declarations on the
				// root element.
				ns.Add ("", "");
				// Null members are left out of the output.
				serializer.Serialize (reviewStreamWriter, this, ns);
			} finally {
				// The writer is closed even when serialization fails, which may leave a partial
				// file behind.
				if (reviewStreamWriter != null)
					reviewStreamWriter.Close ();
			}
		}

        /// <summary>
        /// Deserialize the file to a ReturnDocument object.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dataobject">The object deserialized</param>
        public static void DeSerial (string fileName, out XfsqtxfpSB dataobject) {
            // The `as` cast yields null when the deserialized object is not an XfsqtxfpSB, so
            // callers should check dataobject for null.
            dataobject = StaticLib.DeSerialize(fileName, typeof (XfsqtxfpSB)) as XfsqtxfpSB; 
        }
    }
    
    /// <remarks/>
    public class XfsqtxfpSBHead {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBDM;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBMC;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBLX;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBNY;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMMC;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }
}
