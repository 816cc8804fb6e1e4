/*
 * Maps the DJ_FCS document with an empty root namespace. It holds NSRSBM and an FCS list of Row
 * elements, each describing one entry. Most members are marked Form Unqualified, so their elements
 * are read and written without a namespace prefix. All values are strings, so amounts such as YNSE
 * and JMSE must be parsed before any calculation.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Hd07
{
	[System.Xml.Serialization.XmlRootAttribute("DJ_FCS",Namespace="",IsNullable=false)]
	public class DJ_FCS {
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string NSRSBM;
		
		/// <summary>
		/// FCS is written as a wrapper element around Row items of type DJ_FCSFCSRow; null items
		/// are not expected.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", typeof(DJ_FCSFCSRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public DJ_FCSFCSRow[] FCS;
	}

	/// <summary>
	/// Each code field ending in DM is followed by a field of the same name ending in _MC, and
	/// callers can read either one.
	/// </summary>
	public class DJ_FCSFCSRow
	{
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FQZH;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZSXMDM;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZSXMDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZSPMDM;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZSPMDM_MC;
		
		/// <summary>
		/// YXQSRQ and YXZZRQ stay raw strings; no date format is checked here.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YXQSRQ;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YXZZRQ;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FWJTDDZ;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FWLX;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FWLY;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string GLJGDM;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string GLJGDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FWJGHYT;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FWZMYZ;
		
		/// <summary>
		/// The amount fields from FCPGJE to JSFCYZJE, and the rate field KCL, keep their text
		/// exactly as it appears in the XML.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FCPGJE;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FDMSYZJE;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string CZFCYZJE;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YSFCYZJE;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string KCL;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JSFCYZJE;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YNSE;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JMSE;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JMYYDM;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JMYYDM_MC;
		
		/// <summary>
		/// These last two fields carry no attribute, so they take the default element mapping under
		/// their field names.
		/// </summary>
		public string NSQXDM;
		
		public string NSQXDM_MC;
	}
}
