using System.Collections;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.FB671
{
	/// <summary>
	/// 资产负债表：the rows of the statement's ZCFZB (行次, 项目, 年初数 NCS, 期末数 NMS).
	/// </summary>
	public class UserControlZCFZB : UserControlStatementRows
	{
		public UserControlZCFZB() : base("资产负债表", "FB671", "行次", "年初数", "期末数")
		{
		}

		public override void LoadZenmetorControl()
		{
			Kjbb kjbb = ZenmetorData as Kjbb;
			ArrayList rows = new ArrayList();
			if (kjbb != null && kjbb.Body != null && kjbb.Body.ZCFZB != null && kjbb.Body.ZCFZB.ZcfzbRow != null)
				foreach (ZcfzbRow row in kjbb.Body.ZCFZB.ZcfzbRow)
					rows.Add(new string[] { row.HC, row.XMMC, row.NCS, row.NMS });
			SetRows((string[][])rows.ToArray(typeof(string[])));
			base.LoadZenmetorControl();
			SetDateTimePickerSsq(SSQS);
		}

		public override void Save(object sender)
		{
			Kjbb kjbb = sender as Kjbb;
			kjbb.Body.ZCFZB = new ZcfzbBody();
			kjbb.Body.ZCFZB.ZcfzbHead = new ZcfzbHead();
			kjbb.Body.ZCFZB.ZcfzbHead.FBDM = XSLKey;
			kjbb.Body.ZCFZB.ZcfzbHead.BZDW = NsrBasicInfor.Nsrmc;
			kjbb.Body.ZCFZB.ZcfzbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			kjbb.Body.ZCFZB.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;
			kjbb.Body.ZCFZB.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			string[][] rows = GetRows();
			kjbb.Body.ZCFZB.ZcfzbRow = new ZcfzbRow[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				kjbb.Body.ZCFZB.ZcfzbRow[i] = new ZcfzbRow();
				kjbb.Body.ZCFZB.ZcfzbRow[i].HC = rows[i][0];
				kjbb.Body.ZCFZB.ZcfzbRow[i].XMMC = rows[i][1];
				kjbb.Body.ZCFZB.ZcfzbRow[i].NCS = rows[i][2];
				kjbb.Body.ZCFZB.ZcfzbRow[i].NMS = rows[i][3];
			}
		}
	}
}
