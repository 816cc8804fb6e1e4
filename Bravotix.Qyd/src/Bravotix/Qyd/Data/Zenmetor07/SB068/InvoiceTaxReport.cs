/*
 * Declares the XML model of a consumption-tax filing, made of a header, a body and a signature,
 * and reads and writes it as a file. Serial writes the instance through XmlSerializer in the
 * gb2312 code page with no namespace declarations on the root. DeSerial reads a file back through
 * StaticLib.DeSerialize. All header fields are unqualified string elements, so values pass through
 * as text without numeric or date checks.
 */
using System.Text;
using System.IO;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.SB068
{
    /// <summary>
    /// 消费税金银珠宝零售税申报表 1.1
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class XfsjyxfpSB
    {
        /// <summary>
        /// 表头
        /// </summary>
        public XfsjyxfpSBHead Head;
        /// <summary>
        /// 表体
        /// </summary>
        public XfsjyxfpSBBody Body;
        /// <summary>
        /// 签名对象
        /// </summary>
        public CASign CASign;

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="filename"></param>
        public void Serial(string filename)
        {
            // Starts as null so the finally block can tell whether the writer was ever opened; if
            // the StreamWriter constructor throws, there is nothing to close.
            TextWriter textwriter = null;
            try
            {
                // Built from the runtime type, so an instance of a derived class is written with
                // its own members too.
                XmlSerializer xs = new XmlSerializer(this.GetType());
                // The false argument overwrites any existing file instead of appending to it.
                textwriter = new StreamWriter(filename, false , System.Text.Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // its default xsi and xsd declarations to the root element.
                ns.Add("","");
                xs.Serialize(textwriter, this, ns);
            }
            finally
            {
                // Closing flushes buffered text to disk and runs even when Serialize throws, so
                // the file may then be left partly written.
                if (textwriter != null) textwriter.Close();
            }
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="fileName"></param>
        public static void DeSerial(string fileName, out XfsjyxfpSB dataobject)
        {
            // The "as" cast yields null rather than throwing when the result is not an XfsjyxfpSB,
            // so callers must check the out value for null.
            dataobject = StaticLib.DeSerialize(fileName, typeof(XfsjyxfpSB)) as XfsjyxfpSB;
        }

    }

    /// <summary>
    /// 表头
    /// </summary>
    public class XfsjyxfpSBHead
    {
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        /// <summary>
        /// 纳税人名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
        /// <summary>
        /// 申报表代码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBDM;
        /// <summary>
        /// 申报表名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBMC;
        /// <summary>
        /// 申报表类型
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBLX;
        /// <summary>
        /// 年月
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBNY;
        /// <summary>
        /// 时间起
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;
        /// <summary>
        /// 时间止
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;
        /// <summary>
        /// 申报日期
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;
        /// <summary>
        /// 征收项目代码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;
        /// <summary>
        /// 征收项目名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMMC;
        /// <summary>
        /// 税额
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }
}
