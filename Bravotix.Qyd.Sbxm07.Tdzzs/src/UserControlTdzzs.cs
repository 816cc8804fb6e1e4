/*
 * Lays out a fixed land VAT return of 27 numbered lines, each an EditBox indexed like fields, with
 * project name and address boxes above them. LoadZenmetorData takes the assessed item and period
 * from the DJ_SZPM file, and LoadZenmetorControl stamps the header. ReadXml copies the saved line
 * into the boxes by reflection on matching TypeTdzzsLine field names. A validated user edit runs
 * Calculate, which fills every computed line from the input lines, and marks the page modified;
 * the loading flag keeps code-driven fills from doing this. Save checks the project name, rebuilds
 * head and body from the boxes and serializes them into the outbox under SbFileName.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.Tdzzs;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using TypeHead = Bravotix.Qyd.Data.Zenmetor07.Tdzzs.TypeHead;
using TypeBody = Bravotix.Qyd.Data.Zenmetor07.Tdzzs.TypeBody;

namespace Bravotix.Qyd.Sbxm07.Tdzzs
{
	/// <summary>
	/// 土地增值税纳税申报表页（SB012/SB023）：the project's income, its deduction items, and the tax by
	/// the progressive rates on the value added (增值额 = 收入 − 扣除项目; rate and quick deduction by
	/// the ratio of the value added to the deductions: up to 50% 30% and 0, up to 100% 40% and 5%,
	/// up to 200% 50% and 15%, beyond 60% and 35%). FormTdzzs hosts it: it reads the assessment
	/// (LoadZenmetorData: ExistHD, Zspm), shows and saves the return (ReadXml, Save) and prints.
	/// </summary>
	public class UserControlTdzzs : UserControlSBXMBase
	{
		/// <summary>行：字段、名称、是否填写（其余为计算所得）</summary>
		private static readonly string[] fields = { "SRZE", "HBSR", "SWSR", "KCHJ", "SYQSFJE", "KFCB", "CQBC", "QQGCF", "JZAZF", "JCSSF", "GGPTF", "JJFY", "KFFY", "LXZC", "QTKFFY", "ZRSJ", "YYSE", "CJSE", "JYFFJ", "CZKC", "ZZS", "BL", "SL", "SSKCS", "BQYNE", "BQYJE", "YBTSE" };
		/// <summary>
		/// Captions pair with fields by index; the line number shown is the index plus 1.
		/// </summary>
		private static readonly string[] captions = { "转让房地产收入总额", "其中：货币收入", "　　　实物收入及其他收入", "扣除项目金额合计", "取得土地使用权所支付的金额", "旧房及建筑物的评估价格", "取得土地使用权时缴纳的契税", "房地产开发成本", "装修费用", "基础设施费", "公共配套设施费", "管理费用", "开发费用", "利息支出", "其他房地产开发费用", "印花税", "营业税（增值税）", "城市维护建设税", "教育费附加", "其他扣除项目", "增值额", "增值额与扣除项目金额之比(%)", "适用税率(%)", "速算扣除系数(%)", "应缴土地增值税税额", "已缴土地增值税税额", "应补（退）土地增值税税额" };
		/// <summary>
		/// These are summed into 扣除项目金额合计; together with HBSR, SWSR and BQYJE they are the lines
		/// the user types.
		/// </summary>
		private static readonly string[] deductions = { "SYQSFJE", "KFCB", "CQBC", "QQGCF", "JZAZF", "JCSSF", "GGPTF", "JJFY", "KFFY", "LXZC", "QTKFFY", "ZRSJ", "YYSE", "CJSE", "JYFFJ", "CZKC" };
		/// <summary>
		/// Table rows start at 118 pixels, right below the column header row.
		/// </summary>
		private const int rowHeight = 22, top = 118;
		/// <summary>
		/// Parallel to fields: boxes[i] shows fields[i].
		/// </summary>
		private EditBox[] boxes = new EditBox[fields.Length];
		private TextBox textXMMC, textXMDZ;
		private Label labelHead;
		/// <summary>
		/// Set while ReadXml fills the page, so the text and validation handlers don't flag
		/// changes.
		/// </summary>
		private bool loading;

		public Image imgGroundColor;
		public Color colorGround = Color.White;
		/// <summary>申报表文件名（窗体给出）</summary>
		public string SbFileName;
		/// <summary>尚未保存过的申报表</summary>
		public bool NewModified;
		/// <summary>只查看（已发送或无核定）</summary>
		public bool Browsed;
		public StatusBar StatusBarPrompt;
		/// <summary>存在土地增值税的核定</summary>
		public bool ExistHD;
		/// <summary>核定的征收品目</summary>
		public string Zspm = string.Empty;
		/// <summary>
		/// Set by user edits; cleared by ReadXml and by a successful Save.
		/// </summary>
		public bool Modified;

		public UserControlTdzzs()
		{
			Label title = AddLabel("土地增值税纳税申报表", 0, 4, 860, 30);
			title.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
			title.TextAlign = ContentAlignment.MiddleCenter;
			labelHead = AddLabel(string.Empty, 0, 38, 860, 20);
			AddLabel("项目名称", 0, 62, 100, rowHeight);
			textXMMC = new TextBox();
			textXMMC.SetBounds(100, 62, 330, rowHeight);
			AddLabel("项目地址", 440, 62, 100, rowHeight);
			textXMDZ = new TextBox();
			textXMDZ.SetBounds(540, 62, 320, rowHeight);
			panelContent.Controls.Add(textXMMC);
			panelContent.Controls.Add(textXMDZ);
			textXMMC.TextChanged += new EventHandler(text_TextChanged);
			textXMDZ.TextChanged += new EventHandler(text_TextChanged);
			AddLabel("行次", 0, top - rowHeight, 60, rowHeight).BorderStyle = BorderStyle.FixedSingle;
			AddLabel("项目", 60, top - rowHeight, 560, rowHeight).BorderStyle = BorderStyle.FixedSingle;
			AddLabel("金额", 620, top - rowHeight, 240, rowHeight).BorderStyle = BorderStyle.FixedSingle;
			for (int i = 0; i < fields.Length; i++)
			{
				AddLabel((i + 1).ToString(), 0, top + i * rowHeight, 60, rowHeight).BorderStyle = BorderStyle.FixedSingle;
				AddLabel(captions[i], 60, top + i * rowHeight, 560, rowHeight).BorderStyle = BorderStyle.FixedSingle;
				EditBox box = new EditBox();
				box.Name = "editBox" + fields[i];
				box.AutoSize = false;
				box.SetBounds(620, top + i * rowHeight, 240, rowHeight);
				// Computed lines are read-only from the start.
				box.ReadOnly = !Input(fields[i]);
				panelContent.Controls.Add(box);
				BindEditorEvent(box);
				boxes[i] = box;
			}
			// Height follows the rows: 118 + 27 × 22 + 40 = 752.
			Size = new Size(896, top + fields.Length * rowHeight + 40);
		}

		private Label AddLabel(string text, int left, int labelTop, int width, int height)
		{
			Label label = new Label();
			label.Text = text;
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.SetBounds(left, labelTop, width, height);
			panelContent.Controls.Add(label);
			return label;
		}

		private static bool Input(string field)
		{
			// Inputs are the two income parts, the amount already paid, and every deduction item.
			return field == "HBSR" || field == "SWSR" || field == "BQYJE" || Array.IndexOf(deductions, field) >= 0;
		}

		private EditBox Box(string field)
		{
			// The field must be in fields; any other name gives index −1 and an out-of-range
			// exception.
			return boxes[Array.IndexOf(fields, field)];
		}

		private Bravotix.Qyd.Data.Zenmetor07.Tdzzs.Tdzzs tdzzs
		{
			// Null when no return is held, or when ZenmetorData holds another type.
			get { return ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.Tdzzs.Tdzzs; }
		}

		/// <summary>应补（退）税额</summary>
		public decimal SE
		{
			get { return Box("YBTSE").Value; }
		}

		public SbxmAbstract SbxmAbstract
		{
			get
			{
				SbxmAbstract sbxmAbstract = new SbxmAbstract();
				sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
				sbxmAbstract.Nsrmc = NsrBasicInfor.Nsrmc;
				sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM;
				sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC;
				sbxmAbstract.Sbblx = "0";
				sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
				sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
				sbxmAbstract.SSQS = SSQS.ToString("yyyyMMdd");
				sbxmAbstract.SSQZ = SSQZ.ToString("yyyyMMdd");
				sbxmAbstract.ZSXMDM = "15";
				sbxmAbstract.ZSXMMC = "土地增值税";
				sbxmAbstract.SE = tdzzs != null && tdzzs.Head != null ? tdzzs.Head.SE : SE.ToString("0.00");
				return sbxmAbstract;
			}
		}

		/// <summary>
		/// 读取核定：the first land VAT item (征收项目15) still assessed for the month before the
		/// filing month gives the item and, by its 纳税期限, the period.
		/// </summary>
		public override void LoadZenmetorData()
		{
			// Starts as no assessment; only a matching row sets it.
			ExistHD = false;
			string file = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DJ_SZPM");
			// With no file name the loop below is skipped, and the period is computed without an
			// assessed term.
			DJ_SZPM szpm = file.Length == 0 ? null : StaticLib.DeSerialize(file, typeof(DJ_SZPM)) as DJ_SZPM;
			string nsqxdm = null;
			// First day of the month before the filing month; a row stays assessed if its JSSBNY
			// month is this month or later, or if JSSBNY is missing or shorter than six
			// characters.
			DateTime month = NsrEnvironment.SBNY.AddDays(1 - NsrEnvironment.SBNY.Day).AddMonths(-1);
			// Only 征收项目 15 rows count, and the first one that qualifies wins.
			if (szpm != null && szpm.SZPM != null)
				foreach (DJ_SZPMRow row in szpm.SZPM)
					if (row.ZSXMDM == "15" && (row.JSSBNY == null || row.JSSBNY.Length < 6 || DateTime.ParseExact(row.JSSBNY.Substring(0, 6), "yyyyMM", null) >= month))
					{
						ExistHD = true;
						Zspm = row.ZSPMDM;
						nsqxdm = row.NSQXDM;
						break;
					}
			// With no qualifying row, nsqxdm stays null and the period is whatever
			// ReportHelper.GetSSQ returns for that.
			DateTime[] ssq = ReportHelper.GetSSQ(nsqxdm, NsrEnvironment.SBNY);
			SSQS = ssq[0];
			SSQZ = ssq[1];
		}

		public override void LoadZenmetorControl()
		{
			BackColor = colorGround;
			BackgroundImage = imgGroundColor;
			labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
				+ "    所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元";
		}

		/// <summary>可填写的单元格为白底，计算所得的为灰底</summary>
		public void initcolor()
		{
			// Call after ReadOnly is settled, so the colours follow it.
			foreach (EditBox box in boxes)
				SetEditControlBackColor(box);
		}

		/// <summary>把申报数据显示出来；没有数据时清空（新申报表）</summary>
		public void ReadXml()
		{
			loading = true;
			// Any missing part of the return gives null, and every box is then cleared to 0.
			TypeTdzzsLine line = tdzzs == null || tdzzs.Body == null || tdzzs.Body.DataRows == null ? null : tdzzs.Body.DataRows.Row;
			for (int i = 0; i < fields.Length; i++)
				boxes[i].Value = line == null ? 0 : StaticLib.ToDecimal(typeof(TypeTdzzsLine).GetField(fields[i]).GetValue(line) as string);
			textXMMC.Text = tdzzs == null || tdzzs.Body == null || tdzzs.Body.DataHead == null ? string.Empty : tdzzs.Body.DataHead.XMMC;
			textXMDZ.Text = tdzzs == null || tdzzs.Body == null || tdzzs.Body.DataHead == null ? string.Empty : tdzzs.Body.DataHead.XMDZ;
			// The saved period replaces the assessed one only when the head has an eight-character
			// start date; the header is then redrawn.
			if (tdzzs != null && tdzzs.Head != null && tdzzs.Head.SSQS != null && tdzzs.Head.SSQS.Length == 8)
			{
				SSQS = DateTime.ParseExact(tdzzs.Head.SSQS, "yyyyMMdd", null);
				SSQZ = DateTime.ParseExact(tdzzs.Head.SSQZ, "yyyyMMdd", null);
				LoadZenmetorControl();
			}
			// Browsed makes every box read-only; otherwise the boxes keep their state.
			foreach (EditBox box in boxes)
				if (Browsed)
					box.ReadOnly = true;
			textXMMC.ReadOnly = textXMDZ.ReadOnly = Browsed;
			initcolor();
			loading = false;
			Modified = false;
		}

		private void text_TextChanged(object sender, EventArgs e)
		{
			// Typing in the project name or address marks the page modified, but not while
			// loading.
			if (!loading)
				Modified = true;
		}

		public override void EditorValidated(object sender, EventArgs e)
		{
			EditBox box = sender as EditBox;
			// Ignores code-driven changes, read-only boxes, and boxes whose value the user did not
			// change.
			if (loading || box == null || box.ReadOnly || !box.IsModified)
				return;
			Calculate();
			Modified = true;
		}

		/// <summary>收入、扣除项目合计、增值额、增值率、税率与速算扣除系数、应缴与应补（退）税额</summary>
		private void Calculate()
		{
			// Order matters: SRZE and KCHJ are written first because the value added and the ratio
			// are derived from them.
			SetEditorValue(Box("SRZE"), Box("HBSR").Value + Box("SWSR").Value);
			decimal deduction = 0;
			foreach (string field in deductions)
				deduction += Box(field).Value;
			SetEditorValue(Box("KCHJ"), deduction);
			decimal added = Box("SRZE").Value - deduction;
			SetEditorValue(Box("ZZS"), added);
			// The ratio is a percentage; zero deductions give 0 instead of dividing by zero.
			decimal ratio = deduction == 0 ? 0 : added * 100 / deduction;
			SetEditorValue(Box("BL"), ratio);
			decimal rate, quick;
			// Bounds are inclusive, so a ratio of exactly 50 takes 30%. Example: income 500 and
			// deductions 200 give added 300 and ratio 150, so 50% and 15%, and tax 300 × 50% − 200
			// × 15% = 120.
			if (ratio <= 50) { rate = 30; quick = 0; }
			else if (ratio <= 100) { rate = 40; quick = 5; }
			else if (ratio <= 200) { rate = 50; quick = 15; }
			else { rate = 60; quick = 35; }
			// No value added means no tax, whatever the bracket.
			if (added <= 0)
				rate = quick = 0;
			SetEditorValue(Box("SL"), rate);
			SetEditorValue(Box("SSKCS"), quick);
			// Example: income 300 and deductions 200 give added 100 and ratio 50, so 30% and 0,
			// and tax 30 before ReportHelper.Round.
			decimal tax = ReportHelper.Round(added * rate / 100 - deduction * quick / 100);
			SetEditorValue(Box("BQYNE"), tax);
			SetEditorValue(Box("YBTSE"), tax - Box("BQYJE").Value);
		}

		public override void PostEditor()
		{
			// Follows nested ActiveControl links down to the innermost focused control.
			Control active = ParentSbxmBase == null ? null : ParentSbxmBase.ActiveControl;
			while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
				active = ((ContainerControl)active).ActiveControl;
			// A focused EditBox on this page is validated now, so an edit still in the box is
			// calculated before saving.
			if (active is EditBox && panelContent.Contains(active))
				EditorValidated(active, EventArgs.Empty);
		}

		/// <summary>
		/// 保存：项目名称 is required; the return goes to the outbox under SbFileName. Returns false
		/// (after telling the user) when it is not saved.
		/// </summary>
		public new bool Save(object data)
		{
			PostEditor();
			// A blank project name stops the save and nothing is written.
			if (textXMMC.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, "项目名称不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// The object passed in is reused, or a new one is made when none is given; its head
			// and body are rebuilt completely.
			Bravotix.Qyd.Data.Zenmetor07.Tdzzs.Tdzzs report = data as Bravotix.Qyd.Data.Zenmetor07.Tdzzs.Tdzzs;
			if (report == null)
				report = new Bravotix.Qyd.Data.Zenmetor07.Tdzzs.Tdzzs();
			report.Head = new TypeHead();
			report.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
			report.Head.NSRMC = NsrBasicInfor.Nsrmc;
			report.Head.SBBDM = NsrEnvironment.SBXMDM;
			report.Head.SBBMC = NsrEnvironment.SBXMMC;
			report.Head.SBBLX = "0";
			report.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			report.Head.SSQS = SSQS.ToString("yyyyMMdd");
			report.Head.SSQZ = SSQZ.ToString("yyyyMMdd");
			report.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			report.Head.ZSXMDM = "15";
			report.Head.ZSXMMC = "土地增值税";
			report.Head.SE = SE.ToString("0.00");
			report.Body = new TypeBody();
			report.Body.DataHead = new TypeTdzzsHead();
			report.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
			report.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			report.Body.DataHead.DZ = NsrBasicInfor.Jydz;
			report.Body.DataHead.DH = NsrBasicInfor.Lxdh;
			report.Body.DataHead.XMMC = textXMMC.Text.Trim();
			report.Body.DataHead.XMDZ = textXMDZ.Text.Trim();
			report.Body.DataRows = new TypeTdzzsRows();
			report.Body.DataRows.Row = new TypeTdzzsLine();
			report.Body.DataRows.Row.XH = "1";
			report.Body.DataRows.Row.ZSPMDM = Zspm;
			for (int i = 0; i < fields.Length; i++)
				typeof(TypeTdzzsLine).GetField(fields[i]).SetValue(report.Body.DataRows.Row, boxes[i].Value.ToString());
			// SbFileName must have been set by the form; the file goes to the outbox directory.
			report.Serial(Path.Combine(NsrEnvironment.ToSendDirectory, SbFileName));
			// The page and its parent now share the saved object, so SbxmAbstract reports its head
			// total.
			ZenmetorData = report;
			if (ParentSbxmBase != null)
				ParentSbxmBase.ZenmetorData = report;
			NewModified = false;
			Modified = false;
			MessageBox.Show(this, "申报表保存成功！\r\n税额：" + SE.ToString("#,##0.00") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return true;
		}

		public void Print()
		{
			ReportPrint();
		}

		public void PrintPreview()
		{
			ReportPrintPreview();
		}

		public void PageSetup()
		{
			new FormZenmetorPageSetup(PageSetupKey, NsrEnvironment.AccountDirectory).ShowDialog(this);
		}

		public void HelpBZ()
		{
			// Help opens only when HELP.CHM sits in the program's startup folder, at the topic for
			// this return.
			if (File.Exists(Path.Combine(Application.StartupPath, "HELP.CHM")))
				Help.ShowHelp(this, Path.Combine(Application.StartupPath, "HELP.CHM"), "11其它申报表填写说明\\17SB023.htm");
		}
	}
}
