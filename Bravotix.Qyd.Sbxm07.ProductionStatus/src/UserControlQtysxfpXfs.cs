using Bravotix.Qyd.Forms;
namespace Bravotix.Qyd.Sbxm07.ProductionStatus
{
    /// <summary>
    /// 其他应税消费品消费税纳税申报表（主表）：the first page of FormSB063, a consumption tax main table
    /// (ConsumptionTaxMainPage, laid out as 079's UserControlBattery). One row for each assessed item
    /// of the other taxable goods (isCpySzpm: not cigarettes, liquor, oil, cars, batteries, coatings),
    /// the tax due the sales times the rate; the tax allowed for deduction comes from the deduction
    /// page FB065 through setBQZKE. The schedules call Instance, isCpySzpm and
    /// setBQZKE.
    /// </summary>
    public class UserControlQtysxfpXfs : ConsumptionTaxMainPage
    {
        private static UserControlQtysxfpXfs instance;
        private static readonly SB063Helper itemRules = new SB063Helper();

        public UserControlQtysxfpXfs() : base(
            new string[] { "本期准予扣除税额", "本期其他扣除税额", "本期减（免）税额", "期初未缴税额", "本期缴纳前期应纳税额", "本期预缴税额", "本期应补（退）税额", "期末未缴税额", "本期实际应纳税额" },
            new string[] { Special, Other, Relief, Opening, LastPeriod, Prepaid, Net, Closing, Actual })
        {
        }

        /// <summary>主表的唯一实例</summary>
        public static UserControlQtysxfpXfs Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlQtysxfpXfs();
                return instance;
            }
        }

        public override string Title
        {
            get { return "其他应税消费品消费税纳税申报表"; }
        }

        /// <summary>本表的征收品目：其他应税消费品（SB063Helper.ValidTaxCode）</summary>
        public bool isCpySzpm(string code)
        {
            return code != null && code.Length >= 2 && itemRules.ValidTaxCode(code);
        }

        protected override bool AcceptCode(string code)
        {
            return isCpySzpm(code);
        }

        /// <summary>其他应税消费品均从价计征</summary>
        protected override bool IsCountRate(string code)
        {
            return false;
        }
    }
}
