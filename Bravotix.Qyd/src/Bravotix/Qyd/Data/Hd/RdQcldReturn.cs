/*
 * Maps the RD_QCLD document and can write and read it. The C# field names differ from the XML
 * element names, so the attributes fix the names used on disk.
 */
using System.Xml.Serialization;
using System.Text;
using System.Xml;
namespace Bravotix.Qyd.Data.Hd
{
	[System.Xml.Serialization.XmlRootAttribute("RD_QCLD")]
	public class RdQcldReturn
	{
		public string NSRNM;
		/// <summary>
		/// Renaming these fields in code keeps the XML unchanged; changing an attribute string
		/// changes which element is read and written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("QCLD")]
		public string QcldAmount;
		[System.Xml.Serialization.XmlElementAttribute("SWLD")]
		public string TaxPayableAmount;
		[System.Xml.Serialization.XmlElementAttribute("QCJX")]
		public string DeductibleInputTax;
		[System.Xml.Serialization.XmlElementAttribute("QCJXYE")]
		public string DeductibleInputTaxBalance;
		/// <summary>
		/// Writes the object over any existing file in GB2312 encoding, with the default namespace
		/// declarations left out.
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
		/// Throws if the file cannot be opened or parsed, and closes the stream in every case.
		/// </summary>
		public static void DeSerial(string fileName,out RdQcldReturn tempObject)
		{
			System.IO.FileStream fs=null;
			try
			{
				tempObject=new RdQcldReturn();
				XmlSerializer ser = new XmlSerializer(typeof(RdQcldReturn));
				fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
				tempObject = (RdQcldReturn)ser.Deserialize(fs);
			}
			finally
			{
				if(fs!=null)
					fs.Close();
			}	
		}
	}
}
