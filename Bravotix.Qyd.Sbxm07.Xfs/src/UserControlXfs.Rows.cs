/*
 * Builds the nine-row grid in code, fills rows from the assessed items or the combo box, and
 * recomputes every figure whenever an item is chosen or a cell is left. Columns A and B change
 * only through comboBoxSjsr, which is moved over the B cell that takes focus. C, E and H are
 * typed, and everything else is computed by Calculate, which pulls the year-to-date figures of the
 * same item from the previous month's return. Save turns the filled rows, numbered from one, and
 * the totals into the data object and sets the return's tax.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Xfs;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.Xfs
{
	/// <summary>
	/// 消费税纳税申报表（SB003，旧表）的其余部分：the rest of UserControlXfs beside its other piece,
	/// laid out as its sibling, the old business tax page (021's
	/// UserControlYys). Nine rows, one per taxed item (征收品目代码 A, 征税项目 B, chosen from the
	/// assessed items in comboBoxSjsr): sales or quantity C, rate D (in percent; Tag holds the rate
	/// as assessed), tax paid on goods bought in or processed E, tax due this month F = C x rate - E
	/// and in the year G, tax paid this month H (typed) and in the year I, tax unpaid this month
	/// J = F - H and in the year K; the year's figures add this month's to those of the month
	/// before (the return filed last month, in the same year). Row 9 holds the totals of E to K.
	/// The declaration's tax (getSeAfterJM) is the unpaid tax of the month.
	/// </summary>
	public partial class UserControlXfs
	{
		/// <summary>征收项目：消费税</summary>
		public static string ZSXMDM = "03";
		public static string ZSXMDM_MC = "消费税";
		/// <summary>申报表代码、名称与类型（0：正常申报）</summary>
		public static string BDDM = "SB003";
		public static string BDDM_MC = "消费税纳税申报表";
		public static string SBBLX = "0";

		/// <summary>本期没有核定的消费税征收品目时引发</summary>
		public event EventHandler a;

		/// <summary>
		/// Totals are not a tenth entry in the arrays but the separate cells cellE9 to cellK9.
		/// </summary>
		private const int rowCount = 9;
		private static readonly string[] titles = { "征收品目代码", "征税项目", "应税消费品销售额（数量）", "适用税率(%)", "外购或委托加工应税消费品已纳税款",
			"应纳税额当月数", "应纳税额累计数", "已纳税额当月数", "已纳税额累计数", "未纳税额当月数", "未纳税额累计数" };
		/// <summary>
		/// There is one width per title, A to K; they add up to 1000, the width of the title label,
		/// so the grid spans x 8 to 1008.
		/// </summary>
		private static readonly int[] widths = { 64, 120, 110, 56, 110, 90, 90, 90, 90, 90, 90 };

		/// <summary>
		/// In each column array the index is the row, 0 to 8.
		/// </summary>
		private TextBox[] cellA = new TextBox[rowCount];
		private TextBox[] cellB = new TextBox[rowCount];
		private EditBox[] cellC = new EditBox[rowCount];
		private EditBox[] cellD = new EditBox[rowCount];
		private EditBox[] cellE = new EditBox[rowCount];
		private EditBox[] cellF = new EditBox[rowCount];
		private EditBox[] cellG = new EditBox[rowCount];
		private EditBox[] cellH = new EditBox[rowCount];
		private EditBox[] cellI = new EditBox[rowCount];
		private EditBox[] cellJ = new EditBox[rowCount];
		private EditBox[] cellK = new EditBox[rowCount];
		private TextBox cellB0;
		private EditBox cellE9, cellF9, cellG9, cellH9, cellI9, cellJ9, cellK9;
		private ComboBox comboBoxSjsr;
		private Label labelSwdjh, labelDnbm, labelSbdw, labelDz, labelKhyh, labelKhyhzh, labelZclx;
		private Label labelSssj1, labelSssj2, labelSbrq, labelCASignContent;
		private PrintingSystem printingSystem;
		private Image imgGround;
		private Color colGround = SbxmBase.ZenmetorBackColor;
		private DateTime ssqs, ssqz;
		/// <summary>减免税审批数据（打开时清空）</summary>
		private object ws_yhjhpj;
		/// <summary>已提示过的信息</summary>
		private ArrayList alPrompts = new ArrayList();

		public UserControlXfs()
		{
			InitializeComponent();
			InitializeComponentComplete();
		}

		#region 界面
		/// <summary>
		/// Bordered labels (the grid headers and the total) are centred; plain ones are left
		/// aligned.
		/// </summary>
		private Label AddLabel(string name, string text, int left, int top, int width, int height, bool border)
		{
			Label label = new Label();
			label.Name = name;
			label.Text = text;
			label.SetBounds(left, top, width, height);
			label.TextAlign = border ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
			if (border)
				label.BorderStyle = BorderStyle.FixedSingle;
			panelContent.Controls.Add(label);
			return label;
		}

		/// <summary>
		/// Head values go three per line: value k sits at column k%3 and line k/3, e.g. k=4 at x
		/// 338, y 88. Column lefts accumulate the widths from x 8, and row i sits at y 184+24i.
		/// Only C, E and H are editable; D stays read-only because it comes from the assessed rate.
		/// The total label spans A to D, and the combo box starts behind the cells until an item
		/// cell takes focus.
		/// </summary>
		private void InitializeComponent()
		{
			panelContent.SuspendLayout();
			Label title = AddLabel("labelTitle", "消费税纳税申报表", 0, 0, 1000, 40, false);
			title.Font = new Font("宋体", 16F, FontStyle.Bold);
			title.TextAlign = ContentAlignment.MiddleCenter;
			AddLabel("labelSssjTitle", "所属时间：", 300, 40, 70, 22, false);
			labelSssj1 = AddLabel("labelSssj1", "", 370, 40, 120, 22, false);
			AddLabel("labelSssjTo", "至", 490, 40, 20, 22, false);
			labelSssj2 = AddLabel("labelSssj2", "", 510, 40, 120, 22, false);
			AddLabel("labelSbrqTitle", "申报日期：", 760, 40, 70, 22, false);
			labelSbrq = AddLabel("labelSbrq", "", 830, 40, 120, 22, false);
			string[] heads = { "税务登记号", "电脑编码", "申报单位", "地址", "开户银行", "帐号", "注册类型" };
			Label[] values = new Label[heads.Length];
			for (int k = 0; k < heads.Length; k++)
			{
				int left = 8 + (k % 3) * 330, top = 64 + (k / 3) * 24;
				AddLabel("labelHead" + k, heads[k] + "：", left, top, 80, 22, false);
				values[k] = AddLabel("labelHeadValue" + k, "", left + 80, top, 240, 22, false);
			}
			labelSwdjh = values[0];
			labelDnbm = values[1];
			labelSbdw = values[2];
			labelDz = values[3];
			labelKhyh = values[4];
			labelKhyhzh = values[5];
			labelZclx = values[6];
			const int gridTop = 140, headHeight = 44, rowHeight = 24;
			int x = 8;
			int[] lefts = new int[widths.Length];
			for (int c = 0; c < widths.Length; c++)
			{
				lefts[c] = x;
				AddLabel("labelColumn" + c, titles[c], x, gridTop, widths[c], headHeight, true);
				x += widths[c];
			}
			for (int i = 0; i < rowCount; i++)
			{
				int top = gridTop + headHeight + i * rowHeight;
				cellA[i] = NewTextBox("cellA" + i, lefts[0], top, widths[0]);
				cellB[i] = NewTextBox("cellB" + i, lefts[1], top, widths[1]);
				EditBox[][] columns = { cellC, cellD, cellE, cellF, cellG, cellH, cellI, cellJ, cellK };
				for (int c = 0; c < columns.Length; c++)
				{
					string letter = "CDEFGHIJK".Substring(c, 1);
					columns[c][i] = NewEditBox("cell" + letter + i, lefts[c + 2], top, widths[c + 2], letter != "C" && letter != "E" && letter != "H");
				}
			}
			cellB0 = cellB[0];
			int totalTop = gridTop + headHeight + rowCount * rowHeight;
			AddLabel("labelTotal", "合计", lefts[0], totalTop, lefts[4] - lefts[0], rowHeight, true);
			cellE9 = NewEditBox("cellE9", lefts[4], totalTop, widths[4], true);
			cellF9 = NewEditBox("cellF9", lefts[5], totalTop, widths[5], true);
			cellG9 = NewEditBox("cellG9", lefts[6], totalTop, widths[6], true);
			cellH9 = NewEditBox("cellH9", lefts[7], totalTop, widths[7], true);
			cellI9 = NewEditBox("cellI9", lefts[8], totalTop, widths[8], true);
			cellJ9 = NewEditBox("cellJ9", lefts[9], totalTop, widths[9], true);
			cellK9 = NewEditBox("cellK9", lefts[10], totalTop, widths[10], true);
			comboBoxSjsr = new ComboBox();
			comboBoxSjsr.Name = "comboBoxSjsr";
			comboBoxSjsr.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxSjsr.Leave += new EventHandler(comboBoxSjsr_Leave);
			panelContent.Controls.Add(comboBoxSjsr);
			comboBoxSjsr.SendToBack();
			AddLabel("labelCASignTitle", "电子签名串", 8, totalTop + rowHeight + 12, 120, 40, true);
			labelCASignContent = AddLabel("labelCASignContent", "", 128, totalTop + rowHeight + 12, 870, 40, true);
			printingSystem = new PrintingSystem();
			panelContent.ResumeLayout(false);
			Name = "UserControlXfs";
			Size = new Size(1030, totalTop + rowHeight + 90);
		}

		private TextBox NewTextBox(string name, int left, int top, int width)
		{
			// Always read-only, so A and B change only through the combo box.
			TextBox box = new TextBox();
			box.Name = name;
			box.AutoSize = false;
			box.ReadOnly = true;
			box.BorderStyle = BorderStyle.FixedSingle;
			box.SetBounds(left, top, width, 24);
			panelContent.Controls.Add(box);
			return box;
		}

		private EditBox NewEditBox(string name, int left, int top, int width, bool readOnly)
		{
			EditBox box = new EditBox();
			box.Name = name;
			box.AutoSize = false;
			box.ReadOnly = readOnly;
			// Read-only cells are left out of the tab order.
			box.TabStop = !readOnly;
			box.SetBounds(left, top, width, 24);
			panelContent.Controls.Add(box);
			return box;
		}
		#endregion

		#region 征税项目
		/// <summary>在征税项目格上打开已核定的征收品目列表</summary>
		private void cellB_GotFocus(object sender, EventArgs e)
		{
			TextBox box = sender as TextBox;
			// Outside the to-send folder the item cannot be changed.
			if (box == null || NsrEnvironment == null || NsrEnvironment.CurFolder != FolderType.ToSend)
				return;
			// The combo box covers the focused cell and remembers it in Tag for the Leave handler.
			comboBoxSjsr.Bounds = box.Bounds;
			comboBoxSjsr.Tag = box;
			comboBoxSjsr.BringToFront();
			// An empty cell shows no selection, and a name not in the list also gives -1.
			comboBoxSjsr.SelectedIndex = box.Text.Length == 0 ? -1 : comboBoxSjsr.FindStringExact(box.Text);
			comboBoxSjsr.Focus();
		}

		/// <summary>选定征收品目后填入代码、名称与税率；选“（删除）”清空该行</summary>
		private void comboBoxSjsr_Leave(object sender, EventArgs e)
		{
			TextBox box = comboBoxSjsr.Tag as TextBox;
			comboBoxSjsr.SendToBack();
			// Clearing Tag makes a repeated Leave find no row and do nothing.
			comboBoxSjsr.Tag = null;
			int i = Array.IndexOf(cellB, box);
			DataRowView item = comboBoxSjsr.SelectedItem as DataRowView;
			if (i < 0 || item == null)
				return;
			// An empty code marks the 删除 entry and clears the row; picking the row's own item
			// again changes nothing but still recalculates.
			string code = item["ZSPMDM"] as string;
			if (code.Length == 0)
				ClearRow(i);
			else if (code != cellA[i].Text)
			{
				// Each item may fill only one row; on a duplicate the row keeps its old item and
				// no recalculation takes place.
				if (Array.Exists(cellA, c => c.Text == code))
				{
					StaticLib.WarningMsg("相同征税项目只能填写一条记录");
					return;
				}
				SetItem(i, code, item["ZSPMMC"] as string, item["SL"] as string);
				cellA[i].Modified = true;
			}
			Calculate();
		}

		private void SetItem(int i, string code, string name, string rate)
		{
			cellA[i].Text = code;
			cellB[i].Text = name;
			decimal sl = StaticLib.ToDecimal(rate);
			// Tag keeps the assessed rate for Calculate and Save, while the shown value is a
			// percentage. So 0.3 displays as 30, and a value above 1 is taken as already in
			// percent.
			cellD[i].Tag = sl.ToString();
			cellD[i].Value = sl > 1 ? sl : sl * 100;
		}

		private void ClearRow(int i)
		{
			// Every number is zeroed, so an emptied row adds nothing to the totals.
			cellA[i].Text = cellB[i].Text = string.Empty;
			cellD[i].Tag = null;
			foreach (EditBox[] column in new EditBox[][] { cellC, cellD, cellE, cellF, cellG, cellH, cellI, cellJ, cellK })
				column[i].Value = 0;
			cellA[i].Modified = true;
		}

		/// <summary>没有保存的申报表时，每个已核定的征收品目占一行</summary>
		private void LoadSzpm()
		{
			// Needs the combo box's DataTable; with none, the rows stay as they are.
			DataTable items = comboBoxSjsr.DataSource as DataTable;
			if (items == null)
				return;
			int i = 0;
			foreach (DataRow item in items.Rows)
				if ((item["ZSPMDM"] as string).Length > 0 && i < rowCount)
					SetItem(i++, item["ZSPMDM"] as string, item["ZSPMMC"] as string, item["SL"] as string);
			Calculate();
		}
		#endregion

		#region 计算
		private void cell_Enter(object sender, EventArgs e)
		{
			Control cell = sender as Control;
			// The row number is the name after its five-letter prefix, e.g. cellC3 gives 3.
			int i = int.Parse(cell.Name.Substring(5));
			// Typing before an item is chosen sends focus back to the item cell.
			if (cellB[i].Text.Length == 0 && NsrEnvironment.CurFolder == FolderType.ToSend)
			{
				StaticLib.PromptMsg("请先选择征税项目");
				cellB[i].Focus();
			}
		}

		private void cell_Leave(object sender, EventArgs e)
		{
			Calculate();
		}

		/// <summary>上月（同一年度）申报的本表中该征收品目的行</summary>
		private TypeXfsZspm PreviousRow(string code)
		{
			// January starts a new year, so there is no earlier figure to add.
			if (ssqs.Month == 1 || ParentSbxmBase == null)
				return null;
			// The previous month is looked up from the period start, and the row is matched by
			// item code; an item missing from that return gives null, which adds zero.
			Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs previous = ParentSbxmBase.GetPreMonthZenmetor(ssqs.ToString("yyyyMM"), typeof(Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs)) as Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs;
			if (previous == null || previous.Body == null || previous.Body.DataRows == null)
				return null;
			foreach (TypeXfsZspm row in previous.Body.DataRows)
				if (row.ZSPMDM == code)
					return row;
			return null;
		}

		/// <summary>计算各行的应纳、未纳税额与累计数，以及合计</summary>
		private void Calculate()
		{
			// Returns outside the to-send folder keep their saved figures.
			if (NsrEnvironment == null || NsrEnvironment.CurFolder != FolderType.ToSend)
				return;
			for (int i = 0; i < rowCount; i++)
			{
				if (cellB[i].Text.Length == 0)
					continue;
				TypeXfsZspm previous = PreviousRow(cellA[i].Text);
				cellF[i].Value = ReportHelper.Round(cellC[i].Value * StaticLib.ToDecimal(cellD[i].Tag) - cellE[i].Value);
				// J must follow F, and G to K use the new F, H and J.
				cellJ[i].Value = cellF[i].Value - cellH[i].Value;
				cellG[i].Value = cellF[i].Value + (previous == null ? 0 : StaticLib.ToDecimal(previous.YJLJS));
				cellI[i].Value = cellH[i].Value + (previous == null ? 0 : StaticLib.ToDecimal(previous.YIJLJS));
				cellK[i].Value = cellJ[i].Value + (previous == null ? 0 : StaticLib.ToDecimal(previous.WJLJS));
			}
			// Totals add all nine rows, filled or not.
			cellE9.Value = Sum(cellE);
			cellF9.Value = Sum(cellF);
			cellG9.Value = Sum(cellG);
			cellH9.Value = Sum(cellH);
			cellI9.Value = Sum(cellI);
			cellJ9.Value = Sum(cellJ);
			cellK9.Value = Sum(cellK);
			TrigZenmetorChangedEvent();
		}

		private static decimal Sum(EditBox[] column)
		{
			decimal sum = 0;
			foreach (EditBox box in column)
				sum += box.Value;
			return sum;
		}

		/// <summary>一行的税额：未纳税额当月数（不小于零）</summary>
		private decimal getOneRowSeAfterJM(int i)
		{
			// An overpaid row (J below zero) counts as zero and does not lower the other rows, so
			// J 500 and -300 give a tax of 500.
			return Math.Max(0, cellJ[i].Value);
		}

		/// <summary>申报表的税额：各行税额之和</summary>
		private decimal getSeAfterJM()
		{
			decimal se = 0;
			for (int i = 0; i < rowCount; i++)
				if (cellB[i].Text.Length > 0)
					se += getOneRowSeAfterJM(i);
			return se;
		}

		public override void PostEditor()
		{
			// Validate lets the focused editor finish its pending value before the recalculation.
			Validate();
			Calculate();
		}
		#endregion

		#region 保存
		/// <summary>把页面上的数据填入申报表（sender：Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs）</summary>
		public override void Save(object sender)
		{
			// Recalculates first so the saved figures match the inputs; sender must be the Xfs
			// object to fill.
			Calculate();
			Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs xfs = sender as Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs;
			xfs.Head = new Bravotix.Qyd.Data.Zenmetor.Xfs.TypeHead();
			xfs.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
			xfs.Head.NSRMC = NsrBasicInfor.Nsrmc;
			xfs.Head.SBBDM = BDDM;
			xfs.Head.SBBMC = BDDM_MC;
			xfs.Head.SBBLX = SBBLX;
			xfs.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			// The period comes from the Tag of the two period labels, not their text, so those
			// Tags must be set before saving.
			xfs.Head.SSQS = labelSssj1.Tag.ToString();
			xfs.Head.SSQZ = labelSssj2.Tag.ToString();
			xfs.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			xfs.Head.ZSXMDM = ZSXMDM;
			xfs.Head.ZSXMMC = ZSXMDM_MC;
			// The tax is the month's unpaid tax from getSeAfterJM, written with the current
			// culture.
			xfs.Head.SE = getSeAfterJM().ToString();
			xfs.Body = new Bravotix.Qyd.Data.Zenmetor.Xfs.TypeBody();
			xfs.Body.DataHead = new TypeXfsHead();
			xfs.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
			xfs.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			xfs.Body.DataHead.SWGLM = NsrBasicInfor.Nsrnm;
			xfs.Body.DataHead.JJLX = string.Empty;
			xfs.Body.DataHead.ZCLX = NsrBasicInfor.Djlxmc;
			xfs.Body.DataHead.DZ = NsrBasicInfor.Jydz;
			xfs.Body.DataHead.KHYH = NsrBasicInfor.Khyhmc;
			xfs.Body.DataHead.KHZH = NsrBasicInfor.Khzh;
			xfs.Body.DataHead.PZHJ = "0";
			xfs.Body.DataHead.CWFZR = string.Empty;
			ArrayList rows = new ArrayList();
			for (int i = 0; i < rowCount; i++)
			{
				if (cellB[i].Text.Length == 0)
					continue;
				TypeXfsZspm row = new TypeXfsZspm();
				// XH counts only filled rows, so if only grid rows 1 and 3 are filled they become
				// 1 and 2.
				row.XH = (rows.Count + 1).ToString();
				row.ZSPMDM = cellA[i].Text;
				row.ZSPMMC = cellB[i].Text;
				row.XSE = cellC[i].Value.ToString();
				// The assessed rate from Tag is saved, not the percentage on screen.
				row.SL = StaticLib.ToDecimal(cellD[i].Tag).ToString();
				row.WGJGYNSE = cellE[i].Value.ToString();
				row.YJDYS = cellF[i].Value.ToString();
				row.YJLJS = cellG[i].Value.ToString();
				row.YIJDYS = cellH[i].Value.ToString();
				row.YIJLJS = cellI[i].Value.ToString();
				row.WJDYS = cellJ[i].Value.ToString();
				row.WJLJS = cellK[i].Value.ToString();
				rows.Add(row);
			}
			xfs.Body.DataRows = (TypeXfsZspm[])rows.ToArray(typeof(TypeXfsZspm));
			xfs.Body.DataXj = new TypeDataXj();
			xfs.Body.DataXj.WGJGYNSE = cellE9.Value.ToString();
			xfs.Body.DataXj.YJDYS = cellF9.Value.ToString();
			xfs.Body.DataXj.YJLJS = cellG9.Value.ToString();
			xfs.Body.DataXj.YIJDYS = cellH9.Value.ToString();
			xfs.Body.DataXj.YIJLJS = cellI9.Value.ToString();
			xfs.Body.DataXj.WJDYS = cellJ9.Value.ToString();
			xfs.Body.DataXj.WJLJS = cellK9.Value.ToString();
			ZenmetorData = xfs;
			// Modified is cleared once the data object holds the page.
			Modified = false;
		}
		#endregion
	}
}
