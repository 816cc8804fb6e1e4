/*
 * Maps an XML document rooted at Sfblsbb onto plain objects for XmlSerializer, written as Head,
 * Body and CASign in that order. The body has three parts: a list of tax prepayment rows wrapped
 * in Qysfbhjsqk, a fixed-asset section Gdzcgxqk and an input-deduction section Qyjxsedkqk. The
 * last two each pair a DataHead with a DataRows list. Every amount, rate and code is a string, so
 * nothing at this level parses, rounds or range-checks a value.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB306
{
    /// <summary>
    /// The root element name comes from this attribute rather than the class name, so renaming the
    /// class leaves the XML unchanged.
    /// </summary>
    [XmlRootAttribute("Sfblsbb")]
    public class FB306
    {
        /// <summary>
        /// A null Head, Body or CASign is left out of the output rather than written as an empty
        /// element.
        /// </summary>
        public ZenmetorHead Head;
        public Body Body;
        public CASign CASign;
    }
    public class Body
    {
        /// <summary>
        /// Together these attributes produce a Qysfbhjsqk wrapper holding one Row element per array
        /// entry. A null array omits the wrapper entirely, while an empty array writes an empty
        /// wrapper.
        /// </summary>
        [XmlArrayItem("Row")]
        [XmlArray("Qysfbhjsqk")]
        public EnterpriseTaxPrepaymentRow[] Row;
        /// <summary>
        /// The explicit name makes the element Gdzcgxqk whatever the field is called.
        /// </summary>
        [XmlElementAttribute("Gdzcgxqk")]
        public FixedAssetInvestmentStatus FixedAssetInvestment;
        [XmlElementAttribute("Qyjxsedkqk")]
        public EnterpriseInputDeductionStatus EnterpriseInputDeduction;
    }
    /// <summary>
    /// Each public field maps to one child element of Row, in the order the fields are declared.
    /// The field SYSL has no element attribute, so it is written and read under its own name SYSL.
    /// Any field left null is omitted rather than written empty.
    /// </summary>
    public class EnterpriseTaxPrepaymentRow
    {
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("XH")]
        public string RowNumber;
        /// <summary>
        /// 征收品目代码
        /// </summary>
        [XmlElementAttribute("ZSPMDM")]
        public string TaxItemCode;
        /// <summary>
        /// 征收品目名称
        /// </summary>
        [XmlElementAttribute("ZSPMMC")]
        public string TaxItemName;
        /// <summary>
        /// 当期不含税销售额
        /// </summary>
        [XmlElementAttribute("DQBHSXSE")]
        public string CurrentSalesExcludingTax;
        /// <summary>
        /// 累计不含税销售额
        /// </summary>
        [XmlElementAttribute("LJBHSXSE")]
        public string CumulativeSalesExcludingTax;
        /// <summary>
        /// 税率
        /// </summary>
        [XmlElementAttribute("SL")]
        public string TaxRate;
        /// <summary>
        /// 当期征收品目增值税应纳税额
        /// </summary>
        [XmlElementAttribute("DQZZSYNSE")]
        public string CurrentVatPayable;
        /// <summary>
        /// 累计征收品目增值税应纳税额
        /// </summary>
        [XmlElementAttribute("LJZZSYNSE")]
        public string CumulativeVatPayable;
        /// <summary>
        /// This field and the next form a current and cumulative pair, told apart only by the DQ
        /// and LJ prefixes of their element names.
        /// </summary>
        [XmlElementAttribute("DQZZSSJJNSE")]
        public string CurrentVatSurchargePayable;
        [XmlElementAttribute("LJZZSSJJNSE")]
        public string CumulativeVatSurchargePayable;
        /// <summary>
        /// 当期应纳税所得额
        /// </summary>
        [XmlElementAttribute("DQYNSR")]
        public string CurrentTaxableIncome;
        /// <summary>
        /// 累计应纳税所得额
        /// </summary>
        [XmlElementAttribute("LJYNSR")]
        public string CumulativeTaxableIncome;
        /// <summary>
        /// These two element names again differ only in their DQ and LJ prefixes.
        /// </summary>
        [XmlElementAttribute("DQYSJCXMJE")]
        public string CurrentDeductibleItemAmount;
        [XmlElementAttribute("LJYSJCXMJE")]
        public string CumulativeDeductibleItemAmount;
        /// <summary>
        /// 税率
        /// </summary>
        public string SYSL;
        /// <summary>
        /// 当期应纳税额
        /// </summary>
        [XmlElementAttribute("DQYNSE")]
        public string CurrentTaxPayable;
        /// <summary>
        /// 累计应纳税额
        /// </summary>
        [XmlElementAttribute("LJYNSE")]
        public string CumulativeTaxPayable;
        /// <summary>
        /// This and the following pairs follow the same current-then-cumulative order.
        /// </summary>
        [XmlElementAttribute("DQQYSFBHE")]
        public string CurrentAdvancePaymentAmount;
        [XmlElementAttribute("LJQYSFBHE")]
        public string CumulativeAdvancePaymentAmount;
        [XmlElementAttribute("DQSNTQYYSE")]
        public string CurrentPriorYearRemainingAmount;
        [XmlElementAttribute("LJSNTQYYSE")]
        public string CumulativePriorYearRemainingAmount;
        [XmlElementAttribute("DQSNTQYYSYSSR")]
        public string CurrentPriorYearIncome;
        [XmlElementAttribute("LJSNTQYYSYSSR")]
        public string CumulativePriorYearIncome;
        /// <summary>
        /// BZ is the last child element written in each Row.
        /// </summary>
        [XmlElementAttribute("BZ")]
        public string Remark;
    }
    public class FixedAssetInvestmentStatus
    {
        /// <summary>
        /// No element attribute, so this is written as an element named DataHead.
        /// </summary>
        public FBDataHead DataHead;
        /// <summary>
        /// Without an XmlArray attribute the wrapper takes the field name DataRows, and each entry
        /// is a GdzcgxqkRow element.
        /// </summary>
        [XmlArrayItem("GdzcgxqkRow")]
        public FixedAssetInvestmentRow[] DataRows;
    }
    public class FixedAssetInvestmentRow
    {
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("XM")]
        public string ItemName;
        /// <summary>
        /// 本年当期
        /// </summary>
        [XmlElementAttribute("BNDQ")]
        public string CurrentYearAmount;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute("BNLJ")]
        public string CurrentYearCumulative;
        /// <summary>
        /// 上年同期
        /// </summary>
        [XmlElementAttribute("SNTQDQ")]
        public string PriorYearCurrent;
        /// <summary>
        /// 上年同期累计
        /// </summary>
        [XmlElementAttribute("SNTQLJ")]
        public string PriorYearCumulative;
    }
    public class EnterpriseInputDeductionStatus
    {
        public FBDataHead DataHead;
        /// <summary>
        /// The wrapper is again named DataRows, here holding QyjxsedkqkRow elements.
        /// </summary>
        [XmlArrayItem("QyjxsedkqkRow")]
        public EnterpriseInputDeductionRow[] DataRows;
    }
    /// <summary>
    /// All four values and the remark are strings. Any percentage is copied as text, with no
    /// conversion between ratio and percent.
    /// </summary>
    public class EnterpriseInputDeductionRow
    {
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("XM")]
        public string ItemName;
        /// <summary>
        /// 当期金额
        /// </summary>
        [XmlElementAttribute("DQJE")]
        public string CurrentAmount;
        /// <summary>
        /// 累计金额
        /// </summary>
        [XmlElementAttribute("LJJE")]
        public string CumulativeAmount;
        /// <summary>
        /// 累计百分比
        /// </summary>
        [XmlElementAttribute("LJBFB")]
        public string CumulativeRatio;
        [XmlElementAttribute("BZ")]
        public string Remark;
    }
}
