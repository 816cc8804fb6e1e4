using System.Collections;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB751;

namespace Bravotix.Qyd.Sbxm07.FB751
{
	/// <summary>
	/// 所有者权益变动表（FB754）：the rows of the statement's SYZQYBDB, each with its 本年金额 and
	/// 上年金额 of 实收资本(股本), 资本公积, 减:库存股, 盈余公积, 未分配利润 and 所有者权益合计.
	/// </summary>
	public class UserControlSYZQYBDB : UserControlStatementRows
	{
		public UserControlSYZQYBDB() : base("所有者权益变动表", "FB754", "行次",
			"本年实收资本(股本)", "本年资本公积", "本年减:库存股", "本年盈余公积", "本年未分配利润", "本年所有者权益合计",
			"上年实收资本(股本)", "上年资本公积", "上年减:库存股", "上年盈余公积", "上年未分配利润", "上年所有者权益合计")
		{
		}

		public override void LoadZenmetorControl()
		{
			Bravotix.Qyd.Data.Zenmetor07.FB751.FB751 zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751;
			ArrayList rows = new ArrayList();
			if (zenmetor != null && zenmetor.Body != null && zenmetor.Body.SYZQYBDB != null && zenmetor.Body.SYZQYBDB.SyzqybdbRow != null)
				foreach (SyzqybdbRow row in zenmetor.Body.SYZQYBDB.SyzqybdbRow)
					rows.Add(new string[] { row.HC, row.XMMC,
						row.BNJESSZB, row.BNJEZBGJ, row.BNJEJKCG, row.BNJEYYGJ, row.BNJEWFPLR, row.BNJESYZQYHJ,
						row.SNJESSZB, row.SNJEZBGJ, row.SNJEJKCG, row.SNJEYYGJ, row.SNJEWFPLR, row.SNJESYZQYHJ });
			SetRows((string[][])rows.ToArray(typeof(string[])));
			base.LoadZenmetorControl();
			SetDateTimePickerSsq(SSQS);
		}

		public override void Save(object sender)
		{
			Bravotix.Qyd.Data.Zenmetor07.FB751.FB751 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751;
			zenmetor.Body.SYZQYBDB = new OwnerEquityChangeStatement751();
			zenmetor.Body.SYZQYBDB.SyzqybdbHead = new ZcfzbHead();
			zenmetor.Body.SYZQYBDB.SyzqybdbHead.FBDM = XSLKey;
			zenmetor.Body.SYZQYBDB.SyzqybdbHead.BZDW = NsrBasicInfor.Nsrmc;
			zenmetor.Body.SYZQYBDB.SyzqybdbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			zenmetor.Body.SYZQYBDB.SyzqybdbHead.NSRNM = NsrBasicInfor.Nsrnm;
			zenmetor.Body.SYZQYBDB.SyzqybdbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			string[][] rows = GetRows();
			zenmetor.Body.SYZQYBDB.SyzqybdbRow = new SyzqybdbRow[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				SyzqybdbRow row = new SyzqybdbRow();
				row.HC = rows[i][0];
				row.XMMC = rows[i][1];
				row.BNJESSZB = rows[i][2];
				row.BNJEZBGJ = rows[i][3];
				row.BNJEJKCG = rows[i][4];
				row.BNJEYYGJ = rows[i][5];
				row.BNJEWFPLR = rows[i][6];
				row.BNJESYZQYHJ = rows[i][7];
				row.SNJESSZB = rows[i][8];
				row.SNJEZBGJ = rows[i][9];
				row.SNJEJKCG = rows[i][10];
				row.SNJEYYGJ = rows[i][11];
				row.SNJEWFPLR = rows[i][12];
				row.SNJESYZQYHJ = rows[i][13];
				zenmetor.Body.SYZQYBDB.SyzqybdbRow[i] = row;
			}
		}
	}
}
