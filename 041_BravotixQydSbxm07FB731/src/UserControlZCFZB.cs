using System.Collections;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB731;

namespace Bravotix.Qyd.Sbxm07.FB731
{
	/// <summary>
	/// 村集体经济组织会计报表 资产负债表（FB731）：the rows of the statement's ZCFZB (行次, 项目,
	/// 年初数 NCS, 期末数 NMS), as FormFB731 hosts it.
	/// </summary>
	public class UserControlZCFZB : UserControlStatementRows
	{
		public UserControlZCFZB() : base("资产负债表", "FB731", "行次", "年初数", "期末数")
		{
		}

		public override void LoadZenmetorControl()
		{
			Bravotix.Qyd.Data.Zenmetor07.FB731.FB731 zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB731.FB731;
			ArrayList rows = new ArrayList();
			if (zenmetor != null && zenmetor.Body != null && zenmetor.Body.ZCFZB != null && zenmetor.Body.ZCFZB.ZcfzbRow != null)
				foreach (BalanceSheetRow731 row in zenmetor.Body.ZCFZB.ZcfzbRow)
					rows.Add(new string[] { row.HC, row.XMMC, row.NCS, row.NMS });
			SetRows((string[][])rows.ToArray(typeof(string[])));
			base.LoadZenmetorControl();
			SetDateTimePickerSsq(SSQS);
		}

		public override void Save(object sender)
		{
			Bravotix.Qyd.Data.Zenmetor07.FB731.FB731 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.FB731.FB731;
			zenmetor.Body.ZCFZB = new BalanceSheet731();
			zenmetor.Body.ZCFZB.ZcfzbHead = new BalanceSheetHead731();
			zenmetor.Body.ZCFZB.ZcfzbHead.FBDM = XSLKey;
			zenmetor.Body.ZCFZB.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;
			zenmetor.Body.ZCFZB.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			zenmetor.Body.ZCFZB.ZcfzbHead.BZDW = NsrBasicInfor.Nsrmc;
			string[][] rows = GetRows();
			zenmetor.Body.ZCFZB.ZcfzbRow = new BalanceSheetRow731[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				zenmetor.Body.ZCFZB.ZcfzbRow[i] = new BalanceSheetRow731();
				zenmetor.Body.ZCFZB.ZcfzbRow[i].HC = rows[i][0];
				zenmetor.Body.ZCFZB.ZcfzbRow[i].XMMC = rows[i][1];
				zenmetor.Body.ZCFZB.ZcfzbRow[i].NCS = rows[i][2];
				zenmetor.Body.ZCFZB.ZcfzbRow[i].NMS = rows[i][3];
			}
		}
	}
}
