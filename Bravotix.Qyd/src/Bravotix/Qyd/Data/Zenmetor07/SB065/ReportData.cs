using Bravotix.Qyd.Data;
using System.Xml.Serialization;
using Bravotix.Qyd;

namespace Bravotix.Qyd.Data.Zenmetor07.SB065
{
    /// <summary>
    /// 非居民企业所得税汇总纳税分支机构所得税分配表
    /// </summary>
    public class ReportData
    {
        //---------------------报表部分---------------------

        /// <summary>
        /// 纳税主体名称
        /// </summary>
        [XmlElement("ZSPM_DM")]
        public string Code;        //为纳税主体名称的代码
        /// <summary>
        /// 国家代码
        /// </summary>
        [XmlElement("GJ_DM")]
        public string Country;
        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement("XMMC")]
        public string ProjectName;
        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlElement("XMBH")]
        public string ProjectID;
        /// <summary>
        /// 总机构名称
        /// </summary>
        [XmlElement("XM1_MC")]
        public string Name1;
        /// <summary>
        /// 分支机构1名称
        /// </summary>
        [XmlElement("XM2_MC")]
        public string Name2;
        /// <summary>
        /// 分支机构2名称
        /// </summary>
        [XmlElement("XM3_MC")]
        public string Name3;
        /// <summary>
        /// 行业类型
        /// </summary>
        [XmlElement("HYLX")]
        public string IndustryType;

        /// <summary>
        /// 是否享受协定待遇
        /// </summary>
        [XmlElement("SFXSXDDY")]
        public string AgreementFlag;
        /// <summary>
        /// 协定待遇类型
        /// </summary>
        [XmlElement("XSXDDY_LX")]
        public string AgreementType;
        /// <summary>
        /// 协定待遇名称
        /// </summary>
        [XmlElement("XD_MC")]
        public string AgreementName;

        /// <summary>
        /// 总机构收入额
        /// </summary>
        [XmlElement("XM1_SRE")]
        public string Income1;
        /// <summary>
        /// 总机构核定利润率
        /// </summary>
        [XmlElement("XM1_HDLRL")]
        public string Rate1;
        /// <summary>
        /// 总机构应纳税所得额
        /// </summary>
        [XmlElement("XM1_YNSSDE")]
        public string Tax1;
        /// <summary>
        /// 分支机构1收入额
        /// </summary>
        [XmlElement("XM2_SRE")]
        public string Income2;
        /// <summary>
        /// 分支机构1核定利润率
        /// </summary>
        [XmlElement("XM2_HDLRL")]
        public string Rate2;
        /// <summary>
        /// 分支机构1应纳税所得额
        /// </summary>
        [XmlElement("XM2_YNSSDE")]
        public string Tax2;
        /// <summary>
        /// 分支机构2收入额
        /// </summary>
        [XmlElement("XM3_SRE")]
        public string Income3;
        /// <summary>
        /// 分支机构2核定利润率
        /// </summary>
        [XmlElement("XM3_HDLRL")]
        public string Rate3;
        /// <summary>
        /// 分支机构2应纳税所得额
        /// </summary>
        [XmlElement("XM3_YNSSDE")]
        public string Tax3;
        /// <summary>
        /// 总收入额
        /// </summary>
        [XmlElement("SRZE")]
        public string TotalIncome;
        /// <summary>
        /// 总应纳税所得额
        /// </summary>
        [XmlElement("YNSSDEHJ")]
        public string TotalTax;

        /// <summary>
        /// 本分支机构总费用支出额
        /// </summary>
        [XmlElement("JF_JFZCZE")]
        public string Expense;
        /// <summary>
        /// 工资薪金
        /// </summary>
        [XmlElement("JF_GZXJ")]
        public string Salary;
        /// <summary>
        /// 奖金
        /// </summary>
        [XmlElement("JF_JJ")]
        public string Bonus;
        /// <summary>
        /// 津贴
        /// </summary>
        [XmlElement("JF_JT")]
        public string Allowance;
        /// <summary>
        /// 福利费
        /// </summary>
        [XmlElement("JF_FLF")]
        public string Welfare;
        /// <summary>
        /// 物品采购费
        /// </summary>
        [XmlElement("JF_WPCGF")]
        public string Material;
        /// <summary>
        /// 装卸费
        /// </summary>
        [XmlElement("JF_ZXF")]
        public string Decoration;
        /// <summary>
        /// 通讯费
        /// </summary>
        [XmlElement("JF_TXF")]
        public string Communication;
        /// <summary>
        /// 差旅费
        /// </summary>
        [XmlElement("JF_CLF")]
        public string Trip;
        /// <summary>
        /// 房租
        /// </summary>
        [XmlElement("JF_FZ")]
        public string Rent;
        /// <summary>
        /// 设备租赁费
        /// </summary>
        [XmlElement("JF_SBZLF")]
        public string DeviceLeasing;
        /// <summary>
        /// 交通费
        /// </summary>
        [XmlElement("JF_JTF")]
        public string Traffic;
        /// <summary>
        /// 业务招待费
        /// </summary>
        [XmlElement("JF_YWZDF")]
        public string Entertainment;
        /// <summary>
        /// 其他费用
        /// </summary>
        [XmlElement("JF_QTFY")]
        public string OtherExpense;
        /// <summary>
        /// 本分支机构核定所得额(费用支出方式)
        /// </summary>
        [XmlElement("JF_HSDSRE")]
        public string Income4ExpenseMethod;
        /// <summary>
        /// 本分支机构核定利润率(费用支出方式)
        /// </summary>
        [XmlElement("JF_HDLRL")]
        public string Rate4ExpenseMethod;
        /// <summary>
        /// 本分支机构应纳税所得额(费用支出方式)
        /// </summary>
        [XmlElement("JF_YNSSDE")]
        public string Tax4ExpenseMethod;
        /// <summary>
        /// 本分支机构总成本费用支出额
        /// </summary>
        [XmlElement("CB_CBFYZE")]
        public string Cost;
        /// <summary>
        /// 本分支机构核定所得额(成本费用支出方式)
        /// </summary>
        [XmlElement("CB_HSDSRE")]
        public string Income4CostMethod;
        /// <summary>
        /// 本分支机构核定利润率(成本费用支出方式)
        /// </summary>
        [XmlElement("CB_HDLRL")]
        public string Rate4CostMethod;
        /// <summary>
        /// 本分支机构应纳税所得额(成本费用支出方式)
        /// </summary>
        [XmlElement("CB_YNSSDE")]
        public string Tax4CostMethod;
        /// <summary>
        /// 税率
        /// </summary>
        [XmlElement("SL")]
        public string Rate;
        /// <summary>
        /// 应纳企业所得税额
        /// </summary>
        [XmlElement("YNQYSDSE")]
        public string Tax;
        /// <summary>
        /// 高新技术企业优惠减免税额
        /// </summary>
        [XmlElement("GJYSJMSDSE")]
        public string TransportationDeduction;
        /// <summary>
        /// 本期税额抵免
        /// </summary>
        [XmlElement("YYJQYSDSE")]
        public string Beginning;
        /// <summary>
        /// 本期分摊补（退）企业所得税额
        /// </summary>
        [XmlElement("YBTQYSDSE")]
        public string NetTax;

        /// <summary>
        /// 免税收入
        /// </summary>
        [XmlElement("MSSR")]
        public string Exemption;
        /// <summary>
        /// 国债利息收入
        /// </summary>
        [XmlElement("GZLXSR")]
        public string InterestOnStateDebt;
        /// <summary>
        /// 居民企业之间的股息、红利收入
        /// </summary>
        [XmlElement("JMJGGXHL")]
        public string Dividends;
        /// <summary>
        /// 符合条件的非营利组织的收入
        /// </summary>
        [XmlElement("FYLZZSR")]
        public string NPOIncome;
        /// <summary>
        /// 地方政府债券利息所得
        /// </summary>
        [XmlElement("DFZFZJLXSDSR")]
        public string InterestOnLocalDebt;
        /// <summary>
        /// 其他免税收入／减计收入
        /// </summary>
        [XmlElement("QTJMSR1")]
        public string OtherDeductionCode1;
        /// <summary>
        /// 其他免税收入／减计收入性质代码
        /// </summary>
        [XmlElement("QTJMXZDM1")]
        public string OtherDeduction1;
        /// <summary>
        /// 其他免税收入／减计收入2
        /// </summary>
        [XmlElement("QTJMSR2")]
        public string OtherDeductionCode2;
        /// <summary>
        /// 其他免税收入／减计收入性质代码2
        /// </summary>
        [XmlElement("QTJMXZDM2")]
        public string OtherDeduction2;
    }
}
