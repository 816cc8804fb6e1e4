/*
 * Declares the XML shape of one accounting report submission. FB731 is the root and holds a
 * header, a body and a signature. The body carries three tables, and each table is a header record
 * plus repeated row records. XmlSerializer turns each public field into a child element named
 * after the field, written in declaration order. Every amount stays a string, so nothing here
 * parses values or checks totals.
 */
using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Zenmetor07.FB731
{
    /// <summary>
    /// The root element name Kjbb is shared with FB741, FB751 and FB761, so a document's root alone
    /// does not tell which of these types to deserialize it into; the caller has to choose the
    /// serializer type.
    /// </summary>
    [XmlRoot("Kjbb")]
    public class FB731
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
        public BalanceSheet731 ZCFZB;
        //◎补充资料
        public SupplementarySchedule731 BCZL;
        //◎所有者权益变动表
        public OwnerDistribution731 SYFPB;
    }
    //◎资产负债表
    public class BalanceSheet731
    {
        //◎资产负债表头
        public BalanceSheetHead731 ZcfzbHead;
        //◎资产负债表行次数据
        [XmlElement("ZcfzbRow")]
        public BalanceSheetRow731[] ZcfzbRow;
    }
    //◎资产负债表头
    public class BalanceSheetHead731
    {
        //一张报表的唯一号,系统生成
        public string FBDM;
        //纳税人名称
        public string NSRNM;
        //纳税人识别号
        public string NSRSBH;
        //报送企业计量单位
        public string BZDW;
    }
    //◎资产负债表行次数据
    public class BalanceSheetRow731
    {
        //行次号
        public string HC;
        //行业项目
        public string XMMC;
        //金额
        public string NCS;
        /// <summary>
        /// NMS is written as its own element right after NCS. The 金额 comment above NCS does not
        /// name it, and both are kept as raw text.
        /// </summary>
        public string NMS;
    }
    //◎补充资料
    public class SupplementarySchedule731
    {
        //◎补充资料头
        public BczlHead BczlHead;
        //◎补充资料行次数据
        [XmlElement("BczlRow")]
        public SupplementaryRow731[] BczlRow;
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
    public class SupplementaryRow731
    {
        //序号
        public string XH;
        //项目
        public string XMMC;
        //金额
        public string JE;
    }
    //◎所有者权益变动表
    public class OwnerDistribution731
    {
        //◎所有者权益变动表头
        public SyfpbHead SyfpbHead;
        //◎所有者权益变动表行次数据
        [XmlElement("SyfpbRow")]
        public SyfpbRow[] SyfpbRow;
    }
    //◎所有者权益变动表头
    public class SyfpbHead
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
    //◎所有者权益变动表行次数据
    public class SyfpbRow
    {
        //行次号
        public string HC;
        //行业项目
        public string XMMC;
        //金额
        public string JE;
    }
}
