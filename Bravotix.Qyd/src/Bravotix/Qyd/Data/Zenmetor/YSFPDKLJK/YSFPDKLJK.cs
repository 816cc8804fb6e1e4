/*
 * Declares the same SCHEMA, TAXPAYER, Records and Record nesting as the YSFPCGLJK types, with
 * header and record values held as XML attributes. Its Record carries a different set of
 * attributes, and the root has no Serial or DeSerial method. The root element name defaults to
 * SCHEMA, the class name.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.YSFPDKLJK
{
    /// <summary>
    /// 数据列表，在该数据结构中，字段的含义如下：
    /// CRC：检验码，0表示正常结束，非零表示错误编号，由程序或人员指定
    /// CHSNAME：类型中文名
    /// SSSQ：所属时期,yyyyMM
    /// 
    /// 
    /// NAME:类型标志,YYYYMMDDVVNNNN N(yyyymm发行月)+N(ddvv税务机关代码)+A(类型)+N(顺序号)
    /// 
    /// </summary>   
    public class SCHEMA
    {
        /// <summary>
        /// Repeated TAXPAYER elements appear directly under the root with no wrapper, and a null
        /// array writes none.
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
        /// Each Record is a bare repeated element inside Records, so an empty or null array leaves
        /// Records without children.
        /// </summary>
        [XmlElement("Record")]
        public RecordType[] Record;
    }


    public class RecordType
    {
        /// <summary>
        /// Every attribute is a string, so a null value is left off the element rather than written
        /// empty.
        /// </summary>
        [XmlAttributeAttribute()]
        public string FPZL;

        [XmlAttributeAttribute()]
        public string FPHM;

        [XmlAttributeAttribute()]
        public string KPRQ;

        [XmlAttributeAttribute()]
        public string YSDWMC;

        [XmlAttributeAttribute()]
        public string YSDWSWSBH;

        [XmlAttributeAttribute()]
        public string YSDWSWJGMC;

        [XmlAttributeAttribute()]
        public string YSDWSWJG;

        [XmlAttributeAttribute()]
        public string YFJE;

        [XmlAttributeAttribute()]
        public string YXDKYFJE;
        
        [XmlAttributeAttribute()]
        public string JXSE;


    }

}
