/*
 * Describes the Mszmsq XML document for XmlSerializer. It has a root with no namespace, a head of
 * string fields, two row lists and a CASign element, written in that order. Each row list has its
 * own wrapper element with fixed item names. Every leaf is a string, so values pass through
 * unparsed and absent elements read as null.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB211
{
	/// <summary>
	/// The empty Namespace means the root element, named Mszmsq after the class, is written and
	/// expected without any namespace.
	/// </summary>
	[XmlRootAttribute(Namespace="", IsNullable=false)]
	public class Mszmsq 
	{
        public MszmsqHead Head;
        /// <summary>
        /// Children of the Datazb wrapper must be named DatazbRow. With no namespace on the root,
        /// the Unqualified form gives the same output as the default.
        /// </summary>
        [XmlArrayItem("DatazbRow")]
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MszmsqDataZbRow[] Datazb;
        /// <summary>
        /// Children of the Datazbmx wrapper must be named DatazbmxRow. The two arrays are
        /// independent, and nothing here links a DatazbmxRow to a particular DatazbRow.
        /// </summary>
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("DatazbmxRow")]
        public MszmsqDataZbMXRow[] Datazbmx;
        public CASign CASign;
	}

    /// <summary>
    /// Head fields are all Unqualified strings, written in this declared order.
    /// </summary>
    public class MszmsqHead {

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string NSRSBH;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string NSRMC;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string SBBDM;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string SBBMC;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string SBBLX;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string SBNY;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string SSQS;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string SSQZ;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string SBRQ;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string ZSXMDM;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string ZSXMMC;

			[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
			public string SE;
		}

    /// <summary>
    /// Row fields carry no attributes, so each element is named exactly as its field.
    /// </summary>
    public class MszmsqDataZbRow {

        public string NSRMC;

        public string NSRSBM;

        public string STFNSRMC;

        public string STFNSRSBM;

        public string STFZGSWJG;

        public string ZHTH;

        public string ZHTJE;

        public string JGMYPZZH;

        public string SCH;

        public string SCLX;

        public string STFHTH;

        public string HTQSRQ;

        public string HTZZRQ;

        public string HTQDBZDM;

        public string HTQDBZMC;

        public string HTJE;

        public string HXRQS;

        public string HXRQZ;
    }

    public class MszmsqDataZbMXRow {

        public string HC;

        public string LLMC;

        public string LLDW;

        public string LLSL;

        public string JGCKHWMC;

        public string JGCKHWDW;

        public string JGCKHWSL;
    }

}
