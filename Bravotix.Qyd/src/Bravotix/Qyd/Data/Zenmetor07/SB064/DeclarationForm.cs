/*
 * Describes a declaration document rooted at Dkdj, with a head, a body of header data and item
 * rows, and a signature part, and writes or reads it as an XML file. Serial saves the current
 * instance. DeSerial is static and returns what it reads through an out parameter. Both release
 * their stream in a finally block even when serialization throws.
 */
using System.Xml.Serialization;
using System.IO;
using System.Text;
using Bravotix.Qyd.Data.Zenmetor07;
namespace Bravotix.Qyd.Data.Zenmetor07.SB064
{
	[XmlRoot("Dkdj")]
	public class Dkdj
	{
		public TypeHead Head;
		public TypeBody Body;
		public CASign CASign;

		public void Serial(string filename)
		{
			TextWriter writer = null;
			try
			{
				XmlSerializer xs = new XmlSerializer(this.GetType());
				// The false argument overwrites any existing file, and the XML declaration in the
				// output names the GB2312 encoding.
				writer = new StreamWriter(filename,false,Encoding.GetEncoding("gb2312"));
				XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
				// Mapping the empty prefix to the empty namespace stops the serializer from adding
				// the default xsi and xsd namespace declarations to the root.
				ns.Add("","");
				xs.Serialize(writer, this, ns);
			}
			finally
			{
				if(writer != null) writer.Close();
			}
		}

		public static void DeSerial(string filename, out DeclarationForm dataobject)
		{
			System.IO.FileStream fs = null;
			try
			{
				dataobject = new DeclarationForm();
				XmlSerializer xs = new XmlSerializer(typeof(DeclarationForm));
				// FileMode.Open throws if the file does not exist. Reading from a raw stream lets
				// the XML reader take the encoding from the file's declaration.
				fs=new System.IO.FileStream(filename,System.IO.FileMode.Open);
				dataobject = (DeclarationForm)xs.Deserialize(fs);

			}
			finally
			{
				if(fs != null) fs.Close();
			}
		}
	}

	public class TypeHead
	{
		public string NSRSBH;
		public string NSRMC;
		public string SBBDM;
		public string SBBMC;
		public string SBBLX;
		public string SBNY;
		public string SSQS;
		public string SSQZ;
		public string SBRQ;
		public string ZSXMDM;
		public string ZSXMMC;
		public string SE;
	}

	public class TypeDkdjZspm
	{
		public string XH;
		public string SDFS;
		public string LSNSRDM;
		public string LSNSRMC;
		public string ZSXMDM;
		public string ZSXMMC;
		public string ZSPMDM;
		public string ZSPMMC;
		public string SYSL;
		public string WTJGSL;
		public string TLCPXSJG;
		public string CLCB;
		public string JGF;
		public string ZCJSJG;
		public string BQDSDJSK;
	}

	public class TypeDkdjHead
	{
		public string NSRNM;
		public string NSRSBH;
		public string SWGLM;
		public string JJLX;
		public string ZCLX;
		public string DZ;
		public string KHYH;
		public string KHZH;
		public string CWFZR;
	}
 
	public class TypeBody
	{
		public TypeDkdjHead DataHead;
		/// <summary>
		/// Rows go inside a DataRows wrapper as Row elements, and null entries are skipped rather
		/// than written as nil.
		/// </summary>
		[XmlArrayItem("Row", IsNullable=false)]
		public TypeDkdjZspm[] DataRows;
	}
}
