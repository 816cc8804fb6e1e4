using System.Xml;
using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// 税务行号返回包
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class SBXHBDQQXY
	{

	    /// <summary>
		/// 电子报税证号
		/// </summary>
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string DZBSZHH;
		
		/// <summary>
		/// 纳税人识别号
		/// </summary>
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string NSRSBH;
		
		/// <summary>
		/// 税月份
		/// </summary>
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BSYF;
		
		/// <summary>
		/// 错误信息
		/// </summary>
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string CWXX;	
		
		//结果比对返回值
		[System.Xml.Serialization.XmlArrayItemAttribute("SB", typeof(SBXHBDQQXYSBJLSB), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		[System.Xml.Serialization.XmlArray(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public SBXHBDQQXYSBJLSB[] SBJL;
	}
}
