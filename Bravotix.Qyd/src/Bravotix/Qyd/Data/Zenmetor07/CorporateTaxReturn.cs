/*
 * Saves the return's Head and Body as XML under the root element Nzsds in a gb2312-encoded file,
 * and loads one back through StaticLib.DeSerialize.
 */
using System.Xml.Serialization;
using System.Text;
using System.IO;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data.Zenmetor07
{
	[XmlRoot("Nzsds")]
	public class CorporateTaxReturn
	{
		public TypeHead Head;	// Class
		public TypeBody Body;	// Class

		public void Serial(string filename)
		{
			TextWriter writer = null;
			try
			{
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                // Passing false overwrites any existing file instead of appending to it.
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the default xsi and xsd
                // declarations from appearing on the root.
                ns.Add("", "");
                serializer.Serialize(writer, this, ns);
			}
			finally
			{
                if (writer != null)
                {
                    writer.Close();
                }
			}
		}

        public static void DeSerial(string fileName, out CorporateTaxReturn dataobject)
        {
            // The as cast leaves dataobject null when the result is not a CorporateTaxReturn.
            dataobject = StaticLib.DeSerialize(fileName, typeof(CorporateTaxReturn)) as CorporateTaxReturn;
        }


	}// End Class
}// End Namespace
