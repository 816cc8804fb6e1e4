/*
 * Maps a property tax return rooted at Fcs onto classes for XmlSerializer. FcsHead gives the
 * filing identity, period and tax amount. FcsBody holds a data head plus five row collections,
 * each wrapped in its own coded element with one row element per item. Row classes keep readable
 * C# field names while XmlElement attributes fix the lowercase wire names, so renaming a field is
 * harmless but editing an attribute string changes the format. Every value, including dates, rates
 * and amounts, stays a string.
 */
using System; 
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.RealEstate
{
    /// <summary>
    /// The root element Fcs has no namespace, and IsNullable false means a null instance is not
    /// written as an xsi:nil root.
    /// </summary>
    [XmlRoot("Fcs", Namespace = "", IsNullable = false)]
    public class Fcs
    {
        //头部
        public FcsHead Head;
        //内容部分
        public FcsBody Body;
        //签名CA
        public CASign CASign;
    }

    //报表头
    public class FcsHead
    {
        //纳税人识别号
        public string NSRSBH;
        //纳税人名称
        public string NSRMC;
        //报表代码
        public string SBBDM;
        //报表名称
        public string SBBMC;

        //报表类型
        public string SBBLX;
        //报表月份
        public string SBNY;
        //所属月份
        public string SSQS;
        //所属月份
        public string SSQZ;
        //申报日期
        public string SBRQ;

        //税费种代码
        public string ZSXMDM;
        //税费种名称
        public string ZSXMMC;
        // 税额
        public string SE;
    }

    //报表表体基础信息数据
    public class InformationRow
    {
        /// <summary>
        /// Each field is read from and written to the lowercase element named in its attribute, not
        /// an element named after the English field.
        /// </summary>
        [XmlElement("nsrMc")]
        public string TaxpayerName;
        [XmlElement("nsrfl")]
        public string TaxpayerCategory;
        [XmlElement("zclxDm")]
        public string RegistrationTypeCode;
        [XmlElement("hyDm")]
        public string IndustryCode;
        [XmlElement("lxr")]
        public string ContactPerson;
        [XmlElement("lxfs")]
        public string ContactPhone;
        [XmlElement("sfzjlx")]
        public string IdDocumentType;
        [XmlElement("sfzjlxMc")]
        public string IdDocumentTypeName;
        [XmlElement("sfzjhm")]
        public string IdDocumentNumber;
    }

    //报表表体出售租赁房屋数据
    public class PriceBaseRow
    {

        /// <summary>
        /// Index maps to sbmxXh in all four row types, and Rate maps to sl, so the same element
        /// names recur across tables.
        /// </summary>
        [XmlElement("sbmxXh")]
        public string Index;

        [XmlElement("fcbh")]
        public string EstateID;

        /// <summary>
        /// Price here maps to fcyz, while the deduction row's Price maps to jmsfcyz, so the same C#
        /// name does not mean the same element.
        /// </summary>
        [XmlElement("fcyz")]
        public string Price;

        [XmlElement("czfcyz")]
        public string RentalPrice;

        [XmlElement("jsbl")]
        public string Ratio;

        [XmlElement("sl")]
        public string Rate;

        /// <summary>
        /// BeginDate and EndDate are taken as text, and the serializer enforces no date format on
        /// them.
        /// </summary>
        [XmlElement("sfssqQsrq")]
        public string BeginDate;

        [XmlElement("sfssqZzrq")]
        public string EndDate;

        [XmlElement("bqynseJe")]
        public string TaxDue;

        [XmlElement("bqjmseJe")]
        public string Deduction;

        [XmlElement("bqyjseJe")]
        public string PriorPayment;

        [XmlElement("bqybtseJe")]
        public string BalanceDue;

        [XmlElement("zsxmDm")]
        public string TaxTypeCode;

        [XmlElement("zspmDm")]
        public string TaxCode;

        /// <summary>
        /// InternalID has no attribute, so it is serialized under its own field name, InternalID.
        /// </summary>
        public string InternalID;
    }

    public class RentalBaseRow
    {
        [XmlElement("sbmxXh")]
        public string Index;

        [XmlElement("fcczxh")]
        public string RentalID;

        [XmlElement("fcbh")]
        public string EstateID;

        /// <summary>
        /// RentalIncome maps to bqsbzjsr here but to bqjmszjsr in RentalBaseDeductionRow.
        /// </summary>
        [XmlElement("bqsbzjsr")]
        public string RentalIncome;

        [XmlElement("sl")]
        public string Rate;

        [XmlElement("sfssqQsrq")]
        public string BeginDate;

        [XmlElement("sfssqZzrq")]
        public string EndDate;

        [XmlElement("bqynseJe")]
        public string TaxDue;

        [XmlElement("bqjmseJe")]
        public string Deduction;

        [XmlElement("bqyjseJe")]
        public string PriorPayment;

        [XmlElement("bqybtseJe")]
        public string BalanceDue;

        [XmlElement("zsxmDm")]
        public string TaxTypeCode;

        [XmlElement("zspmDm")]
        public string TaxCode;

        [XmlElement("fqzh")]
        public string CertificateID;

        [XmlElement("czfMc")]
        public string Tenant;

        [XmlElement("fwzldz")]
        public string Address;

        public string InternalID;
    }

    //报表表体税费 & 纳税人信息 - 表头
    public class FcsBodyDataHead
    {
        //纳税人名称
        public string NSRNM;
        //纳税人识别号
        public string NSRSBH;
        //税务管理码
        public string SWGLM;
        //经济类型
        public string JJLX;
        //注册类型
        public string ZCLX;
        //地址
        public string DZ;
        //开户银行
        public string KHYH;
        //开户账户
        public string KHZH;
        //财务负责人
        public string CWFZR;
        //代理人名称
        public string DLRMC;
        //代理人地址
        public string DLRDZ;
        //代理人电话
        public string DLRDH;
        //代表人姓名
        public string DBRXM;
    }

    //报表表体出售租赁房屋税费减免数据
    public class PriceBaseDeductionRow
    {
        [XmlElement("sbmxXh")]
        public string Index;

        [XmlElement("fcbh")]
        public string EstateID;

        [XmlElement("sfssqQsrq")]
        public string BeginDate;

        [XmlElement("sfssqZzrq")]
        public string EndDate;

        [XmlElement("jmsfcyz")]
        public string Price;

        [XmlElement("jsbl")]
        public string Ratio;

        [XmlElement("sl")]
        public string Rate;

        [XmlElement("jmxzdm")]
        public string DeductionCode;

        [XmlElement("bqjmseJe")]
        public string Deduction;

        /// <summary>
        /// ParentID has no attribute either, so it is written as a ParentID element beside the
        /// coded ones.
        /// </summary>
        public string ParentID;
    }

    public class RentalBaseDeductionRow
    {
        [XmlElement("sbmxXh")]
        public string Index;

        [XmlElement("fcbh")]
        public string EstateID;

        [XmlElement("fcczxh")]
        public string RentalID;

        [XmlElement("bqjmszjsr")]
        public string RentalIncome;

        [XmlElement("sl")]
        public string Rate;

        [XmlElement("jmxzdm")]
        public string DeductionCode;

        [XmlElement("bqjmseJe")]
        public string Deduction;

        public string ParentID;
    }

    //报表内容
    public class FcsBody
    {
        //纳税人信息-基础数据表头
        public FcsBodyDataHead DataHead;

        //纳税人基础信息数据
        [XmlArray("SB016"), XmlArrayItem("row")]
        public InformationRow[] Informations;

        //出售租赁房屋数据
        [XmlArray("FB145"), XmlArrayItem("row")]
        public PriceBaseRow[] PriceBaseRows;

        /// <summary>
        /// FB146 wraps one row element per RentalBaseRow, the same row name used by the other four
        /// arrays, so only the wrapper name tells the tables apart.
        /// </summary>
        [XmlArray("FB146"), XmlArrayItem("row")]
        public RentalBaseRow[] RentalBaseRows;

        //出售租赁房屋税费减免数据
        [XmlArray("FB147"), XmlArrayItem("row")]
        public PriceBaseDeductionRow[] PriceBaseDeductionRows;

        /// <summary>
        /// FB148 holds the rental deduction rows, whose layout differs from FB147 by carrying
        /// fcczxh and bqjmszjsr instead of the date, price and ratio fields.
        /// </summary>
        [XmlArray("FB148"), XmlArrayItem("row")]
        public RentalBaseDeductionRow[] RentalBaseDeductionRows;
    }
}
