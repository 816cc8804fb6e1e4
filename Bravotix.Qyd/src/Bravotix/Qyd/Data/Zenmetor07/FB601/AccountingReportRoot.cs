/*
 * Defines the Kjbb root of an XML report with Head, Body and CASign elements. Serial writes it as
 * GB2312 through XmlSerializer, while DeSerial passes reading to a shared helper.
 */
using System.Text;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB601
{
    /// <summary>
    /// 根Kjbb
    /// </summary>
    [XmlRoot("Kjbb", Namespace = "", IsNullable = false)]
    public class Kjbb
    {
        /// <summary>
        /// Head
        /// </summary>
        public KjbbHead Head;

        /// <summary>
        /// Body
        /// </summary>
        public ReportBody Body;

        /// <summary>
        /// CASign
        /// </summary>
        public CASign CASign;

        /// <summary>
        /// 序列化Kjbb数据
        /// </summary>
        /// <param name="filename">文件名</param>
        public void Serial(string filename)
        {
            System.IO.TextWriter writer = null;
            try
            {
                XmlSerializer ser = new XmlSerializer(this.GetType());
                // Passing false replaces any existing file, and the empty namespace mapping below
                // keeps xsi and xsd declarations off the root.
                writer = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                System.Xml.Serialization.XmlSerializerNamespaces xns = new System.Xml.Serialization.XmlSerializerNamespaces();
                xns.Add("", "");
                ser.Serialize(writer, this, xns);
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        /// <summary>
        /// 反序列化Kjbb数据
        /// </summary>
        /// <param name="fileName">xml文件名</param>
        /// <param name="dataobject">Kjbb类</param>
        public static void DeSerial(string fileName, out Kjbb dataobject)
        {
            // The as cast sets dataobject to null, instead of throwing, when the helper returns
            // null or an object of another type.
            dataobject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(Kjbb)) as Kjbb;
        }
    }
}
