using System.Xml.Serialization;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.SB069
{
	/// <summary>
	/// 	房产税（纳税人个人无租金住房）附表申报表 SB069
	/// </summary>
    [XmlRootAttribute("Dzfcs")]
    public class SB069
    {
        /// <summary>
        /// No attributes, so Head, Body and CASign serialize under their field names in this order,
        /// beneath the Dzfcs root.
        /// </summary>
        public SB069Head Head;
        public SB069Body Body;
        public CASign CASign;
    }

    public class SB069Head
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
    }
    
    /// <summary>
    /// DataRows has no XmlArray attribute, so it serializes as a DataRows wrapper named after the
    /// field, holding one Row element per item.
    /// </summary>
    public class SB069Body
    {
        public SB069BodyHead DataHead;

        [XmlArrayItem("Row")]
        public SB069Row[] DataRows;
    }

    public class SB069BodyHead
    {
        public string NSRBM;
        public string NSRSBH;
        public string SBRQ;
    }


    /// <summary>
    /// All values are strings, so dates and amounts are written exactly as supplied with no format
    /// applied.
    /// </summary>
    public class SB069Row
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string XH;

        /// <summary>
        /// Serialized as LSH under its field name.
        /// </summary>
        public string LSH;

        /// <summary>
        /// 房屋地址
        /// </summary>
        public string FWDZ;

        /// <summary>
        /// 房产证编号
        /// </summary>
        public string FCZBH;

        /// <summary>
        /// 房产证核发日期
        /// </summary>
        public string FZRQ;

        /// <summary>
        /// 产权人证件类型
        /// </summary>
        public string CQRZJLX;

        /// <summary>
        /// 产权人证件号码
        /// </summary>
        public string CQRZJHM;

        /// <summary>
        /// 代征税费所属期起
        /// </summary>
        public string DZSFSQQQ;

        /// <summary>
        /// 代征税费所属期止
        /// </summary>
        public string DZSFSSQZ;

        /// <summary>
        /// 当期应纳税额
        /// </summary>
        public string NYNSE;

        /// <summary>
        /// 本期应纳税额
        /// </summary>
        public string BQYNSE;

        /// <summary>
        /// 实征税额
        /// </summary>
        public string SSSE;

        /// <summary>
        /// 代征代扣客户编号
        /// </summary>
        public string DZYWLSH;

        /// <summary>
        /// 代征日期
        /// </summary>
        public string DZRQ;

        /// <summary>
        /// 代征项目类型代码
        /// </summary>
        public string ZSPMDM;
    }
}
