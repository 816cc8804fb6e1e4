using System;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Kjbb;

namespace Bravotix.Qyd.Sbxm.Kjbbqy
{
	/// <summary>
	/// 损益表（FB522）：the income page FormKjbbqy hosts beside the balance sheet (zenmetorSyb), which the
	/// part lacks. Its data is the core's TypeSybBody, one row object with A1..A40 and B1..B40: the
	/// page shows the 40 lines with their 本月数 (A) and 本年累计数 (B), and shares the period with the
	/// balance sheet.
	/// </summary>
	public class UserControlSyb : UserControlStatementFields
	{
		/// <summary>同一报表的资产负债表（框架设置）</summary>
		public UserControlZcfzb zenmetorZcfzb;

		public UserControlSyb() : base("损益表", "FB522", 40, new string[] { "cellBys", "cellBnljs" }, new string[] { "本月数", "本年累计数" })
		{
			SSQChanged += new EventHandler(UserControlSyb_SSQChanged);
		}

		/// <summary>填入保存的损益表</summary>
		public void SetSYB(TypeSybBody syb)
		{
			SetFields(syb.SybRow, "A", "B");
		}

		/// <summary>取得要保存的损益表</summary>
		public TypeSybBody GetSYB()
		{
			TypeSybBody syb = new TypeSybBody();
			syb.SybHead = new TypeSybHead();
			syb.SybHead.FBDM = XSLKey;
			syb.SybHead.BZDW = NsrEnvironment.Nsrmc;
			syb.SybHead.NSRNM = NsrBasicInfor.Nsrnm;
			syb.SybHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			syb.SybHead.ZGBM = "";
			syb.SybHead.SSNY = GetDateTimePickerSsq().ToString("yyyyMM");
			syb.SybRow = new TypeSybData();
			GetFields(syb.SybRow, "A", "B");
			return syb;
		}

		private void UserControlSyb_SSQChanged(object sender, EventArgs e)
		{
			if (zenmetorZcfzb != null)
				zenmetorZcfzb.SetDateTimePickerSsq(SSQS);
		}
	}
}
