/*
 * Declares the XML shape of a form rooted at QysdsjdsbFjmHdzs for XmlSerializer: a head of filing
 * fields, a body with taxpayer data and report rows, and a signature part. The body writes its
 * rows under DataZb, with one DatazbRow per ReportData entry. Every value field in the head and
 * row classes is a string, so values are written exactly as given and read back as text. Elements
 * without an explicit name take the field's name.
 */
using System.Xml.Serialization;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.SB065
{
	/// <summary>
	/// Sets the root element name. Without it, the root would be named after the class, SB065.
	/// </summary>
	[XmlRoot("QysdsjdsbFjmHdzs")]
	public class SB065
	{
		public SB065Head Head;
		public SB065Body Body;
		public CASign CASign;
	}

	public class SB065Head
	{
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string NSRSBH;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string NSRMC;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SBBDM;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SBBMC;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SBBLX;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SBNY;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SSQS;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SSQZ;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SBRQ;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZSXMDM;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZSXMMC;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SE;
	}

	public class SB065BodyDataHead
	{
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string NSRNM;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string NSRSBH;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SWGLM;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JJLX;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZCLX;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string DZ;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string KHYH;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string KHZH;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string DH;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string KSHLND;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string KSSCJYRQ;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string TBR;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string DLSBR;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string CWFZR;
	}

	/// <summary>
	/// zb表row
	/// </summary>
	public class SB065BodyDataZbRow
	{
		/// <summary>
		/// The element keeps the underscore and is written as &lt;ZSPM_DM&gt;, because the name
		/// comes straight from the field.
		/// </summary>
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  ZSPM_DM;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string GJ_DM;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string GJ_MC;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XMMC1;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XMMC2;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XMMC3;
	}
	/// <summary>
	/// mx表row
	/// </summary>
	public class SB065BodyDataMxRow
	{
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string HC;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZZJE;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SBJE;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BZ;
	}
	/// <summary>
	/// zb表
	/// </summary>
	public class SB065BodyDataZb
	{
		/// <summary>
		/// With no attributes, the array is written inside a DataRows wrapper, and each entry is
		/// named after its type, SB065BodyDataZbRow.
		/// </summary>
		public SB065BodyDataZbRow[] DataRows;
	}
	/// <summary>
	/// mx表
	/// </summary>
	public class SB065BodyDataMx
	{
		/// <summary>
		/// The wrapper is named after the field, DataRows, and each entry is written as DatamxRow.
		/// IsNullable=false makes null entries skip instead of appearing as nil elements.
		/// </summary>
		[XmlArray(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[XmlArrayItem("DatamxRow",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public SB065BodyDataMxRow[] DataRows;
	}

	public class SB065Body
	{
		public SB065BodyDataHead DataHead;
		/// <summary>
		/// Rows are wrapped in a DataZb element, with each entry written as DatazbRow. A null array
		/// writes no DataZb element, and the fields of ReportData decide what each row contains.
		/// </summary>
		[XmlArray("DataZb")]
		[XmlArrayItem("DatazbRow")]
		public ReportData[] ReportData;
	}
}
