using System.Collections;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB741;

namespace Bravotix.Qyd.Sbxm07.FB741
{
	/// <summary>
	/// 民间非营利组织 业务活动表（FB742）：the rows of the statement's YWHDB (行次, 项目, then 本月数
	/// and 本年累计数, each 非限定性, 限定性 and 合计), hosted by FormFB741 beside the part's
	/// balance sheet.
	/// </summary>
	public class UserControlYWHDB : UserControlStatementRows
	{
		public UserControlYWHDB() : base("业务活动表", "FB742", "行次",
			"本月非限定性", "本月限定性", "本月合计", "本年累计非限定性", "本年累计限定性", "本年累计合计")
		{
		}

		public override void LoadZenmetorControl()
		{
			Bravotix.Qyd.Data.Zenmetor07.FB741.FB741 zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB741.FB741;
			ArrayList rows = new ArrayList();
			if (zenmetor != null && zenmetor.Body != null && zenmetor.Body.YWHDB != null && zenmetor.Body.YWHDB.YwhdbRow != null)
				foreach (YwhdbRow row in zenmetor.Body.YWHDB.YwhdbRow)
					rows.Add(new string[] { row.HC, row.XMMC, row.BYSFXDX, row.BYSXDX, row.BYSHJ, row.BNLJSFXDX, row.BNLJSXDX, row.BNLJSHJ });
			SetRows((string[][])rows.ToArray(typeof(string[])));
			base.LoadZenmetorControl();
			SetDateTimePickerSsq(SSQS);
		}

		public override void Save(object sender)
		{
			Bravotix.Qyd.Data.Zenmetor07.FB741.FB741 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.FB741.FB741;
			zenmetor.Body.YWHDB = new OperatingChangesStatement741();
			zenmetor.Body.YWHDB.YwhdbHead = new YwhdbHead();
			zenmetor.Body.YWHDB.YwhdbHead.FBDM = XSLKey;
			zenmetor.Body.YWHDB.YwhdbHead.BZDW = NsrBasicInfor.Nsrmc;
			zenmetor.Body.YWHDB.YwhdbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			zenmetor.Body.YWHDB.YwhdbHead.NSRNM = NsrBasicInfor.Nsrnm;
			zenmetor.Body.YWHDB.YwhdbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			string[][] rows = GetRows();
			zenmetor.Body.YWHDB.YwhdbRow = new YwhdbRow[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				YwhdbRow row = new YwhdbRow();
				row.HC = rows[i][0];
				row.XMMC = rows[i][1];
				row.BYSFXDX = rows[i][2];
				row.BYSXDX = rows[i][3];
				row.BYSHJ = rows[i][4];
				row.BNLJSFXDX = rows[i][5];
				row.BNLJSXDX = rows[i][6];
				row.BNLJSHJ = rows[i][7];
				zenmetor.Body.YWHDB.YwhdbRow[i] = row;
			}
		}
	}
}
