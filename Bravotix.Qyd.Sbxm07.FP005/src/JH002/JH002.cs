/*
 * Defines the XML document that buttonOK_Click serialises: a Hgjhqrb root holding a Head element
 * with filing details and a Body element with the confirmed month, every field a plain string.
 */
namespace Bravotix.Qyd.Sbxm07.JH002
{
	[System.Xml.Serialization.XmlRootAttribute("Hgjhqrb")]
	public class JH002
	{
	
		public Head Head;
		public Body Body;
	}

	public class Body
	{
		/// <summary>
		/// Set as six digits, year then month, to the month before the filing date.
		/// </summary>
		public string  JHYF;
	}

	/// <summary>
	/// 表头类
	/// </summary>
	public class Head
	{
		/// <summary>
		/// Unqualified form writes each Head element without a namespace prefix.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  NSRSBH;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  NSRMC;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  SBBDM;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  SBBMC;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  SBBLX;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  SBNY;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  SSQS;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  SSQZ;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  SBRQ;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  ZSXMDM;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  ZSXMMC;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string  SE;
	}
}
