using System;
using Bravotix.Qyd.Forms;
namespace Bravotix.Qyd.Sbxm07.SB061
{
    /// <summary>
    /// 成品油消费税纳税申报表（主表）：the first page of FormSB061, a consumption tax main table
    /// (ConsumptionTaxMainPage, laid out as 079's UserControlBattery). One row for each assessed oil
    /// item (SB061Helper.CodeList), the tax due the quantity times the rate per litre. The tax allowed
    /// for deduction (from the page FB062) and the credit carried in make the credit due, of which as
    /// much as the tax due is used and the rest carried on; the credit used, not the deduction, comes
    /// off the tax due, with the reduced tax from the page FB075. Its callers: the sales
    /// detail (Instance, isCpySzpm) and FormSB061 (the two deductions).
    /// </summary>
    public class UserControlCpyXfs : ConsumptionTaxMainPage
    {
        /// <summary>期初留抵、本期应抵扣、本期实际抵扣、期末留抵税额</summary>
        private const string OpeningCredit = "QCLDSE", DueCredit = "BQYDKSE", UsedCredit = "BQSJDKSE", ClosingCredit = "QMLDSE";

        private static UserControlCpyXfs instance;

        public UserControlCpyXfs() : base(
            new string[] { "本期准予扣除税额", "期初留抵税额", "本期应抵扣税额", "本期实际抵扣税额", "期末留抵税额", "本期其他扣除税额", "本期减（免）税额", "期初未缴税额", "本期缴纳前期应纳税额", "本期预缴税额", "本期实际应纳税额", "本期应补（退）税额", "期末未缴税额" },
            new string[] { Special, OpeningCredit, DueCredit, UsedCredit, ClosingCredit, Other, Relief, Opening, LastPeriod, Prepaid, Actual, Net, Closing })
        {
        }

        /// <summary>主表的唯一实例</summary>
        public static UserControlCpyXfs Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlCpyXfs();
                return instance;
            }
        }

        protected override bool Calculated(string element)
        {
            return base.Calculated(element) || element == DueCredit || element == UsedCredit || element == ClosingCredit || element == Relief;
        }

        public override string Title
        {
            get { return "成品油消费税纳税申报表"; }
        }

        /// <summary>本期应抵扣税额中实际抵扣的部分（至多应纳税额），其余留抵</summary>
        protected override decimal Deduction(decimal taxDue)
        {
            TaxBox(DueCredit).Value = TaxBox(OpeningCredit).Value + TaxBox(Special).Value;
            TaxBox(UsedCredit).Value = Math.Max(0, Math.Min(TaxBox(DueCredit).Value, taxDue));
            TaxBox(ClosingCredit).Value = TaxBox(DueCredit).Value - TaxBox(UsedCredit).Value;
            return TaxBox(UsedCredit).Value;
        }

        /// <summary>本表的征收品目：成品油（SB061Helper.CodeList）</summary>
        public bool isCpySzpm(string code)
        {
            return SB061Helper.ValidCode(code);
        }

        protected override bool AcceptCode(string code)
        {
            return isCpySzpm(code);
        }

        /// <summary>成品油从量计征</summary>
        protected override bool IsCountRate(string code)
        {
            return true;
        }

        /// <summary>本期准予扣除税额：由本期准予扣除税额计算表（FB062）带入</summary>
        public void SetSpecialDeduction(decimal value)
        {
            setBQZKE(value);
        }

        /// <summary>本期减（免）税额：由本期减（免）税额计算表（FB075）带入</summary>
        public void SetDeduction(decimal value)
        {
            TaxBox(Relief).Value = value;
            Calculate();
        }
    }
}
