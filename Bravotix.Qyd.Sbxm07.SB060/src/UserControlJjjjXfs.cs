using Bravotix.Qyd.Forms;
namespace Bravotix.Qyd.Sbxm07.SB060
{
	/// <summary>
	/// 酒及酒精消费税纳税申报表（主表）：the first page of FormSB060, a consumption tax main table
	/// (ConsumptionTaxMainPage, laid out as 079's UserControlBattery). One row for each assessed
	/// liquor item (征收品目 02xx), the tax due the quantity times the rate for an item taxed by
	/// quantity (SB060Helper.IsCountRate), else the sales times it; the tax allowed for deduction
	/// comes from the deduction page FB060 through setBQZKE. The deduction
	/// page calls Instance, ResultForSave and setBQZKE.
	/// </summary>
	public class UserControlJjjjXfs : ConsumptionTaxMainPage
	{
		private static UserControlJjjjXfs instance;

		public UserControlJjjjXfs() : base(
			new string[] { "本期准予扣除税额", "本期其他扣除税额", "本期减（免）税额", "期初未缴税额", "本期缴纳前期应纳税额", "本期预缴税额", "本期应补（退）税额", "期末未缴税额", "本期实际应纳税额" },
			new string[] { Special, Other, Relief, Opening, LastPeriod, Prepaid, Net, Closing, Actual })
		{
		}

		/// <summary>主表的唯一实例</summary>
		public static UserControlJjjjXfs Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlJjjjXfs();
				return instance;
			}
		}

		public override string Title
		{
			get { return "酒及酒精消费税纳税申报表"; }
		}

		/// <summary>本表的征收品目：酒及酒精（02）</summary>
		protected override bool AcceptCode(string code)
		{
			return code != null && code.StartsWith("02");
		}

		protected override bool IsCountRate(string code)
		{
			return SB060Helper.IsCountRate(code);
		}
	}
}
