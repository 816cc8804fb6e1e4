/*
 * Builds and computes the SB007 page. The constructor lays out head text rows, twenty numbered
 * figure rows and signer rows, each keyed by a field name that GetValue, SetValue and Cell use.
 * ZenmetorInit fills the head from basicInfo, and SetSsq fixes the period and default rates.
 * AutoSetYje pulls the prepaid figures from an earlier return of the same year, and LoadFile reads
 * a saved return; each of these three ends by running Calculate when it changes figures. Save
 * recalculates before writing, and SbxmAbstract reads the derived rows; both use the ssqs and ssqz
 * fields set by SetSsq or LoadFile.
 */
namespace Bravotix.Qyd.Sbxm07.Wzsds {
	using System;
	using System.IO;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Util;
	using WzsdsData = Bravotix.Qyd.Data.Zenmetor.Wzsds;

	/// <summary>
	/// 外资企业和外国企业常驻代表机构纳税申报表（SB007）的申报表页：the taxpayer's head, one
	/// line of the quarter's (cumulative) figures and the tax. Rules:
	/// 应纳税所得额 = 核定应税所得额, else 按收入总额一定比率计算的应税所得额, else 上年度应纳税所得额的四分之一,
	/// else 调整后的利润总额; 应纳税额 = 应纳税所得额 × 税率, 实际应纳税额 = 应纳税所得额 × 实际征收率
	/// （未填时按税率）, 减免税额 = 应纳 − 实际, 本期应补（退）税额 = 实际应纳 − 已预缴, for the
	/// enterprise income tax (15%/30% item, Zspm) and the local income tax (Zspm_DF) alike.
	/// </summary>
	public partial class UserControlWzsds {
		public const string SBBDM = "SB007";
		public const string SBBMC = "外资企业和外国企业常驻代表机构纳税申报表";
		private DateTime ssqs;
		private DateTime ssqz;
		private System.Windows.Forms.Label labelSsq;

		public UserControlWzsds() {
			this.components = new System.ComponentModel.Container();
			AddTitle(SBBMC);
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
			AddHeader("项目", "账载金额", "调整后金额");
			// Rows passed true here (6, 8, 10, 11, 13, 15, 16, 19 and 20) are exactly the ones
			// Calculate overwrites; the others are typed or loaded.
			AddRow("1.销售（营业）收入", false, "XSYYZZ", "XSYYTZ");
			AddRow("2.利润总额", false, "LRZZ", "LRTZ");
			AddRow("3.按收入总额一定比率计算的应税所得额", false, "ASSDE");
			AddRow("4.上年度应纳税所得额的四分之一", false, "SNSFZY");
			AddRow("5.核定应税所得额", false, "HDSDE");
			AddRow("6.应纳税所得额", true, "YNSSDE");
			AddRateRow("7.企业所得税税率", false, "QYSL");
			AddRow("8.应纳企业所得税额", true, "YNQYSE");
			AddRateRow("9.企业所得税实际征收率", false, "QYSJZSL");
			AddRow("10.实际应纳企业所得税额", true, "SJQYSE");
			AddRow("11.减免企业所得税额", true, "JMQYSE");
			AddRateRow("12.地方所得税税率", false, "DFSL");
			AddRow("13.应纳地方所得税额", true, "YNDFSE");
			AddRateRow("14.地方所得税实际征收率", false, "DFSJZSL");
			AddRow("15.实际应纳地方所得税额", true, "SJDFSE");
			AddRow("16.减免地方所得税额", true, "JMDFSE");
			AddRow("17.已预缴企业所得税额", false, "YJQY");
			AddRow("18.已预缴地方所得税额", false, "YJDF");
			AddRow("19.本期应补（退）企业所得税额", true, "LJYJQYSE");
			AddRow("20.本期应补（退）地方所得税额", true, "LJYJDFSE");
			AddTextRow("填表人", "TBR");
			AddTextRow("代理申报人", "DLSBR");
			AddTextRow("财务负责人", "CWFZR");
		}

		protected override string BDDM {
			get { return SBBDM; }
		}

		protected override string BDMC {
			get { return SBBMC; }
		}

		/// <summary>应纳税所得额：核定的优先，其次按收入比率、按上年度四分之一，否则调整后利润</summary>
		protected decimal Ynssde {
			get {
				// The first non-zero of HDSDE, ASSDE and SNSFZY wins, in that order, so a negative
				// value also counts. For example, HDSDE 0, ASSDE 5000 and SNSFZY 8000 give 5000;
				// only when all three are zero does LRTZ apply.
				foreach (string name in new string[] { "HDSDE", "ASSDE", "SNSFZY" })
					if (GetValue(name) != 0)
						return GetValue(name);
				return GetValue("LRTZ");
			}
		}

		/// <summary>
		/// Each step reads rows set by earlier steps, so the order must stay: the reductions need
		/// the due and actual amounts, and rows 19 and 20 need the actual amounts. Example with
		/// QYSL 0.3, QYSJZSL 0.15 and an income of 100000: YNQYSE 30000, SJQYSE 15000, JMQYSE
		/// 15000, and with YJQY 10000, LJYJQYSE is 5000.
		/// </summary>
		protected override void Calculate() {
			decimal ynssde = Ynssde;
			SetValue("YNSSDE", ynssde);
			SetValue("YNQYSE", ynssde * GetValue("QYSL"));
			// When the actual rate falls back to the statutory rate, JMQYSE comes out zero.
			SetValue("SJQYSE", ynssde * (GetValue("QYSJZSL") != 0 ? GetValue("QYSJZSL") : GetValue("QYSL")));
			SetValue("JMQYSE", GetValue("YNQYSE") - GetValue("SJQYSE"));
			SetValue("YNDFSE", ynssde * GetValue("DFSL"));
			SetValue("SJDFSE", ynssde * (GetValue("DFSJZSL") != 0 ? GetValue("DFSJZSL") : GetValue("DFSL")));
			SetValue("JMDFSE", GetValue("YNDFSE") - GetValue("SJDFSE"));
			// A negative result means more was prepaid than is due, which is a refund.
			SetValue("LJYJQYSE", GetValue("SJQYSE") - GetValue("YJQY"));
			SetValue("LJYJDFSE", GetValue("SJDFSE") - GetValue("YJDF"));
		}

		/// <summary>清空申报表，装上纳税人的登记信息</summary>
		public override void ZenmetorInit() {
			// With no basicInfo, the head stays as the base call left it.
			base.ZenmetorInit();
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
			// Clearing Modified keeps the prefilled head from counting as a user edit.
			Modified = false;
		}

		/// <summary>
		/// 所属期：申报月份上月所在季度的第一天至上月末；新表的税率取核定的税率。
		/// </summary>
		public void SetSsq() {
			// The first day of the declaration month minus one day is the previous month's end,
			// and the quarter start month is (month-1)/3*3+1. So a July declaration gives April 1
			// to June 30, and an April one gives January 1 to March 31.
			ssqz = curEnv.SBNY.AddDays(1 - curEnv.SBNY.Day).AddDays(-1);
			ssqs = new DateTime(ssqz.Year, (ssqz.Month - 1) / 3 * 3 + 1, 1);
			labelSsq.Text = "税款所属期：" + ssqs.ToString("yyyy年M月d日") + " 至 " + ssqz.ToString("yyyy年M月d日");
			// Default rates go only into a new return and only where the rate is still zero, so a
			// rate the user typed or a loaded return brought is kept.
			if (NewModified) {
				if (GetValue("QYSL") == 0)
					SetValue("QYSL", StaticLib.ToDecimal(Zspm_SL));
				if (GetValue("DFSL") == 0)
					SetValue("DFSL", StaticLib.ToDecimal(Zspm_DF_SL));
				Calculate();
			}
		}

		/// <summary>
		/// 已预缴税额：新表取本年度上一期已发送申报表的实际应纳税额（各期的数字是本年累计数）。
		/// </summary>
		public void AutoSetYje() {
			// Only a new return with an existing sent directory is filled; otherwise the prepaid
			// rows keep their values.
			if (!NewModified || curEnv.SentDirectory == null || !Directory.Exists(curEnv.SentDirectory))
				return;
			// The pattern keeps returns of this form and of the declaration year, searched in all
			// subdirectories.
			string[] files = Directory.GetFiles(curEnv.SentDirectory, "SB*_" + SBBDM + "_" + curEnv.SBNY.Year + "*.xml", SearchOption.AllDirectories);
			Array.Sort(files);
			// After sorting by name, the loop walks from the last name backwards and stops at the
			// first readable return whose declaration month is earlier than the current one.
			for (int i = files.Length - 1; i >= 0; i--) {
				WzsdsData.Wzsds data;
				WzsdsData.Wzsds.DeSerial(files[i], out data);
				// SBNY is fixed-width yyyyMM, so the string comparison orders months; a return for
				// this month or a later one is skipped.
				if (data == null || data.Head == null || data.Body == null || data.Body.DataRows == null
					|| string.Compare(data.Head.SBNY, curEnv.SBNY.ToString("yyyyMM")) >= 0)
					continue;
				SetValue("YJQY", StaticLib.ToDecimal(data.Body.DataRows.Yfsbje.SJQYSE));
				SetValue("YJDF", StaticLib.ToDecimal(data.Body.DataRows.Yfsbje.SJDFSE));
				Calculate();
				return;
			}
		}

		protected override void LoadFile(string fileName) {
			WzsdsData.Wzsds data;
			WzsdsData.Wzsds.DeSerial(fileName, out data);
			// A file that yields no data or no body leaves the page unchanged.
			if (data == null || data.Body == null)
				return;
			// The period is replaced only when both dates are present; otherwise the one set by
			// SetSsq remains.
			if (data.Head != null && data.Head.SSQS != null && data.Head.SSQZ != null) {
				ssqs = StaticLib.ToDate(data.Head.SSQS, "yyyyMMdd");
				ssqz = StaticLib.ToDate(data.Head.SSQZ, "yyyyMMdd");
				labelSsq.Text = "税款所属期：" + ssqs.ToString("yyyy年M月d日") + " 至 " + ssqz.ToString("yyyy年M月d日");
			}
			ReadFields(data.Body.DataHead);
			if (data.Body.DataRows != null && data.Body.DataRows.Yfsbje != null) {
				ReadFields(data.Body.DataRows.Yfsbje);
				// The item codes are taken from the file so that Save writes them back unchanged.
				Zspm = data.Body.DataRows.Yfsbje.ZSPMDM;
				Zspm_DF = data.Body.DataRows.Yfsbje.ZSPMDM_DF;
			}
			// Derived rows are recomputed from the loaded inputs instead of kept as stored.
			Calculate();
		}

		public override string Save(string path) {
			// Recalculates first so the derived rows written below match the inputs.
			Calculate();
			WzsdsData.Wzsds data = new WzsdsData.Wzsds();
			data.Head = new WzsdsData.TypeHead();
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
			// The tax is the sum of the two payable amounts, e.g. 5000 and 500 give 5500. It is
			// formatted with the invariant culture so the decimal separator is always a point.
			data.Head.SE = (GetValue("LJYJQYSE") + GetValue("LJYJDFSE")).ToString(System.Globalization.CultureInfo.InvariantCulture);
			data.Body = new WzsdsData.TypeBody();
			data.Body.DataHead = new WzsdsData.TypeWzsdsHead();
			WriteFields(data.Body.DataHead);
			data.Body.DataRows = new WzsdsData.TypeWzsdsRows();
			data.Body.DataRows.Yfsbje = new WzsdsData.TypeWzsdsLine();
			WriteFields(data.Body.DataRows.Yfsbje);
			data.Body.DataRows.Yfsbje.XH = "1";
			data.Body.DataRows.Yfsbje.ZSPMDM = Zspm;
			data.Body.DataRows.Yfsbje.ZSPMDM_DF = Zspm_DF;
			string fileName = GetFileName(path);
			data.Serial(fileName);
			return fileName;
		}

		public override SbxmAbstract SbxmAbstract {
			get {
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
				// This is the same sum as in Save, but fixed to two decimals; YYE is the adjusted
				// sales amount.
				sbxmAbstract.SE = (GetValue("LJYJQYSE") + GetValue("LJYJDFSE")).ToString("0.00");
				sbxmAbstract.YYE = GetValue("XSYYTZ").ToString("0.00");
				return sbxmAbstract;
			}
		}
	}
}
