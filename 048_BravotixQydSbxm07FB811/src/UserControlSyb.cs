using System;
using System.Collections;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.FB811
{
	/// <summary>
	/// 损益表（FB812）：the income page the form hosts beside the balance sheet (zenmetorSyb),
	/// which the part lacks. It lists the rows of the statement's LRB (行次, 项目, 本月数 BYS, 本年累计数
	/// BNLJS) and answers what the form and the balance sheet call: SetSYB/GetSYB, the imported
	/// lines (SetCellValue), the period shared with the balance sheet and the 利润总额 (LRZE) that the
	/// form compares with the prepaid income tax return (SB056).
	/// </summary>
	public class UserControlSyb : UserControlStatementRows
	{
		/// <summary>同一报表的资产负债表（框架设置）</summary>
		public UserControlZcfzb zenmetorZcfzb;

		public UserControlSyb() : base("损益表", "FB812", "行次", "本月数", "本年累计数")
		{
			SSQChanged += new EventHandler(UserControlSyb_SSQChanged);
		}

		/// <summary>填入保存的损益表</summary>
		public void SetSYB(LrbBody lrb)
		{
			ArrayList rows = new ArrayList();
			if (lrb.LrbRow != null)
				foreach (LrbRow row in lrb.LrbRow)
					rows.Add(new string[] { row.HC, row.XMMC, row.BYS, row.BNLJS });
			SetRows((string[][])rows.ToArray(typeof(string[])));
		}

		/// <summary>取得要保存的损益表</summary>
		public LrbBody GetSYB()
		{
			LrbBody lrb = new LrbBody();
			lrb.LrbHead = new LrbHead();
			lrb.LrbHead.FBDM = XSLKey;
			lrb.LrbHead.BZDW = NsrEnvironment.Nsrmc;
			lrb.LrbHead.NSRNM = NsrBasicInfor.Nsrnm;
			lrb.LrbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			lrb.LrbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			string[][] rows = GetRows();
			lrb.LrbRow = new LrbRow[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				lrb.LrbRow[i] = new LrbRow();
				lrb.LrbRow[i].HC = rows[i][0];
				lrb.LrbRow[i].XMMC = rows[i][1];
				lrb.LrbRow[i].BYS = rows[i][2];
				lrb.LrbRow[i].BNLJS = rows[i][3];
			}
			return lrb;
		}

		/// <summary>
		/// 设置某行次的金额（导入时调用）：the import (FormCwbbImport) gives each line as 行次, 本年累计数,
		/// 本月数, in that order.
		/// </summary>
		public new void SetCellValue(string line, decimal bnljs, decimal bys)
		{
			base.SetCellValue(line, bys, bnljs);
		}

		/// <summary>利润总额（本年累计数）：the row whose 项目 names it</summary>
		public decimal LRZE
		{
			get { return GetAmount("利润总额", 1); }
		}

		private void UserControlSyb_SSQChanged(object sender, EventArgs e)
		{
			if (zenmetorZcfzb != null)
				zenmetorZcfzb.SetDateTimePickerSsq(SSQS);
		}
	}
}
