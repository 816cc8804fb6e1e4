/*
 * Models a SCHEMA document that nests TAXPAYER elements, each holding a Records element of Record
 * entries, with header values kept as XML attributes rather than child elements. Serial writes an
 * instance to a file and DeSerial reads one back, both through XmlSerializer. The root class has
 * no XmlRoot attribute, so the root element takes the class name SCHEMA. RECORDCOUNT is stored as
 * given and is not compared with the number of Record entries anywhere in this code.
 */
using System.Text;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.YSFPCGLJK
{
    /// <summary>
    /// 数据列表，在该数据结构中，字段的含义如下：
    /// CRC：检验码，0表示正常结束，非零表示错误编号，由程序或人员指定
    /// CHSNAME：类型中文名
    /// SSSQ：所属时期
    /// 
    /// NAME:类型标志,YYYYMMDDVVNNNN N(yyyymm发行月)+N(ddvv税务机关代码)+A(类型)+N(顺序号)
    /// 
    /// </summary>   
    public class SCHEMA
    {
        /// <summary>
        /// XmlElement on an array writes each taxpayer as a repeated TAXPAYER element directly
        /// under the root, with no wrapping list element.
        /// </summary>
        [XmlElement("TAXPAYER")]
        public TAXPAYERType[] TAXPAYER;

        [XmlAttributeAttribute()]
        public string NAME;

        [XmlAttributeAttribute()]
        public string CHSNAME;

        [XmlAttributeAttribute()]
        public string SSSQ;

        [XmlAttributeAttribute()]
        public string CRC;


        /// <summary>
        /// 序列化数据类到XML文件
        /// </summary>
        /// <param name="filename">文件名</param>
        public void Serial(string filename)
        {
            System.IO.TextWriter writer = null;
            try
            {
                XmlSerializer ser = new XmlSerializer(this.GetType());
                // Passing false truncates any existing file. If Serialize then throws, the finally
                // block still closes the writer, which leaves partial content and lets the
                // exception reach the caller.
                writer = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                System.Xml.Serialization.XmlSerializerNamespaces xns = new System.Xml.Serialization.XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // its default xsi and xsd declarations to the root.
                xns.Add("", "");
                ser.Serialize(writer, this, xns);
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        /// <summary>
        /// 从XML文件反序列到类
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <param name="dataobject">类</param>
        public static void DeSerial(string filename, out SCHEMA dataobject)
        {
            System.IO.FileStream fs = null;
            try
            {

                // The deserialized object replaces this placeholder on success. If opening or
                // parsing throws, the exception propagates and the caller never gets a usable
                // value.
                dataobject = new SCHEMA();
                XmlSerializer ser = new XmlSerializer(typeof(SCHEMA));
                // FileMode.Open throws if the file does not exist. The reader takes its character
                // encoding from the XML declaration, so the GB2312 output of Serial reads back as
                // written.
                fs = new System.IO.FileStream(filename, System.IO.FileMode.Open);
                dataobject = (SCHEMA)ser.Deserialize(fs);
            }
            finally
            {
                if (fs != null) fs.Close();
            }

        }
    }

    /// <summary>
    /// 纳税人数据列表，在该数据结构中，字段的含义如下：
    /// SWSBH：税务识别号
    /// NSRMC：纳税人名称
    /// SBRQ：申报日期
    /// RECORDCOUNT：记录条数
    /// </summary>   
    public class TAXPAYERType
    {
        public RecordsType Records;
        
        [XmlAttributeAttribute()]
        public string SWSBH;

        [XmlAttributeAttribute()]
        public string NSRMC;

        [XmlAttributeAttribute()]
        public string SBRQ;

        [XmlAttributeAttribute()]
        public string RECORDCOUNT;

        /// <summary>
        /// 数据采集类型
        /// </summary>   
        [XmlAttributeAttribute()]
        public string CJLX;

        /// <summary>
        /// 采集人代码
        /// </summary>   
        [XmlAttributeAttribute()]
        public string CJRDM;

        /// <summary>
        /// 采集人名称
        /// </summary>   
        [XmlAttributeAttribute()]
        public string CJRMC;
    }

    public class RecordsType
    {
        /// <summary>
        /// Record entries sit directly inside Records, which is itself a child element of TAXPAYER,
        /// while the taxpayer's own values are attributes.
        /// </summary>
        [XmlElement("Record")]
        public RecordType[] Record;
    }


    /// <summary>
    /// 采集数据条目，在该数据结构中，字段的含义如下：
    /// FPHM：发票号码
    /// KPRQ：开票日期
    /// KPJE：开票金额
    /// XFSWSBH：销方税务识别号
    /// XFNSRMC：销方纳税人名称
    /// GFSWSBH：购方纳税识别号
    /// GFNSRMC：购方纳税人名称
    /// </summary>
    public class RecordType
    {
        [XmlAttributeAttribute()]
        public string FPHM;

        [XmlAttributeAttribute()]
        public string KPRQ;

        [XmlAttributeAttribute()]
        public string KPJE;

        [XmlAttributeAttribute()]
        public string XFSWSBH;

        [XmlAttributeAttribute()]
        public string XFNSRMC;

        [XmlAttributeAttribute()]
        public string GFSWSBH;

        [XmlAttributeAttribute()]
        public string GFNSRMC;
    }

}
