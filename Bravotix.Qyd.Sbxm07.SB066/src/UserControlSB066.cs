/*
 * Lays out the 15-row, two-column quarterly return as labels and EditBoxes on panelContent.
 * LoadZenmetorControl fills them from the first DataZb row of the saved data by reflection on
 * BQ_/LJ_ field names, and Save writes them back the same way into a new row. In the outbox, a
 * user edit runs the shared SB066Calculator, which LoadZenmetorControl must first point at this
 * return's helper. ZenmetorControlLoaded is cleared while loading so the Validated handlers do
 * nothing then. The modified flag records user changes until the next load or save.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB066;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using SB066Data = Bravotix.Qyd.Data.Zenmetor07.SB066.SB066;

namespace Bravotix.Qyd.Sbxm07.SB066
{
	/// <summary>
	/// 非居民企业所得税季度纳税申报表（据实申报）主表：15 rows (SB066Helper.Fields) in two
	/// columns, 1 本期 (BQ_) and 2 累计 (LJ_), each an EditBox named as FindEdior(row, column)
	/// finds it. SB066Calculator works the rows out; rows 4, 5 and 10 come from the preferences
	/// table (UserControlDeduction), rows 1 to 3 of column 2 are column 1 plus the cumulative
	/// figures brought forward (SB066Helper.BeginningTable).
	/// </summary>
	public class UserControlSB066 : UserControlSBXMBase
	{
		/// <summary>
		/// Captions for rows 1 to 15 in order. Its length sets how many rows are built, loaded and
		/// saved, so it must stay in step with SB066Helper.Fields, which GetValue and Save index by
		/// the same row number.
		/// </summary>
		private static readonly string[] lineNames = new string[]
		{
			"营业收入", "营业成本", "利润总额", "加：减：免税、减计收入及加计扣除", "减：固定资产加速折旧（扣除）调减额",
			"减：弥补以前年度亏损", "实际利润额（3－4－5－6）", "税率（25%）", "应纳所得税额（7×8）", "减：减免所得税额",
			"实际应纳所得税额（9－10）", "减：已预缴所得税额", "应补（退）所得税额（11－12）", "减：以前年度多缴在本期抵缴所得税额",
			"本期实际应补（退）所得税额（13－14）"
		};

		/// <summary>
		/// Overwritten by every constructor run; Instance builds a control only when none has been
		/// built yet.
		/// </summary>
		private static UserControlSB066 instance;
		private TextBox textBoxGJDM;
		private TextBox textBoxGJMC;
		private Label labelTitle;
		private Label labelNsr;
		private Label labelSsq;
		private Label labelCASignContent;
		private bool modified;

		/// <summary>最近创建的主表（SB066Calculator所计算的表）</summary>
		public static UserControlSB066 Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlSB066();
				return instance;
			}
		}

		public UserControlSB066()
		{
			// Because registration happens here, a control created directly rather than through
			// Instance also becomes the one Instance hands out.
			instance = this;
			const int rowHeight = 23, colWidth = 140;
			labelTitle = NewLabel("非居民企业所得税季度纳税申报表（据实申报）", 0, 0, 760, 40, false);
			labelTitle.Font = new Font("宋体", 15F, FontStyle.Bold);
			labelTitle.ForeColor = SbxmBase.TitleForColor;
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelSsq = NewLabel("", 0, 42, 760, 20, false);
			labelSsq.TextAlign = ContentAlignment.MiddleCenter;
			labelNsr = NewLabel("", 0, 64, 760, 20, false);
			NewLabel("国家（地区）代码", 0, 88, 130, rowHeight, true);
			textBoxGJDM = NewTextBox("textBoxGJDM", 130, 88, 120);
			NewLabel("国家（地区）名称", 250, 88, 130, rowHeight, true);
			textBoxGJMC = NewTextBox("textBoxGJMC", 380, 88, 200);
			int top = 118;
			NewLabel("行次", 0, top, 40, rowHeight, true);
			NewLabel("项目", 40, top, 440, rowHeight, true);
			NewLabel("本期", 480, top, colWidth, rowHeight, true);
			NewLabel("累计", 480 + colWidth, top, colWidth, rowHeight, true);
			// Each row adds one row height: the last of 15 rows starts at 118 + 15×23 = 463, and
			// the signature block goes 12 pixels below its bottom, at 498.
			for (int row = 1; row <= lineNames.Length; row++)
			{
				top += rowHeight;
				NewLabel(row.ToString(), 0, top, 40, rowHeight, true);
				NewLabel(lineNames[row - 1], 40, top, 440, rowHeight, true).TextAlign = ContentAlignment.MiddleLeft;
				for (int column = 1; column <= 2; column++)
				{
					// 12至15行只有累计栏
					if (row >= 12 && column == 1)
					{
						// A grey placeholder takes the 本期 cell, so no EditBox exists there;
						// LoadZenmetorControl and Save both allow for the missing box.
						NewLabel("", 480, top, colWidth, rowHeight, true).BackColor = Color.Gainsboro;
						continue;
					}
					EditBox editBox = new EditBox();
					// The name encodes row and column so that editBox_Validated can recover both
					// through GetRowByControlName and GetColumnByControlName.
					editBox.Name = GetDefaultControlName(row, column);
					editBox.AutoSize = false;
					editBox.SetBounds(480 + (column - 1) * colWidth, top, colWidth, rowHeight);
					editBox.ReadOnly = ReadOnlyCell(row, column);
					editBox.TabStop = !editBox.ReadOnly;
					// Row 8 holds the rate as a fraction, so 0.25 is shown as 25%.
					if (row == 8)
						editBox.DecimalFormat = "0%";
					editBox.Validated += new EventHandler(editBox_Validated);
					panelContent.Controls.Add(editBox);
				}
			}
			top += rowHeight + 12;
			NewLabel("电子签名串", 0, top, 160, 48, true);
			labelCASignContent = NewLabel("", 160, top, 600, 48, true);
			panelContent.Size = new Size(770, top + 56);
			Size = new Size(770 + 24, top + 56 + 26);
			Name = "UserControlSB066";
		}

		private Label NewLabel(string text, int left, int top, int width, int height, bool border)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(left, top, width, height);
			label.TextAlign = ContentAlignment.MiddleCenter;
			if (border)
				label.BorderStyle = BorderStyle.FixedSingle;
			panelContent.Controls.Add(label);
			return label;
		}

		private TextBox NewTextBox(string name, int left, int top, int width)
		{
			TextBox textBox = new TextBox();
			textBox.Name = name;
			textBox.SetBounds(left, top, width, 23);
			textBox.Validated += new EventHandler(textBox_Validated);
			panelContent.Controls.Add(textBox);
			return textBox;
		}

		/// <summary>计算得出或由明细表带入的栏</summary>
		private static bool ReadOnlyCell(int row, int column)
		{
			// Rows 1 to 3 are typed in column 1 only, because column 2 is derived. From row 4 on,
			// only rows 6, 12 and 14 are typed: (6,1) and (6,2) are editable, (7,1) is not.
			if (row <= 3)
				return column == 2;
			return row != 6 && row != 12 && row != 14;
		}

		#region 属性
		public override string Title
		{
			get { return "非居民企业所得税季度纳税申报表（据实申报）"; }
		}

		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}

		protected override string XslVersion
		{
			get { return "1.0"; }
		}

		/// <summary>申报表被修改过（保存后清除）</summary>
		public bool Modified
		{
			get { return modified; }
		}

		/// <summary>本期实际应补（退）所得税额（第15行累计）</summary>
		public decimal SE
		{
			get { return FindEdior(15, 2).Value; }
		}

		private SB066Calculator calculator
		{
			get { return SB066Calculator.Instance; }
		}

		private SB066Helper helper
		{
			get { return ParentSbxmBase.Helper as SB066Helper; }
		}
		#endregion

		#region 加载与保存
		public override void LoadZenmetorControl()
		{
			// Cleared first so the Validated handlers ignore anything that happens while the boxes
			// are refilled; it is set again at the end.
			ZenmetorControlLoaded = false;
			base.LoadZenmetorControl();
			// The calculator is a single shared instance and must get this return's helper before
			// any calculation below runs.
			calculator.Helper = helper;
			labelSsq.Text = "税款所属期间：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "　　金额单位：元";
			labelNsr.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "　　纳税人名称：" + NsrBasicInfor.Nsrmc;
			SB066Data data = ZenmetorData as SB066Data;
			// Only the first DataZb row is read. A missing data object, a null list or an empty
			// array leaves zb null and every box at zero.
			SB066BodyDataZbRow zb = data == null || data.Body.DataZb == null || data.Body.DataZb.Length == 0 ? null : data.Body.DataZb[0];
			textBoxGJDM.Text = zb == null ? string.Empty : zb.GJ_DM;
			textBoxGJMC.Text = zb == null ? string.Empty : zb.GJ_MC;
			for (int row = 1; row <= lineNames.Length; row++)
				for (int column = 1; column <= 2; column++)
				{
					EditBox editBox = FindEdior(row, column);
					if (editBox == null)
						continue;
					editBox.Value = zb == null ? 0 : StaticLib.ToDecimal(GetValue(zb, row, column));
					// Outside the outbox every cell is locked. In the outbox the ReadOnlyCell rule
					// applies again, which undoes a lock left from an earlier load.
					editBox.ReadOnly = NsrEnvironment.CurFolder != FolderType.ToSend || ReadOnlyCell(row, column);
				}
			// The rate is set to 25% in both columns whatever value the loop above loaded from the
			// data.
			FindEdior(8, 1).Value = FindEdior(8, 2).Value = 0.25M;
			// Only a new return in the outbox is calculated here. It runs CalculateMainEnding for
			// rows 1 to 3, then CalculateMain from row 3 for both columns; a saved return keeps
			// its stored figures.
			if (zb == null && NsrEnvironment.CurFolder == FolderType.ToSend)
			{
				for (int row = 1; row <= 3; row++)
					calculator.CalculateMainEnding(row);
				calculator.CalculateMain(3, 1);
				calculator.CalculateMain(3, 2);
			}
			SetEditControlBackColor();
			modified = false;
			ZenmetorControlLoaded = true;
		}

		private string GetValue(SB066BodyDataZbRow zb, int row, int column)
		{
			// Builds the field name from the column prefix and the Fields entry: row 1, column 2
			// reads "LJ_" + Fields[0]. A Fields entry without a matching public field makes
			// GetValue throw.
			return typeof(SB066BodyDataZbRow).GetField((column == 1 ? "BQ_" : "LJ_") + SB066Helper.Fields[row - 1]).GetValue(zb) as string;
		}

		/// <summary>将主表写入申报表（DataZb的一行）</summary>
		public override void Save(object sender)
		{
			SB066Data data = sender as SB066Data;
			// DataZb is always replaced by a one-element array holding this new row, built
			// entirely from the screen.
			SB066BodyDataZbRow zb = new SB066BodyDataZbRow();
			zb.ZSPM_DM = GetZspmdm();
			zb.GJ_DM = textBoxGJDM.Text.Trim();
			zb.GJ_MC = textBoxGJMC.Text.Trim();
			for (int row = 1; row <= lineNames.Length; row++)
				for (int column = 1; column <= 2; column++)
				{
					EditBox editBox = FindEdior(row, column);
					// Values are stored as decimal strings. The missing 本期 boxes of rows 12 to 15
					// are saved as "0".
					typeof(SB066BodyDataZbRow).GetField((column == 1 ? "BQ_" : "LJ_") + SB066Helper.Fields[row - 1])
						.SetValue(zb, editBox == null ? "0" : editBox.Value.ToString());
				}
			data.Body.DataZb = new SB066BodyDataZbRow[] { zb };
			modified = false;
		}

		/// <summary>核定的企业所得税（04）征收品目代码</summary>
		private string GetZspmdm()
		{
			string fileName = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DJ_SZPM");
			// Without a data file the item code is saved as an empty string.
			if (fileName.Length == 0)
				return string.Empty;
			// Takes the ZSPMDM of the first matching SZPM row; no match also gives an empty
			// string.
			XmlNode node = StaticLib.LoadXmlDocument(fileName).DocumentElement.SelectSingleNode("/DJ_SZPM/SZPM/Row[ZSXMDM='04']/ZSPMDM");
			return node == null ? string.Empty : node.InnerText;
		}

		/// <summary>必填项目检查：返回提示，全部填写时为空串</summary>
		public string EmptyCheck()
		{
			// Only the country code is required; the name may stay blank and the figures zero.
			if (textBoxGJDM.Text.Trim().Length == 0)
				return "请填写国家（地区）代码！";
			return string.Empty;
		}
		#endregion

		#region 计算
		private void editBox_Validated(object sender, EventArgs e)
		{
			// Ignored while loading and outside the outbox.
			if (!ZenmetorControlLoaded || NsrEnvironment.CurFolder != FolderType.ToSend)
				return;
			EditBox editBox = sender as EditBox;
			// Only a figure the user changed counts.
			if (!editBox.IsModified)
				return;
			int row = GetRowByControlName(editBox.Name), column = GetColumnByControlName(editBox.Name);
			// A column-1 figure in rows 1 to 3 feeds its cumulative counterpart, so column 2 is
			// refreshed before the edited cell's own dependents. Editing (2,1) runs
			// CalculateMainEnding(2), then CalculateMain(2,2), then CalculateMain(2,1).
			if (row <= 3 && column == 1)
			{
				calculator.CalculateMainEnding(row);
				calculator.CalculateMain(row, 2);
			}
			calculator.CalculateMain(row, column);
			modified = true;
			TrigZenmetorChangedEvent();
		}

		private void textBox_Validated(object sender, EventArgs e)
		{
			// Clearing the TextBox flag means a later Validated with no further typing, for
			// example after a save, does not mark the return as changed again.
			if (ZenmetorControlLoaded && (sender as TextBox).Modified)
			{
				modified = true;
				(sender as TextBox).Modified = false;
			}
		}

		public override void PostEditor()
		{
			// Pushes a pending edit in the focused cell through the same handler. It still acts
			// only if the box reports IsModified.
			Control control = ActiveControl;
			if (control is EditBox)
				editBox_Validated(control, EventArgs.Empty);
		}
		#endregion
	}
}
