using System.Collections;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB731;

namespace Bravotix.Qyd.Sbxm07.FB731
{
	/// <summary>
	/// 村集体经济组织会计报表 收益及收益分配表（FB732）：the rows of the statement's SYFPB (行次, 项目,
	/// 金额 JE) with the year of the period (SSND), as FormFB731 hosts it.
	/// </summary>
	public class UserControlSYFPB : UserControlStatementRows
	{
		public UserControlSYFPB() : base("收益及收益分配表", "FB732", "行次", "金额")
		{
		}

		public override void LoadZenmetorControl()
		{
			Bravotix.Qyd.Data.Zenmetor07.FB731.FB731 zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB731.FB731;
			ArrayList rows = new ArrayList();
			if (zenmetor != null && zenmetor.Body != null && zenmetor.Body.SYFPB != null && zenmetor.Body.SYFPB.SyfpbRow != null)
				foreach (SyfpbRow row in zenmetor.Body.SYFPB.SyfpbRow)
					rows.Add(new string[] { row.HC, row.XMMC, row.JE });
			SetRows((string[][])rows.ToArray(typeof(string[])));
			base.LoadZenmetorControl();
			SetDateTimePickerSsq(SSQS);
		}

		public override void Save(object sender)
		{
			Bravotix.Qyd.Data.Zenmetor07.FB731.FB731 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.FB731.FB731;
			zenmetor.Body.SYFPB = new OwnerDistribution731();
			zenmetor.Body.SYFPB.SyfpbHead = new SyfpbHead();
			zenmetor.Body.SYFPB.SyfpbHead.FBDM = XSLKey;
			zenmetor.Body.SYFPB.SyfpbHead.NSRNM = NsrBasicInfor.Nsrnm;
			zenmetor.Body.SYFPB.SyfpbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			zenmetor.Body.SYFPB.SyfpbHead.BZDW = NsrBasicInfor.Nsrmc;
			zenmetor.Body.SYFPB.SyfpbHead.SSND = SSQS.Year.ToString();
			string[][] rows = GetRows();
			zenmetor.Body.SYFPB.SyfpbRow = new SyfpbRow[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				zenmetor.Body.SYFPB.SyfpbRow[i] = new SyfpbRow();
				zenmetor.Body.SYFPB.SyfpbRow[i].HC = rows[i][0];
				zenmetor.Body.SYFPB.SyfpbRow[i].XMMC = rows[i][1];
				zenmetor.Body.SYFPB.SyfpbRow[i].JE = rows[i][2];
			}
		}
	}
}
