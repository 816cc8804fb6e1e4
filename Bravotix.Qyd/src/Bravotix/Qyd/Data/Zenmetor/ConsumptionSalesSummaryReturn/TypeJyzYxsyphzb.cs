/*
 * Defines the XML layout of a report whose root element is the class name JyzYxsyphzb, since the
 * XmlRoot attribute gives no name. It holds a header, a body and a CASign block; the body has a
 * data head, a repeated Row array and one subtotal record. Every value is kept as a string, so
 * nothing here checks numbers or totals. Serial writes the whole object graph to a gb2312 file,
 * and DeSerial reads one back through StaticLib. Callers fill Head and Body before Serial, and
 * must test the DeSerial result for null.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;

using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data.Zenmetor.ConsumptionSalesSummaryReturn {
    #region 报表类

    /// <summary>
    /// 报表类
    /// </summary>
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class JyzYxsyphzb {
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
            // Declared outside the try so the finally block can reach it; it stays null if the
            // StreamWriter constructor throws.
            StreamWriter myWriter = null;
            try {
                // Built from the runtime type, so a subclass would be written with its own
                // members; if the type cannot be mapped to XML this throws before the file is
                // touched.
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                // With append set to false, an existing file is truncated and replaced; if
                // Serialize fails later, the file keeps whatever was written up to that point.
                myWriter = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // the default xsi and xsd declarations to the root element.
                xmlns.Add("", "");
                mySerializer.Serialize(myWriter, this, xmlns);
            }
            finally {
                // The null check means a failed open, such as a bad path, does not become a
                // NullReferenceException that would hide the original error; Close also flushes
                // buffered text to disk.
                if (myWriter != null) {
                    myWriter.Close();
                }
            }
        }

        //反序列化一个报表对象
        public static void DeSerial(string fileName, out JyzYxsyphzb dataobject) {
            // The as cast gives null instead of throwing when the helper returns nothing or an
            // object of another type, so callers must check dataobject before using it.
            dataobject = StaticLib.DeSerialize(fileName, typeof(JyzYxsyphzb)) as JyzYxsyphzb;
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

    #region 明细数据汇总行类
    /// <summary>
    /// 明细数据汇总行类
    /// </summary>
    public class TypeDataXj {

        /// <remarks/>
        public string CYSL_BY;

        /// <remarks/>
        public string CYSL_LJ;

        /// <remarks/>
        public string YKCYL_BY_ZY;

        /// <remarks/>
        public string YKCYL_BY_DK;

        /// <remarks/>
        public string YKCYL_BY_DC;

        /// <remarks/>
        public string YKCYL_BY_JC;

        /// <remarks/>
        public string YKCYL_LJ_ZY;

        /// <remarks/>
        public string YKCYL_LJ_DK;

        /// <remarks/>
        public string YKCYL_LJ_DC;

        /// <remarks/>
        public string YKCYL_LJ_JC;

        /// <remarks/>
        public string YSXSSL_BY;

        /// <remarks/>
        public string YSXSSL_LJ;

        /// <remarks/>
        public string XSJE_TGJYJ_BY;

        /// <remarks/>
        public string XSJE_TGJYJ_LJ;

        /// <remarks/>
        public string XSJE_BTGJYJ_BY;

        /// <remarks/>
        public string XSJE_BTGJYJ_LJ;
    }
    #endregion

    #region 明细数据类
    /// <summary>
    /// 明细数据类
    /// </summary>
    public class TypeJyzYxsyphzbMx {
        /// <remarks/>
        public string XH;

        /// <remarks/>
        public string CYSL_BY;

        /// <remarks/>
        public string CYSL_LJ;

        /// <remarks/>
        public string YKCYL_BY_ZY;

        /// <remarks/>
        public string YKCYL_BY_DK;

        /// <remarks/>
        public string YKCYL_BY_DC;

        /// <remarks/>
        public string YKCYL_BY_JC;

        /// <remarks/>
        public string YKCYL_LJ_ZY;

        /// <remarks/>
        public string YKCYL_LJ_DK;

        /// <remarks/>
        public string YKCYL_LJ_DC;

        /// <remarks/>
        public string YKCYL_LJ_JC;

        /// <remarks/>
        public string YSXSSL_BY;

        /// <remarks/>
        public string YSXSSL_LJ;

        /// <remarks/>
        public string XSJE_TGJYJ_BY;

        /// <remarks/>
        public string XSJE_TGJYJ_LJ;

        /// <remarks/>
        public string XSJE_BTGJYJ_BY;

        /// <remarks/>
        public string XSJE_BTGJYJ_LJ;
    }
    #endregion

    #region 报表头
    /// <summary>
    /// 报表头
    /// </summary>
    public class TypeJyzYxsyphzbHead {

        /// <remarks/>
        public string FBDM;

        /// <remarks/>
        public string NSRMC;

        /// <remarks/>
        public string NSRSBH;

        /// <remarks/>
        public string SSQX;
    }
    #endregion
}
