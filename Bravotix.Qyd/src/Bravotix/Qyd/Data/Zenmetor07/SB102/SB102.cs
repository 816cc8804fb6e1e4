using System.Xml.Serialization;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.SB102
{
    /// <summary>
	/// 增值税及附加税费申报表（小规模纳税人适用）-1002-01-1.2.申报表(SB102-2)
	/// </summary>
    [XmlRootAttribute("Xgmzzs")]
    public class SB102
    {
        /// <summary>
        /// Reuses the general taxpayer Head so both returns share one header layout.
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.SB101.Head Head;

        public Body Body;

        public CASign CASign;
    }

    /// <summary>
    /// Small-scale body; most schedules are borrowed from the general VAT types, so changing them
    /// changes both returns.
    /// </summary>
    public class Body
    {
        /// <summary>
        /// 抬头
        /// </summary>
        public DataHead DataHead;

        /// <summary>
        /// 明细
        /// </summary>
        [XmlArrayItem("Row")]
        public MxRow[] Datamx;

        /// <summary>
        /// 主表
        /// </summary>
        [XmlArrayItem("Row")]
        public ZbRow[] Datazb;

        /// <summary>
        /// 代前库存抵扣进项税额情况表汇总
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.SB101.AdvanceItemSummary JCXMHZ;

        /// <summary>
        /// 代前库存进项税额明细
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.SB101.AdvanceItemDetail JCXMMX;

        /// <summary>
        /// DJSEMX comes before SZHD and DJSEMXNEW here, an order that differs from the general
        /// return.
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.SB101.DJSEMX DJSEMX;

        public Bravotix.Qyd.Data.Zenmetor07.SB101.TaxHolding SZHD;

        public Bravotix.Qyd.Data.Zenmetor07.SB101.TaxPaymentDetailNew DJSEMXNEW;

        public Bravotix.Qyd.Data.Zenmetor07.SB101.CulturalFeeSchedule WHSYJSF;

        public Bravotix.Qyd.Data.Zenmetor07.SB101.WHSYJSFYSFWKCXMQD WHSYJSEYSFWKCXMQD;

        /// <summary>
        /// 增值税及附加税费申报表减免
        /// </summary>
        [XmlElement("ZZSJSXM")]
        public Bravotix.Qyd.Data.Zenmetor07.SB101.Deduction Deduction;

        /// <summary>
        /// 增值税免税
        /// </summary>
        [XmlElement("ZZSMSXM")]
        public Bravotix.Qyd.Data.Zenmetor07.SB101.Exemption Exemption;
    }

    /// <summary>
    /// 抬头数据
    /// </summary>
    public class DataHead
    {
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRNM;

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH;
    }

    /// <summary>
    /// 数据明细
    /// </summary>
    public class MxRow
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string XH;

        /// <summary>
        /// 栏次
        /// </summary>
        public string LB;

        /// <summary>
        /// 征收品目代码
        /// </summary>
        public string ZSPMDM;

        /// <summary>
        /// 征收品目名称
        /// </summary>
        public string ZSPMMC;

        /// <summary>
        /// 计税基数
        /// </summary>
        public string JSJE;

        /// <summary>
        /// 所适税率
        /// </summary>
        public string SYSL;

        /// <summary>
        /// 应纳税额
        /// </summary>
        public string YNSE;

        /// <summary>
        /// 减免税额
        /// </summary>
        public string JMJE;

        /// <summary>
        /// 已缴税额
        /// </summary>
        public string YJJE;

        /// <summary>
        /// 本期应补退税额
        /// </summary>
        public string BQYBTSE;


    }
    /// <summary>
    /// 数据主体
    /// </summary>
    public class ZbRow
    {
        /// <summary>
        /// 项目以栏数为参照
        /// </summary>
        public string XH;

        /// <summary>
        /// 栏次
        /// </summary>
        public string LB;

        /// <summary>
        /// 本期销售额
        /// </summary>
        public string YZHWLWBHSXSE;

        /// <summary>
        /// 代开增值税专用发票不含税销售额
        /// </summary>
        public string DKZYFPBHSXSE;

        /// <summary>
        /// 其中：税控器具开具的增值税电子普通发票不含税销售额
        /// </summary>
        public string YZPTFPBHSXSE;

        /// <summary>
        /// 销售使用过的固定资产不含税销售额
        /// </summary>
        public string XSGDZCBHSXSE;

        /// <summary>
        /// 其中：税控器具开具的增值税电子普通发票不含税销售额
        /// </summary>
        public string XSPTFPBHSXSE;

        /// <summary>
        /// 免税项目的货物及劳务销售额
        /// </summary>
        public string MSHWLWXSE;

        /// <summary>
        /// 其中：税控器具开具的增值税电子普通发票不含税销售额
        /// </summary>
        public string MSPTFPBHSXSE;

        /// <summary>
        /// 出口免税的货物销售额
        /// </summary>
        public string CKMSHWXSE;

        /// <summary>
        /// 其中：税控器具开具的增值税电子普通发票不含税销售额
        /// </summary>
        public string CKPTFPBHSXSE;

        /// <summary>
        /// 本期应纳税额
        /// </summary>
        public string BQYNSE;

        /// <summary>
        /// 其中：本期应纳税额减征额
        /// </summary>
        public string BQYNSEJZE;

        /// <summary>
        /// 应纳税额合计
        /// </summary>
        public string YNSEHJ;
        
        /// <summary>
        /// 本期已缴税额
        /// </summary>
        public string BQYJSE;

        /// <summary>
        /// 应补(退)税额
        /// </summary>
        public string YBTSE;

        /// <summary>
        /// 小微企业优惠备注
        /// </summary>
        public string XWQYJMBZ;

    }


}
