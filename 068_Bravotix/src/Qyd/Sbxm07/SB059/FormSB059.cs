using System.Windows.Forms;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.SB059;

namespace Bravotix.Qyd.Sbxm07.SB059
{
	/// <summary>
	/// 卷烟消费税纳税申报表（生产）：the form the catalog names for SB059, which the source lacks; a
	/// consumption tax form (ConsumptionTaxTabForm) over tabs holding the part's pages (各牌号规格卷烟计税价格,
	/// 卷烟销售明细表, 卷烟生产企业年度销售明细表). The source holds no main table for it, so its tax (SE) is
	/// written as 0; before saving, the price and sales pages check their rows (ErrorCheck). The
	/// return is saved as SB1_纳税人识别号_SB059_SB059_yyyyMM.xml in the outbox.
	/// </summary>
	public class FormSB059 : ConsumptionTaxTabForm
	{
		public FormSB059() : base("卷烟消费税纳税申报表", typeof(XfsYanSB), ",FB071,FB067,FB074", 0)
		{
			AddTabPage(UserControlYlysxfpJSJG.Instance);
			AddTabPage(UserControlYlysxfpXSMX.Instance);
			AddTabPage(UserControlYlysxfpNDXSMXB.Instance);
		}

		protected override bool BeforeSave()
		{
			// 审核：计税价格表与销售明细表的数据须完整（各页的 ErrorCheck）
			foreach (string message in new string[] { UserControlYlysxfpJSJG.Instance.ErrorCheck(), UserControlYlysxfpXSMX.Instance.ErrorCheck() })
				if (message.Length > 0)
				{
					MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			return true;
		}
	}
}
