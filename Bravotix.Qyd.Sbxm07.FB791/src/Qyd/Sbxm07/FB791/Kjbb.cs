/*
 * Defines the object tree that XmlSerializer maps to and from a tax filing document: a root with a
 * header, a body and a signature. The body holds two sections, each with its own small header and
 * an array of row records. Every value is kept as a string, so nothing here parses, totals or
 * checks the numbers.
 */
using Bravotix.Qyd.Data;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Sbxm07.FB791
{
    /// <summary>
    /// XmlSerializer writes public fields in declaration order, so Head, Body and CASign appear in
    /// that order, and a null field is left out of the output.
    /// </summary>
    public class Kjbb
    {
        //表头
        public Head Head;

        //表体
        public Body Body;

        //签名
        public CASign CASign;
    }

    //表头
    public class Head
    {
        //纳税人识别号
        public string NSRSBH;

        //纳税人名称
        public string NSRMC;

        //申报表代码
        public string SBBDM;

        //申报表名称
        public string SBBMC;

        //申报表类型
        public string SBBLX;

        //申报年月
        public string SBNY;

        //税款所属起期
        public string SSQS;

        //税款所属止期
        public string SSQZ;

        //申报日期
        public string SBRQ;

        //征收项目代码
        public string ZSXMDM;

        //征收项目名称
        public string ZSXMMC;

        //合计数
        public string SE;
    }

    //表体
    public class Body
    {
        //资产负债表
        public ZcfzbBody ZCFZB;

        //利润表
        public LrbBody LRB;
    }

    //第一部分
    public class ZcfzbBody
    {
        //表头开始
        public ZcfzbHead ZcfzbHead;

        /// <summary>
        /// Backing array for the row list; it stays null until it is assigned.
        /// </summary>
        private ZcfzbRow[] zcfzbRowField;

        //行次列表
        [XmlElement("ZcfzbRow", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ZcfzbRow[] ZcfzbRow
        {
            // Because of the XmlElement attribute, each array item is written as a sibling
            // ZcfzbRow element directly under the section, in array order, with no wrapping list
            // element.
            get { return zcfzbRowField; }
            set { zcfzbRowField = value; }
        }
    }

    //表头
    public class ZcfzbHead
    {
        //附表代码
        public string FBDM;

        //纳税人名称
        public string NSRNM;

        //纳税人识别号(纳税人识别码)
        public string NSRSBH;

        //币种单位
        public string BZDW;

        //编制日期
        public string BZRQ;
    }
    //第一部分行次列表   

    public class ZcfzbRow
    {
        //项目名称
        public string XMMC;

        //行次
        public string HC;

        //期初数
        public string NCS;

        //期末数
        public string NMS;
    }

    //第二部分开始
    public class LrbBody
    {
        //表头开始
        public LrbHead LrbHead;

        /// <summary>
        /// Follows the same pattern as the first section: LrbRow elements repeat directly under the
        /// section with no wrapper, and the array is null until assigned.
        /// </summary>
        private LrbRow[] lrbRowField;

        //行次列表
        [XmlElement("LrbRow", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LrbRow[] LrbRow
        {
            get { return lrbRowField; }
            set { lrbRowField = value; }
        }
    }

    //表头
    public class LrbHead
    {
        //附表代码
        public string FBDM;

        //纳税人名称
        public string NSRNM;

        //纳税人识别号(纳税人识别码)
        public string NSRSBH;

        //币种单位
        public string BZDW;

        //编制日期
        public string BZRQ;
    }
    //第二部分行次列表
    public class LrbRow
    {
        //行次
        public string HC;

        //项目名称
        public string XMMC;

        //本月数
        public string BYS;

        //本年累计数
        public string BNLJS;
    }
}
