/*
 * Maps the DJ_CJBBZ document, a taxpayer code plus a CJBBZ list of Row elements, each holding a
 * code, a name and two month bounds.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Hd07
{
	[System.Xml.Serialization.XmlRootAttribute("DJ_CJBBZ",Namespace="",IsNullable=false)]
	public class DJ_CJBBZ 
	{
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string NSRSBM;
		
		/// <summary>
		/// CJBBZ is a wrapper element around Row items; null items are not expected.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", typeof(DJ_CJBBZCJBBZRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public DJ_CJBBZCJBBZRow[] CJBBZ;
	}

	/// <summary>
	/// QSBSNY and ZZBSNY stay as raw strings; any month comparison on them must handle their format
	/// itself.
	/// </summary>
	public class DJ_CJBBZCJBBZRow {
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BBDM;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BBMC;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string QSBSNY;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZZBSNY;
	}
}
