/*
 * Maps the Nzsds return to XML as a header of return metadata plus a body. The body holds a
 * company data head and a pair of line records, one under Ljsbs and one under Bysbs, each with the
 * same set of string amounts. Unlike JyzYxsyphzb and Lxsds, it has no CASign block. Serial writes
 * the object to a gb2312 file. DeSerial opens the file itself and runs its own XmlSerializer
 * instead of a shared helper, so bad input shows up as an exception, not a null result. In both
 * directions the root element is the class name Nzsds.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace Bravotix.Qyd.Data.Zenmetor.Nzsds {
    #region 企业所得税年度纳税申报表A类报表类

    /// <summary>
    /// 企业所得税年度纳税申报表A类报表类
    /// </summary>
    public class Nzsds {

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
            // Stays null until the file is created; the finally guard relies on that.
            StreamWriter myWriter = null;
            try {
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                // Creates or truncates the file; if Serialize fails partway, a partial file is
                // left behind.
                myWriter = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
                // Stops the serializer from emitting the xsi and xsd namespace declarations on the
                // root.
                xmlns.Add("", "");
                mySerializer.Serialize(myWriter, this, xmlns);
            }
            finally {
                if (myWriter != null) {
                    // Closing in finally flushes the output and frees the file handle on both
                    // success and failure.
                    myWriter.Close();
                }
            }
        }

        //反序列化一个报表对象
        public static void DeSerial(string filename, out Nzsds dataobject) {
            // Null until the stream opens, so the finally block skips Close when the open itself
            // failed.
            FileStream fs = null;
            try {
                // Gives the out parameter a value up front; on success the deserialized object
                // replaces it, and if an exception is thrown the caller never sees it.
                dataobject = new Nzsds();
                XmlSerializer mySerializer = new XmlSerializer(typeof(Nzsds));
                // FileMode.Open throws if the file does not exist; this overload also asks for
                // read and write access, so a read-only file cannot be opened.
                fs = new FileStream(filename, FileMode.Open);
                // The reader decodes the stream using the XML declaration, which Serial writes as
                // gb2312; malformed XML or a root element other than Nzsds raises
                // InvalidOperationException.
                dataobject = (Nzsds)mySerializer.Deserialize(fs);
            }
            finally {
                // Releases the file handle even when deserialization throws.
                if (fs != null) {
                    fs.Close();
                }
            }
        }
    }
    #endregion

    #region 报表头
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
    #endregion

    #region 限定行类
    /// <summary>
    /// 限定行类
    /// </summary>
    public class TypeNzsdsLine {

        /// <remarks/>
        public string XH;

        /// <remarks/>
        public string ZSPMDM;

        /// <remarks/>
        public string LRZE;

        /// <remarks/>
        public string NSTZZJE;

        /// <remarks/>
        public string TZSS;

        /// <remarks/>
        public string YSKFCPLRELJ;

        /// <remarks/>
        public string NSTZJSE;

        /// <remarks/>
        public string BXBSDTZSY;

        /// <remarks/>
        public string WGKFCPLRELJ;

        /// <remarks/>
        public string NSTZHSDE;

        /// <remarks/>
        public string MMJYKSE;

        /// <remarks/>
        public string MSSD;

        /// <remarks/>
        public string YNSSDE1;

        /// <remarks/>
        public string SYSL;

        /// <remarks/>
        public string YNSSDE2;

        /// <remarks/>
        public string JMSDSE;

        /// <remarks/>
        public string HJCYQY;

        /// <remarks/>
        public string YNRKSDSE;

        /// <remarks/>
        public string QCWJSDSE;

        /// <remarks/>
        public string SNDHJYN;

        /// <remarks/>
        public string YYJSDSE;

        /// <remarks/>
        public string CBSE;

        /// <remarks/>
        public string BQYBT;

        /// <remarks/>
        public string BCZL;

    }
    #endregion

    #region 报表体中的累减数据和本月数据
    /// <summary>
    /// Only CumulativeReturnLines is renamed, to the Ljsbs element; Bysbs uses its field name as
    /// its element name, so renaming that field changes the XML that is read and written.
    /// </summary>
    public class TypeNzsdsRows {

        /// <remarks/>
        [XmlElementAttribute("Ljsbs")]
        public TypeNzsdsLine CumulativeReturnLines;

        /// <remarks/>
        public TypeNzsdsLine Bysbs;
    }
    #endregion

    #region 报表头
    /// <summary>
    /// 报表头
    /// </summary>
    public class TypeNzsdsHead {

        /// <remarks/>
        public string NSRNM;

        /// <remarks/>
        public string NSRSBH;

        /// <remarks/>
        public string SWGLM;

        /// <remarks/>
        public string JJLX;

        /// <remarks/>
        public string ZCLX;

        /// <remarks/>
        public string DZ;

        /// <remarks/>
        public string KHYH;

        /// <remarks/>
        public string KHZH;

        /// <remarks/>
        public string DH;

        /// <remarks/>
        public string TBR;

        /// <remarks/>
        public string JBR;
    }
    #endregion

    #region 报表体
    /// <summary>
    /// 报表体
    /// </summary>
    public class TypeBody {

        /// <remarks/>
        public TypeNzsdsHead DataHead;

        /// <remarks/>
        public TypeNzsdsRows DataRows;
    }
    #endregion
}
