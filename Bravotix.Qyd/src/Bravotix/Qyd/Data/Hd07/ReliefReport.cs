/*
 * Maps a relief report to and from XML. The WS_YHJHPJ root carries the taxpayer id and a YHJHPJ
 * element that wraps Row entries, with every value kept as a plain string. Serial writes the
 * report to a GB2312 file, and DeSerial reads one back through the shared StaticLib helper.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data.Hd07
{
	[XmlRootAttribute("WS_YHJHPJ",Namespace="",IsNullable=false)]
	public class WS_YHJHPJ {
		[XmlElementAttribute("NSRSBM")]
		public string TaxpayerId;
		[XmlArrayAttribute("YHJHPJ")]
		[XmlArrayItemAttribute("Row",typeof(WS_YHJHPJRow),IsNullable=false)]
		public WS_YHJHPJRow[] YHJHPJ;
		/// <summary>
		/// Overwrites any existing file. The empty prefix and namespace stop the serializer from
		/// adding its default xsi and xsd declarations to the root.
		/// </summary>
		public void Serial(string fileName) {
			TextWriter writer = null;
			try {
				// 文件内序列化
				XmlSerializer serializer = new XmlSerializer(this.GetType());
				writer = new StreamWriter(fileName,false,Encoding.GetEncoding("gb2312"));
				XmlSerializerNamespaces nsSet = new XmlSerializerNamespaces();
				nsSet.Add("","");
				serializer.Serialize(writer,this,nsSet);
			} finally {
				// Runs even when Serialize throws, so the file handle is released; writer is still
				// null if opening the file failed.
				if (writer != null) writer.Close();
			}
		}
		/// <summary>
		/// The as cast gives null instead of throwing when the helper returns another type.
		/// </summary>
		public static void DeSerial(string fileName,out WS_YHJHPJ tempObject) {
			tempObject = StaticLib.DeSerialize(fileName,typeof(WS_YHJHPJ)) as WS_YHJHPJ;
		}
	}
	public class WS_YHJHPJRow {
		[XmlElementAttribute("JMLXDM")]
		public string ReliefTypeCode;
		[XmlElementAttribute("JMLXDM_MC")]
		public string ReliefTypeName;
		[XmlElementAttribute("JMYYDM")]
		public string ReliefReasonCode;
		[XmlElementAttribute("JMYYDM_MC")]
		public string JMYYDM_MC;
		[XmlElementAttribute("ZSXMDM")]
		public string TaxItemCode;
		[XmlElementAttribute("ZSXMDM_MC")]
		public string ZSXMDM_MC;
		[XmlElementAttribute("ZSPMDM")]
		public string TaxCategoryCode;
		[XmlElementAttribute("ZSPMDM_MC")]
		public string ZSPMDM_MC;
		[XmlElementAttribute("SSRQS")]
		public string SSRQS;
		[XmlElementAttribute("SSRQZ")]
		public string SSRQZ;
		[XmlElementAttribute("PZE")]
		public string PZE;
		[XmlElementAttribute("PZFD")]
		public string PZFD;
		[XmlElementAttribute("PZJMSL")]
		public string PZJMSL;
		[XmlElementAttribute("SYE")]
		public string SYE;
		[XmlElementAttribute("JMYJBZ")]
		public string ReliefBasisFlag;
		[XmlElementAttribute("WSH")]
		public string WSH;
	}
}
