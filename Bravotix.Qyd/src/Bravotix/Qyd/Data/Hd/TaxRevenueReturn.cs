/*
 * Maps the SB_LSZS document, a list of related-taxpayer rows, and can write it to a file and read
 * it back.
 */
using System.Xml.Serialization;
using System.Text;
using System.Xml;
namespace Bravotix.Qyd.Data.Hd
{
	[System.Xml.Serialization.XmlRootAttribute("SB_LSZS")]
	public class SB_LSZS {
		public string NSRNM;
		
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
		public TypeLszsRow[] LSZS;

		/// <summary>
		/// Overwrites the target file in GB2312 encoding and leaves out the default namespace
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

		/// <summary>
		/// Opens the file with FileMode.Open and closes it in finally. Parse errors reach the
		/// caller.
		/// </summary>
		public static void DeSerial(string fileName,out SB_LSZS tempObject)
		{
			System.IO.FileStream fs=null;
			try
			{
				tempObject=new SB_LSZS();
				XmlSerializer ser = new XmlSerializer(typeof(SB_LSZS));
				fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
				tempObject = (SB_LSZS)ser.Deserialize(fs);
			}
			finally
			{
				if(fs!=null)
					fs.Close();
			}
		}
	}

	/// <summary>
	/// One Row element under LSZS. Each code field ending in DM sits next to a field of the same
	/// name ending in _MC.
	/// </summary>
	public class TypeLszsRow{
		public string GLNSRNM;
		public string GLNSRNM_MC;
		public string LSNSRDM;
		public string LSNSRMC;
		public string GMJJHYDM;
		public string GMJJHYDM_MC;
		public string ZCLXDM;
		public string ZCLXDM_MC;
		public string DH;
		public string YZBM;
		public string JYDZ;
		public string FDDBR;
	}
}
