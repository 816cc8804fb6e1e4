using System;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Zenmetor07.FB611;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB611
{
	/// <summary>
	/// 会计报表（FB611）：the form the catalog names for the item. A
	/// StatementTabForm, it hosts the part's balance sheet and a 利润表 page over the data's SYB; a
	/// new report takes last month's 年初数 (the page's SetNcs), and the balance sheet's check
	/// (Check) must pass before both are saved into SB版本_纳税人识别号_FB611_FB611_申报月份.xml in the
	/// outbox.
	/// </summary>
	public class FormFB611 : StatementTabForm
	{
		private UserControlZcfzb userControlZcfzb;
		private UserControlLrb userControlLrb;

		public FormFB611() : base("会计报表", "FB611,FB612", "会计报表(资产负债表),会计报表(利润表)", typeof(AccountingReport2))
		{
			userControlZcfzb = new UserControlZcfzb();
			AddTabPage(userControlZcfzb);
			userControlLrb = new UserControlLrb();
			AddTabPage(userControlLrb);
		}

		protected override void ShowZenmetor()
		{
			AccountingReport2 zenmetor = ZenmetorData as AccountingReport2;
			if (zenmetor != null && zenmetor.Body != null)
			{
				if (zenmetor.Body.ZCFZB != null)
					userControlZcfzb.SetZCFZB(zenmetor.Body.ZCFZB);
				if (zenmetor.Body.LRB != null)
					userControlLrb.SetLRB(zenmetor.Body.LRB);
			}
			else
			{
				userControlZcfzb.SetDateTimePickerSsq(ssqz);
				// 新填的报表取上月报表的年初数
				AccountingReport2 last = GetPreMonthZenmetor(ssqz.ToString("yyyyMM"), typeof(AccountingReport2)) as AccountingReport2;
				if (last != null && last.Body != null && last.Body.ZCFZB != null)
					userControlZcfzb.SetNcs(last.Body.ZCFZB);
			}
			userControlLrb.SetDateTimePickerSsq(ssqz);
		}

		/// <summary>资产负债表的审核通过才保存；所属期为资产负债表的月份</summary>
		protected override bool BeforeSave()
		{
			userControlZcfzb.Validate();
			userControlLrb.Validate();
			string error = userControlZcfzb.Check();
			if (error != "")
			{
				MessageBox.Show(this, error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			ssqz = userControlZcfzb.GetDateTimePickerSsq();
			ssqs = ssqz.AddDays(-ssqz.Day + 1);
			return true;
		}

		protected override void SavePages(object data)
		{
			AccountingReport2 zenmetor = (AccountingReport2)data;
			userControlLrb.Calculate();
			zenmetor.Body = new ReportBody();
			zenmetor.Body.ZCFZB = userControlZcfzb.GetZCFZB();
			zenmetor.Body.LRB = userControlLrb.GetLRB();
		}

		protected override void Saved()
		{
			base.Saved();
			userControlZcfzb.Modified = false;
		}

		/// <summary>利润表改变所属期时资产负债表随之改变</summary>
		protected override void userControl_SSQChanged(object sender, EventArgs e)
		{
			userControlZcfzb.SetDateTimePickerSsq(userControlLrb.SSQS);
		}
	}
}
