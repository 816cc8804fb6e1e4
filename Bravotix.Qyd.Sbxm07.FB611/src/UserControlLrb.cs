using System;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.FB611;

namespace Bravotix.Qyd.Sbxm07.FB611
{
	/// <summary>
	/// 利润表（FB612）：the income statement of the data (SYB: IncomeStatementRow A1..A29 本月数 and
	/// B1..B29 本年累计数); hosted by FormFB611 beside the balance sheet.
	/// </summary>
	public class UserControlLrb : StatementLinePage
	{
		public UserControlLrb() : base("利润表", "FB612", 29, new string[] { "cellBys", "cellBnljs" }, new string[] { "本月数", "本年累计数" })
		{
		}

		/// <summary>填入保存的利润表</summary>
		public void SetLRB(IncomeStatement lrb)
		{
			SetFields(lrb.LrbRow, "A", "B");
		}

		/// <summary>取得要保存的利润表</summary>
		public IncomeStatement GetLRB()
		{
			IncomeStatement lrb = new IncomeStatement();
			lrb.LrbHead = new IncomeStatementHeader();
			lrb.LrbHead.FBDM = XSLKey;
			lrb.LrbHead.BZDW = NsrEnvironment.Nsrmc;
			lrb.LrbHead.NSRNM = NsrBasicInfor.Nsrnm;
			lrb.LrbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			lrb.LrbHead.ZGBM = "";
			lrb.LrbHead.SSNY = GetDateTimePickerSsq().ToString("yyyyMM");
			lrb.LrbRow = new IncomeStatementRow();
			GetFields(lrb.LrbRow, "A", "B");
			return lrb;
		}
	}
}
