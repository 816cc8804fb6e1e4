/*
 * Keeps print settings as a list of entries, each carrying an SBBDM, and persists them as XML.
 * Serial writes the whole PrintSetup to a file. The static DeSerial reads one back and hands it
 * out through its ref parameter.
 */
using System.Data.OleDb;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using System.Web;

namespace Bravotix.Qyd.Data.ZenmetorPrintSetup
{
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class PrintSetup
	{
		[System.Xml.Serialization.XmlElementAttribute("ZenmetorPrintSetup")]
		public TypeZenmetorPrintSetup[] ZenmetorPrintSetup;
		public void Serial(string filename)
		{
			System.IO.TextWriter Tw = null;
			try
			{
				XmlSerializer xs = new XmlSerializer(GetType());
				// Overwrites any existing file (append is false) and encodes the text in GB2312,
				// which is also the encoding named in the XML declaration.
				Tw = new StreamWriter(filename, false,	System.Text.Encoding.GetEncoding("gb2312"));
				System.Xml.Serialization.XmlSerializerNamespaces namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
				// Mapping the empty prefix to the empty namespace stops the serializer from adding
				// xsi and xsd declarations to the root.
				namespaces.Add("","");								
				xs.Serialize(Tw, this,namespaces);
			}
			finally
			{
				if(Tw!=null)Tw.Close();
			}
		}
		public static void DeSerial(string filename,ref PrintSetup dataobject)
		{
			FileStream fReader = null;
			try
			{
				// The ref target is replaced before the file is opened. If opening or parsing then
				// throws, the caller is left with this empty instance, not its earlier object.
				dataobject=new PrintSetup();
				XmlSerializer xs = new XmlSerializer(typeof(PrintSetup));
				// FileMode.Open throws when the file does not exist.
				fReader = new FileStream(filename,FileMode.Open);
				dataobject =(PrintSetup)xs.Deserialize(fReader);
			}
			finally
			{if(fReader!=null)fReader.Close();}
		}
	}
	
	public class TypeZenmetorPrintSetup {
		public string SBBDM;

		public string PageSize;

		public string Landscape;

		public string HorzAlignment;

		public string TopMargin;

		public string BottomMargin;

		public string LeftMargin;

		public string RightMargin;

		public string AutoWidth;

		/// <summary>
		/// Field initializers run in the constructor, so an entry whose XML lacks PrintCA or Zoom
		/// keeps true and false respectively.
		/// </summary>
		public bool PrintCA = true;

		public bool Zoom=false;
	}
}
