/*
 * Holds the NzsdsNd return as a Head and a Body. Serial writes it to a gb2312 XML file and
 * DeSerial reads it back, with the root element named after the class. Both steps follow the same
 * pattern as Nzsds, and errors surface as exceptions rather than null results.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace Bravotix.Qyd.Data.Zenmetor.NzsdsNd {
    #region 企业所得税年度纳税申报表A类报表类

    /// <summary>
    /// 企业所得税年度纳税申报表类
    /// </summary>
    public class NzsdsNd {

        /// <summary>
        /// 报表头
        /// </summary>
        public TypeHead Head;

        /// <summary>
        /// 报表体
        /// </summary>
        public TypeBody Body;

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="filename">文件名</param>
        public void Serial(string filename) {
            StreamWriter myWriter = null;
            try {
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                // Truncates any existing file before writing; a failure midway leaves a partial
                // file.
                myWriter = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
                // Keeps the xsi and xsd namespace declarations off the root element.
                xmlns.Add("", "");
                mySerializer.Serialize(myWriter, this, xmlns);
            }
            finally {
                if (myWriter != null) {
                    myWriter.Close();
                }
            }
        }

        //反序列化一个报表对象
        public static void DeSerial(string filename, out NzsdsNd dataobject) {
            FileStream fs = null;
            try {
                dataobject = new NzsdsNd();
                XmlSerializer mySerializer = new XmlSerializer(typeof(NzsdsNd));
                // Needs an existing file that can be opened for both reading and writing.
                fs = new FileStream(filename, FileMode.Open);
                // Malformed XML or a different root element throws InvalidOperationException; the
                // finally block still closes the file.
                dataobject = (NzsdsNd)mySerializer.Deserialize(fs);
            }
            finally {
                if (fs != null) {
                    fs.Close();
                }
            }
        }
    }
    #endregion
}
