using System.Xml.Serialization;
using System.Xml.Schema;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.SB067
{
    /// <summary>
    /// 居民企业对外信达所得税抵免计算申报表
    /// 预提所得税
    /// </summary>
    [XmlRoot("Qysdsdkdjsb")]
    public class WithholdingIncomeTaxReport
    {
        /// <summary>
        /// 表头
        /// </summary>
        public SB067Head Head;

        /// <summary>
        /// 表体
        /// </summary>
        public SB067Body Body;

        /// <summary>
        /// 签名对象
        /// </summary>
        public CASign CASign;
    }

    /// <summary>
    /// 表头
    /// </summary>
    public class SB067Head
    {
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        /// <summary>
        /// 纳税人名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
        /// <summary>
        /// 申报表代码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBDM;
        /// <summary>
        /// 申报表名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBMC;
        /// <summary>
        /// 申报表类型
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBLX;
        /// <summary>
        /// 年月
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBNY;
        /// <summary>
        /// 时间起
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;
        /// <summary>
        /// 时间止
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;
        /// <summary>
        /// 申报日期
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;
        /// <summary>
        /// 征收项目代码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;
        /// <summary>
        /// 征收项目名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMMC;
        /// <summary>
        /// 税额
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }

    /// <summary>
    /// 数据集
    /// </summary>
    public class SB067BodyDataHead
    {
        /// <summary>
        /// 纳税人名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNM;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        /// <summary>
        /// 税务管理码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SWGLM;
        /// <summary>
        /// 街(乡镇)（下拉框）
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLX;
        /// <summary>
        /// 企业类型（下拉框）
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCLX;
        /// <summary>
        /// 地址
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DZ;
        /// <summary>
        /// 开户银行
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHYH;
        /// <summary>
        /// 开户账号
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHZH;
        /// <summary>
        /// 电话
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DH;
        //纳税情况
        /// <summary>
        /// 上年实际免征所得额（境外所得免于补税部分）
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSHLND;
        /// <summary>
        /// 当年实际享受境外所得免征优惠的日期（开始时间）
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSSCJYRQ;
        /// <summary>
        /// 经办人
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBR;
        /// <summary>
        /// 代理机构签章
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DLSBR;
        /// <summary>
        /// 财务负责人
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZR;
    }

    /// <summary>
    /// 数据集子表数据行
    /// </summary>
    public class SB067BodyDataZbRow
    {
        /// <summary>
        /// 纳税主体名称代码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPM_DM;
        /// <summary>
        /// 经营业务类型
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KJYWLX;
        /// <summary>
        /// 经营业务类型名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KJYWLXMC;
        /// <summary>
        /// 境内机构类型
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLXDM;
        /// <summary>
        /// 境内机构类型名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLXMC;
        /// <summary>
        /// 境内优惠行业分类代码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJHYFLDM;
        /// <summary>
        /// 境内优惠行业分类名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJHYFLMC;
        /// <summary>
        /// 境内对外担保人机构名称-中文
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KJYWRMC_ZH;
        /// <summary>
        /// 境内对外担保人机构名称-英文
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KJYWRMC_EN;
        /// <summary>
        /// 境内对外担保人机构地址-中文
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KJYWRDZ_ZH;
        /// <summary>
        /// 境内对外担保人机构名称-英文
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KJYWRDZ_EN;
        /// <summary>
        /// 联系人
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LXR;
        /// <summary>
        /// 联系电话
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LXDH;
        /// <summary>
        /// 邮政编码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YZBM;
        /// <summary>
        /// 被担保人纳税人识别号
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BDKDJNSRNBM;
        /// <summary>
        /// 证券机构的税务登记证号
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZQJMGNSSBH;
        /// <summary>
        /// 直接投资境内机构名称-中文
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZZGJNMC_ZH;
        /// <summary>
        /// 直接投资境内机构名称-英文
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZZGJNMC_EN;
        /// <summary>
        /// 境内机构机构代码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JMGDM;
        /// <summary>
        /// 境内机构机构名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JMGMC;
        /// <summary>
        /// 证券机构名称-中文
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZJMGMC_ZH;
        /// <summary>
        /// 证券机构名称-英文
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZJMGMC_EN;
        /// <summary>
        /// 证券机构地址-中文
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZJMGDZ_ZH;
        /// <summary>
        /// 证券机构地址-英文
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZJMGDZ_EN;
        /// <summary>
        /// 税收饶让类型
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBSDLX;
        /// <summary>
        /// 税收饶让类型名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBSDLXMC;
        /// <summary>
        /// 本次境外饶让所得税抵免日期
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BCSBSDQDRQ;
        /// <summary>
        /// 合同名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HTMC;
        /// <summary>
        /// 合同编号
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HTBH;
        /// <summary>
        /// 合同有效期-生效时间
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HTZXQSSJ;
        /// <summary>
        /// 合同有效期-失效时间
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HTZXZZSJ;
        /// <summary>
        /// 合同金额
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HTZJE;
        /// <summary>
        /// 外包项目代码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MX_WBDM;
        /// <summary>
        /// 外包项目名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MX_WBMC;
        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XMBH;
        /// <summary>
        /// 备案编号
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BABH;
        /// <summary>
        /// 报送类型
        /// </summary>
        [XmlElement("SBLX")]
        public string ReportType;
        /// <summary>
        /// 合同金额币种
        /// </summary>
        [XmlElement("BZ_DM")]
        public string ContractCurrency;
        /// <summary>
        /// 是否享受税收协定优惠
        /// </summary>
        [XmlElement("SFXSSSXDDY")]
        public string TaxAgreementFlag;
        /// <summary>
        /// 所享税收协定条款代码
        /// </summary>
        [XmlElement("SYSSXDTK_DM")]
        public string TaxAgreement;
        /// <summary>
        /// 是否享受其它类协定优惠
        /// </summary>
        [XmlElement("SFXSQTLXDDY")]
        public string OtherAgreementFlag;
        /// <summary>
        /// 其它类协定待遇名称
        /// </summary>
        [XmlElement("QTLXDMC")]
        public string OtherAgreement;
        /// <summary>
        /// 是否享受国内税法优惠
        /// </summary>
        [XmlElement("SFXSGNSFYH")]
        public string DomesticPreferenceFlag;
        /// <summary>
        /// 国内税法优惠项目代码
        /// </summary>
        [XmlElement("GNSFYHXM_DM")]
        public string DomesticPreference;
    }

    /// <summary>
    /// 数据集明细数据行
    /// </summary>
    public class SB067BodyDataMxRow
    {
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HC;
        /// <summary>
        /// 所得金额
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBJE;
    }

    /// <summary>
    /// 表体数据集之子表类
    /// </summary>
    public class SB067BodyDataZb
    {
        /// <summary>
        /// 子表行集合
        /// </summary>
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("DatazbRow",typeof(SB067BodyDataZbRow), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public SB067BodyDataZbRow[] DataRows;
    }

    /// <summary>
    /// 表体数据集之明细类
    /// </summary>
    public class SB067BodyDataMx
    {
        /// <summary>
        /// 明细行集合
        /// </summary>
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("DatamxRow", typeof(SB067BodyDataMxRow), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public SB067BodyDataMxRow[] DataRows;
    }

    /// <summary>
    /// 数据集
    /// </summary>
    public class SB067Body
    {
        /// <summary>
        /// 表体数据集
        /// 路径为Body/Data
        /// </summary>
        public SB067BodyDataHead DataHead;
        /// <summary>
        /// 入账业务数据
        /// 路径为Body/DataZb
        /// </summary>
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("DatazbRow", typeof(SB067BodyDataZbRow), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public SB067BodyDataZbRow[] DataZb;
        /// <summary>
        /// 境外所得纳税情况明细
        /// 路径为Body/Datamx
        /// </summary>
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("DatamxRow", typeof(SB067BodyDataMxRow), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public SB067BodyDataMxRow[] Datamx;
    }
}
