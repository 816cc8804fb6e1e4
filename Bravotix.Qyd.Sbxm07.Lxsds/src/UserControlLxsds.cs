/*
 * Builds the page of an interest-tax withholding return with five detail rows and a total row of
 * nine columns; SetArrControl creates the grid once and every entry point calls it first.
 * LoadZenmetorData clears the cells and sets the period, LoadZenmetorControl fills a new return's
 * rows from the assessed rates and items, and ReadXml reads the rows of a return. The loading flag
 * keeps these fills from counting as edits. Leaving a cell recalculates, and entering a rate cell
 * opens comboBoxSL over it, whose Leave event writes the chosen rate and item back. Save rebuilds
 * the return, signs it when required, writes it to the outbox and hands it to the parent form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using LxsdsData = Bravotix.Qyd.Data.Zenmetor.Lxsds;

namespace Bravotix.Qyd.Sbxm07.Lxsds
{
	/// <summary>
	/// 储蓄存款利息所得税扣缴个人所得税报告表（SB011）的申报表页：one line per assessed item of
	/// the interest tax (ZSPMDM 07xx) with its rate, and a total line. Rules: 人民币合计 = 本期结付
	/// 利息额 + 外币折合人民币; 扣缴所得税额 = 人民币合计 × 税率; the total line sums each column, and
	/// the return's tax is the total withheld. The rate of a line is chosen from the assessed rates
	/// (comboBoxSL over its rate cell), which also gives the line its item.
	/// </summary>
	public class UserControlLxsds : UserControlSBXMBase
	{
		/// <summary>
		/// Serves as the return code in the head and the summary, and as XSLKey.
		/// </summary>
		public const string BDDM = "SB011";
		public const string BDDM_MC = "储蓄存款利息所得税扣缴个人所得税报告表";
		/// <summary>明细行数</summary>
		public const int RowCount = 5;
		/// <summary>各栏的数据项（第1栏为征收品目）</summary>
		private static readonly string[] Fields = { "ZSPMDM", "BQTQCKJE", "BQJFLXE", "WBZHRMB", "RMBHJ", "SL", "KJSDSE", "KJSKRC", "BQQMYE" };
		/// <summary>
		/// Captions run parallel to Fields; the caption of a column is shown in the status bar when
		/// one of its cells is entered.
		/// </summary>
		private static readonly string[] Captions = { "征收品目", "本期提取存款金额", "本期结付利息额", "外币折合人民币", "人民币合计", "税率", "扣缴所得税额", "扣缴税款人次", "本期期末余额" };
		/// <summary>
		/// Width of every column in pixels; column c starts at x = 40 + 96c.
		/// </summary>
		private const int ColumnWidth = 96;

		#region 公共字段
		/// <summary>核定的征收品目及税率（第一个）</summary>
		public string Zspm;
		public string Zspm_SL;
		/// <summary>核定的各征收品目的税率与品目（同一下标）</summary>
		public ArrayList Zspm_SL_List;
		/// <summary>
		/// Zspm_Pm_List must hold at least as many entries as Zspm_SL_List, because both are read
		/// with the same index.
		/// </summary>
		public ArrayList Zspm_Pm_List;
		/// <summary>申报数据文件名（窗体给出）</summary>
		public string SbFileName;
		public Image imgGroundColor;
		public Color colorGround = Color.White;
		/// <summary>
		/// Starts true; while it is true, LoadZenmetorControl fills the rows from the assessed
		/// lists. Save clears it.
		/// </summary>
		public bool NewModified = true;
		public StatusBar StatusBarPrompt;
		/// <summary>
		/// Set by edits and rate choices made outside loading and cleared by LoadZenmetorData and
		/// Save; ReadXml sets it for an imported return.
		/// </summary>
		public bool Modified;
		#endregion

		private bool browsed;
		/// <summary>
		/// Set while code fills the cells, so TextChanged and Leave neither mark changes nor
		/// recalculate.
		/// </summary>
		private bool loading;
		/// <summary>arrControl[行, 栏]：明细行与合计行（最后一行）的单元格</summary>
		private TextBox[,] arrControl;
		/// <summary>
		/// One shared drop-down for the rate column, moved over whichever rate cell is entered.
		/// </summary>
		private ComboBox comboBoxSL;
		private Label labelNsrsbh;
		private Label labelNsrmc;
		private Label labelSsq;
		private TextBox textBoxCWFZR;
		private DateTime ssqs;
		private DateTime ssqz;
		/// <summary>税率选择框所在的行</summary>
		private int comboRow = -1;

		public UserControlLxsds()
		{
			// The size follows the grid: 60 + 96 × 9 = 924 pixels wide and 120 + 24 × 9 = 336
			// high, which leaves room for five rows, the total and the 财务负责人 line.
			Size = new Size(60 + ColumnWidth * Fields.Length, 120 + 24 * (RowCount + 4));
			BackColor = SystemColors.Info;
			Label title = NewLabel(BDDM_MC, 10, 8, Width - 60, 28);
			title.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
			title.TextAlign = ContentAlignment.MiddleCenter;
			labelNsrsbh = NewLabel(string.Empty, 10, 40, 300, 20);
			labelNsrmc = NewLabel(string.Empty, 320, 40, 400, 20);
			labelSsq = NewLabel(string.Empty, 10, 62, 400, 20);
			NewLabel("金额单位：元", Width - 160, 62, 120, 20);
			NewLabel("行次", 10, 88, 30, 24).BorderStyle = BorderStyle.FixedSingle;
			for (int c = 0; c < Fields.Length; c++)
				NewLabel(Captions[c], 40 + c * ColumnWidth, 88, ColumnWidth, 24).BorderStyle = BorderStyle.FixedSingle;
			// The combo starts hidden and appears only over a rate cell; its Leave event writes
			// the choice.
			comboBoxSL = new ComboBox();
			comboBoxSL.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxSL.Visible = false;
			comboBoxSL.Leave += new EventHandler(comboBoxSL_Leave);
			panelContent.Controls.Add(comboBoxSL);
			NewLabel("财务负责人：", 10, 118 + 24 * (RowCount + 1), 90, 20);
			textBoxCWFZR = new TextBox();
			textBoxCWFZR.SetBounds(100, 116 + 24 * (RowCount + 1), 160, 22);
			// The 财务负责人 box shares the cell handler, so typing in it marks the return as changed.
			textBoxCWFZR.TextChanged += new EventHandler(cell_TextChanged);
			panelContent.Controls.Add(textBoxCWFZR);
		}

		private Label NewLabel(string text, int left, int top, int width, int height)
		{
			Label label = new Label();
			label.Text = text;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.SetBounds(left, top, width, height);
			// Each label goes into panelContent straight away; callers only adjust its border or
			// font.
			panelContent.Controls.Add(label);
			return label;
		}

		#region 单元格
		/// <summary>建立各行单元格：明细行可以填写（征收品目、人民币合计、税率、税额由计算或选择得出），合计行只读</summary>
		public void SetArrControl()
		{
			// Builds the grid only once; later calls return at once, so any entry point can call
			// it first.
			if (arrControl != null)
				return;
			arrControl = new TextBox[RowCount + 1, Fields.Length];
			for (int r = 0; r <= RowCount; r++)
			{
				// Row r sits at y = 112 + 24r, so the total row (r = 5) is at 232.
				int top = 112 + r * 24;
				NewLabel(r < RowCount ? (r + 1).ToString() : "合计", 10, top, 30, 24).BorderStyle = BorderStyle.FixedSingle;
				for (int c = 0; c < Fields.Length; c++)
				{
					// Column 0 holds the item code as plain text. Every other column is a numeric
					// EditBox, which Amount relies on when it casts.
					TextBox box = c == 0 ? new TextBox() : new EditBox();
					// Names carry the 1-based row and column, so row 0, column 5 is editBoxR01C06;
					// cell_Enter subtracts 1 from the numbers it reads back from the name.
					box.Name = "editBoxR" + (r + 1).ToString("00") + "C" + (c + 1).ToString("00");
					box.SetBounds(40 + c * ColumnWidth, top, ColumnWidth, 24);
					// The total row and the item, 人民币合计, rate and tax columns are read-only; the
					// rate is set through the combo instead.
					box.ReadOnly = r == RowCount || Fields[c] == "ZSPMDM" || Fields[c] == "RMBHJ" || Fields[c] == "SL" || Fields[c] == "KJSDSE";
					// Rates keep four decimals, so 0.2 shows as 0.2 and 0.0125 as 0.0125.
					if (box is EditBox && Fields[c] == "SL")
					{
						((EditBox)box).DecimalRound = 4;
						((EditBox)box).DecimalFormat = "0.####";
					}
					// The number of people withheld is a whole count with no decimals.
					if (box is EditBox && Fields[c] == "KJSKRC")
					{
						((EditBox)box).Integer = true;
						((EditBox)box).DecimalRound = 0;
						((EditBox)box).DecimalFormat = "0";
					}
					box.TextChanged += new EventHandler(cell_TextChanged);
					box.Leave += new EventHandler(cell_Leave);
					box.Enter += new EventHandler(cell_Enter);
					arrControl[r, c] = box;
					panelContent.Controls.Add(box);
				}
			}
		}

		private EditBox Amount(int row, string field)
		{
			// Casts to EditBox, so it works only for the numeric columns; the ZSPMDM column is a
			// plain TextBox and throws here.
			return (EditBox)arrControl[row, Array.IndexOf(Fields, field)];
		}

		private TextBox ItemCell(int row)
		{
			return arrControl[row, 0];
		}

		private void cell_TextChanged(object sender, EventArgs e)
		{
			// Changes made by code during loading are not counted, and neither are changes to
			// read-only cells such as the item and rate the combo sets.
			if (!loading && !((TextBox)sender).ReadOnly)
			{
				Modified = true;
				TrigZenmetorChangedEvent();
			}
		}

		private void cell_Leave(object sender, EventArgs e)
		{
			// Leaving any cell recalculates the whole page, except while loading or browsing.
			if (!loading && !browsed)
				Calculate();
		}

		private void cell_Enter(object sender, EventArgs e)
		{
			TextBox box = (TextBox)sender;
			int row = GetRowByControlName(box.Name) - 1;
			int column = GetColumnByControlName(box.Name) - 1;
			if (StatusBarPrompt != null)
				StatusBarPrompt.Text = Captions[column];
			// The combo opens only on the rate cell of a detail row, when editing is allowed and
			// assessed rates exist.
			if (Fields[column] == "SL" && row < RowCount && !browsed && Zspm_SL_List != null && Zspm_SL_List.Count > 0)
				ShowComboSL(row, box);
		}

		/// <summary>按规则计算各行与合计行</summary>
		public void Calculate()
		{
			// Does nothing before the grid exists.
			if (arrControl == null)
				return;
			for (int r = 0; r < RowCount; r++)
			{
				Amount(r, "RMBHJ").Value = Amount(r, "BQJFLXE").Value + Amount(r, "WBZHRMB").Value;
				// Example: 100 of interest and 50 of converted foreign currency give 150, and at
				// rate 0.2 the tax is 30.00. Math.Round on a decimal rounds an exact half-cent to
				// the even cent.
				Amount(r, "KJSDSE").Value = Math.Round(Amount(r, "RMBHJ").Value * Amount(r, "SL").Value, 2);
			}
			// The total row sums the seven amount and count columns; its item and rate cells are
			// left as they are.
			foreach (string field in new string[] { "BQTQCKJE", "BQJFLXE", "WBZHRMB", "RMBHJ", "KJSDSE", "KJSKRC", "BQQMYE" })
			{
				decimal sum = 0;
				for (int r = 0; r < RowCount; r++)
					sum += Amount(r, field).Value;
				Amount(RowCount, field).Value = sum;
			}
		}
		#endregion

		#region 税率选择
		/// <summary>税率选择框正在显示</summary>
		public bool isComboSLShowed
		{
			get { return comboBoxSL.Visible; }
		}

		private void ShowComboSL(int row, TextBox box)
		{
			comboRow = row;
			comboBoxSL.Items.Clear();
			// Each entry reads as the rate followed by its item in full-width brackets, in the
			// same order as the lists.
			for (int i = 0; i < Zspm_SL_List.Count; i++)
				comboBoxSL.Items.Add(Zspm_SL_List[i] + "（" + Zspm_Pm_List[i] + "）");
			decimal sl = ((EditBox)box).Value;
			// Defaults to the first entry; the loop then selects the entry that matches both the
			// cell's rate and the row's item, and the last match wins.
			comboBoxSL.SelectedIndex = 0;
			for (int i = 0; i < Zspm_SL_List.Count; i++)
				if (StaticLib.ToDecimal(Zspm_SL_List[i]) == sl && ItemCell(row).Text == (string)Zspm_Pm_List[i])
					comboBoxSL.SelectedIndex = i;
			// Placed exactly over the rate cell and focused, so leaving it fires comboBoxSL_Leave.
			comboBoxSL.SetBounds(box.Left, box.Top, box.Width, box.Height);
			comboBoxSL.Visible = true;
			comboBoxSL.BringToFront();
			comboBoxSL.Focus();
		}

		/// <summary>选定的税率及其品目写入该行，收起选择框</summary>
		public void comboBoxSL_Leave(object sender, EventArgs e)
		{
			// A selection is written only when the combo was opened for a row. The combo is then
			// hidden, comboRow reset to −1 and the page recalculated.
			if (comboRow >= 0 && comboBoxSL.SelectedIndex >= 0)
				SetRowItem(comboRow, comboBoxSL.SelectedIndex);
			comboBoxSL.Visible = false;
			comboRow = -1;
			Calculate();
		}

		private void SetRowItem(int row, int index)
		{
			// The item code and rate come from the same index of the two lists; the row counts as
			// modified unless loading is under way.
			ItemCell(row).Text = (string)Zspm_Pm_List[index];
			Amount(row, "SL").Value = StaticLib.ToDecimal(Zspm_SL_List[index]);
			if (!loading)
				Modified = true;
		}
		#endregion

		#region 装载
		/// <summary>申报表表头：纳税人、所属期（申报月份的上月）</summary>
		public override void LoadZenmetorData()
		{
			SetArrControl();
			// Clearing runs with loading set, so the cleared cells do not count as edits.
			loading = true;
			try
			{
				foreach (TextBox box in arrControl)
				{
					if (box is EditBox)
						((EditBox)box).Value = 0;
					else
						box.Text = string.Empty;
				}
				textBoxCWFZR.Text = string.Empty;
			}
			finally
			{
				loading = false;
			}
			// The period is the whole month before the declaration month, starting on its first
			// day; a declaration in March gives 1 February to the last day of February.
			ssqs = NsrEnvironment.SBNY.AddDays(1 - NsrEnvironment.SBNY.Day).AddMonths(-1);
			ssqz = ssqs.AddMonths(1).AddDays(-1);
			labelNsrsbh.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh;
			labelNsrmc.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc;
			ShowSsq();
			// A freshly cleared page starts unmodified.
			Modified = false;
		}

		private void ShowSsq()
		{
			labelSsq.Text = "税款所属期：" + ssqs.ToString("yyyy年M月d日") + " 至 " + ssqz.ToString("yyyy年M月d日");
		}

		/// <summary>新表的各行取核定的品目与税率；底色</summary>
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			SetArrControl();
			// Only a new return is filled this way: rows 1 to min(list size, 5) get the assessed
			// items and rates in order, and entries beyond the fifth are dropped.
			if (NewModified && Zspm_SL_List != null)
			{
				loading = true;
				try
				{
					for (int i = 0; i < Zspm_SL_List.Count && i < RowCount; i++)
						SetRowItem(i, i);
					Calculate();
				}
				finally
				{
					loading = false;
				}
			}
			initcolor();
		}

		/// <summary>不能填写本表的原因，空串表示可以</summary>
		public string GetLoadError()
		{
			// Always returns empty, so this page never refuses to load.
			return string.Empty;
		}

		/// <summary>只读查看</summary>
		public bool Browsed
		{
			get { return browsed; }
			set
			{
				browsed = value;
				SetArrControl();
				for (int r = 0; r < RowCount; r++)
					for (int c = 0; c < Fields.Length; c++)
						arrControl[r, c].ReadOnly = value || c == 0 || Fields[c] == "RMBHJ" || Fields[c] == "SL" || Fields[c] == "KJSDSE";
				textBoxCWFZR.ReadOnly = value;
				initcolor();
			}
		}

		/// <summary>各单元格底色：可填写白色，其余灰色</summary>
		public void initcolor()
		{
			BackColor = colorGround;
			// A background image is applied only when one is set; a null image leaves the current
			// one in place.
			if (imgGroundColor != null)
				BackgroundImage = imgGroundColor;
			if (arrControl == null)
				return;
			foreach (TextBox box in arrControl)
				SetEditControlBackColor(box);
		}

		/// <summary>从ZenmetorData读入各行（saved：读的是保存的申报表，否则是导入的，算作修改）</summary>
		public void ReadXml(bool saved)
		{
			LxsdsData.Lxsds data = ZenmetorData as LxsdsData.Lxsds;
			SetArrControl();
			// Without a return or its body nothing is read, and Modified keeps its value.
			if (data == null || data.Body == null)
				return;
			loading = true;
			try
			{
				// The period is replaced only when both head dates are present; otherwise the
				// period LoadZenmetorData set stays.
				if (data.Head != null && data.Head.SSQS != null && data.Head.SSQZ != null)
				{
					ssqs = StaticLib.ToDate(data.Head.SSQS, "yyyyMMdd");
					ssqz = StaticLib.ToDate(data.Head.SSQZ, "yyyyMMdd");
					ShowSsq();
				}
				if (data.Body.DataHead != null)
					textBoxCWFZR.Text = data.Body.DataHead.CWFZR;
				for (int r = 0; r < RowCount; r++)
				{
					// Lines past the fifth are ignored, and a row with no line is cleared.
					LxsdsData.TypeLxsdsLine line = data.Body.DataRows != null && r < data.Body.DataRows.Length ? data.Body.DataRows[r] : null;
					ItemCell(r).Text = line == null ? string.Empty : line.ZSPMDM;
					for (int c = 1; c < Fields.Length; c++)
						((EditBox)arrControl[r, c]).Value = line == null ? 0 : StaticLib.ToDecimal(typeof(LxsdsData.TypeLxsdsLine).GetField(Fields[c]).GetValue(line));
				}
				Calculate();
			}
			finally
			{
				loading = false;
			}
			// A saved return loads as unmodified; an imported one counts as a change.
			Modified = !saved;
		}
		#endregion

		#region 保存
		/// <summary>
		/// 保存：fills the return (zenmetor, else a new one) from the page, signs it when the account
		/// signs on saving, writes it to the outbox as SbFileName and makes it the form's data.
		/// </summary>
		public override void Save(object zenmetor)
		{
			Calculate();
			LxsdsData.Lxsds data = zenmetor as LxsdsData.Lxsds;
			if (data == null)
				data = new LxsdsData.Lxsds();
			// Any old signature is dropped before the return is rebuilt, so only the new data is
			// serialized for signing.
			data.CASign = null;
			data.Head = new LxsdsData.TypeHead();
			data.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
			data.Head.NSRMC = NsrBasicInfor.Nsrmc;
			data.Head.SBBDM = BDDM;
			data.Head.SBBMC = BDDM_MC;
			data.Head.SBBLX = "0";
			data.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			data.Head.SSQS = ssqs.ToString("yyyyMMdd");
			data.Head.SSQZ = ssqz.ToString("yyyyMMdd");
			data.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			data.Head.ZSXMDM = "06";
			data.Head.ZSXMMC = "个人所得税";
			// The return's tax is the total withheld, written with the invariant culture like
			// every amount.
			data.Head.SE = Amount(RowCount, "KJSDSE").Value.ToString(CultureInfo.InvariantCulture);
			data.Body = new LxsdsData.TypeBody();
			data.Body.DataHead = new LxsdsData.TypeLxsdsHead();
			data.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
			data.Body.DataHead.ZCLX = NsrBasicInfor.Djlxmc;
			data.Body.DataHead.CWFZR = textBoxCWFZR.Text;
			ArrayList lines = new ArrayList();
			for (int r = 0; r < RowCount; r++)
			{
				// Rows without an item are skipped, and HH numbers the kept lines from 1; if only
				// rows 1 and 3 are filled, they get HH 1 and 2.
				if (ItemCell(r).Text.Length == 0)
					continue;
				LxsdsData.TypeLxsdsLine line = new LxsdsData.TypeLxsdsLine();
				line.HH = (lines.Count + 1).ToString();
				line.ZSPMDM = ItemCell(r).Text;
				for (int c = 1; c < Fields.Length; c++)
					typeof(LxsdsData.TypeLxsdsLine).GetField(Fields[c]).SetValue(line, ((EditBox)arrControl[r, c]).Value.ToString(CultureInfo.InvariantCulture));
				lines.Add(line);
			}
			data.Body.DataRows = (LxsdsData.TypeLxsdsLine[])lines.ToArray(typeof(LxsdsData.TypeLxsdsLine));

			if (NsrEnvironment.SaveCASign)
			{
				// When no password comes back, Save returns before writing anything and the
				// modified flags stay as they were.
				string password = ParentSbxmBase.GetCAPassword();
				if (password == null)
					return;
				// The unsigned return is serialized into the parent's stream before the signature
				// item is made and attached.
				ParentSbxmBase.ZenmetorStream = new MemoryStream();
				StaticLib.Serial(data, ParentSbxmBase.ZenmetorStream);
				data.CASign = new CASign();
				data.CASign.BDList = new CASignItem[] { GetCASignItem(password) };
			}
			// Written to the outbox under the file name the form supplied.
			data.Serial(Path.Combine(NsrEnvironment.ToSendDirectory, SbFileName));
			ZenmetorData = ParentSbxmBase.ZenmetorData = data;
			Modified = false;
			NewModified = false;
		}

		/// <summary>申报表摘要</summary>
		public SbxmAbstract SbxmAbstract
		{
			get
			{
				SbxmAbstract sbxmAbstract = new SbxmAbstract();
				sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
				sbxmAbstract.Nsrmc = NsrBasicInfor.Nsrmc;
				sbxmAbstract.Sbbdm = BDDM;
				sbxmAbstract.Sbbmc = BDDM_MC;
				sbxmAbstract.Sbblx = "0";
				sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
				sbxmAbstract.SSQS = ssqs.ToString("yyyyMMdd");
				sbxmAbstract.SSQZ = ssqz.ToString("yyyyMMdd");
				sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
				sbxmAbstract.ZSXMDM = "06";
				sbxmAbstract.ZSXMMC = "个人所得税";
				// The summary formats the tax with two decimals.
				sbxmAbstract.SE = Amount(RowCount, "KJSDSE").Value.ToString("0.00");
				return sbxmAbstract;
			}
		}
		#endregion

		#region 打印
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
			// Page settings are keyed by SB011 and the account directory.
			new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory).ShowDialog(this);
		}
		#endregion

		protected override string XSLKey
		{
			get { return BDDM; }
		}

		public override void SortControls()
		{
			SortControls(0);
		}
	}
}
