/*
 * Shows the monthly or quarterly corporate income tax return's main sheet as a grid of numeric
 * edit boxes, with one row per entry of Lines and two columns, current period and cumulative, and
 * keeps the computed rows in step with the typed ones. LoadZenmetorControl copies each BQ- and
 * LJ-prefixed field of the loaded return into the boxes by reflection, sets read-only state, then
 * runs Calculate. editBox_Validated recalculates after each user change and raises the change
 * events. Save recalculates and writes every box back into a fresh DataZb. All reads and writes of
 * figures go through the string indexer, which maps a field to its row with Row and finds the box
 * with FindEdior.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB056;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB058
{
	/// <summary>
	/// 企业所得税月（季）度纳税申报表（A类）主表：the lines of the return's DataZb, in two columns,
	/// 1 本期金额 (Bqsbs, BQ + field) and 2 累计金额 (Ljsbs, LJ + field), each an EditBox named as
	/// FindEdior(row, column) finds it. FormSB058 hosts it for a head office with its branch
	/// allocation table (UserControlFPB); part 065's main sheet builds on it.
	/// </summary>
	public class UserControlSB058 : UserControlSBXMBase
	{
		/// <summary>各行：字段（不含BQ/LJ前缀），项目，是否计算得出</summary>
		protected static readonly object[,] Lines = new object[,]
		{
			{"SRZE", "营业收入", false},
			{"CBFY", "营业成本", false},
			{"LRZE", "利润总额", false},
			{"TDYWJSDYNSSDE", "加：特定业务计算的应纳税所得额", false},
			{"BZSSR", "减：不征税收入", false},
			{"MSSR", "减：免税收入", false},
			{"JZMZYNSSDE", "减：减征、免征应纳税所得额", false},
			{"GDZCJSZJTJE", "减：固定资产加速折旧（扣除）调减额", false},
			{"MBYQNDKS", "减：弥补以前年度亏损", false},
			{"SJLRE", "实际利润额（3＋4－5－6－7－8－9）", true},
			{"SL", "税率（25%）", true},
			{"YNSDSE", "应纳所得税额（10×11）", true},
			{"JMSDSE", "减：减免所得税额", false},
			{"XXWLQYJMSDSE", "其中：符合条件的小型微利企业减免所得税额", false},
			{"YJSDSE", "减：实际已预缴所得税额", false},
			{"TDYWYJSDSE", "减：特定业务预缴（征）所得税额", false},
			{"YBTSE", "应补（退）所得税额（12－13－15－16）", true},
			{"YQNDDJZBQDJSDSE", "减：以前年度多缴在本期抵减所得税额", false},
			{"BQSJYBTSDSE", "本月（季）实际应补（退）所得税额（17－18）", true},
			{"SNDYNSSDE", "上一纳税年度应纳税所得额", false},
			{"BYYNSSDE", "本月（季）应纳税所得额", false},
			{"BYSL", "税率（25%）", true},
			{"BYYNSDSE", "本月（季）应纳所得税额（21×22）", true},
			{"BYXXWLQYJMSDSE", "减：符合条件的小型微利企业减免所得税额", false},
			{"BYSJYNSDSE", "本月（季）实际应纳所得税额（23－24）", true},
			{"BYQDYJSDSE", "本月（季）确定预缴的所得税额", false},
			{"ZJGFTSDSE", "总机构分摊所得税额（17×25%）", true},
			{"ZYCZJZFPSKSDSE", "财政集中分配所得税额（17×25%）", true},
			{"FZJGFTSDSE", "分支机构分摊所得税额（17×50%）", true},
			{"ZJGDLSCJYBMYFTSDSE", "其中：总机构独立生产经营部门应分摊所得税额", false},
			{"ZJGYCXFZJGYFTSDSE", "总机构已撤销分支机构应分摊所得税额", false},
			{"FPBL", "分支机构：分配比例", false},
			{"FPSDSE", "分支机构：分配所得税额", false}
		};

		/// <summary>
		/// Created on the first read of Instance and reused afterwards.
		/// </summary>
		private static UserControlSB058 instance;
		/// <summary>总分机构标志：“2”为跨地区汇总纳税的总机构</summary>
		public string ZFZJGBZ;
		/// <summary>核定的征收品目代码与税率</summary>
		public string ZSPMDM = string.Empty;
		/// <summary>
		/// Rate that LoadNew writes into both rate rows of a new return; a loaded return keeps its
		/// stored rates.
		/// </summary>
		public decimal SL = 0.25M;
		/// <summary>
		/// Set by a user edit; cleared at the end of LoadZenmetorControl and Save.
		/// </summary>
		private bool modified;
		/// <summary>
		/// Re-entry guard for Calculate: while it is true, a nested call returns at once instead of
		/// computing again.
		/// </summary>
		private bool calculating;
		private Label labelTitle;
		private Label labelSsq;
		private Label labelNsr;
		private Label labelCASignContent;

		public static UserControlSB058 Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlSB058();
				return instance;
			}
		}

		/// <summary>
		/// Builds the whole layout in code: heading labels, a header row, then for each of the 33
		/// entries in Lines a row number, the item text and two edit boxes. Rows are 22 pixels high
		/// and start below the header at 84, so the last row sits at 84 + 33 × 22 = 810 and the
		/// signature labels at 810 + 22 + 12 = 844.
		/// </summary>
		public UserControlSB058()
		{
			const int rowHeight = 22, colWidth = 140, itemWidth = 420;
			labelTitle = NewLabel("企业所得税月（季）度纳税申报表（A类）", 0, 0, 640, 36, false);
			labelTitle.Font = new Font("宋体", 15F, FontStyle.Bold);
			labelTitle.ForeColor = SbxmBase.TitleForColor;
			labelSsq = NewLabel("", 0, 38, 640, 20, false);
			labelNsr = NewLabel("", 0, 60, 640, 20, false);
			int top = 84;
			NewLabel("行次", 0, top, 40, rowHeight, true);
			NewLabel("项目", 40, top, itemWidth, rowHeight, true);
			NewLabel("本期金额", 40 + itemWidth, top, colWidth, rowHeight, true);
			NewLabel("累计金额", 40 + itemWidth + colWidth, top, colWidth, rowHeight, true);
			for (int row = 1; row <= Lines.GetLength(0); row++)
			{
				top += rowHeight;
				NewLabel(row.ToString(), 0, top, 40, rowHeight, true);
				NewLabel(LineName(row), 40, top, itemWidth, rowHeight, true).TextAlign = ContentAlignment.MiddleLeft;
				for (int column = 1; column <= 2; column++)
				{
					EditBox editBox = new EditBox();
					editBox.Name = GetDefaultControlName(row, column);
					editBox.AutoSize = false;
					// Column 1 starts at 40 + 420 = 460 and column 2 at 460 + 140 = 600.
					editBox.SetBounds(40 + itemWidth + (column - 1) * colWidth, top, colWidth, rowHeight);
					// The two rate rows and the allocation-ratio row keep four decimals and drop
					// trailing zeros, so a ratio such as 0.1234 keeps all four places and 0.25
					// shows as 0.25.
					if (Field(row) == "SL" || Field(row) == "BYSL" || Field(row) == "FPBL")
					{
						editBox.DecimalRound = 4;
						editBox.DecimalFormat = "0.####";
					}
					// Every box reports to one handler, which decides by its own checks whether
					// the change counts.
					editBox.Validated += new EventHandler(editBox_Validated);
					panelContent.Controls.Add(editBox);
				}
			}
			top += rowHeight + 12;
			NewLabel("电子签名串", 0, top, 140, 48, true);
			labelCASignContent = NewLabel("", 140, top, 500, 48, true);
			// With 33 rows the content area is 40 + 420 + 280 + 4 = 744 wide and 844 + 56 = 900
			// high.
			panelContent.Size = new Size(40 + itemWidth + 2 * colWidth + 4, top + 56);
			// The width is not read back from panelContent: it fills this control (Dock Fill), so it
			// is laid out again at once to the control's default width.
			Size = new Size(40 + itemWidth + 2 * colWidth + 4 + 24, top + 56 + 26);
			Name = GetType().Name;
		}

		/// <summary>
		/// Adds the label to panelContent and returns it so callers can change font, colour or
		/// alignment.
		/// </summary>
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

		#region 行与栏
		/// <summary>第row行的字段名（不含BQ/LJ前缀）</summary>
		protected static string Field(int row)
		{
			// Rows are numbered from 1, so row 1 reads entry 0 of Lines.
			return (string)Lines[row - 1, 0];
		}

		/// <summary>字段所在的行</summary>
		protected static int Row(string field)
		{
			// A linear search by field name. An unknown name throws ArgumentException, so a
			// misspelled field in the indexer or in Calculate fails at once instead of reading
			// some other row.
			for (int row = 1; row <= Lines.GetLength(0); row++)
				if (Field(row) == field)
					return row;
			throw new ArgumentException(field);
		}

		/// <summary>取得或设置一行一栏（1本期，2累计）的数值</summary>
		public decimal this[string field, int column]
		{
			// Both directions resolve the row by field name first, so a field reaches the same box
			// wherever it stands in Lines.
			get { return FindEdior(Row(field), column).Value; }
			set { SetEditorValue(FindEdior(Row(field), column), value); }
		}

		/// <summary>第row行的项目名称</summary>
		protected virtual string LineName(int row)
		{
			return (string)Lines[row - 1, 1];
		}

		/// <summary>计算得出、不能编辑的栏</summary>
		protected virtual bool IsReadOnly(string field, int column)
		{
			// The column is not consulted, so a computed row is read-only in both columns unless
			// an override decides otherwise.
			return (bool)Lines[Row(field) - 1, 2];
		}
		#endregion

		#region 属性
		public override string Title
		{
			get { return "企业所得税月（季）度纳税申报表（A类）"; }
		}

		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}

		protected override string XslVersion
		{
			get { return "1.0"; }
		}

		/// <summary>申报表被修改过（保存或签名后清除）</summary>
		public bool Modified
		{
			get { return modified; }
			set { modified = value; }
		}

		/// <summary>总机构（跨地区汇总纳税）</summary>
		public virtual bool ZJG
		{
			// A null flag or any other value counts as not a head office, which sets all three
			// allocation rows to 0 in Calculate.
			get { return ZFZJGBZ == "2"; }
		}

		/// <summary>分支机构</summary>
		public virtual bool FZJG
		{
			// Always false here. SE reads it, so only an override switches SE to the allocated
			// amount.
			get { return false; }
		}

		/// <summary>符合小型微利企业条件</summary>
		public virtual bool FHXS
		{
			// Always false here. Save writes it as the small-enterprise flag, so it is stored as
			// "0" unless overridden.
			get { return false; }
		}

		/// <summary>应补（退）税额：分支机构为累计的分配所得税额，其他为累计的本期实际应补（退）所得税额</summary>
		public decimal SE
		{
			get { return FZJG ? this["FPSDSE", 2] : this["BQSJYBTSDSE", 2]; }
		}

		/// <summary>可分摊所得税额（累计应补（退）所得税额）</summary>
		public decimal KFTSDSE
		{
			get { return this["YBTSE", 2]; }
		}

		public decimal ZJGFTSDSE
		{
			get { return this["ZJGFTSDSE", 2]; }
		}

		public decimal ZJGCZJZFPSDSE
		{
			get { return this["ZYCZJZFPSKSDSE", 2]; }
		}

		public decimal FZJGFTSDSE
		{
			get { return this["FZJGFTSDSE", 2]; }
		}

		/// <summary>申报表摘要</summary>
		public SbxmAbstract SbxmAbstract
		{
			get
			{
				// Built fresh on each read. SE is read last, so it reflects the current cumulative
				// box values.
				SbxmAbstract sbxmAbstract = new SbxmAbstract();
				sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
				sbxmAbstract.Nsrmc = NsrBasicInfor.Nsrmc;
				sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM;
				sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC;
				// With signing enabled, the code and the name carry a suffix that marks the CA
				// signature part.
				if (NsrEnvironment.SaveCASign)
				{
					sbxmAbstract.Sbbdm += ",CASign";
					sbxmAbstract.Sbbmc += ",CA签名";
				}
				sbxmAbstract.Sbblx = "0";
				sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
				sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
				sbxmAbstract.SSQS = SSQS.ToString("yyyyMMdd");
				sbxmAbstract.SSQZ = SSQZ.ToString("yyyyMMdd");
				sbxmAbstract.ZSXMDM = NsrEnvironment.SBSZDM;
				sbxmAbstract.ZSXMMC = NsrEnvironment.SBSZ;
				sbxmAbstract.SE = SE.ToString();
				return sbxmAbstract;
			}
		}
		#endregion

		#region 加载与保存
		public override void LoadZenmetorControl()
		{
			// Cleared first, so Validated events raised while the boxes are filled are ignored.
			ZenmetorControlLoaded = false;
			base.LoadZenmetorControl();
			labelSsq.Text = "税款所属期间：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "　　金额单位：元";
			labelNsr.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "　　纳税人名称：" + NsrBasicInfor.Nsrmc;
			QysdsydnssbA data = ZenmetorData as QysdsydnssbA;
			// If any level is missing (no data, no body or no DataZb), rows stays null, every box
			// is set to 0 and the return is treated as new.
			QysdsydnssbABodyDataRows rows = data == null || data.Body == null ? null : data.Body.DataZb;
			for (int row = 1; row <= Lines.GetLength(0); row++)
			{
				string field = Field(row);
				// Each box reads the field named with its column's prefix; for row 1 these are
				// BQSRZE and LJSRZE.
				FindEdior(row, 1).Value = rows == null || rows.Bqsbs == null ? 0 : StaticLib.ToDecimal(GetValue(rows.Bqsbs, "BQ" + field));
				FindEdior(row, 2).Value = rows == null || rows.Ljsbs == null ? 0 : StaticLib.ToDecimal(GetValue(rows.Ljsbs, "LJ" + field));
			}
			if (rows == null)
				LoadNew();
			// Read-only state and recalculation come before ZenmetorControlLoaded is set, so
			// neither counts as a user edit.
			UpdateReadOnly();
			Calculate();
			modified = false;
			ZenmetorControlLoaded = true;
		}

		/// <summary>新申报表：税率取核定的税率</summary>
		protected virtual void LoadNew()
		{
			// Both columns of each rate row get SL, so by default both show 0.25 and Calculate
			// multiplies by it.
			FindEdior(Row("SL"), 1).Value = FindEdior(Row("SL"), 2).Value = SL;
			FindEdior(Row("BYSL"), 1).Value = FindEdior(Row("BYSL"), 2).Value = SL;
		}

		/// <summary>按栏是否计算得出设置只读</summary>
		protected void UpdateReadOnly()
		{
			for (int row = 1; row <= Lines.GetLength(0); row++)
				for (int column = 1; column <= 2; column++)
				{
					EditBox editBox = FindEdior(row, column);
					// Every box is locked outside the to-send folder; inside it, only the computed
					// rows are locked.
					editBox.ReadOnly = NsrEnvironment.CurFolder != FolderType.ToSend || IsReadOnly(Field(row), column);
					editBox.TabStop = !editBox.ReadOnly;
				}
			SetEditControlBackColor();
		}

		/// <summary>
		/// Reads a public field by name. A missing field gives null rather than an exception.
		/// </summary>
		private static object GetValue(object row, string field)
		{
			System.Reflection.FieldInfo info = row.GetType().GetField(field);
			return info == null ? null : info.GetValue(row);
		}

		/// <summary>
		/// Writes a string into a public field by name. A missing field is skipped silently, so a
		/// row whose prefixed name has no field in the data class is not stored.
		/// </summary>
		private static void SetValue(object row, string field, string value)
		{
			System.Reflection.FieldInfo info = row.GetType().GetField(field);
			if (info != null)
				info.SetValue(row, value);
		}

		/// <summary>将主表写入申报表（DataZb：本期Bqsbs、累计Ljsbs），并作为本表的数据</summary>
		public override void Save(object sender)
		{
			// sender must be a QysdsydnssbA whose Body is set; for any other type the cast gives
			// null.
			QysdsydnssbA zenmetor = sender as QysdsydnssbA;
			// Recalculated first, so the stored computed rows agree with the typed ones.
			Calculate();
			// DataZb is replaced as a whole, so any field that no row of Lines writes starts out
			// empty.
			zenmetor.Body.DataZb = new QysdsydnssbABodyDataRows();
			zenmetor.Body.DataZb.Bqsbs = new CurrentPeriodDeclaration();
			zenmetor.Body.DataZb.Ljsbs = new QysdsydnssbABodyDataRowsLjsbs();
			zenmetor.Body.DataZb.Bqsbs.ZSPMDM = zenmetor.Body.DataZb.Ljsbs.ZSPMDM = ZSPMDM;
			for (int row = 1; row <= Lines.GetLength(0); row++)
			{
				SetValue(zenmetor.Body.DataZb.Bqsbs, "BQ" + Field(row), FindEdior(row, 1).Value.ToString());
				SetValue(zenmetor.Body.DataZb.Ljsbs, "LJ" + Field(row), FindEdior(row, 2).Value.ToString());
			}
			zenmetor.Body.DataZb.Bqsbs.BQSFXXWL = zenmetor.Body.DataZb.Ljsbs.LJSFXXWL = FHXS ? "1" : "0";
			// The written object becomes this control's data, so a later load reads what was just
			// saved.
			ZenmetorData = zenmetor;
			modified = false;
		}

		/// <summary>审核：返回false时已提示</summary>
		public virtual bool Check()
		{
			// For example, a period income of 500 with a cumulative income of 300 fails this
			// check, while equal values pass.
			if (this["SRZE", 2] < this["SRZE", 1])
			{
				MessageBox.Show(this, "第1行“营业收入”的累计金额不能小于本期金额！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
		#endregion

		#region 计算
		/// <summary>
		/// 计算（每一栏）：实际利润额＝利润总额＋特定业务应纳税所得额－不征税收入－免税收入－减征免征额
		/// －加速折旧调减额－弥补亏损；应纳所得税额＝实际利润额×税率（不小于0）；应补（退）＝应纳
		/// －减免－已预缴－特定业务预缴；本期实际应补（退）＝应补（退）－以前年度多缴抵减；按上年
		/// 应纳税所得额预缴的应纳所得税额＝本月（季）应纳税所得额×税率，实际应纳＝应纳－小型微利减免；
		/// 总机构的应补（退）所得税额按25%、25%、50%分摊。
		/// </summary>
		public virtual void Calculate()
		{
			if (calculating)
				return;
			calculating = true;
			try
			{
				for (int c = 1; c <= 2; c++)
				{
					// Each column is computed on its own. For example, with LRZE 100000 and the
					// five deductions at 0, SJLRE is 100000.
					this["SJLRE", c] = this["LRZE", c] + this["TDYWJSDYNSSDE", c] - this["BZSSR", c] - this["MSSR", c]
						- this["JZMZYNSSDE", c] - this["GDZCJSZJTJE", c] - this["MBYQNDKS", c];
					// A loss gives no tax: SJLRE −5000 at 0.25 rounds to −1250, and Max turns that
					// into 0. With 100000 the result is 25000.
					this["YNSDSE", c] = Math.Max(0, Math.Round(this["SJLRE", c] * this["SL", c], 2));
					// Continuing the example, 10000 already prepaid and no relief give YBTSE
					// 15000.
					this["YBTSE", c] = this["YNSDSE", c] - this["JMSDSE", c] - this["YJSDSE", c] - this["TDYWYJSDSE", c];
					this["BQSJYBTSDSE", c] = this["YBTSE", c] - this["YQNDDJZBQDJSDSE", c];
					this["BYYNSDSE", c] = Math.Round(this["BYYNSSDE", c] * this["BYSL", c], 2);
					this["BYSJYNSDSE", c] = this["BYYNSDSE", c] - this["BYXXWLQYJMSDSE", c];
					// Math.Round on a decimal rounds halves to even. With YBTSE 15000, each of the
					// two 25% shares is 3750.
					decimal share = ZJG ? Math.Round(this["YBTSE", c] * 0.25M, 2) : 0;
					this["ZJGFTSDSE", c] = share;
					this["ZYCZJZFPSKSDSE", c] = share;
					// The branch share is whatever remains, so the three shares always add up to
					// YBTSE. With 100.02, each 25% share rounds from 25.005 to 25.00 and the
					// branch gets 50.02. When the control is not a head office, all three are 0.
					this["FZJGFTSDSE", c] = ZJG ? this["YBTSE", c] - share - share : 0;
				}
			}
			finally
			{
				calculating = false;
			}
		}

		private void editBox_Validated(object sender, EventArgs e)
		{
			// Ignored while loading and in read-only folders.
			if (!ZenmetorControlLoaded || NsrEnvironment.CurFolder != FolderType.ToSend)
				return;
			// Only a figure the user changed counts.
			if (!(sender as EditBox).IsModified)
				return;
			// Recalculation comes before the events, so listeners see the updated totals.
			Calculate();
			modified = true;
			TrigZenmetorChangedEvent();
			TrigInterCalculationEvent();
		}

		/// <summary>
		/// Runs the Validated logic for the focused box directly, so its value is taken in without
		/// waiting for focus to move.
		/// </summary>
		public override void PostEditor()
		{
			if (ActiveControl is EditBox)
				editBox_Validated(ActiveControl, EventArgs.Empty);
		}
		#endregion
	}
}
