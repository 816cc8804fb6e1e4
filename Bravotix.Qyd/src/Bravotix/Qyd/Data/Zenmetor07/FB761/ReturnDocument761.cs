/*
 * Describes a report variant for XmlSerializer. The root holds a header, a body and a signature,
 * and the body carries five tables, each a head record plus repeated rows written as flat sibling
 * elements. CyqybdbHead reuses the YyfpbHead layout, while the participant account table has its
 * own head with totals and one row per entry. All values, including amounts, months and days, are
 * plain strings.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB761
{
    [XmlRoot("Kjbb")]
    public class FB761
    {
        //头部
        public ZenmetorHead Head;
        //内容部分
        public Body Body;
        //签名CA
        public CASign CASign;
    }
    //◎企业会计报表内容
    public class Body
    {
        //◎资产负债表
        public Zcfzb ZCFZB;
        //◎补充资料
        public Bczl BCZL;
        /// <summary>
        /// These three tables are emitted under the element names YYFPB, CYQYBDB and CYZH, taken
        /// from the field names; a null field is left out of the output.
        /// </summary>
        public Yyfpb YYFPB;
        public ParticipantEquityChange761 CYQYBDB;
        public ParticipantAccount761 CYZH;
    }
    //◎资产负债表
    public class Zcfzb
    {
        //◎资产负债表头
        public ZcfzbHead ZcfzbHead;
        //◎资产负债表行次数据
        [XmlElement("ZcfzbRow")]
        public ZcfzbRow[] ZcfzbRow;
    }
    //◎资产负债表头
    public class ZcfzbHead
    {
        //一张报表的唯一号,系统生成
        public string FBDM;
        //纳税人名称
        public string NSRNM;
        //纳税人识别号
        public string NSRSBH;
        //报送企业计量单位
        public string BZDW;
        //编制日期
        public string BZRQ;
    }
    //◎资产负债表行次数据
    public class ZcfzbRow
    {
        //行次号
        public string HC;
        //行业项目
        public string XMMC;
        //金额
        public string NCS;
        public string NMS;
    }
    //◎补充资料
    public class Bczl
    {
        //◎补充资料头
        public BczlHead BczlHead;
        //◎补充资料行次数据
        [XmlElement("BczlRow")]
        public BczlRow[] BczlRow;
    }
    //◎补充资料头
    public class BczlHead
    {
        //一张报表的唯一号,系统生成
        public string FBDM;
        //纳税人名称
        public string NSRNM;
        //纳税人识别号
        public string NSRSBH;
    }
    //◎补充资料行次数据
    public class BczlRow
    {
        //序号
        public string XH;
        //项目
        public string XMMC;
        //金额
        public string JE;
    }

    /// <summary>
    /// This table has the same head-plus-rows shape as Bczl, but its head also carries BZDW and
    /// SSND.
    /// </summary>
    public class Yyfpb
    {
        public YyfpbHead YyfpbHead;
        [XmlElement("YyfpbRow")]
        public YyfpbRow[] YyfpbRow;
    }
    public class YyfpbHead
    {
        //一张报表的唯一号,系统生成
        public string FBDM;
        //纳税人名称
        public string NSRNM;
        //纳税人识别号
        public string NSRSBH;
        //报送企业计量单位
        public string BZDW;
        //所属年度
        public string SSND;
    }
    public class YyfpbRow
    {
        //行次号
        public string HC;
        //行业项目
        public string XMMC;
        //金额
        public string JE;
    }
    public class ParticipantEquityChange761
    {
        /// <summary>
        /// Because this field is typed as YyfpbHead, the CyqybdbHead element has the same five
        /// children as YyfpbHead; changing YyfpbHead changes both tables.
        /// </summary>
        public YyfpbHead CyqybdbHead;
        [XmlElement("CyqybdbRow")]
        public CyqybdbRow[] CyqybdbRow;
    }
    public class CyqybdbRow
    {
        //序号 HC
        public string HC;
        //名称 XMMC
        public string XMMC;
        /// <summary>
        /// GJ through WFPYY are five separate column elements placed before HJ, and their order
        /// here is their order in the XML.
        /// </summary>
        public string GJ;
        public string ZXJJ;
        public string ZBGJ;
        public string YYGJ;
        public string WFPYY;
        //合计 HJ
        public string HJ;
    }

    public class ParticipantAccount761
    {
        public CyzhHead CyzhHead;
        [XmlElement("CyzhRow")]
        public CyzhRow[] CyzhRow;
    }

    /// <summary>
    /// Besides the identity, name and address fields, this head carries YM, GJJZE and YYFHZE as
    /// text.
    /// </summary>
    public class CyzhHead
    {
        //一张报表的唯一号,系统生成
        public string FBDM;
        //纳税人名称
        public string NSRNM;
        //纳税人识别号
        public string NSRSBH;
        //姓名
        public string CYXM;
        //地址
        public string LXDZ;
        public string YM;
        public string GJJZE;
        public string YYFHZE;
    }

    public class CyzhRow
    {
        //序号
        public string BH;
        //月
        public string Y;
        //日
        public string R;
        //摘要
        public string ZY;
        /// <summary>
        /// Ten per-entry column elements follow the 摘要; the numbered pairs JYLCP1/JYLCP2 and
        /// JYECP1/JYECP2 are distinct elements.
        /// </summary>
        public string CYCZ;
        public string GJJFE;
        public string XCCCDCZBZZJLHFE;
        public string JZCCLHFE;
        public string JYLCP1;
        public string JYLCP2;
        public string JYECP1;
        public string JYECP2;
        public string YYFHJE;
        public string SYYYFHJE;
    }
}
