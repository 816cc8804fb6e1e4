using Bravotix.Qyd.Forms;
namespace Declaration.ConsumptionTax.ProductionSales
{
    /// <summary>
    /// 小汽车消费税纳税申报表（主表）：the first page of FormSB062, a consumption tax main table
    /// (ConsumptionTaxMainPage, laid out as 079's UserControlBattery). One row for each assessed car
    /// item (征收品目 11xx), the tax due the sales times the rate.
    /// </summary>
    public class UserControlXqcXfs : ConsumptionTaxMainPage
    {
        private static UserControlXqcXfs instance;

        public UserControlXqcXfs() : base(
            new string[] { "本期准予扣除税额", "本期其他扣除税额", "本期减（免）税额", "期初未缴税额", "本期缴纳前期应纳税额", "本期预缴税额", "本期应补（退）税额", "期末未缴税额", "本期实际应纳税额" },
            new string[] { Special, Other, Relief, Opening, LastPeriod, Prepaid, Net, Closing, Actual })
        {
        }

        /// <summary>主表的唯一实例</summary>
        public static UserControlXqcXfs Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlXqcXfs();
                return instance;
            }
        }

        public override string Title
        {
            get { return "小汽车消费税纳税申报表"; }
        }

        /// <summary>本表的征收品目：小汽车（11）</summary>
        protected override bool AcceptCode(string code)
        {
            return code != null && code.StartsWith("11");
        }

        /// <summary>小汽车从价计征</summary>
        protected override bool IsCountRate(string code)
        {
            return false;
        }
    }
}
