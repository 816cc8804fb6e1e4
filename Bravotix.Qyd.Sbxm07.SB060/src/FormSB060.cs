using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.SB060;

namespace Bravotix.Qyd.Sbxm07.SB060
{
	/// <summary>
	/// 酒及酒精消费税纳税申报表：the form the catalog names for SB060; a consumption
	/// tax form (ConsumptionTaxTabForm) over tabs holding the part's pages (the main table
	/// UserControlJjjjXfs, 本期准予抵减税额计算表, 准予抵减消费税凭证明细, 生产经营情况表). The deduction page
	/// carries its total to the main table itself (setBQZKE). The return is saved as
	/// SB1_纳税人识别号_SB060_SB060_yyyyMM.xml in the outbox.
	/// </summary>
	public class FormSB060 : ConsumptionTaxTabForm
	{
		public FormSB060() : base("酒及酒精消费税纳税申报表", typeof(BeerWineDeclaration), ",FB060,FB061,FB068", 1)
		{
			AddTabPage(UserControlJjjjXfs.Instance);
			AddTabPage(UserControlJjjjXfsKce.Instance);
			AddTabPage(UserControlZydjMx.Instance);
			AddTabPage(LiquorProductionReport.Instance);
		}

		/// <summary>本期应补（退）税额（申报表的税额）</summary>
		protected override decimal Tax
		{
			get { return UserControlJjjjXfs.Instance.Tax; }
		}
	}
}
