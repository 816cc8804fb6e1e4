using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07.FB751
{
    /// <summary>
    /// The root tag is shared with the other Kjbb forms. Body and row types live in this namespace,
    /// so names like Zcfzb do not clash across forms.
    /// </summary>
    [XmlRoot("Kjbb")]
    public class FB751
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
        //◎利润表
        public Lrb LRB;
        //◎现金流量表
        public Xjllb XJLLB;
        //◎所有者权益变动表
        public OwnerEquityChangeStatement751 SYZQYBDB;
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
        //期末余额
        public string QMYE;
        //年初余额
        public string NCYE;
    }
    //利润表
    public class Lrb
    {
        //◎利润表头 同资产负债表
        public ZcfzbHead LrbHead;
        //◎利润表行次数据
        [XmlElement("LrbRow")]
        public LrbRow[] LrbRow;
    }
    //◎利润表行次数据
    public class LrbRow
    {
        //序号
        public string XH;
        //行业项目
        public string XMMC;
        //本期金额
        public string BQJE;
        //上期金额
        public string SQJE;
    }
    //现金流量表
    public class Xjllb
    {
        //◎现金流量表头 同资产负债表
        public ZcfzbHead XjllbHead;
        //◎现金流量表行次数据
        [XmlElement("XjllbRow")]
        public XjllbRow[] XjllbRow;
    }
    //◎现金流量表行次数据
    public class XjllbRow
    {
        //行次号
        public string HC;
        //行业项目
        public string XMMC;
        //本期金额
        public string BQJE;
        //上期金额
        public string SQJE;
    }
    //所有者权益变动表
    public class OwnerEquityChangeStatement751
    {
        //◎所有者权益变动表头 同资产负债表
        public ZcfzbHead SyzqybdbHead;
        //◎所有者权益变动表行次数据
        [XmlElement("SyzqybdbRow")]
        public SyzqybdbRow[] SyzqybdbRow;       
    }
    //所有者权益变动表行次数据
    public class SyzqybdbRow
    {
        //行次号
        public string HC;
        //行业项目
        public string XMMC;
        //本年金额实收资本(股本)
        public string BNJESSZB;
        //本年金额资本公积
        public string BNJEZBGJ;
        //本年金额减库存股
        public string BNJEJKCG;
        //本年金额盈余公积
        public string BNJEYYGJ;
        //本年金额未分配利润
        public string BNJEWFPLR;
        //本年金额所有者权益合计
        public string BNJESYZQYHJ;      
        //上年金额 实收资本(股本)
        public string SNJESSZB;
        //上年金额资本公积
        public string SNJEZBGJ;
        //上年金额减库存股
        public string SNJEJKCG;
        //上年金额盈余公积
        public string SNJEYYGJ;
        //上年金额未分配利润
        public string SNJEWFPLR;
        //上年金额所有者权益合计
        public string SNJESYZQYHJ;
    }
}
