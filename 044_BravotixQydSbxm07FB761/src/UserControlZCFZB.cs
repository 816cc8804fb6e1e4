using System.Collections;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB761;

namespace Bravotix.Qyd.Sbxm07.FB761
{
	/// <summary>
	/// 农民专业合作社 资产负债表（FB761）：the rows of the statement's ZCFZB (行次, 项目, 年初数 NCS,
	/// 期末数 NMS), hosted by FormFB761 beside the part's 盈余及盈余分配表.
	/// </summary>
	public class UserControlZCFZB : UserControlStatementRows
	{
		public UserControlZCFZB() : base("资产负债表", "FB761", "行次", "年初数", "期末数")
		{
		}

		public override void LoadZenmetorControl()
		{
			Bravotix.Qyd.Data.Zenmetor07.FB761.FB761 zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB761.FB761;
			ArrayList rows = new ArrayList();
			if (zenmetor != null && zenmetor.Body != null && zenmetor.Body.ZCFZB != null && zenmetor.Body.ZCFZB.ZcfzbRow != null)
				foreach (ZcfzbRow row in zenmetor.Body.ZCFZB.ZcfzbRow)
					rows.Add(new string[] { row.HC, row.XMMC, row.NCS, row.NMS });
			SetRows((string[][])rows.ToArray(typeof(string[])));
			base.LoadZenmetorControl();
			SetDateTimePickerSsq(SSQS);
		}

		public override void Save(object sender)
		{
			Bravotix.Qyd.Data.Zenmetor07.FB761.FB761 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.FB761.FB761;
			zenmetor.Body.ZCFZB = new Zcfzb();
			zenmetor.Body.ZCFZB.ZcfzbHead = new ZcfzbHead();
			zenmetor.Body.ZCFZB.ZcfzbHead.FBDM = XSLKey;
			zenmetor.Body.ZCFZB.ZcfzbHead.BZDW = NsrBasicInfor.Nsrmc;
			zenmetor.Body.ZCFZB.ZcfzbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			zenmetor.Body.ZCFZB.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;
			zenmetor.Body.ZCFZB.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			string[][] rows = GetRows();
			zenmetor.Body.ZCFZB.ZcfzbRow = new ZcfzbRow[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				zenmetor.Body.ZCFZB.ZcfzbRow[i] = new ZcfzbRow();
				zenmetor.Body.ZCFZB.ZcfzbRow[i].HC = rows[i][0];
				zenmetor.Body.ZCFZB.ZcfzbRow[i].XMMC = rows[i][1];
				zenmetor.Body.ZCFZB.ZcfzbRow[i].NCS = rows[i][2];
				zenmetor.Body.ZCFZB.ZcfzbRow[i].NMS = rows[i][3];
			}
		}
	}
}
