using System.Windows.Forms;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.SB059;

namespace Bravotix.Qyd.Sbxm07.SB059
{
	/// <summary>
	/// 卷烟消费税纳税申报表（生产）：the form the catalog names for SB059; a
	/// consumption tax form (ConsumptionTaxTabForm) over tabs holding the part's pages (the main table
	/// UserControlYlysxfpXfs, 各牌号规格卷烟计税价格, 卷烟销售明细表, 卷烟生产企业年度销售明细表); before
	/// saving, the price and sales pages check their rows (ErrorCheck). The return is saved as
	/// SB1_纳税人识别号_SB059_SB059_yyyyMM.xml in the outbox.
	/// </summary>
	public class FormSB059 : ConsumptionTaxTabForm
	{
		public FormSB059() : base("卷烟消费税纳税申报表", typeof(XfsYanSB), ",FB071,FB067,FB074", 1)
		{
			AddTabPage(UserControlYlysxfpXfs.Instance);
			AddTabPage(UserControlYlysxfpJSJG.Instance);
			AddTabPage(UserControlYlysxfpXSMX.Instance);
			AddTabPage(UserControlYlysxfpNDXSMXB.Instance);
		}

		/// <summary>本期应补（退）税额（申报表的税额）</summary>
		protected override decimal Tax
		{
			get { return UserControlYlysxfpXfs.Instance.Tax; }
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
