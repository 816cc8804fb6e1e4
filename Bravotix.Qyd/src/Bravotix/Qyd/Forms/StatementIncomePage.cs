using System;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 损益表（行次、项目、本月数 BYS、本年累计数 BNLJS）：the income page a statement form hosts beside
	/// its balance sheet (zenmetorSyb) for the 07 statements whose data holds it as LRB (LrbHead and
	/// LrbRow, a data class of each part). It answers what the form and the balance sheet call: the
	/// imported lines (SetCellValue, given as 行次, 本年累计数, 本月数), the period shared with the
	/// balance sheet and the 利润总额 (LRZE) that a form compares with the prepaid income tax return;
	/// a part's page reads and writes its own LRB through ReadLrb and WriteLrb.
	/// </summary>
	public class StatementIncomePage : StatementGridPage
	{
		/// <summary>同一报表的资产负债表（框架设置）</summary>
		public IStatementPage zenmetorZcfzb;

		public StatementIncomePage(string xslKey) : base("损益表", xslKey, "行次", "本月数", "本年累计数")
		{
			SSQChanged += new EventHandler(UserControlSyb_SSQChanged);
		}

		/// <summary>填入保存的损益表</summary>
		protected void ReadLrb(object lrb)
		{
			ReadTable(lrb, "LrbRow", "HC", "XMMC", "BYS", "BNLJS");
		}

		/// <summary>写出要保存的损益表：表头与各行</summary>
		protected T WriteLrb<T>(T lrb)
		{
			object head = DataElements.New(lrb, "LrbHead");
			DataElements.Set(head, "FBDM", XSLKey);
			DataElements.Set(head, "BZDW", NsrEnvironment.Nsrmc);
			DataElements.Set(head, "NSRNM", NsrBasicInfor.Nsrnm);
			DataElements.Set(head, "NSRSBH", NsrBasicInfor.Nsrsbh);
			DataElements.Set(head, "BZRQ", NsrEnvironment.CurDate.ToString("yyyyMMdd"));
			WriteRows(lrb, "LrbRow", "HC", "XMMC", "BYS", "BNLJS");
			return lrb;
		}

		/// <summary>
		/// 设置某行次的金额（导入时调用）：the import (FormCwbbImport) gives each line as 行次, 本年累计数,
		/// 本月数, in that order.
		/// </summary>
		public override void SetCellValue(string line, decimal bnljs, decimal bys)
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
