using Bravotix.Qyd.Forms;
namespace Bravotix.Qyd.Sbxm07.SB059
{
	/// <summary>
	/// 卷烟消费税纳税申报表（主表）：the first page of FormSB059, a consumption tax main table
	/// (ConsumptionTaxMainPage, laid out as 079's UserControlBattery). One row for each assessed
	/// cigarette item (SB059Helper: taxed by price or by quantity), the tax due the quantity times
	/// the rate for an item taxed by quantity (SB059Helper.IsCountRate), else the sales times it.
	/// </summary>
	public class UserControlYlysxfpXfs : ConsumptionTaxMainPage
	{
		private static UserControlYlysxfpXfs instance;

		public UserControlYlysxfpXfs() : base(
			new string[] { "本期准予扣除税额", "本期其他扣除税额", "本期减（免）税额", "期初未缴税额", "本期缴纳前期应纳税额", "本期预缴税额", "本期应补（退）税额", "期末未缴税额", "本期实际应纳税额" },
			new string[] { Special, Other, Relief, Opening, LastPeriod, Prepaid, Net, Closing, Actual })
		{
		}

		/// <summary>主表的唯一实例</summary>
		public static UserControlYlysxfpXfs Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlYlysxfpXfs();
				return instance;
			}
		}

		public override string Title
		{
			get { return "卷烟消费税纳税申报表"; }
		}

		/// <summary>本表的征收品目：卷烟从价或从量计征的品目（SB059Helper）</summary>
		protected override bool AcceptCode(string code)
		{
			return SB059Helper.IsPriceRate(code) || SB059Helper.IsCountRate(code);
		}

		protected override bool IsCountRate(string code)
		{
			return SB059Helper.IsCountRate(code);
		}
	}
}
