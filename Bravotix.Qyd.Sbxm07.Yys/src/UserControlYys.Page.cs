/*
 * Builds the main page of the business tax return in code, loads a saved or imported return into
 * it, recalculates it and writes it back. InitializeComponent lays out a header grid, a six-row
 * item table with a subtotal and a total row, one shared dropdown for picking items, and two
 * attachment group boxes. Picking an item through comboBoxSjsr fills the row's code, name and
 * rate. Leaving an input cell runs Calculate, which pulls the deductions from
 * UserControlJCMXGridSB004, applies the exemption and rebuilds the totals. The calculating flag is
 * shared by loading, clearing and Calculate, so recalculation never runs over half-filled rows.
 * Save reads the same cells back into the return data and clears the modified state.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor.Yys;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Yys
{
	/// <summary>
	/// 上海市营业税纳税申报表（SB004）的主表页：the rest of the class, for its callers
	/// (FormYys, UserControlYys.cs, the statics ReCalculateZenmetor uses), as the old form of
	/// part 021. Six item rows, columns A 征收品目代码, B 征税项目, C 营业额, D 减除额 (from the
	/// 减除项目明细表), E 免税额, F 应税营业额 = C − D − E, G 税率 (%, the fraction in Tag), H 应缴当月数
	/// = F × 税率 (0 under the small-business exemption), I 应缴累计数, J 已缴当月数, K 已缴累计数,
	/// L 未缴当月数 = H − J, M 未缴累计数; row 10 the 小计, row 14 the 合计 of the tax columns.
	/// The small-business exemption (MZ) holds when the month's turnover of all business tax
	/// returns, this one and the others of the month (FormYys.XSESum), stays within the limit.
	/// </summary>
	public partial class UserControlYys
	{
		/// <summary>
		/// Every per-column array below has this length, and the loops over rows, ClearRow, CopyRow
		/// and the row shift in SetItem all depend on it.
		/// </summary>
		private const int RowCount = 6;
		/// <summary>
		/// These three arrays are indexed by the same column position. Positions 0 and 1 (A, B) are
		/// TextBoxes and positions 2 to 12 are EditBoxes, which is why InitializeComponent adds 2
		/// when it maps an EditBox column to its name, width and left edge.
		/// </summary>
		private static readonly string[] columnNames = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M" };
		private static readonly string[] columnTitles = { "征收品目代码", "征税项目", "营业额", "减除额", "免税额", "应税营业额", "税率(%)",
			"应缴当月数", "应缴累计数", "已缴当月数", "已缴累计数", "未缴当月数", "未缴累计数" };
		/// <summary>
		/// The widths add up to 1020 pixels. The table starts at x = 48, so it ends at 1068, just
		/// inside the control width of 1072 set at the end of InitializeComponent.
		/// </summary>
		private static readonly int[] columnWidths = { 60, 110, 84, 80, 76, 84, 46, 80, 80, 80, 80, 80, 80 };

		private TextBox[] cellA = new TextBox[RowCount];
		private TextBox[] cellB = new TextBox[RowCount];
		private EditBox[] cellC = new EditBox[RowCount];
		private EditBox[] cellD = new EditBox[RowCount];
		private EditBox[] cellE = new EditBox[RowCount];
		private EditBox[] cellF = new EditBox[RowCount];
		private EditBox[] cellG = new EditBox[RowCount];
		private EditBox[] cellH = new EditBox[RowCount];
		private EditBox[] cellI = new EditBox[RowCount];
		private EditBox[] cellJ = new EditBox[RowCount];
		private EditBox[] cellK = new EditBox[RowCount];
		private EditBox[] cellL = new EditBox[RowCount];
		private EditBox[] cellM = new EditBox[RowCount];
		/// <summary>
		/// These are aliases of the first array elements, assigned in InitializeComponent. The
		/// Modified setter uses cellA0 to flag the page as changed.
		/// </summary>
		private TextBox cellA0, cellB0, cellB1, cellB2, cellB3, cellB4, cellB5;
		private EditBox cellC0;
		private EditBox cellC10, cellD10, cellE10, cellF10, cellH10, cellI10, cellJ10, cellK10, cellL10, cellM10;
		private EditBox cellH14, cellI14, cellJ14, cellK14, cellL14, cellM14;

		private TextBox textBoxSwdjh, textBoxDnbm, textBoxSbdw, textBoxDz, textBoxKhyh, textBoxKhyhzh, textBoxZclx, textBoxJjlx, textboxSwglm;
		private TextBox textBoxSsq, textBoxSbrq;
		private Label labelMZ;
		private ComboBox comboBoxSjsr;
		private GroupBox groupBoxAttach, groupBoxAttach2;
		private Label labelCGL, labelCRC, labelCglFs, labelKcfpqd, labelKcfpqdCRC, labelKcfpqdFs;
		private EditBox textBoxCglJe, labelKcfpqdJe;
		private LinkLabel Labellink1, linkLabelDelete;
		private Label labelCASignContent;
		private DevExpress.XtraPrinting.PrintingSystem printingSystem;

		private Color colGround = Color.White;
		private Image imgGround;
		private WS_YHJHPJ ws_yhjhpj;
		private bool existsAttachment;
		private bool existsAttachment2;
		/// <summary>
		/// This is the exemption flag. Calculate sets it from the turnover, and LoadZenmetorFile
		/// sets it from the saved rows. MZ exposes it, and Save writes it into every row.
		/// </summary>
		private bool mz;
		/// <summary>
		/// This is a re-entrancy guard. While it is true, Calculate returns at once. Loading and
		/// clearing set it, so any recalculation triggered during those steps cannot overwrite
		/// values that are only partly in place.
		/// </summary>
		private bool calculating;
		/// <summary>征收品目：ZSPMDM, ZSPMMC, SL（首行“（删除）”）</summary>
		private DataTable szpmTable;

		/// <summary>已发送申报表的申报序号</summary>
		public string SentSbxmNo;
		/// <summary>目录版本（文件名的SB后一位）</summary>
		public string Version = "1";
		/// <summary>状态栏：显示当前单元格的提示</summary>
		public StatusBar StatusBarPrompt;

		public UserControlYys()
		{
			// The whole layout is built in code by InitializeComponent below. No designer file
			// supplies the controls.
			InitializeComponent();
		}

		#region 界面
		private static TextBox NewTextBox(string name, int x, int y, int width)
		{
			// Header and item-name boxes are always read-only. The user changes item names only
			// through the dropdown.
			TextBox textBox = new TextBox();
			textBox.Name = name;
			textBox.Location = new Point(x, y);
			textBox.Size = new Size(width, 21);
			textBox.ReadOnly = true;
			textBox.BorderStyle = BorderStyle.FixedSingle;
			return textBox;
		}

		private EditBox NewEditBox(string name, int x, int y, int width)
		{
			EditBox editBox = new EditBox();
			editBox.Name = name;
			editBox.Location = new Point(x, y);
			editBox.Size = new Size(width, 21);
			// Every EditBox, including the subtotal, total and attachment amount boxes, shares
			// this one Validated handler.
			editBox.Validated += new EventHandler(UserControlYys_Validated);
			return editBox;
		}

		private static Label NewLabel(string text, int x, int y, int width, int height)
		{
			Label label = new Label();
			// The name is built from the position, so two labels at the same coordinates would get
			// the same name.
			label.Name = "label" + x + "_" + y;
			label.Text = text;
			label.Location = new Point(x, y);
			label.Size = new Size(width, height);
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.BorderStyle = BorderStyle.FixedSingle;
			return label;
		}

		private void InitializeComponent()
		{
			printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
			ArrayList controls = new ArrayList();

			Label labelTitle = NewLabel("上海市营业税纳税申报表", 0, 4, 1040, 32);
			labelTitle.BorderStyle = BorderStyle.None;
			labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold);
			controls.Add(labelTitle);

			string[] heads = { "纳税人识别号", "电脑编码", "申报单位", "地址", "开户银行", "帐号", "注册类型", "经济类型", "税务管理码", "所属期", "填表日期" };
			TextBox[] headBoxes = new TextBox[heads.Length];
			for (int i = 0; i < heads.Length; i++)
			{
				int x = 8 + (i % 3) * 344;
				int y = 44 + (i / 3) * 24;
				Label label = NewLabel(heads[i], x, y, 90, 21);
				controls.Add(label);
				headBoxes[i] = NewTextBox("textBoxHead" + i, x + 92, y, 246);
				controls.Add(headBoxes[i]);
			}
			textBoxSwdjh = headBoxes[0]; textBoxDnbm = headBoxes[1]; textBoxSbdw = headBoxes[2]; textBoxDz = headBoxes[3];
			textBoxKhyh = headBoxes[4]; textBoxKhyhzh = headBoxes[5]; textBoxZclx = headBoxes[6]; textBoxJjlx = headBoxes[7];
			textboxSwglm = headBoxes[8]; textBoxSsq = headBoxes[9]; textBoxSbrq = headBoxes[10];

			int top = 148;
			int[] lefts = new int[columnNames.Length];
			int left = 48;
			for (int c = 0; c < columnNames.Length; c++)
			{
				lefts[c] = left;
				controls.Add(NewLabel(columnTitles[c] + "\r\n" + (c + 1), left, top, columnWidths[c], 36));
				left += columnWidths[c];
			}
			for (int r = 0; r < RowCount; r++)
			{
				int y = top + 36 + r * 22;
				controls.Add(NewLabel((r + 1).ToString(), 8, y, 40, 21));
				cellA[r] = NewTextBox("cellA" + r, lefts[0], y, columnWidths[0]);
				cellB[r] = NewTextBox("cellB" + r, lefts[1], y, columnWidths[1]);
				cellB[r].GotFocus += new EventHandler(cellB_GotFocus);
				controls.Add(cellA[r]);
				controls.Add(cellB[r]);
				EditBox[][] columns = { cellC, cellD, cellE, cellF, cellG, cellH, cellI, cellJ, cellK, cellL, cellM };
				for (int c = 0; c < columns.Length; c++)
				{
					columns[c][r] = NewEditBox("cell" + columnNames[c + 2] + r, lefts[c + 2], y, columnWidths[c + 2]);
					controls.Add(columns[c][r]);
				}
				cellG[r].DecimalFormat = "##0.##";
				cellG[r].Tag = "0";
				foreach (EditBox editBox in new EditBox[] { cellC[r], cellE[r], cellJ[r] })
				{
					editBox.Leave += new EventHandler(cell_Leave);
					editBox.Enter += new EventHandler(cell_Enter);
				}
				cellC[r].ToolTip = "请先选择“征税项目”，再填写“营业额”";
				cellJ[r].ToolTip = "“已交当月数”是指属于本所属时间的已交税款，“未交当月数” 是本月实际需缴纳的税款。";
			}
			cellA0 = cellA[0]; cellC0 = cellC[0];
			cellB0 = cellB[0]; cellB1 = cellB[1]; cellB2 = cellB[2]; cellB3 = cellB[3]; cellB4 = cellB[4]; cellB5 = cellB[5];

			int ySum = top + 36 + RowCount * 22;
			controls.Add(NewLabel("小计", 8, ySum, lefts[2] - 8, 21));
			cellC10 = NewEditBox("cellC10", lefts[2], ySum, columnWidths[2]);
			cellD10 = NewEditBox("cellD10", lefts[3], ySum, columnWidths[3]);
			cellE10 = NewEditBox("cellE10", lefts[4], ySum, columnWidths[4]);
			cellF10 = NewEditBox("cellF10", lefts[5], ySum, columnWidths[5]);
			cellH10 = NewEditBox("cellH10", lefts[7], ySum, columnWidths[7]);
			cellI10 = NewEditBox("cellI10", lefts[8], ySum, columnWidths[8]);
			cellJ10 = NewEditBox("cellJ10", lefts[9], ySum, columnWidths[9]);
			cellK10 = NewEditBox("cellK10", lefts[10], ySum, columnWidths[10]);
			cellL10 = NewEditBox("cellL10", lefts[11], ySum, columnWidths[11]);
			cellM10 = NewEditBox("cellM10", lefts[12], ySum, columnWidths[12]);
			int yTotal = ySum + 22;
			controls.Add(NewLabel("合计", 8, yTotal, lefts[7] - 8, 21));
			cellH14 = NewEditBox("cellH14", lefts[7], yTotal, columnWidths[7]);
			cellI14 = NewEditBox("cellI14", lefts[8], yTotal, columnWidths[8]);
			cellJ14 = NewEditBox("cellJ14", lefts[9], yTotal, columnWidths[9]);
			cellK14 = NewEditBox("cellK14", lefts[10], yTotal, columnWidths[10]);
			cellL14 = NewEditBox("cellL14", lefts[11], yTotal, columnWidths[11]);
			cellM14 = NewEditBox("cellM14", lefts[12], yTotal, columnWidths[12]);
			controls.AddRange(new Control[] { cellC10, cellD10, cellE10, cellF10, cellH10, cellI10, cellJ10, cellK10, cellL10, cellM10,
				cellH14, cellI14, cellJ14, cellK14, cellL14, cellM14 });

			labelMZ = NewLabel("本期营业额未超过规定限额，享受小微企业暂免征收营业税政策", 8, yTotal + 28, 600, 21);
			labelMZ.BorderStyle = BorderStyle.None;
			labelMZ.TextAlign = ContentAlignment.MiddleLeft;
			labelMZ.ForeColor = Color.DarkRed;
			labelMZ.Visible = false;
			controls.Add(labelMZ);

			comboBoxSjsr = new ComboBox();
			comboBoxSjsr.Name = "comboBoxSjsr";
			comboBoxSjsr.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxSjsr.Size = new Size(columnWidths[1], 21);
			comboBoxSjsr.Location = new Point(lefts[1], top + 36);
			comboBoxSjsr.Visible = false;
			comboBoxSjsr.SelectionChangeCommitted += new EventHandler(comboBoxSjsr_SelectionChangeCommitted);
			comboBoxSjsr.Leave += new EventHandler(comboBoxSjsr_Leave);
			controls.Add(comboBoxSjsr);

			int yAttach = yTotal + 56;
			groupBoxAttach = new GroupBox();
			groupBoxAttach.Name = "groupBoxAttach";
			groupBoxAttach.Text = "运输发票开具清单";
			groupBoxAttach.Location = new Point(8, yAttach);
			groupBoxAttach.Size = new Size(500, 70);
			labelCGL = NewLabel("", 8, 18, 240, 21); labelCGL.Name = "labelCGL";
			labelCRC = NewLabel("", 252, 18, 240, 21); labelCRC.Name = "labelCRC";
			labelCglFs = NewLabel("", 8, 42, 100, 21); labelCglFs.Name = "labelCglFs";
			textBoxCglJe = NewEditBox("textBoxCglJe", 112, 42, 140);
			textBoxCglJe.ReadOnly = true;
			Labellink1 = new LinkLabel();
			Labellink1.Name = "Labellink1";
			Labellink1.Text = "删除附件";
			Labellink1.Location = new Point(400, 44);
			Labellink1.LinkClicked += new LinkLabelLinkClickedEventHandler(Labellink1_LinkClicked);
			groupBoxAttach.Controls.AddRange(new Control[] { labelCGL, labelCRC, labelCglFs, textBoxCglJe, Labellink1 });
			groupBoxAttach.Visible = false;
			controls.Add(groupBoxAttach);

			groupBoxAttach2 = new GroupBox();
			groupBoxAttach2.Name = "groupBoxAttach2";
			groupBoxAttach2.Text = "货物运输业营业额扣除发票清单";
			groupBoxAttach2.Location = new Point(520, yAttach);
			groupBoxAttach2.Size = new Size(500, 70);
			labelKcfpqd = NewLabel("", 8, 18, 240, 21); labelKcfpqd.Name = "labelKcfpqd";
			labelKcfpqdCRC = NewLabel("", 252, 18, 240, 21); labelKcfpqdCRC.Name = "labelKcfpqdCRC";
			labelKcfpqdFs = NewLabel("", 8, 42, 100, 21); labelKcfpqdFs.Name = "labelKcfpqdFs";
			labelKcfpqdJe = NewEditBox("labelKcfpqdJe", 112, 42, 140);
			labelKcfpqdJe.ReadOnly = true;
			linkLabelDelete = new LinkLabel();
			linkLabelDelete.Name = "linkLabelDelete";
			linkLabelDelete.Text = "删除附件";
			linkLabelDelete.Location = new Point(400, 44);
			linkLabelDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelDelete_LinkClicked);
			groupBoxAttach2.Controls.AddRange(new Control[] { labelKcfpqd, labelKcfpqdCRC, labelKcfpqdFs, labelKcfpqdJe, linkLabelDelete });
			groupBoxAttach2.Visible = false;
			controls.Add(groupBoxAttach2);

			labelCASignContent = NewLabel("", 100, yAttach + 80, 900, 34);
			labelCASignContent.Name = "labelCASignContent";
			labelCASignContent.BorderStyle = BorderStyle.None;
			labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
			controls.Add(labelCASignContent);

			panelContent.Controls.AddRange((Control[])controls.ToArray(typeof(Control)));
			Name = "UserControlYys";
			Size = new Size(1072, yAttach + 140);
			Load += new EventHandler(UserControlYys_Load);
		}
		#endregion

		#region 属性
		/// <summary>该控件背景图</summary>
		public Image imgGroundColor
		{
			get { return imgGround; }
			set { imgGround = value; }
		}

		/// <summary>该控件背景颜色</summary>
		public Color colorGround
		{
			get { return colGround; }
			set { colGround = value; }
		}

		/// <summary>申报表文件名：SB版本_纳税人识别号_SB004_SB004_申报月份.xml</summary>
		public string SBFileName
		{
			get
			{
				return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_"
					+ NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}

		public bool ExistsAttachment
		{
			get { return existsAttachment; }
			set { existsAttachment = value; }
		}

		public bool ExistsAttachment2
		{
			get { return existsAttachment2; }
			set { existsAttachment2 = value; }
		}

		/// <summary>修改标志：any box of the page changed since it was loaded or saved</summary>
		public bool Modified
		{
			get
			{
				foreach (Control c in panelContent.Controls)
				{
					EditBox eb = c as EditBox;
					if (eb != null && eb.IsModified)
						return true;
					TextBoxBase tb = c as TextBoxBase;
					if (tb != null && tb.Modified)
						return true;
				}
				return false;
			}
			set
			{
				// Setting true only marks the first code cell, and that is enough to make the
				// getter report a change. Setting false clears the flag on every direct child.
				if (value)
				{
					cellA0.Modified = true;
					return;
				}
				foreach (Control c in panelContent.Controls)
				{
					EditBox eb = c as EditBox;
					if (eb != null)
						eb.IsModified = false;
					TextBoxBase tb = c as TextBoxBase;
					if (tb != null)
						tb.Modified = false;
				}
			}
		}

		/// <summary>享受小微企业暂免征收营业税（XWQYJMBZ）</summary>
		public bool MZ
		{
			get { return mz; }
		}

		/// <summary>营业额：the 营业额 of the six rows</summary>
		public decimal Yye
		{
			get
			{
				// Every row is summed, empty ones included. ClearRow keeps empty rows at 0, so
				// they add nothing.
				decimal yye = 0;
				for (int i = 0; i < RowCount; i++)
					yye += cellC[i].Value;
				return yye;
			}
		}

		/// <summary>税额：each row's 未缴当月数 after the approved relief of its item (WS_YHJHPJ)</summary>
		public decimal SE
		{
			get
			{
				decimal se = 0;
				// Only rows with an item name count, which matches the rows Save writes out.
				for (int i = 0; i < RowCount; i++)
					if (cellB[i].Text.Trim().Length > 0)
						se += GetRowSe(i);
				return se;
			}
		}

		private decimal GetRowSe(int i)
		{
			// This looks up the relief approved for the row's item over the period. Without such
			// relief, the row's tax is its 未缴当月数 unchanged.
			WS_YHJHPJRow row = GetYhjhpjRow(Ws_Yhjhpj, cellA[i].Text.Trim(), SSQS, SSQZ);
			if (row == null)
				return cellL[i].Value;
			return GetOneRowSeAfterJM(row, cellF[i].Value, StaticLib.ToDecimal(cellG[i].Tag), cellJ[i].Value, cellL[i].Value);
		}

		/// <summary>需要计算带征的信息：one entry a filled row</summary>
		public ArrayList DZInfos
		{
			get
			{
				ArrayList al = new ArrayList(RowCount);
				for (int i = 0; i < RowCount; i++)
				{
					// A row needs both code and name. SetItem always fills the two together, so
					// normally this equals "row has an item".
					if (cellA[i].Text.Length == 0 || cellB[i].Text.Length == 0)
						continue;
					al.Add(new DZInfo(TaxItemCode, cellA[i].Text, cellF[i].Value, GetRowSe(i)));
				}
				return al;
			}
		}

		/// <summary>申报项目摘要信息</summary>
		public SbxmAbstract SbxmAbstract
		{
			get
			{
				SbxmAbstract sa = new SbxmAbstract();
				sa.Nsrmc = NsrBasicInfor.Nsrmc;
				sa.Nsrsbh = NsrBasicInfor.Nsrsbh;
				sa.Sbbdm = FormCode;
				sa.Sbbmc = FormName;
				// Attachment codes and names are appended comma-separated in the same order, so
				// the two lists stay aligned.
				if (ExistsAttachment)
				{
					sa.Sbbdm += "," + AttachmentFormCode;
					sa.Sbbmc += "," + AttachmentFormName;
				}
				if (ExistsAttachment2)
				{
					sa.Sbbdm += ",PB011";
					sa.Sbbmc += ",货物运输业营业额扣除发票清单";
				}
				sa.Sbblx = ReturnTypeCode;
				sa.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
				sa.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
				sa.SE = SE.ToString();
				sa.SSQS = SSQS.ToString("yyyyMMdd");
				sa.SSQZ = SSQZ.ToString("yyyyMMdd");
				sa.ZSXMDM = TaxItemCode;
				sa.ZSXMMC = TaxItemName;
				return sa;
			}
		}

		private WS_YHJHPJ Ws_Yhjhpj
		{
			get
			{
				// The relief data is read from its file on first use and cached. If no file name
				// comes back, nothing is loaded and the lookup is tried again on the next access.
				if (ws_yhjhpj == null)
				{
					string file = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "WS_YHJHPJ");
					if (file.Length > 0)
						ws_yhjhpj = StaticLib.DeSerialize(file, typeof(WS_YHJHPJ)) as WS_YHJHPJ;
				}
				return ws_yhjhpj;
			}
		}
		#endregion

		#region 减免
		/// <summary>
		/// 营业税（02）该品目在所属期内有效的减免核定：the row of the item whose 所属日期 covers the
		/// whole period (yyyyMM); the last such row when there are several, null when none.
		/// </summary>
		public static WS_YHJHPJRow GetYhjhpjRow(WS_YHJHPJ yhjhpj, string zspmdm, DateTime ssqs, DateTime ssqz)
		{
			WS_YHJHPJRow result = null;
			// No data means no relief, and callers fall back to the unpaid amount.
			if (yhjhpj == null || yhjhpj.YHJHPJ == null)
				return null;
			// The yyyyMM strings have a fixed width, so comparing them as strings orders them by
			// month. A row qualifies when it starts in or before the period's first month and ends
			// in or after its last month. Because later matches overwrite earlier ones, the last
			// match in file order wins.
			foreach (WS_YHJHPJRow row in yhjhpj.YHJHPJ)
				if (row.TaxItemCode == TaxItemCode && row.TaxCategoryCode == zspmdm
					&& string.Compare(row.SSRQS, ssqs.ToString("yyyyMM")) <= 0 && string.Compare(row.SSRQZ, ssqz.ToString("yyyyMM")) >= 0)
					result = row;
			return result;
		}

		/// <summary>
		/// 一行减免后的税额：no relief when the unpaid amount is 0 or less; a fixed amount (SYE) comes
		/// off the unpaid amount; a relief ratio (PZFD) gives 应税营业额 × 税率 × (1 − PZFD) − 已缴; a
		/// reduced rate (PZJMSL) gives 应税营业额 × (税率 − PZJMSL) − 已缴. Never below 0.
		/// </summary>
		public static decimal GetOneRowSeAfterJM(WS_YHJHPJRow row, decimal nsyye, decimal sl, decimal yijdys, decimal wjdys)
		{
			// The first filled field decides, in the order SYE, PZFD, PZJMSL. For example, with 未缴
			// 500 and SYE 200 the result is 300, and with SYE 800 it is 0. With 应税营业额 10000, rate
			// 0.05, PZFD 0.5 and 已缴 100, the result is 10000 × 0.05 × 0.5 − 100 = 150. With PZJMSL
			// 0.02 instead, it is 10000 × 0.03 − 100 = 200.
			decimal se;
			if (row == null || wjdys <= 0)
				se = wjdys;
			else if (row.SYE != null && row.SYE.Length > 0)
			{
				decimal yje = StaticLib.ToDecimal(row.SYE);
				se = yje <= wjdys ? wjdys - yje : 0;
			}
			else if (row.PZFD != null && row.PZFD.Length > 0)
				se = Math.Round(nsyye * sl * (1 - StaticLib.ToDecimal(row.PZFD)) - yijdys, 2, MidpointRounding.AwayFromZero);
			else if (row.PZJMSL != null && row.PZJMSL.Length > 0)
				se = Math.Round(nsyye * (sl - StaticLib.ToDecimal(row.PZJMSL)) - yijdys, 2, MidpointRounding.AwayFromZero);
			else
				se = wjdys;
			return se < 0 ? 0 : se;
		}

		/// <summary>
		/// 小微企业暂免征收营业税：from August 2013 a month's turnover up to 20 000 yuan, from October
		/// 2014 up to 30 000 yuan (three times that for a quarter), counted over all the business tax
		/// returns of the period.
		/// </summary>
		public static bool IsSmallBusinessExempt(decimal yye, DateTime ssqs, DateTime ssqz)
		{
			if (ssqs < new DateTime(2013, 8, 1))
				return false;
			// This counts the calendar months from start to end, inclusive. A period from month 1
			// to month 3 of one year gives 0 × 12 + 3 − 1 + 1 = 3, so the later limit becomes
			// 30000 × 3 = 90000.
			int months = (ssqz.Year - ssqs.Year) * 12 + ssqz.Month - ssqs.Month + 1;
			decimal limit = (ssqs < new DateTime(2014, 10, 1) ? 20000m : 30000m) * months;
			// Turnover exactly at the limit still counts as exempt.
			return yye <= limit;
		}
		#endregion

		#region 载入
		/// <summary>初始化申报表数据：the head, the items of the assessment, empty rows</summary>
		public void InitData()
		{
			textBoxSwdjh.Text = NsrBasicInfor.Nsrsbh;
			textBoxDnbm.Text = NsrBasicInfor.Nsrnm;
			textBoxSbdw.Text = NsrBasicInfor.Nsrmc;
			textBoxDz.Text = NsrBasicInfor.Jydz;
			textBoxKhyh.Text = NsrBasicInfor.Khyhmc;
			textBoxKhyhzh.Text = NsrBasicInfor.Khzh;
			textBoxZclx.Text = NsrBasicInfor.Djlxmc;
			// The 税务管理码 box shows the same 电脑编码 value as textBoxDnbm.
			textboxSwglm.Text = NsrBasicInfor.Nsrnm;
			textBoxSsq.Text = SSQS.ToString("yyyy年MM月dd日") + " 至 " + SSQZ.ToString("yyyy年MM月dd日");
			textBoxSbrq.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");

			szpmTable = new DataTable("SZPM");
			szpmTable.Columns.Add("ZSPMDM");
			szpmTable.Columns.Add("ZSPMMC");
			szpmTable.Columns.Add("SL");
			// The first row has an empty code. Selecting it makes SetItem delete the row instead
			// of filling it.
			szpmTable.Rows.Add(new object[] { "", "（删除）", "" });
			if (DJ_SZPM07 != null && DJ_SZPM07.SZPM != null)
				foreach (DJ_SZPMRow row in DJ_SZPM07.SZPM)
				{
					// Only items of this tax item that pass both checks from the base classes,
					// including the period check, are offered.
					if (row.ZSXMDM != TaxItemCode || !ParentSbxmBase.ValidateSZPM(row) || !SbxmBase.ValidateSZPMSSQ(row, SSQS, SSQZ))
						continue;
					// Duplicate codes are skipped. A quote in the code is doubled so that the
					// DataTable filter expression stays valid.
					if (szpmTable.Select("ZSPMDM='" + row.ZSPMDM.Replace("'", "''") + "'").Length == 0)
						szpmTable.Rows.Add(new object[] { row.ZSPMDM, row.ZSPMDM_MC, row.SL });
				}
			comboBoxSjsr.DataSource = szpmTable;
			comboBoxSjsr.ValueMember = "ZSPMDM";
			comboBoxSjsr.DisplayMember = "ZSPMMC";

			// The guard stays on while rows and totals are zeroed, so no recalculation runs over a
			// half-cleared table.
			calculating = true;
			for (int i = 0; i < RowCount; i++)
				ClearRow(i);
			foreach (EditBox editBox in new EditBox[] { cellC10, cellD10, cellE10, cellF10, cellH10, cellI10, cellJ10, cellK10, cellL10, cellM10,
				cellH14, cellI14, cellJ14, cellK14, cellL14, cellM14 })
				editBox.Value = 0;
			calculating = false;
			// The exemption notice and both attachment boxes are reset so that nothing from a
			// previously loaded return shows.
			mz = false;
			labelMZ.Visible = false;
			ExistsAttachment = ExistsAttachment2 = false;
			groupBoxAttach.Visible = groupBoxAttach2.Visible = false;
		}

		private void ClearRow(int i)
		{
			// Tag is reset together with the shown rate. Calculate reads the rate from Tag, not
			// from the cell's value.
			cellA[i].Text = "";
			cellB[i].Text = "";
			cellG[i].Tag = "0";
			foreach (EditBox[] column in new EditBox[][] { cellC, cellD, cellE, cellF, cellG, cellH, cellI, cellJ, cellK, cellL, cellM })
				column[i].Value = 0;
		}

		/// <summary>将申报表数据（ZenmetorData）加载到页面</summary>
		public override void LoadZenmetorData()
		{
			BusinessTaxReturnData yys = ZenmetorData as BusinessTaxReturnData;
			if (yys != null)
				LoadZenmetorFile(yys, false);
		}

		/// <summary>
		/// 将申报表加载到页面：the rows, the totals, the attachments and the exemption flag of a saved
		/// or an imported return; an imported one (imported) is recalculated and counts as changed.
		/// </summary>
		public void LoadZenmetorFile(BusinessTaxReturnData yys, bool imported)
		{
			if (yys == null || yys.Body == null)
				return;
			// Rows are cleared first so that a return with fewer rows leaves no values behind.
			// Rows beyond six in the file are ignored.
			calculating = true;
			for (int i = 0; i < RowCount; i++)
				ClearRow(i);
			mz = false;
			if (yys.Body.DataRows != null)
				for (int i = 0; i < yys.Body.DataRows.Length && i < RowCount; i++)
				{
					TypeYysZspm row = yys.Body.DataRows[i];
					cellA[i].Text = row.ZSPMDM;
					cellB[i].Text = row.ZSPMMC;
					cellC[i].Value = StaticLib.ToDecimal(row.YYE);
					cellD[i].Value = StaticLib.ToDecimal(row.JCE);
					cellE[i].Value = StaticLib.ToDecimal(row.MSE);
					cellF[i].Value = StaticLib.ToDecimal(row.NSYYE);
					decimal sl = StaticLib.ToDecimal(row.SL);
					// The stored rate is a fraction. Tag keeps it for calculation, and the cell
					// shows it times 100; for example, 0.05 shows as 5.
					cellG[i].Tag = sl.ToString();
					cellG[i].Value = sl * 100;
					cellH[i].Value = StaticLib.ToDecimal(row.YJDYS);
					cellI[i].Value = StaticLib.ToDecimal(row.YJLJS);
					cellJ[i].Value = StaticLib.ToDecimal(row.YIJDYS);
					cellK[i].Value = StaticLib.ToDecimal(row.YIJLJS);
					cellL[i].Value = StaticLib.ToDecimal(row.WJDYS);
					cellM[i].Value = StaticLib.ToDecimal(row.WJLJS);
					// The page is treated as exempt if any saved row carries the flag. Save writes
					// the same flag to every row.
					mz |= row.XWQYJMBZ == "1";
				}
			if (yys.Body.DataXj != null)
			{
				// The saved subtotals fill both the 小计 and the 合计 line, since Calculate keeps them
				// equal. The turnover subtotals C10 to F10 are set only when Calculate runs.
				cellH10.Value = cellH14.Value = StaticLib.ToDecimal(yys.Body.DataXj.YJDYS);
				cellI10.Value = cellI14.Value = StaticLib.ToDecimal(yys.Body.DataXj.YJLJS);
				cellJ10.Value = cellJ14.Value = StaticLib.ToDecimal(yys.Body.DataXj.YIJDYS);
				cellK10.Value = cellK14.Value = StaticLib.ToDecimal(yys.Body.DataXj.YIJLJS);
				cellL10.Value = cellL14.Value = StaticLib.ToDecimal(yys.Body.DataXj.WJDYS);
				cellM10.Value = cellM14.Value = StaticLib.ToDecimal(yys.Body.DataXj.WJLJS);
			}
			// An attachment counts as present only when its part exists in the saved FJ node.
			ExistsAttachment = yys.FJ != null && yys.FJ.PB006 != null;
			ExistsAttachment2 = yys.FJ != null && yys.FJ.PB011 != null;
			if (ExistsAttachment)
			{
				labelCglFs.Text = yys.FJ.PB006.FS;
				textBoxCglJe.Value = StaticLib.ToDecimal(yys.FJ.PB006.JE);
				labelCGL.Text = yys.FJ.PB006.PATH[0];
				// PATH holds the file name first and then its check value, the same order that
				// Attachment writes.
				labelCRC.Text = yys.FJ.PB006.PATH.Length > 1 ? yys.FJ.PB006.PATH[1] : "";
			}
			if (ExistsAttachment2)
			{
				labelKcfpqdFs.Text = yys.FJ.PB011.FS;
				labelKcfpqdJe.Value = StaticLib.ToDecimal(yys.FJ.PB011.JE);
				labelKcfpqd.Text = yys.FJ.PB011.PATH[0];
				labelKcfpqdCRC.Text = yys.FJ.PB011.PATH.Length > 1 ? yys.FJ.PB011.PATH[1] : "";
			}
			groupBoxAttach.Visible = ExistsAttachment;
			groupBoxAttach2.Visible = ExistsAttachment2;
			labelMZ.Visible = mz;
			calculating = false;
			// An imported return is recalculated after the guard is released, then marked changed
			// so that it differs from the saved state.
			if (imported)
			{
				Calculate();
				Modified = true;
			}
		}

		/// <summary>窗体载入后，设置单元格的颜色与只读</summary>
		public void LoadComplete()
		{
			BackColor = SbxmBase.ZenmetorBackColor;
			for (int i = 0; i < RowCount; i++)
			{
				// Only these three input columns are editable. EnterBackColor highlights the one
				// being edited.
				foreach (EditBox editBox in new EditBox[] { cellC[i], cellE[i], cellJ[i] })
				{
					editBox.ReadOnly = false;
					editBox.BackColor = SystemColors.Window;
					editBox.EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
				}
				// The item cell is read-only and skipped by Tab, but keeps a white background
				// because clicking it opens the item dropdown.
				cellB[i].BackColor = SystemColors.Window;
				foreach (TextBoxBase box in new TextBoxBase[] { cellA[i], cellB[i], cellD[i], cellF[i], cellG[i], cellH[i], cellI[i], cellK[i], cellL[i], cellM[i] })
				{
					box.ReadOnly = true;
					box.TabStop = false;
					if (box != cellB[i])
						box.BackColor = SbxmBase.InActiveTextBoxBackColor;
				}
			}
			foreach (EditBox editBox in new EditBox[] { cellC10, cellD10, cellE10, cellF10, cellH10, cellI10, cellJ10, cellK10, cellL10, cellM10,
				cellH14, cellI14, cellJ14, cellK14, cellL14, cellM14 })
			{
				editBox.ReadOnly = true;
				editBox.TabStop = false;
				editBox.BackColor = SbxmBase.InActiveTextBoxBackColor;
			}
			foreach (TextBox textBox in new TextBox[] { textBoxSwdjh, textBoxDnbm, textBoxSbdw, textBoxJjlx, textBoxZclx, textBoxDz, textBoxKhyh, textBoxKhyhzh, textboxSwglm, textBoxSsq, textBoxSbrq })
				textBox.ForeColor = SbxmBase.TitleForColor;
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			// The shared dropdown is hidden after the base class has loaded its controls, so it
			// does not show over the first row.
			comboBoxSjsr.Visible = false;
			ZenmetorControlLoaded = true;
		}
		#endregion

		#region 计算
		/// <summary>
		/// 计算：each item row's 减除额 (the 减除项目明细表's sum for the item), 应税营业额, tax due and
		/// unpaid amount, then the exemption over all the month's business tax returns and the
		/// totals.
		/// </summary>
		public void Calculate()
		{
			// This returns at once during loading, clearing, or a recalculation already under way.
			if (calculating)
				return;
			calculating = true;
			try
			{
				FormYys form = ParentSbxmBase as FormYys;
				// Turnover of the period's other business tax returns comes from the owning form.
				// It counts as 0 when the page sits in another kind of form.
				decimal others = form == null ? 0 : form.XSESum;
				mz = IsSmallBusinessExempt(Yye + others, SSQS, SSQZ);
				labelMZ.Visible = mz;
				// The deduction detail grid holds one deducted sum per item code. Items missing
				// from it get a 减除额 of 0.
				Hashtable jcmx = UserControlJCMXGridSB004.Instance.DataRows;
				decimal[] sums = new decimal[11];
				for (int i = 0; i < RowCount; i++)
				{
					if (cellB[i].Text.Length == 0)
						continue;
					string zspmdm = cellA[i].Text;
					cellD[i].Value = jcmx.Contains(zspmdm) ? (decimal)jcmx[zspmdm] : 0;
					// As a worked example, 营业额 10000, 减除额 1000 and 免税额 0 give 应税营业额 9000. At Tag
					// 0.05 that is a tax of 450, and with 已缴 100 the unpaid amount is 350. Under
					// the exemption the tax is 0, and the unpaid amount becomes −100.
					cellF[i].Value = cellC[i].Value - cellD[i].Value - cellE[i].Value;
					cellH[i].Value = mz ? 0 : cellF[i].Value * StaticLib.ToDecimal(cellG[i].Tag);
					cellL[i].Value = cellH[i].Value - cellJ[i].Value;
					// The order of this array matches totals below, so each subtotal cell gets its
					// column's sum. Rows without an item are left out of the sums.
					EditBox[] columns = { cellC[i], cellD[i], cellE[i], cellF[i], cellH[i], cellI[i], cellJ[i], cellK[i], cellL[i], cellM[i] };
					for (int c = 0; c < columns.Length; c++)
						sums[c] += columns[c].Value;
				}
				EditBox[] totals = { cellC10, cellD10, cellE10, cellF10, cellH10, cellI10, cellJ10, cellK10, cellL10, cellM10 };
				for (int c = 0; c < totals.Length; c++)
					totals[c].Value = sums[c];
				// The 合计 line copies the 小计 line, because this page has only the one group of
				// rows.
				cellH14.Value = cellH10.Value;
				cellI14.Value = cellI10.Value;
				cellJ14.Value = cellJ10.Value;
				cellK14.Value = cellK10.Value;
				cellL14.Value = cellL10.Value;
				cellM14.Value = cellM10.Value;
			}
			finally
			{
				calculating = false;
			}
		}

		private void cell_Leave(object sender, EventArgs e)
		{
			Calculate();
			// Leaving an input cell clears the prompt that cell_Enter put on the status bar.
			if (StatusBarPrompt != null && StatusBarPrompt.Panels.Count > 0)
				StatusBarPrompt.Panels[0].Text = "";
		}

		private void cell_Enter(object sender, EventArgs e)
		{
			EditBox editBox = sender as EditBox;
			// The row number is read from the cell name, such as "cellC3" giving 3. This relies on
			// the names built in InitializeComponent having one letter after "cell".
			int row = int.Parse(editBox.Name.Substring(5));
			// 先选择征税项目：the item cell opens the list of items
			if (cellB[row].Text.Length == 0)
			{
				// If the row has no item yet, focus moves to its item cell, which opens the
				// dropdown through cellB_GotFocus.
				editBox.LeaveMeSetColor();
				ActiveControl = cellB[row];
				return;
			}
			if (StatusBarPrompt != null && StatusBarPrompt.Panels.Count > 0)
				StatusBarPrompt.Panels[0].Text = editBox.ToolTip;
		}
		#endregion

		#region 征收项目
		private void cellB_GotFocus(object sender, EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			// The dropdown opens only for returns in the to-send folder, and only after InitData
			// has built the item table.
			if (NsrEnvironment == null || NsrEnvironment.CurFolder != FolderType.ToSend || szpmTable == null)
				return;
			// 前一行未填时不能填后一行
			int row = Array.IndexOf(cellB, textBox);
			// A row can be chosen only when all the rows above it have an item. This keeps filled
			// rows contiguous, which SetItem's row shift relies on.
			for (int i = 0; i < row; i++)
				if (cellB[i].Text.Length == 0)
					return;
			comboBoxSjsr.Tag = row;
			comboBoxSjsr.Location = textBox.Location;
			comboBoxSjsr.Visible = true;
			comboBoxSjsr.BringToFront();
			// The list preselects the row's current code. An empty row selects the （删除） entry.
			comboBoxSjsr.SelectedValue = cellA[row].Text;
			comboBoxSjsr.Focus();
		}

		private void comboBoxSjsr_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Tag holds the row index set when the dropdown was opened. Without it, the selection
			// is ignored.
			if (comboBoxSjsr.Tag is int && comboBoxSjsr.SelectedValue != null)
				SetItem((int)comboBoxSjsr.Tag, comboBoxSjsr.SelectedValue.ToString());
		}

		private void comboBoxSjsr_Leave(object sender, EventArgs e)
		{
			// Leaving the dropdown hides it again, uncovering the item cell.
			comboBoxSjsr.Visible = false;
		}

		/// <summary>
		/// 选择一行的征收品目：its name and rate from the assessment; the empty code（删除）clears the
		/// row and moves the rows below up. One item can be filled in once only.
		/// </summary>
		private void SetItem(int row, string zspmdm)
		{
			if (zspmdm.Length == 0)
			{
				// Deleting a row shifts every row below it up by one and then clears the last row,
				// so filled rows stay at the top.
				for (int i = row; i < RowCount - 1; i++)
					CopyRow(i + 1, i);
				ClearRow(RowCount - 1);
			}
			else if (zspmdm != cellA[row].Text)
			{
				// A code already used in another row is refused with a warning, and the row stays
				// as it was.
				for (int i = 0; i < RowCount; i++)
					if (cellA[i].Text == zspmdm)
					{
						StaticLib.WarningMsg("相同征税项目只能填写一条记录");
						return;
					}
				DataRow[] items = szpmTable.Select("ZSPMDM='" + zspmdm.Replace("'", "''") + "'");
				if (items.Length == 0)
					return;
				cellA[row].Text = zspmdm;
				cellB[row].Text = items[0]["ZSPMMC"] as string;
				decimal sl = StaticLib.ToDecimal(items[0]["SL"]);
				cellG[row].Tag = sl.ToString();
				cellG[row].Value = sl * 100;
			}
			// Both paths mark the page changed, recalculate, and notify listeners of the change.
			cellA[row].Modified = true;
			Calculate();
			TrigZenmetorChangedEvent();
		}

		private void CopyRow(int source, int dest)
		{
			cellA[dest].Text = cellA[source].Text;
			cellB[dest].Text = cellB[source].Text;
			// The rate's Tag moves with the row. Without it, Calculate would apply the destination
			// row's old rate.
			cellG[dest].Tag = cellG[source].Tag;
			foreach (EditBox[] column in new EditBox[][] { cellC, cellD, cellE, cellF, cellG, cellH, cellI, cellJ, cellK, cellL, cellM })
				column[dest].Value = column[source].Value;
		}
		#endregion

		#region 审核与保存
		/// <summary>审核：a zero return still names one item</summary>
		public bool Check()
		{
			// This recalculates before checking, so the check sees the current values.
			Calculate();
			if (checkshuju())
			{
				StaticLib.WarningMsg("如需零申报，请选择一个征收项目后再保存。");
				return false;
			}
			return true;
		}

		/// <summary>把主表写入申报表（sender是BusinessTaxReturnData）</summary>
		public override void Save(object sender)
		{
			BusinessTaxReturnData yys = sender as BusinessTaxReturnData;
			// This recalculates first, so the stored amounts, the tax SE and the exemption flag
			// all match the cells.
			Calculate();
			yys.Head = new Bravotix.Qyd.Data.Zenmetor.Yys.TypeHead();
			yys.Head.NSRMC = NsrBasicInfor.Nsrmc;
			yys.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
			yys.Head.SBBDM = FormCode;
			yys.Head.SBBMC = FormName;
			yys.Head.SBBLX = ReturnTypeCode;
			yys.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			yys.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			yys.Head.SSQS = SSQS.ToString("yyyyMMdd");
			yys.Head.SSQZ = SSQZ.ToString("yyyyMMdd");
			yys.Head.ZSXMDM = TaxItemCode;
			yys.Head.ZSXMMC = TaxItemName;
			yys.Head.SE = SE.ToString();

			yys.Body = new Bravotix.Qyd.Data.Zenmetor.Yys.TypeBody();
			yys.Body.DataHead = new TypeYysHead();
			yys.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
			yys.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			yys.Body.DataHead.SWGLM = NsrBasicInfor.Nsrnm;
			yys.Body.DataHead.JJLX = "";
			yys.Body.DataHead.ZCLX = textBoxZclx.Text;
			yys.Body.DataHead.DZ = NsrBasicInfor.Jydz;
			yys.Body.DataHead.KHYH = NsrBasicInfor.Khyhmc;
			yys.Body.DataHead.KHZH = NsrBasicInfor.Khzh;
			yys.Body.DataHead.PZHJ = "0";
			yys.Body.DataHead.CWFZR = "";

			ArrayList rows = new ArrayList();
			for (int i = 0; i < RowCount; i++)
			{
				if (cellB[i].Text.Trim().Length == 0)
					continue;
				TypeYysZspm row = new TypeYysZspm();
				// Sequence numbers run 1, 2, 3 over the rows written. Rows without an item name
				// are skipped.
				row.XH = (rows.Count + 1).ToString();
				row.ZSPMDM = cellA[i].Text;
				row.ZSPMMC = cellB[i].Text;
				row.YYE = cellC[i].Value.ToString();
				row.JCE = cellD[i].Value.ToString();
				row.MSE = cellE[i].Value.ToString();
				row.NSYYE = cellF[i].Value.ToString();
				row.SL = StaticLib.ToDecimal(cellG[i].Tag).ToString();
				row.YJDYS = cellH[i].Value.ToString();
				row.YJLJS = cellI[i].Value.ToString();
				row.YIJDYS = cellJ[i].Value.ToString();
				row.YIJLJS = cellK[i].Value.ToString();
				row.WJDYS = cellL[i].Value.ToString();
				row.WJLJS = cellM[i].Value.ToString();
				row.XWQYJMBZ = mz ? "1" : "0";
				rows.Add(row);
			}
			yys.Body.DataRows = (TypeYysZspm[])rows.ToArray(typeof(TypeYysZspm));
			yys.Body.DataXj = new TypeDataXj();
			yys.Body.DataXj.YJDYS = cellH10.Value.ToString();
			yys.Body.DataXj.YJLJS = cellI10.Value.ToString();
			yys.Body.DataXj.YIJDYS = cellJ10.Value.ToString();
			yys.Body.DataXj.YIJLJS = cellK10.Value.ToString();
			yys.Body.DataXj.WJDYS = cellL10.Value.ToString();
			yys.Body.DataXj.WJLJS = cellM10.Value.ToString();

			// FJ is rebuilt from scratch. An attachment is written only if its file still exists
			// in the to-send directory; otherwise it is dropped from the return.
			yys.FJ = null;
			if (ExistsAttachment && File.Exists(Path.Combine(NsrEnvironment.ToSendDirectory, labelCGL.Text)))
			{
				yys.FJ = new TypeFj();
				yys.FJ.PB006 = Attachment("运输发票开具清单", labelCglFs.Text, textBoxCglJe.Value, labelCGL.Text, labelCRC.Text);
			}
			if (ExistsAttachment2 && File.Exists(Path.Combine(NsrEnvironment.ToSendDirectory, labelKcfpqd.Text)))
			{
				if (yys.FJ == null)
					yys.FJ = new TypeFj();
				yys.FJ.PB011 = Attachment("货物运输业营业额扣除发票清单", labelKcfpqdFs.Text, labelKcfpqdJe.Value, labelKcfpqd.Text, labelKcfpqdCRC.Text);
			}
			ZenmetorData = yys;
			// The page counts as unchanged from here until the next edit.
			Modified = false;
		}

		private TypeFjmx Attachment(string name, string fs, decimal je, string file, string crc)
		{
			TypeFjmx fj = new TypeFjmx();
			fj.FJMC = name;
			fj.FS = fs;
			fj.JE = je.ToString();
			fj.SE = "0";
			// The attachment's 所属年月 is the month before the declaration month.
			fj.SSNY = NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM");
			fj.PATH = new string[] { file, crc };
			return fj;
		}
		#endregion

		#region 打印
		private void PrepareLink(ContainerPrintLink link)
		{
			// The print area is 10 pixels larger than the control in each direction, so the edges
			// of the outer cells are printed.
			link.DrawAreaSize = new Size(Size.Width + 10, Size.Height + 10);
			link.Container = this;
			link.ContainerTopLeft = new Point(0, 0);
		}

		/// <summary>打印（附件组框不打印）</summary>
		public void Print()
		{
			// The first attachment box is hidden for printing and restored in finally, even if
			// printing fails.
			bool attach = groupBoxAttach.Visible;
			groupBoxAttach.Visible = false;
			try
			{
				// The saved page setup for this form is applied to the shared printing system
				// before each print.
				new FormZenmetorPageSetup(FormCode, NsrEnvironment.AccountDirectory).ZenmetorPageSetup(ref printingSystem);
				ContainerPrintLink link = new ContainerPrintLink(printingSystem);
				PrepareLink(link);
				link.Print();
			}
			finally
			{
				groupBoxAttach.Visible = attach;
			}
		}

		/// <summary>打印预览</summary>
		public void PrintPreview()
		{
			// Preview hides the first attachment box in the same way as Print does.
			bool attach = groupBoxAttach.Visible;
			groupBoxAttach.Visible = false;
			try
			{
				new FormZenmetorPageSetup(FormCode, NsrEnvironment.AccountDirectory).ZenmetorPageSetup(ref printingSystem);
				ContainerPrintLink link = new ContainerPrintLink(printingSystem);
				PrepareLink(link);
				link.PrintPreview(this);
			}
			finally
			{
				groupBoxAttach.Visible = attach;
			}
		}

		/// <summary>页面设置</summary>
		public void PrintSetup()
		{
			new FormZenmetorPageSetup(FormCode, NsrEnvironment.AccountDirectory).ShowDialog();
		}
		#endregion

		#region 带征
		/// <summary>带征信息：the 07 collected-tax items of the assessment for the rows of this return</summary>
		public void initSzdz(FormSzdz frmSzdz)
		{
			// The item and month are set before loading the collected-tax data, and the row data
			// is handed over afterwards.
			frmSzdz.Zsxmdm = TaxItemCode;
			frmSzdz.SBNY = NsrEnvironment.SBNY;
			frmSzdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
			frmSzdz.DZInfos = DZInfos;
		}
		#endregion
	}
}
