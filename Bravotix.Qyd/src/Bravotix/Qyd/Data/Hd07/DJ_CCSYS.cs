/*
 * Maps DJ_CCSYS data in two forms: a namespaced NewDataSet that holds repeated DJ_CCSYS elements,
 * and a DJ_CCSYS root with an empty namespace that has its own save and load methods.
 */
using System.Xml.Serialization;
using System.Text;
using System.Xml;
using System.IO;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data.Hd07
{
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/DJ_CCSYS.xsd"),
	 System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/DJ_CCSYS.xsd", IsNullable=false)]
	public class NewDataSet{
		/// <summary>
		/// XmlElement on the array writes each item directly under the root, with no wrapper
		/// element.
		/// </summary>
		[System.Xml.Serialization.XmlElement("DJ_CCSYS")]
		public DJ_CCSYS[] Items;
	}

	
	[System.Xml.Serialization.XmlRootAttribute(Namespace="",IsNullable=false)]
	public class DJ_CCSYS
	{
		public string NSRSBM;
		/// <summary>
		/// The CCSYS wrapper element holds Row elements, and null entries are not expected.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("Row",typeof(DJ_CCSYSRow), IsNullable=false)]
		public DJ_CCSYSRow[] CCSYS;

		/// <summary>
		/// Overwrites the file in GB2312 encoding and leaves out the default namespace
		/// declarations.
		/// </summary>
		public void Serial(string fileName)
		{
			System.IO.TextWriter tw=null;
			try
			{
				XmlSerializer ser = new XmlSerializer(this.GetType());
				tw = new System.IO.StreamWriter(fileName, false, Encoding.GetEncoding("gb2312"));
				XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
				ns.Add("","");
				ser.Serialize(tw, this, ns);
			}
			finally
			{
				if(tw!=null)
					tw.Close();
			}
		}

		public static void DeSerial(string fileName,out DJ_CCSYS tempObject)
		{
			// The result of StaticLib.DeSerialize goes through an as cast, so a result of any
			// other type becomes null. Callers should check tempObject for null.
			tempObject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(DJ_CCSYS)) as DJ_CCSYS;
		}
	}
	
	/// <summary>
	/// Every value, amounts and dates included, stays a string, so callers parse it as needed.
	/// </summary>
	public class DJ_CCSYSRow 
	{
		public string CJHM;
		public string YXQSRQ;
		public string YXZZRQ;
		public string ZSXMDM;
		public string ZSXMDM_MC;
		public string ZSPMDM;
		public string ZSPMDM_MC;
		public string SL;
		public string CLZLDM;
		public string CLZLDM_MC;
		public string LQHGHRQ;
		public string HPZLDM;
		public string CLPH;
		public string CZRS;
		public string ZZZDW;
		public string YNSE;
		public string JMSE;
		public string JMYYDM;
		public string JMYYDM_MC;
		public string NSQXDM;
		public string NSQXDM_MC;
	}
}
