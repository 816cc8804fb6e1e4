using System;
using System.Collections;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;

namespace Declaration.BankQuarterly
{
	/// <summary>
	/// 商业银行会计报表 利润表（FB702）：the income page BankQuarterlyReportForm hosts (zenmetorSyb),
	/// It lists the rows of the statement's LRB (行次, 项目, 本月数 BYS, 本年累计数
	/// BNLJS) and answers what the form calls: SetSYB/GetSYB, the imported lines (given as 行次,
	/// 本年累计数, 本月数) and the period shared with the balance sheet.
	/// </summary>
	public class UserControlSyb : StatementGridPage
	{
		/// <summary>同一报表的资产负债表（框架设置）</summary>
		public UserControlZcfzb zenmetorZcfzb;

		public UserControlSyb() : base("利润表", "FB702", "行次", "本月数", "本年累计数")
		{
			SSQChanged += new EventHandler(UserControlSyb_SSQChanged);
		}

		/// <summary>填入保存的利润表</summary>
		public void SetSYB(LrbBody lrb)
		{
			ArrayList rows = new ArrayList();
			if (lrb.LrbRow != null)
				foreach (LrbRow row in lrb.LrbRow)
					rows.Add(new string[] { row.RowCode, row.ItemName, row.CurrentPeriod, row.YearToDate });
			SetRows((string[][])rows.ToArray(typeof(string[])));
		}

		/// <summary>取得要保存的利润表</summary>
		public LrbBody GetSYB()
		{
			LrbBody lrb = new LrbBody();
			lrb.LrbHead = new LrbHead();
			lrb.LrbHead.FilingCode = XSLKey;
			lrb.LrbHead.ReportingUnit = NsrEnvironment.Nsrmc;
			lrb.LrbHead.TaxpayerName = NsrBasicInfor.Nsrnm;
			lrb.LrbHead.TaxpayerId = NsrBasicInfor.Nsrsbh;
			lrb.LrbHead.ReportingDate = GetDateTimePickerSsq().ToString("yyyyMMdd");
			string[][] rows = GetRows();
			lrb.LrbRow = new LrbRow[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				lrb.LrbRow[i] = new LrbRow();
				lrb.LrbRow[i].RowCode = rows[i][0];
				lrb.LrbRow[i].ItemName = rows[i][1];
				lrb.LrbRow[i].CurrentPeriod = rows[i][2];
				lrb.LrbRow[i].YearToDate = rows[i][3];
			}
			return lrb;
		}

		/// <summary>
		/// 设置某行次的金额（导入时调用）：the import gives each line as 行次, 本年累计数, 本月数.
		/// </summary>
		public override void SetCellValue(string line, decimal bnljs, decimal bys)
		{
			base.SetCellValue(line, bys, bnljs);
		}

		private void UserControlSyb_SSQChanged(object sender, EventArgs e)
		{
			if (zenmetorZcfzb != null)
				zenmetorZcfzb.SetDateTimePickerSsq(GetDateTimePickerSsq());
		}
	}
}
