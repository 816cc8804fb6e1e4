using System;
using System.Xml.Serialization;
using Bravotix.Qyd;
using Bravotix.Qyd.Data.Zenmetor07;
namespace Bravotix.Qyd.Data.Zenmetor07.SB101
{
    /// <summary>
	/// 增值税及附加税费申报表(一般纳税人适用)(主表)-1000-01-3.1.主表(SB101-3)AND 附加税费(SB101-8)AND附列资料(SB101-5) 09.03月
	/// </summary>

    [XmlRootAttribute("ZZS")]
    public class SB101
    {
        /// <summary>
        /// Root ZZS; the sections below serialize in field order and each is named after its field
        /// unless an attribute overrides it.
        /// </summary>
        public Head Head;

        /// <summary>
        /// 表头部分(附列资料表头)
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFj FJ;

        /// <summary>
        /// 清单明细部分
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeQDMX QDMX;

        /// <summary>
        /// The main return table, written as NSSBB with NssbbRow items.
        /// </summary>
        public TaxReturnSchedule NSSBB;

        /// <summary>
        /// 销售情况汇总
        /// </summary>
        public SalesSummary XSHZ;

        /// <summary>
        /// 销售情况明细
        /// </summary>
        public SalesDetail XSMX;

        /// <summary>
        /// 税额计算明细
        /// </summary>
        public OutputTaxDetail JXSEMX;

        /// <summary>
        /// 代前库存抵扣进项税额情况表汇总
        /// </summary>
        public AdvanceItemSummary JCXMHZ;

        /// <summary>
        /// 代前库存进项税额明细
        /// </summary>
        public AdvanceItemDetail JCXMMX;

        /// <summary>
        /// Two prepaid tax detail variants exist side by side; DJSEMXNEW uses the HC, balance and
        /// deduction columns instead of the payment voucher columns.
        /// </summary>
        public DJSEMX DJSEMX;

        public TaxPaymentDetailNew DJSEMXNEW;

        /// <summary>
        /// 抵扣固定资产进项税额情况表
        /// </summary>
        public GDZCJXSEDK GDZCJXSEDK;

        /// <summary>
        /// The cultural fee schedule uses WHDataHead, which has the same fields as FBDataHead in a
        /// different order, so the two headers serialize in different element orders.
        /// </summary>
        public CulturalFeeSchedule WHSYJSF;

        public WHSYJSFYSFWKCXMQD WHSYJSEYSFWKCXMQD;

        /// <summary>
        /// Has no header, only rows.
        /// </summary>
        public TaxHolding SZHD;

        public ProductSalesStatistics BFCPXSTJB;

        /// <summary>
        /// 增值税纳税人减免税费情况申报附表
        /// </summary>
        [XmlElement("ZZSJSXM")]
        public Deduction Deduction;

        /// <summary>
        /// 增值税纳税人免税项目情况申报附表
        /// </summary>
        [XmlElement("ZZSMSXM")]
        public Exemption Exemption;

        /// <summary>
        /// The signature block comes last because it follows every other field.
        /// </summary>
        public CASign CASign;
    }

    /// <summary>
    /// Header shared by the small-scale return, so any change here alters both VAT layouts.
    /// </summary>
    public class Head
    {
       /// <summary>
       /// 纳税人识别号
       /// </summary>
        public string NSRSBH;

        /// <summary>
        /// 纳税人名称
        /// </summary>
       public string NSRMC;

       /// <summary>
       /// 表单代码
       /// </summary>
       public string SBBDM;

       /// <summary>
       /// 表单名称
       /// </summary>
       public string SBBMC; 

       /// <summary>
       /// 表单类型
       /// </summary>
       public string SBBLX;

       /// <summary>
       /// 税款所属月份
       /// </summary>
       public string SBNY;

       /// <summary>
       /// 所属期始
       /// </summary>
       public string SSQS;

       /// <summary>
       /// 所属期止
       /// </summary>
       public string SSQZ;

       /// <summary>
       /// 申报日期
       /// </summary>
       public string SBRQ;

       /// <summary>
       /// 征收项目代码
       /// </summary>
       public string ZSXMDM;

       /// <summary>
       /// 征收项目名称
       /// </summary>
       public string ZSXMMC;

       /// <summary>
       /// 实缴金额，合计金额
       /// </summary>
       public string SE;
    }
    /// <summary>
    /// 表头
    /// </summary>
    public class DataHead
    {
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC;

        /// <summary>
        /// 申报日期
        /// </summary>
        public string SBRQ;
        /// <summary>
        /// 所属期起
        /// </summary>
        public string QSRQ;
        /// <summary>
        /// 所属期止
        /// </summary>
        public string JZRQ;
        /// <summary>
        /// 填表日期
        /// </summary>
        public string TBRQ;

        /// <summary>
        /// 行业
        /// </summary>
        public string HY;

        /// <summary>
        /// 登记类型
        /// </summary>
        public string DJLX;

        /// <summary>
        /// 开户银行
        /// </summary>
        public string KHYH;
        /// <summary>
        /// 银行账号
        /// </summary>
        public string YHZH;

        /// <summary>
        /// 纳税人类型
        /// </summary>
        public string ZZSNSLX;

        /// <summary>
        /// 纳税人类型名称
        /// </summary>
        public string ZZSNSLXMC;

        /// <summary>
        /// 纳税人代码
        /// </summary>
        public string NSRNM;
    }

    /// <summary>
    /// 纳税申报表
    /// </summary>
    public class TaxReturnSchedule
    {
        /// <summary>
        /// Uses the full taxpayer header, not the schedule header FBDataHead.
        /// </summary>
        public DataHead DataHead;

        /// <summary>
        /// With no XmlArray, the wrapper is named DataRows after the field and each item is
        /// NssbbRow.
        /// </summary>
        [XmlArrayItem("NssbbRow")]
        public NSSBBRow[] DataRows;
    }


    /// <summary>
    /// One main table line holding this-month and cumulative columns for general goods and
    /// immediate refund items.
    /// </summary>
    public class NSSBBRow
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string XH;

        /// <summary>
        /// 一般货物及劳务本月数
        /// </summary>
        public string YBHWJLWBYS;

        /// <summary>
        /// 一般货物及劳务累计数
        /// </summary>
        public string YBHWJLWLJS;

        /// <summary>
        /// 即征即退本月数
        /// </summary>
        public string JZJTBYS;

        /// <summary>
        /// 即征即退累计数
        /// </summary>
        public string JZJTLJS;
    }

    /// <summary>
    /// 附表表头
    /// </summary>
    public class FBDataHead
    {
        /// <summary>
        /// 附表代码
        /// </summary>
        public string FBDM;

        /// <summary>
        /// 附表起始日期
        /// </summary>
        public string QSRQ;

        /// <summary>
        /// End date of the period; the counterpart of QSRQ.
        /// </summary>
        public string JZRQ;

        /// <summary>
        /// 附表填表日期
        /// </summary>
        public string TBRQ;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC;

    }

    /// <summary>
    /// 销售情况汇总附表
    /// </summary>
    public class SalesSummary
    {
        /// <summary>
        /// Every schedule below follows this pattern of an FBDataHead followed by DataRows holding
        /// a table-specific item name.
        /// </summary>
        public FBDataHead DataHead;

        [XmlArrayItem("XshzRow")]
        public SalesSummaryRow[] DataRows;
    }

    /// <summary>
    /// Each sales column pair is an amount with its output tax; XJ holds the subtotal, which is not
    /// computed here.
    /// </summary>
    public class SalesSummaryRow
    {
        public string XH;

        public string ZZSZYFPXSE;

        public string ZZSZYFPXXYNSE;

        public string PTFPXSE;

        public string PTFPXXYNSE;

        public string WKPXSE;

        public string WKPXXYNSE;

        public string NSJCTZXSE;

        public string NSJCTZXXYNSE;

        public string XJXSE;

        public string XJXXYNSE;


    }
    /// <summary>
    /// 销售情况明细
    /// </summary>
    public class SalesDetail
    {
        public FBDataHead DataHead;

        [XmlArrayItem("XsmxRow")]
        public SalesDetailRow[] DataRows;
    }

    /// <summary>
    /// Detail counterpart of SalesSummaryRow with extra classification columns; the amount columns
    /// share their names.
    /// </summary>
    public class SalesDetailRow
    {
        public string XH;

        public string SSHC;

        public string JSFFDM;

        public string ZSPMDM;

        public string ZSPMMC;

        public string SL;

        public string ZZSZYFPXSE;

        public string ZZSZYFPXXYNSE;

        public string PTFPXSE;

        public string PTFPXXYNSE;

        public string WKPXSE;

        public string WKPXXYNSE;

        public string NSJCTZXSE;

        public string NSJCTZXXYNSE;

        public string XJXSE;

        public string XJXXYNSE;


    }

    /// <summary>
    /// 进项税额明细
    /// </summary>
    public class OutputTaxDetail
    {
        /// <summary>
        /// Despite the class name, the serialized section is JXSEMX.
        /// </summary>
        public FBDataHead DataHead;

        [XmlArrayItem("JxsemxRow")]
        public JXSEMXRow[] DataRows;
    }

    public class JXSEMXRow
    {
        public string XH;

        public string JXFS;

        public string JXJE;

        public string JXSE;
    }

    /// <summary>
    /// 代前库存抵扣进项税额情况表汇总
    /// </summary>
    public class AdvanceItemSummary
    {
        public FBDataHead DataHead;

        /// <summary>
        /// The item name is plural, JcxmhzRows, for each single row, and the receiving layout
        /// depends on that spelling.
        /// </summary>
        [XmlArrayItem("JcxmhzRows")]
        public AdvanceItemSummaryRow[] DataRows;
    }

    public class AdvanceItemSummaryRow
    {
        public string XH;

        public string YSXMDM;

        public string JSFFDM;

        public string QCJCXMYE;

        public string DQYSJCXMFPFS;

        public string DQYSJCXMFPJE;

        public string DQSJJCJE;

        public string DQSJJCSE;

        public string QMJCXMYE;
    }
    /// <summary>
    /// 代前库存进项税额明细
    /// </summary>
    public class AdvanceItemDetail
    {
        public FBDataHead DataHead;

        [XmlArrayItem("JcxmmxRows")]
        public AdvanceItemDetailRow[] DataRows;
    }

    public class AdvanceItemDetailRow
    {
        public string XH;

        public string YSXMDM;

        public string JSFFDM;

        public string DQYSJCXMFPFS;

        public string DQYSJCXMFPJE;

        public string KPRQ;
    }

    /// <summary>
    /// Older prepaid tax detail with a withholding unit, voucher number and payment date for each
    /// row.
    /// </summary>
    public class DJSEMX
    {
        public FBDataHead DataHead;

        [XmlArrayItem("DjsemxRows")]
        public DJSEMXRow[] DataRows;
    }

    public class DJSEMXRow
    {
        public string XH;

        public string KJDWNSRSBH;

        public string SSJKPZH;

        public string JSJE;

        public string SE;

        public string JKRQ;

    }

    /// <summary>
    /// Balance-style prepaid detail: QCYE plus BQFSE, deducted by BQSJDJSE, leads to QMYE; the
    /// values are strings and are not checked here.
    /// </summary>
    public class TaxPaymentDetailNew
    {
        public FBDataHead DataHead;

        [XmlArrayItem("DjsemxnewRows")]
        public DJSEMXNEWRow[] DataRows;
    }

    public class DJSEMXNEWRow
    {
        public string HC;

        public string QCYE;

        public string BQFSE;

        public string BQYDJSE;

        public string BQSJDJSE;

        public string QMYE;

    }

    /// <summary>
    /// Holds only rows, with no DataHead, so the element contains nothing but SzhdRow items.
    /// </summary>
    public class TaxHolding
    {
        [XmlArrayItem("SzhdRow")]
        public SZHDRow[] DataRows;
    }

    public class SZHDRow
    {
        public string XH;

        public string ZSXMDM;

        public string ZSPMDM;

        public string ZSPMMC;

        public string SL;

        public string HDQSRQ;

        public string TZBZ;

    }

    public class CulturalFeeSchedule
    {
        /// <summary>
        /// 表头
        /// </summary>
        public WHDataHead DataHead;

        [XmlArrayItem("WhsyjsfRows")]
        public WHDataRows[] DataRows;
    }

    public class WHDataHead
    {
        public string FBDM;

        /// <summary>
        /// 所属起
        /// </summary>
        public string QSRQ;

        /// <summary>
        /// 所属之
        /// </summary>
        public string JZRQ;

        /// <summary>
        /// 填表日期
        /// </summary>
        public string TBRQ;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC;
    }

    /// <summary>
    /// A single line item despite the plural class name; one is written per WhsyjsfRows element.
    /// </summary>
    public class WHDataRows
    {
        public string LC;
        /// <summary>
        /// 本月数
        /// </summary>
        public string BYS;

        /// <summary>
        /// 本年累计
        /// </summary>
        public string BNLJ;
    }

    public class WHSYJSFYSFWKCXMQD
    {
        /// <summary>
        /// 表头
        /// </summary>
        public FBDataHead DataHead;

        /// <summary>
        /// 主体
        /// </summary>
        [XmlArrayItem("WhsyjsfysfwkcxmqdRows")]
        public WHSYJSFYSFWKCXMQDRow[] DataRows;
    }

    public class WHSYJSFYSFWKCXMQDRow
    {
        public string HC;

        /// <summary>
        /// 开票方纳税人识别码
        /// </summary>
        public string KPFNSRSBM;

        /// <summary>
        /// 开票方纳税人名称
        /// </summary>
        public string KPFNSRMC;
        /// <summary>
        /// 服务项目名称
        /// </summary>
        public string FWXMMC;

        /// <summary>
        /// 票种种类
        /// </summary>
        public string PZZL;

        /// <summary>
        /// 票证号码
        /// </summary>
        public string PZHM;

        /// <summary>
        /// 金额
        /// </summary>
        public string JE;

        
    }

    /// <summary>
    /// 抵扣固定资产进项税额情况表
    /// </summary>
    public class GDZCJXSEDK
    {
        public FBDataHead DataHead;

        [XmlArrayItem("GdzcsedkRow")]
        public GDZCJXSEDKRow[] DataRows;

    }

    public class GDZCJXSEDKRow
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string XH;
        /// <summary>
        /// 本期可抵扣固定资产进项税额
        /// </summary>
        public string DQSBDKGDZCJXSE;
        /// <summary>
        /// 本期申报抵扣固定资产进项税额累计金额
        /// </summary>
        public string DQSBDKGDZCJXSELJ;
    }

    /// <summary>
    /// Row of the BFCPXSTJB statistics table, keyed by LC.
    /// </summary>
    public class ProductSalesStatisticsRow
    {
        public string LC;

        /// <summary>
        /// 销售数量
        /// </summary>
        public string XSSL;

        /// <summary>
        /// 销售额
        /// </summary>
        public string XSE;
    }

    /// <summary>
    /// Reuses the cultural fee header WHDataHead rather than FBDataHead.
    /// </summary>
    public class ProductSalesStatistics
    {
        public WHDataHead DataHead;
        [XmlArrayItem("BfcpxstjbRows")]
        public ProductSalesStatisticsRow[] DataRows;
    }

    /// <summary>
    /// 增值税及附加税费申报表减免
    /// </summary>
    public class Deduction
    {
        public FBDataHead DataHead;

        [XmlArrayItem("JsxmRow")]
        public DeductionRow[] DataRows;

    }

    /// <summary>
    /// Element names are set explicitly; Total maps to BQYDJSE and Actual to BQSJDJSE, so the
    /// property names differ from the elements.
    /// </summary>
    public class DeductionRow
    {
        /// <summary>
        /// 征收品目代码
        /// </summary>
        [XmlElement("ZSPMDM")]
        public string Code;

        /// <summary>
        /// 减免性质代码
        /// </summary>
        [XmlElement("JSXMDM")]
        public string DeductionCode;

        /// <summary>
        /// 序号
        /// </summary>
        [XmlElement("LC")]
        public string Index;

        /// <summary>
        /// 期初余额
        /// </summary>
        [XmlElement("QCYE")]
        public string Beginning;

        /// <summary>
        /// 本期发生额
        /// </summary>
        [XmlElement("BQFSE")]
        public string Accrued;

        /// <summary>
        /// 本期抵减税额
        /// </summary>
        [XmlElement("BQYDJSE")]
        public string Total;

        /// <summary>
        /// 本期实际抵减税额
        /// </summary>
        [XmlElement("BQSJDJSE")]
        public string Actual;

        /// <summary>
        /// 期末余额
        /// </summary>
        [XmlElement("QMYE")]
        public string Ending;
    }


    /// <summary>
    /// 增值税免税
    /// </summary>
    public class Exemption
    {
        public FBDataHead DataHead;

        [XmlArrayItem("MsxmRow")]
        public ExemptionRow[] DataRows;
    }

    /// <summary>
    /// DeductionCode here maps to MSXMDM, the exemption code, not to the deduction code used in
    /// DeductionRow.
    /// </summary>
    public class ExemptionRow
    {
        /// <summary>
        /// 征收品目代码
        /// </summary>
        [XmlElement("ZSPMDM")]
        public string Code;

        /// <summary>
        /// 免税性质代码
        /// </summary>
        [XmlElement("MSXMDM")]
        public string DeductionCode;
        /// <summary>
        /// 栏次
        /// </summary>
        [XmlElement("LC")]
        public string Index;

        /// <summary>
        /// From here on there is no XmlElement, so the field names are the element names.
        /// </summary>
        public string KJZYFPXSE;

        public string KJQTFPXSE;

        public string WKJFPXSE;

       public string MSXSEHJ;

       public string MSKCBQSJKCJE;

       public string KCHMSXSE;

       public string MSXSEJXSE;

       public string MSE;
    }

}
