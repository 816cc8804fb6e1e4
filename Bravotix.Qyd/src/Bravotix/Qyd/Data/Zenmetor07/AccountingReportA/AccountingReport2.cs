/*
 * Saves a report object as an XML file encoded in gb2312 and loads one back. Serial serializes the
 * whole object graph under a root element named Kjbb, with Head, Body and CASign as child elements
 * in that order. The static DeSerial passes the file to a shared helper and casts whatever it
 * returns.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.AccountingReportA
{
    [XmlRoot("Kjbb", Namespace = "", IsNullable = false)]
    public class AccountingReport2
    {
        public KjbbHead Head;
        public ReportBody Body;
        public CASign CASign;

        public void Serial(string filename)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                serializer.Serialize(writer, this, namespaces);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        public static void DeSerial(string fileName, out AccountingReport2 dataobject)
        {
            dataobject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(AccountingReport2)) as AccountingReport2;
        }
    }
}
