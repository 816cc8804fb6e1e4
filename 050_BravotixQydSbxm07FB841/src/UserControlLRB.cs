using System.Collections;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.FB841
{
	/// <summary>
	/// 利润表：the rows of the statement's LRB (行次, 项目, 本月数 BYS, 本年累计数 BNLJS).
	/// </summary>
	public class UserControlLRB : UserControlStatementRows
	{
		public UserControlLRB() : base("利润表", "FB842", "行次", "本月数", "本年累计数")
		{
		}

		public override void LoadZenmetorControl()
		{
			Kjbb kjbb = ZenmetorData as Kjbb;
			ArrayList rows = new ArrayList();
			if (kjbb != null && kjbb.Body != null && kjbb.Body.LRB != null && kjbb.Body.LRB.LrbRow != null)
				foreach (LrbRow row in kjbb.Body.LRB.LrbRow)
					rows.Add(new string[] { row.HC, row.XMMC, row.BYS, row.BNLJS });
			SetRows((string[][])rows.ToArray(typeof(string[])));
			base.LoadZenmetorControl();
			SetDateTimePickerSsq(SSQS);
		}

		public override void Save(object sender)
		{
			Kjbb kjbb = sender as Kjbb;
			kjbb.Body.LRB = new LrbBody();
			kjbb.Body.LRB.LrbHead = new LrbHead();
			kjbb.Body.LRB.LrbHead.FBDM = XSLKey;
			kjbb.Body.LRB.LrbHead.BZDW = NsrBasicInfor.Nsrmc;
			kjbb.Body.LRB.LrbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			kjbb.Body.LRB.LrbHead.NSRNM = NsrBasicInfor.Nsrnm;
			kjbb.Body.LRB.LrbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			string[][] rows = GetRows();
			kjbb.Body.LRB.LrbRow = new LrbRow[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				kjbb.Body.LRB.LrbRow[i] = new LrbRow();
				kjbb.Body.LRB.LrbRow[i].HC = rows[i][0];
				kjbb.Body.LRB.LrbRow[i].XMMC = rows[i][1];
				kjbb.Body.LRB.LrbRow[i].BYS = rows[i][2];
				kjbb.Body.LRB.LrbRow[i].BNLJS = rows[i][3];
			}
		}
	}
}
