/*
 * Defines the object tree that XmlSerializer maps to and from an accounting report message. Kjbb
 * holds a header, a body carrying a balance sheet and an income statement, and a CASign part.
 * Every leaf value, including amounts and dates, is a plain string. No numeric or date parsing
 * happens during serialization, so formatting is left to whoever fills the fields.
 */
using System.Xml.Serialization;

using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.FB801
{
    /// <summary>
    /// 会计报表
    /// </summary>
    public class Kjbb
    {
        /// <summary>
        /// Field names become element names, so renaming a field changes the XML this class reads
        /// and writes.
        /// </summary>
        public Head Head;
        public Body Body;
        public CASign CASign;
    }
    /// <summary>
    /// 报文头
    /// </summary>
    public class Head
    {
        public string NSRSBH;
        public string NSRMC;
        public string SBBDM;
        public string SBBMC;
        public string SBBLX;
        public string SBNY;
        public string SSQS;
        public string SSQZ;
        public string SBRQ;
        public string ZSXMDM;
        public string ZSXMMC;
        public string SE;
    }//报文头Head

    /// <summary>
    /// 报文体
    /// </summary>
    public class Body
    {
        /// <summary>
        /// Both statements travel in one body, and a field left null is omitted from the output.
        /// </summary>
        public ZcfzbBody ZCFZB;
        public LrbBody LRB;
    }

    /// <summary>
    /// 资产负债表主表部分
    /// </summary>
    public class ZcfzbBody
    {
        public ZcfzbHead ZcfzbHead;//头部
        private ZcfzbRow[] zcfzbRowField;
        /// <summary>
        /// Each row is written as a repeated ZcfzbRow element directly under ZCFZB, with no
        /// wrapping array element and no namespace qualification, and a null array writes no rows.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ZcfzbRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZcfzbRow[] ZcfzbRow//行信息
        {
            get { return zcfzbRowField; }
            set { zcfzbRowField = value; }
        }
    }
    public class ZcfzbHead
    {
        public string FBDM;//表单代码
        public string NSRNM;   //单位名称
        public string NSRSBH; //纳税人识别号
        public string BZDW;   //币种单位
        public string BZRQ;    //编制日期
    }
    public class ZcfzbRow
    {
        public string XMMC;  //项目名称
        public string HC;     //行次
        public string NCS;    //年初数
        public string NMS;    //年末数
    }

    /// <summary>
    /// 利润表主表部分
    /// </summary>
    public class LrbBody
    {
        public LrbHead LrbHead;//头部
        private LrbRow[] lrbRowField;
        /// <summary>
        /// Rows map the same way as the balance sheet rows: repeated unwrapped LrbRow elements
        /// under LRB.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LrbRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LrbRow[] LrbRow
        {
            get { return lrbRowField; }
            set { lrbRowField = value; }
        }
    }
    public class LrbHead
    {
        public string FBDM;//表单代码
        public string NSRNM;   //单位名称
        public string NSRSBH; //纳税人识别号
        public string BZDW;   //币种单位
        public string BZRQ;    //编制日期
    }
    public class LrbRow
    {
        public string HC; //行次
        public string XMMC;  //项目
        public string BYS;//本月数
        public string BNLJS; //本年累计数
    }
}
