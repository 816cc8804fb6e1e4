/*
 * Maps the WS_YHJHPJ document and can write it out and read it back. Serial and DeSerial are the
 * only code that touches the file.
 */
using System.Xml.Serialization;
using Bravotix.Qyd;
using System.IO;
using System.Xml;
using System.Text;
namespace Bravotix.Qyd.Data.Hd
{
	[System.Xml.Serialization.XmlRootAttribute("WS_YHJHPJ")]
	public class WS_YHJHPJ {
		public string NSRNM;
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
		public TypeYhjhpjRow[] YHJHPJ;

		/// <summary>
		/// Overwrites the file in GB2312 encoding. The empty prefix-to-namespace entry stops the
		/// serializer from adding its default xsi and xsd namespace declarations to the root.
		/// </summary>
		public void Serial(string filename)
		{
			System.IO.TextWriter tw=null;
			try
			{
				XmlSerializer ser = new XmlSerializer(this.GetType());
				tw = new System.IO.StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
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

		/// <summary>
		/// Closes the stream in finally. The placeholder object is replaced as soon as Deserialize
		/// returns.
		/// </summary>
		public static void DeSerial(string filename,out WS_YHJHPJ dataobject)
		{
			System.IO.FileStream fs=null;
			try
			{
				dataobject = new WS_YHJHPJ();
				XmlSerializer ser = new XmlSerializer(typeof(WS_YHJHPJ));
				fs = new System.IO.FileStream(filename, System.IO.FileMode.Open);
				dataobject =  (WS_YHJHPJ)ser.Deserialize(fs);
			}
			finally
			{
				if(fs!=null)
					fs.Close();
			}
		}
	}
	
	public class TypeYhjhpjRow {
		public string JMYYDM;
		public string JMYYDM_MC;
		public string ZSXMDM;
		public string ZSXMDM_MC;
		public string ZSPMDM;
		public string ZSPMDM_MC;
		public string SSRQS;
		public string SSRQZ;
		public string PZE;
		public string PZFD;
		public string PZJMSL;
		public string SYE;
		public string DSDSBZ;
		/// <summary>
		/// Gives "是" only when DSDSBZ is exactly "1"; any other value, null included, gives "否".
		/// </summary>
		public string DSDSBZString
		{
			get
			{
				if (DSDSBZ=="1")
					return "是";
				else
					return "否";
			}
		}
	}
}
