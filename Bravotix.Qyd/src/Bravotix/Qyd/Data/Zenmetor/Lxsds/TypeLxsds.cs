/*
 * Maps the Lxsds report to XML as a header of return metadata strings, a body and a CASign block.
 * The body holds a short data head and a Row array of line records. The root element takes the
 * class name Lxsds, since no XmlRoot attribute renames it. Serial writes the object to a gb2312
 * file and DeSerial reads it back through the shared StaticLib helper, so both depend on this
 * layout. All amounts stay strings and none are checked here.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace Bravotix.Qyd.Data.Zenmetor.Lxsds {
    /// <summary>
    /// 报表类
    /// </summary>
    public class Lxsds {
        /// <remarks/>
        public TypeHead Head;

        /// <remarks/>
        public TypeBody Body;

        /// <summary>
        /// CA签名信息
        /// </summary>
        public CASign CASign;

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="filename">文件名</param>
        public void Serial(string filename) {
            // Stays null until the file opens, so the finally block knows whether there is
            // anything to close.
            StreamWriter myWriter = null;
            try {
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                // Overwrites any existing file; gb2312 is also the encoding named in the XML
                // declaration that gets written.
                myWriter = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
                // The empty prefix mapping keeps the default xsi and xsd namespace attributes off
                // the root element.
                xmlns.Add("", "");
                mySerializer.Serialize(myWriter, this, xmlns);
            }
            finally {
                // Guards against a failed open; closing flushes the writer and releases the file
                // even when Serialize throws.
                if (myWriter != null) {
                    myWriter.Close();
                }
            }
        }

        //反序列化一个报表对象
        public static void DeSerial(string fileName, out Lxsds dataobject) {
            // Yields null rather than an exception when the helper's result is not an Lxsds, so
            // callers need a null check.
            dataobject = Util.StaticLib.DeSerialize(fileName, typeof(Lxsds)) as Lxsds;
        }
    }
    /// <summary>
    /// 报表头
    /// </summary>
    public class TypeHead {

        /// <remarks/>
        public string NSRSBH;

        /// <remarks/>
        public string NSRMC;

        /// <remarks/>
        public string SBBDM;

        /// <remarks/>
        public string SBBMC;

        /// <remarks/>
        public string SBBLX;

        /// <remarks/>
        public string SBNY;

        /// <remarks/>
        public string SSQS;

        /// <remarks/>
        public string SSQZ;

        /// <remarks/>
        public string SBRQ;

        /// <remarks/>
        public string ZSXMDM;

        /// <remarks/>
        public string ZSXMMC;

        /// <remarks/>
        public string SE;
    }


    /// <summary>
    /// 限定行类
    /// </summary>
    public class TypeLxsdsLine {

        /// <remarks/>
        public string HH;

        /// <remarks/>
        public string ZSPMDM;

        /// <remarks/>
        public string BQTQCKJE;

        /// <remarks/>
        public string BQJFLXE;

        /// <remarks/>
        public string WBZHRMB;

        /// <remarks/>
        public string RMBHJ;

        /// <remarks/>
        public string SL;

        /// <remarks/>
        public string KJSDSE;

        /// <remarks/>
        public string KJSKRC;

        /// <remarks/>
        public string BQQMYE;

    }

    /// <summary>
    /// 报表头
    /// </summary>
    public class TypeLxsdsHead {

        /// <remarks/>
        public string NSRNM;

        /// <remarks/>
        public string CWFZR;

        /// <remarks/>
        public string ZCLX;

    }

    /// <summary>
    /// 报表体
    /// </summary>
    public class TypeBody {
        /// <remarks/>
        public TypeLxsdsHead DataHead;

        /// <remarks/>
        [XmlArrayItemAttribute("Row", IsNullable = false)]
        public TypeLxsdsLine[] DataRows;

    }
}
