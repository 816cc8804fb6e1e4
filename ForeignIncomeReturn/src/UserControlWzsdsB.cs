/*
 * Lays out the quarterly class B foreign enterprise income tax return as labelled cells and
 * computes its derived rows. A new return gets the taxpayer's registration details from
 * ZenmetorInit, then SetSsq sets its quarter and default rates. A saved return is restored by
 * LoadFile from an XML document instead. Calculate derives every computed cell from the entered
 * cells in a fixed order. Save and SbxmAbstract both recalculate, or read what was calculated, and
 * report the sum of the two amounts still payable or refundable as the tax.
 */
using System;
using System.Globalization;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using WzsdsBData = Bravotix.Qyd.Data.Zenmetor.WzsdsB;

namespace ForeignIncomeReturn
{
	/// <summary>
	/// 外资所得税季度申报表（B类，SB027）的申报表页：a foreign enterprise's representative office
	/// taxed on assessed profit. Rules: 按收入总额核定的应纳税所得额 = 调整后收入总额 × 核定利润率;
	/// 换算收入额 = 调整后经费支出额 ÷ (1 − 经费核定利润率), 按经费支出核定的应纳税所得额 = 换算收入额 ×
	/// 经费核定利润率; 应纳税所得额 is their sum; then, for the enterprise and the local income tax,
	/// 应纳 = 所得额 × 税率, 实际 = 所得额 × 实际征收率（未填时按税率）, 减免 = 应纳 − 实际,
	/// 本期应补（退） = 实际 − 已预缴.
	/// </summary>
	public class UserControlWzsdsB : ZenmetorControl
	{
		/// <summary>
		/// The form code and name are written into both the saved file's head and the abstract.
		/// </summary>
		public const string SBBDM = "SB027";
		public const string SBBMC = "外资所得税季度申报表（B类）";
		/// <summary>
		/// The tax period, set either by SetSsq or by LoadFile, and written out by Save and
		/// SbxmAbstract.
		/// </summary>
		private DateTime ssqs;
		private DateTime ssqz;
		private System.Windows.Forms.Label labelSsq;

		public UserControlWzsdsB()
		{
			AddTitle(SBBMC);
			// A second, empty title line serves as the period label, with its font reset to the
			// control's normal font.
			labelSsq = AddTitle(string.Empty);
			labelSsq.Font = Font;
			AddTextRow("纳税人识别号", "NSRSBH");
			AddTextRow("纳税人名称", "NSRNM");
			AddTextRow("税务管理码", "SWGLM");
			AddTextRow("经济类型", "JJLX");
			AddTextRow("注册类型", "ZCLX");
			AddTextRow("地址", "DZ");
			AddTextRow("开户银行", "KHYH");
			AddTextRow("开户账号", "KHZH");
			AddTextRow("电话", "DH");
			AddTextRow("开始获利年度", "KSHLND");
			AddTextRow("开始生产经营日期", "KSSCJYRQ");
			AddTextRow("类别", "LB");
			AddHeader("项目", "账载金额", "调整后金额");
			// Rows passed true are exactly the ones that Calculate fills; rows passed false are
			// entered by the user.
			AddRow("1.收入总额", false, "SRZEZZ", "SRZETZ");
			AddRateRow("2.核定利润率", false, "HDLRL");
			AddRow("3.按收入总额核定的应纳税所得额", true, "HDYNSSDE");
			AddRow("4.经费支出总额", false, "ZCZEZZ", "ZCZETZ");
			AddRateRow("5.经费核定利润率", false, "JFLRL");
			AddRow("6.换算的收入额", true, "SRE");
			AddRow("7.按经费支出核定的应纳税所得额", true, "JFYNSSDE");
			AddRow("8.应纳税所得额", true, "YNSSDE");
			AddRateRow("9.企业所得税税率", false, "QYSL");
			AddRow("10.应纳企业所得税额", true, "YNQYSE");
			AddRateRow("11.企业所得税实际征收率", false, "QYSJZSL");
			AddRow("12.实际应纳企业所得税额", true, "SJQYSE");
			AddRow("13.减免企业所得税额", true, "JMQYSE");
			AddRateRow("14.地方所得税税率", false, "DFSL");
			AddRow("15.应纳地方所得税额", true, "YNDFSE");
			AddRateRow("16.地方所得税实际征收率", false, "DFSJZSL");
			AddRow("17.实际应纳地方所得税额", true, "SJDFSE");
			AddRow("18.减免地方所得税额", true, "JMDFSE");
			AddRow("19.已预缴企业所得税额", false, "YJQY");
			AddRow("20.已预缴地方所得税额", false, "YJDF");
			AddRow("21.本期应补（退）企业所得税额", true, "LJYJQYSE");
			AddRow("22.本期应补（退）地方所得税额", true, "LJYJDFSE");
			AddTextRow("填表人", "TBR");
			AddTextRow("代理申报人", "DLSBR");
			AddTextRow("财务负责人", "CWFZR");
		}

		protected override string BDDM
		{
			get { return SBBDM; }
		}

		protected override string BDMC
		{
			get { return SBBMC; }
		}

		protected override string DefaultVersion
		{
			get { return "0"; }
		}

		/// <summary>申报表已被修改</summary>
		public bool bModified
		{
			get { return Modified; }
		}

		protected override void Calculate()
		{
			// Each step reads cells set by the steps above it, so the order matters. Example:
			// adjusted revenue 100000 at rate 0.1 gives 10000. Spending 90000 at 0.1 converts to
			// 100000 and gives another 10000. Taxable income is 20000, which at a tax rate of 0.3
			// gives 6000.
			SetValue("HDYNSSDE", GetValue("SRZETZ") * GetValue("HDLRL"));
			// A spending rate of 1 or more would make the divisor zero or negative, so the
			// converted revenue is then set to 0.
			SetValue("SRE", GetValue("JFLRL") < 1 ? GetValue("ZCZETZ") / (1 - GetValue("JFLRL")) : 0);
			SetValue("JFYNSSDE", GetValue("SRE") * GetValue("JFLRL"));
			decimal ynssde = GetValue("HDYNSSDE") + GetValue("JFYNSSDE");
			SetValue("YNSSDE", ynssde);
			SetValue("YNQYSE", ynssde * GetValue("QYSL"));
			// An actual collection rate of zero falls back to the statutory rate, which makes the
			// relief on the next line zero. Example: 20000 at 0.15 gives 3000 actually due and
			// 3000 relief.
			SetValue("SJQYSE", ynssde * (GetValue("QYSJZSL") != 0 ? GetValue("QYSJZSL") : GetValue("QYSL")));
			SetValue("JMQYSE", GetValue("YNQYSE") - GetValue("SJQYSE"));
			SetValue("YNDFSE", ynssde * GetValue("DFSL"));
			SetValue("SJDFSE", ynssde * (GetValue("DFSJZSL") != 0 ? GetValue("DFSJZSL") : GetValue("DFSL")));
			SetValue("JMDFSE", GetValue("YNDFSE") - GetValue("SJDFSE"));
			// A negative result is a refund. Example: 3000 actually due less 2000 prepaid leaves
			// 1000 to pay.
			SetValue("LJYJQYSE", GetValue("SJQYSE") - GetValue("YJQY"));
			SetValue("LJYJDFSE", GetValue("SJDFSE") - GetValue("YJDF"));
		}

		/// <summary>清空申报表，装上纳税人的登记信息</summary>
		public override void ZenmetorInit()
		{
			base.ZenmetorInit();
			// Without registration data, the header cells are left blank.
			if (basicInfo == null)
				return;
			Cell("NSRSBH").Text = basicInfo.Nsrsbh;
			Cell("NSRNM").Text = basicInfo.Nsrmc;
			Cell("SWGLM").Text = basicInfo.Nsrnm;
			Cell("JJLX").Text = basicInfo.Djlxmc;
			Cell("ZCLX").Text = basicInfo.Djlxmc;
			Cell("DZ").Text = basicInfo.Jydz;
			Cell("KHYH").Text = basicInfo.Khyhmc;
			Cell("KHZH").Text = basicInfo.Khzh;
			Cell("DH").Text = basicInfo.Lxdh;
			Modified = false;
		}

		/// <summary>所属期：申报月份上月所在季度；新表的税率取核定的税率</summary>
		public void SetSsq()
		{
			// The period ends on the last day of the month before the declaration month, and
			// starts on the first day of that month's quarter. Example: declaring in month 1 gives
			// a period from month 10 through month 12 of the year before.
			ssqz = curEnv.SBNY.AddDays(1 - curEnv.SBNY.Day).AddDays(-1);
			ssqs = new DateTime(ssqz.Year, (ssqz.Month - 1) / 3 * 3 + 1, 1);
			ShowSsq();
			// Assessed rates fill only rates that are still zero, so rates already entered or
			// loaded are kept.
			if (GetValue("QYSL") == 0)
				SetValue("QYSL", StaticLib.ToDecimal(Zspm_SL));
			if (GetValue("DFSL") == 0)
				SetValue("DFSL", StaticLib.ToDecimal(Zspm_DF_SL));
			Calculate();
		}

		private void ShowSsq()
		{
			labelSsq.Text = "税款所属期：" + ssqs.ToString("yyyy年M月d日") + " 至 " + ssqz.ToString("yyyy年M月d日");
		}

		protected override void LoadFile(string fileName)
		{
			WzsdsBData.WzsdsB data;
			WzsdsBData.WzsdsB.DeSerial(fileName, out data);
			// An unreadable file or one without a body loads nothing, and the cells keep their
			// current values.
			if (data == null || data.Body == null)
				return;
			// The period is replaced only when both dates are present in the file.
			if (data.Head != null && data.Head.SSQS != null && data.Head.SSQZ != null)
			{
				ssqs = StaticLib.ToDate(data.Head.SSQS, "yyyyMMdd");
				ssqz = StaticLib.ToDate(data.Head.SSQZ, "yyyyMMdd");
				ShowSsq();
			}
			ReadFields(data.Body.DataHead);
			if (data.Body.DataRows != null && data.Body.DataRows.Row != null)
			{
				ReadFields(data.Body.DataRows.Row);
				Zspm = data.Body.DataRows.Row.ZSPMDM;
			}
			Calculate();
		}

		public override string Save(string path)
		{
			// Recalculates first so that the saved computed rows and the SE amount match the
			// entered values.
			Calculate();
			WzsdsBData.WzsdsB data = new WzsdsBData.WzsdsB();
			data.Head = new WzsdsBData.TypeHead();
			data.Head.NSRSBH = basicInfo.Nsrsbh;
			data.Head.NSRMC = basicInfo.Nsrmc;
			data.Head.SBBDM = SBBDM;
			data.Head.SBBMC = SBBMC;
			data.Head.SBBLX = "0";
			data.Head.SBNY = curEnv.SBNY.ToString("yyyyMM");
			data.Head.SSQS = Date(ssqs);
			data.Head.SSQZ = Date(ssqz);
			data.Head.SBRQ = Date(curEnv.CurDate);
			data.Head.ZSXMDM = "05";
			data.Head.ZSXMMC = "企业所得税";
			// Uses the invariant culture in the file; the abstract formats the same amount with
			// two decimals.
			data.Head.SE = Se.ToString(CultureInfo.InvariantCulture);
			data.Body = new WzsdsBData.TypeBody();
			data.Body.DataHead = new WzsdsBData.TypeWzsdsBHead();
			WriteFields(data.Body.DataHead);
			data.Body.DataRows = new WzsdsBData.TypeWzsdsBRows();
			data.Body.DataRows.Row = new WzsdsBData.TypeWzsdsBLine();
			WriteFields(data.Body.DataRows.Row);
			data.Body.DataRows.Row.ZSPMDM = Zspm;
			string fileName = GetFileName(path);
			data.Serial(fileName);
			return fileName;
		}

		/// <summary>税额：本期应补（退）的企业所得税与地方所得税</summary>
		private decimal Se
		{
			get { return GetValue("LJYJQYSE") + GetValue("LJYJDFSE"); }
		}

		public override SbxmAbstract SbxmAbstract
		{
			get
			{
				// A new abstract is built on every read; YYE carries the adjusted total revenue.
				SbxmAbstract sbxmAbstract = new SbxmAbstract();
				sbxmAbstract.Nsrsbh = basicInfo.Nsrsbh;
				sbxmAbstract.Nsrmc = basicInfo.Nsrmc;
				sbxmAbstract.Sbbdm = SBBDM;
				sbxmAbstract.Sbbmc = SBBMC;
				sbxmAbstract.Sbblx = "0";
				sbxmAbstract.SBNY = curEnv.SBNY.ToString("yyyyMM");
				sbxmAbstract.SSQS = Date(ssqs);
				sbxmAbstract.SSQZ = Date(ssqz);
				sbxmAbstract.SBRQ = Date(curEnv.CurDate);
				sbxmAbstract.ZSXMDM = "05";
				sbxmAbstract.ZSXMMC = "企业所得税";
				sbxmAbstract.SE = Se.ToString("0.00");
				sbxmAbstract.YYE = GetValue("SRZETZ").ToString("0.00");
				return sbxmAbstract;
			}
		}
	}
}
