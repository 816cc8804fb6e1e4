using System.Xml.Serialization;
using System.Xml.Schema;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.SB066
{
    /// <summary>
    /// A级居民企业所得税月（季）度预缴纳税申报表（特定纳税人适用）
    /// </summary>
    [XmlRoot("QysdsjdsbFjmJssb")]
    public class SB066
    {
        /// <summary>
        /// 表头
        /// </summary>
        public SB066Head Head;
        /// <summary>
        /// 表体
        /// </summary>
        public SB066Body Body;
        /// <summary>
        /// 签名对象
        /// </summary>
        public CASign CASign;
    }

    /// <summary>
    /// Element names come from the field names, because no name is given in the attributes.
    /// Renaming a field therefore renames the XML element the tax authority reads. Every value is
    /// kept as a string, so dates, periods and the amount in SE go out exactly as the caller set
    /// them, with no format check or rounding here. A null field is left out of the XML rather than
    /// written empty. SB067Head and InvoiceReportHead repeat this field list as separate types, so
    /// a layout change has to be made in each of them. Unqualified form writes these elements with
    /// no namespace. That only differs from the default while an enclosing type sets a namespace,
    /// and the root here sets none.
    /// </summary>
    public class SB066Head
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
    /// KSHLND and KSSCJYRQ also appear in SB067BodyDataHead, where the summaries give them
    /// different meanings. Only the element name decides which value is read, so the two head types
    /// must not be swapped. The summary describes KSHLND as one quarter of last year's
    /// second-quarter tax. This type only stores the text, so the caller supplies the result:
    /// 8000.00 there gives 2000.00 here. NSRNM is spelled differently from NSRMC in the head and is
    /// written as a separate element. As with the head, a null field is left out of the XML and a
    /// renamed field changes the element name.
    /// </summary>
    public class SB066BodyDataHead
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
        /// 纳税人分类（下拉框）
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
        /// 电话(至少座机、手机选取一项)
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DH;
        //应纳税额计算
        /// <summary>
        /// （上年二季度应申报企业所得税额×1/4）
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSHLND;
        /// <summary>
        ///（本年一季度纳税情况 (日期)）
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
    /// 子表数据行
    /// </summary>
    public class SB066BodyDataZbRow
    {
        /// <summary>
        /// 纳税主体名称代码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPM_DM;
        /// <summary>
        /// 项目国家代码
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GJ_DM;
        /// <summary>
        /// 所属国外分支机构名称
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GJ_MC;
        /// <summary>
        /// 当季-营业收入
        /// </summary>
        public string BQ_YYSR;
        /// <summary>
        /// 本年累计-营业收入
        /// </summary>
        public string LJ_YYSR;
        /// <summary>
        /// 当季-营业成本
        /// </summary>
        public string BQ_YYCB;
        /// <summary>
        /// 本年累计-营业成本
        /// </summary>
        public string LJ_YYCB;
        /// <summary>
        /// 当季-利润总额
        /// </summary>
        public string BQ_LRZE;
        /// <summary>
        /// 本年累计-利润总额
        /// </summary>
        public string LJ_LRZE;
        /// <summary>
        /// 当季-加计扣除金额
        /// </summary>
        public string BQ_JMJJKCJE;
        /// <summary>
        /// 本年累计-加计扣除金额
        /// </summary>
        public string LJ_JMJJKCJE;
        /// <summary>
        /// 当季-准予调减金额
        /// </summary>
        public string BQ_ZJTJE;
        /// <summary>
        /// 本年累计-准予调减金额
        /// </summary>
        public string LJ_ZJTJE;
        /// <summary>
        /// 当季-弥补以前年度亏损
        /// </summary>
        public string BQ_MBNDKSE;
        /// <summary>
        /// 本年累计-弥补以前年度亏损
        /// </summary>
        public string LJ_MBNDKSE;
        /// <summary>
        /// 当季-实际利润额
        /// </summary>
        public string BQ_SJLRE;
        /// <summary>
        /// 本年累计-实际利润额
        /// </summary>
        public string LJ_SJLRE;
        /// <summary>
        /// 当季-税率
        /// </summary>
        public string BQ_SL;
        /// <summary>
        /// 本年累计-税率
        /// </summary>
        public string LJ_SL;
        /// <summary>
        /// 当季-应纳所得税额
        /// </summary>
        public string BQ_YNQYSDSE;
        /// <summary>
        /// 本年累计-应纳所得税额
        /// </summary>
        public string LJ_YNQYSDSE;
        /// <summary>
        /// 当季-减免所得税额
        /// </summary>
        public string BQ_JMSDSE;
        /// <summary>
        /// 本年累计-减免所得税额
        /// </summary>
        public string LJ_JMSDSE;
        /// <summary>
        /// 当季-实际应纳税所得额
        /// </summary>
        public string BQ_SJYNSQYSDSE;
        /// <summary>
        /// 本年累计-实际应纳税所得额
        /// </summary>
        public string LJ_SJYNSQYSDSE;
        /// <summary>
        /// 当季-本期税额抵免
        /// </summary>
        public string BQ_YYJQYSDSE;
        /// <summary>
        /// 本年累计-本期税额抵免
        /// </summary>
        public string LJ_YYJQYSDSE;
        /// <summary>
        /// 当季-本期分摊补（退）企业所得税额
        /// </summary>
        public string BQ_YBQYSDSE;
        /// <summary>
        /// 本年累计-本期分摊补（退）企业所得税额
        /// </summary>
        public string LJ_YBQYSDSE;
        /// <summary>
        /// 当季-政策性搬迁所得税额
        /// </summary>
        public string BQ_JDSDSE;
        /// <summary>
        /// 本年累计-政策性搬迁所得税额
        /// </summary>
        public string LJ_JDSDSE;
        /// <summary>
        /// 当季-分支机构就地预缴金额
        /// </summary>
        public string BQ_BJDSJYBSDSE;
        /// <summary>
        /// 本年累计-分支机构就地预缴金额
        /// </summary>
        public string LJ_BJDSJYBSDSE;
    }

    /// <summary>
    /// 明细数据行
    /// </summary>
    public class SB066BodyDataMxRow
    {
        /// <summary>
        /// 累计发生数标记
        /// </summary>
        public string BQLJ_BJ;
        /// <summary>
        /// 免税减计收入及加计扣除金额
        /// </summary>
        public string MJKJE;
        /// <summary>
        /// 免税收入
        /// </summary>
        public string MSSR;
        /// <summary>
        /// 国债利息收入
        /// </summary>
        public string MS_GZLXSR;
        /// <summary>
        /// 股息红利所得免税收入
        /// </summary>
        public string MS_GXHL;
        /// <summary>
        /// 符合条件的非营利组织的收入免征企业所得税
        /// </summary>
        public string MS_FYLZZSR;
        /// <summary>
        /// 地方政府债券利息所得
        /// </summary>
        public string MS_DFZFZQLXSDSR;
        /// <summary>
        /// 其他免税收入类优惠项目代码
        /// </summary>
        public string MS_JMXMDM;
        /// <summary>
        /// 其他免税收入类优惠项目收入
        /// </summary>
        public string MS_JMXMSR;
        /// <summary>
        /// 其他免税收入类优惠项目代码1
        /// </summary>
        public string MS_JMXMDM1;
        /// <summary>
        /// 其他免税收入类优惠项目收入1
        /// </summary>
        public string MS_JMXMSR1;
        /// <summary>
        /// 减计收入免征企业所得税
        /// </summary>
        public string JJSR;
        /// <summary>
        /// 综合利用资源生产产品取得的收入
        /// </summary>
        public string JJ_ZHCPQDSR;
        /// <summary>
        /// 金融保险等机构取得的涉农利息收入、保费收入
        /// </summary>
        public string JJ_QDSNLXBFSR;
        /// <summary>
        /// 贷款损失准备金利息收入
        /// </summary>
        public string JJ_QDZQLXSR;
        /// <summary>
        /// 其他国家非限制和禁止行业的优惠项目代码
        /// </summary>
        public string JJ_JMXMDM;
        /// <summary>
        /// 其他国家非限制和禁止行业的优惠项目收入
        /// </summary>
        public string JJ_JMXMSR;
        /// <summary>
        /// 其他国家非限制和禁止行业的优惠项目代码1
        /// </summary>
        public string JJ_JMXMDM1;
        /// <summary>
        /// 其他国家非限制和禁止行业的优惠项目收入1
        /// </summary>
        public string JJ_JMXMSR1;
        /// <summary>
        /// 加计扣除
        /// </summary>
        public string JJKC;
        /// <summary>
        /// 其他项目
        /// </summary>
        public string JK_JMXMDM;
        /// <summary>
        /// 其他项目
        /// </summary>
        public string JK_JMXMSR;
        /// <summary>
        /// 其他项目1
        /// </summary>
        public string JK_JMXMDM1;
        /// <summary>
        /// 其他项目1
        /// </summary>
        public string JK_JMXMSR1;
        /// <summary>
        /// 减免税额
        /// </summary>
        public string JMSDS;
        /// <summary>
        /// 小微企业当季实收利润
        /// </summary>
        public string JM_XBDQGLLCYQY;
        /// <summary>
        /// 受灾地区或困难地区企业
        /// </summary>
        public string JM_SYQQHSHFWHZQQY;
        /// <summary>
        /// 高新技术企业优惠减免税额
        /// </summary>
        public string JM_GJYSJMSDS;
        /// <summary>
        /// 其他减免企业所得税项目代码
        /// </summary>
        public string JM_JMXMDM;
        /// <summary>
        /// 其他减免企业所得税项目金额
        /// </summary>
        public string JM_JMXMSR;
        /// <summary>
        /// 其他减免企业所得税项目代码1
        /// </summary>
        public string JM_JMXMDM1;
        /// <summary>
        /// 其他减免企业所得税项目金额1
        /// </summary>
        public string JM_JMXMSR1;
        /// <summary>
        /// 更正减少（退）税
        /// </summary>
        public string GDZCJSZJ;
        /// <summary>
        /// 其他
        /// </summary>
        public string QT;
        /// <summary>
        /// 其他优惠项目代码
        /// </summary>
        public string QT_JMXMDM;
        /// <summary>
        /// 其他优惠项目金额
        /// </summary>
        public string QT_JMXMSR;
        /// <summary>
        /// 其他优惠项目代码1
        /// </summary>
        public string QT_JMXMDM1;
        /// <summary>
        /// 其他优惠项目金额1
        /// </summary>
        public string QT_JMXMSR1;
        /// <summary>
        /// 合计
        /// </summary>
        public string HJ;
    }

    /// <summary>
    /// 表体的数据子表部分
    /// </summary>
    public class SB066BodyDataZb
    {
        /// <summary>
        /// 汇总行，用于存放xml中路径为“Body/DataZb/DatazbRow的数据
        /// </summary>
        [XmlArrayItem("DatazbRow", typeof(SB066BodyDataZbRow), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SB066BodyDataZbRow[] DataRows;
    }

    /// <summary>
    /// 表体的数据明细部分
    /// </summary>
    public class SB066BodyDataMx
    {
        /// <summary>
        /// 明细表头
        /// </summary>
        public FBDataHead DataHead;
        /// <summary>
        /// 明细数据行
        /// </summary>
        [XmlArrayItem("FB143Row")]
        public SB066BodyDataMxRow[] DataRows;
    }

    /// <summary>
    /// 表体
    /// </summary>
    public class SB066Body
    {
        /// <summary>
        /// DataZb puts each row straight under Body/DataZb as a DatazbRow element. SB066BodyDataZb
        /// wraps the same rows one level deeper under DataRows, so the two shapes produce different
        /// XML and are not interchangeable. A null DataZb drops the element entirely. Because
        /// IsNullable is false, a null entry inside the array is skipped instead of being written
        /// as nil. Datafb writes an FBDataHead, then its rows as FB143Row items under
        /// Datafb/DataRows. Many row fields, such as BQ_YYSR and every SB066BodyDataMxRow field,
        /// carry no Form setting. Adding a namespace to the root would put those fields in that
        /// namespace while the others stay unqualified.
        /// </summary>
        public SB066BodyDataHead DataHead;
        /// <summary>
        /// 汇总行，用于存放xml中路径为“Body/Data/DatazbRow的数据
        /// </summary>
        [XmlArrayItem("DatazbRow", typeof(SB066BodyDataZbRow), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SB066BodyDataZbRow[] DataZb;
        /// <summary>
        /// 优惠明细
        /// </summary>
        public SB066BodyDataMx Datafb;
    }
}
