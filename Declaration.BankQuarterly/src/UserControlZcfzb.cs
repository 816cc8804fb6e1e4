using System;
using System.Collections;
using System.Data;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;

namespace Declaration.BankQuarterly
{
	/// <summary>
	/// 商业银行会计报表 资产负债表（FB701）：the balance sheet BankQuarterlyReportForm hosts
	/// (zenmetorZcfzb). It lists the rows of the statement's ZCFZB (行次, 项目,
	/// 期末数 NMS, 年初数 NCS — in the order the statement import gives them) and answers what the form
	/// calls: SetZCFZB/GetZCFZB, last quarter's 年初数 (SetNcye), the imported lines and the period
	/// (the three months ending with the month picked).
	/// </summary>
	public class UserControlZcfzb : StatementGridPage
	{
		/// <summary>同一报表的利润表（框架设置）</summary>
		public UserControlSyb zenmetorSyb;

		public UserControlZcfzb() : base("资产负债表", "FB701", "行次", "期末数", "年初数")
		{
			SSQChanged += new EventHandler(UserControlZcfzb_SSQChanged);
		}

		/// <summary>填入保存的资产负债表</summary>
		public void SetZCFZB(BalanceSheetBody zcfzb)
		{
			ArrayList rows = new ArrayList();
			if (zcfzb.Rows != null)
				foreach (BalanceSheetRow row in zcfzb.Rows)
					rows.Add(new string[] { row.RowCode, row.ItemName, row.ClosingBalance, row.OpeningBalance });
			SetRows((string[][])rows.ToArray(typeof(string[])));
		}

		/// <summary>上季报表的年初数：each line of last quarter's report gives its 年初数 to this one</summary>
		public void SetNcye(BalanceSheetBody zcfzb)
		{
			if (zcfzb.Rows == null)
				return;
			foreach (BalanceSheetRow row in zcfzb.Rows)
			{
				SetCellValue(row.RowCode, 0m, Bravotix.Qyd.Util.StaticLib.ToDecimal(row.OpeningBalance));
				foreach (DataRow dataRow in Table.Rows)
					if ((dataRow["HC"] as string) == row.RowCode.Replace('_', '-') && dataRow["XMMC"] is DBNull)
						dataRow["XMMC"] = row.ItemName;
			}
		}

		/// <summary>取得要保存的资产负债表</summary>
		public BalanceSheetBody GetZCFZB()
		{
			BalanceSheetBody zcfzb = new BalanceSheetBody();
			zcfzb.Header = new BalanceSheetHeader();
			zcfzb.Header.FilingCode = XSLKey;
			zcfzb.Header.ReportingUnit = NsrEnvironment.Nsrmc;
			zcfzb.Header.TaxpayerName = NsrBasicInfor.Nsrnm;
			zcfzb.Header.TaxpayerId = NsrBasicInfor.Nsrsbh;
			zcfzb.Header.ReportingDate = GetdateTimePickerSsqz().ToString("yyyyMMdd");
			string[][] rows = GetRows();
			zcfzb.Rows = new BalanceSheetRow[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				zcfzb.Rows[i] = new BalanceSheetRow();
				zcfzb.Rows[i].RowCode = rows[i][0];
				zcfzb.Rows[i].ItemName = rows[i][1];
				zcfzb.Rows[i].ClosingBalance = rows[i][2];
				zcfzb.Rows[i].OpeningBalance = rows[i][3];
			}
			return zcfzb;
		}

		/// <summary>所属期起：所选月份及其前两个月（一个季度）的第一天</summary>
		public DateTime GetdateTimePickerSsqs()
		{
			DateTime ssqz = GetdateTimePickerSsqz();
			return new DateTime(ssqz.Year, ssqz.Month, 1).AddMonths(-2);
		}

		/// <summary>所属期止：所选月份的最后一天</summary>
		public DateTime GetdateTimePickerSsqz()
		{
			return GetDateTimePickerSsq();
		}

		private void UserControlZcfzb_SSQChanged(object sender, EventArgs e)
		{
			if (zenmetorSyb != null)
				zenmetorSyb.SetDateTimePickerSsq(GetDateTimePickerSsq());
		}
	}
}
