/*
 * Maps a report whose body pairs a balance sheet with a 业务活动表 onto classes for XmlSerializer, each
 * table being a head record plus flat repeated rows. Its Body, Zcfzb and row types live in this
 * namespace and are separate from the same-named types of the other report variants.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB741
{
    /// <summary>
    /// The root name Kjbb is the same as in the other report variants, so the serializer type, not
    /// the XML root, decides which layout is read.
    /// </summary>
    [XmlRoot("Kjbb")]
    public class FB741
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
        //◎业务活动表
        public OperatingChangesStatement741 YWHDB;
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
        /// <summary>
        /// QMS follows NCS as a separate text element; unlike the FB731 row, this row has no NMS.
        /// </summary>
        public string QMS;
    }
    //业务活动表
    public class OperatingChangesStatement741
    {
        //◎业务活动表头
        public YwhdbHead YwhdbHead;
        //◎业务活动表行次数据
        [XmlElement("YwhdbRow")]
        public YwhdbRow[] YwhdbRow;
    }
    //◎业务活动表头
    public class YwhdbHead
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
    //◎业务活动表行次数据
    public class YwhdbRow
    {
        //行次号
        public string HC;
        //项目
        public string XMMC;
        /// <summary>
        /// BYSFXDX and BYSXDX are written ahead of the BYSHJ subtotal as plain text, and nothing
        /// here checks any sum between them.
        /// </summary>
        public string BYSFXDX;
        public string BYSXDX;
        //本月数合计
        public string BYSHJ;
        /// <summary>
        /// The year-to-date columns BNLJSFXDX and BNLJSXDX follow the same pattern ahead of
        /// BNLJSHJ.
        /// </summary>
        public string BNLJSFXDX;
        public string BNLJSXDX;
        //本年累计数合计
        public string BNLJSHJ;
    }


}
