/*
 * Builds a tax return page at run time from two static tables, then moves the values between its
 * boxes and the single ReportData row of the SB065 data by reflecting on field names. The
 * constructor creates one box per field, with amounts in EditBoxes and text in TextBoxes, and
 * indexes both by field name. LoadZenmetorControl fills the boxes from the data, and Save writes
 * them back. Calculate derives the read-only lines from the input lines. Every user edit reaches
 * Calculate through control_Validated, which also sets the modified flag that load and save clear.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB065;
using SB065Data = Bravotix.Qyd.Data.Zenmetor07.SB065.SB065;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB065
{
	/// <summary>
	/// 非居民企业所得税季度申报表（核定征收）的表页：the form FormSB065 hosts one page. Each amount
	/// of the report (SB065Helper.Fields) is an EditBox named "editBox" + field, each text item
	/// of the report head a TextBox; the page reads and writes them as the fields of the one
	/// ReportData row of SB065.Body, and calculates the derived lines as they change.
	/// </summary>
	public class UserControlSB065 : UserControlSBXMBase
	{
		/// <summary>表头的文字项目：字段名，标题</summary>
		private static readonly string[,] textItems = new string[,]
		{
			{"Code", "纳税主体名称代码"}, {"Country", "国家（地区）代码"},
			{"ProjectName", "项目名称"}, {"ProjectID", "项目编号"},
			{"IndustryType", "行业类型"}, {"AgreementFlag", "是否享受协定待遇（是/否）"},
			{"AgreementType", "协定待遇类型"}, {"AgreementName", "协定名称"},
			{"OtherDeductionCode1", "其他减免项目1"}, {"OtherDeductionCode2", "其他减免项目2"}
		};

		/// <summary>表体各行：行次，栏目，字段（三栏的行为三个字段），是否计算得出</summary>
		private static readonly object[,] lines = new object[,]
		{
			{"", "项目名称", new string[] {"Name1", "Name2", "Name3"}, false},
			{"1", "收入额", new string[] {"Income1", "Income2", "Income3"}, false},
			{"2", "经税务机关核定的利润率", new string[] {"Rate1", "Rate2", "Rate3"}, false},
			{"3", "应纳税所得额（1×2）", new string[] {"Tax1", "Tax2", "Tax3"}, true},
			{"4", "收入额合计", new string[] {"TotalIncome"}, true},
			{"5", "应纳税所得额合计", new string[] {"TotalTax"}, true},
			{"6", "经费支出总额（7至19行之和）", new string[] {"Expense"}, true},
			{"7", "其中：工资薪金", new string[] {"Salary"}, false},
			{"8", "奖金", new string[] {"Bonus"}, false},
			{"9", "津贴", new string[] {"Allowance"}, false},
			{"10", "福利费", new string[] {"Welfare"}, false},
			{"11", "物品采购费", new string[] {"Material"}, false},
			{"12", "装修费", new string[] {"Decoration"}, false},
			{"13", "通讯费", new string[] {"Communication"}, false},
			{"14", "差旅费", new string[] {"Trip"}, false},
			{"15", "房租", new string[] {"Rent"}, false},
			{"16", "设备租赁费", new string[] {"DeviceLeasing"}, false},
			{"17", "交通费", new string[] {"Traffic"}, false},
			{"18", "业务招待费", new string[] {"Entertainment"}, false},
			{"19", "其他费用", new string[] {"OtherExpense"}, false},
			{"20", "经费支出换算的收入额（6÷(1－21)）", new string[] {"Income4ExpenseMethod"}, true},
			{"21", "经税务机关核定的利润率", new string[] {"Rate4ExpenseMethod"}, false},
			{"22", "应纳税所得额（20×21）", new string[] {"Tax4ExpenseMethod"}, true},
			{"23", "成本费用总额", new string[] {"Cost"}, false},
			{"24", "成本费用换算的收入额（23÷(1－25)）", new string[] {"Income4CostMethod"}, true},
			{"25", "经税务机关核定的利润率", new string[] {"Rate4CostMethod"}, false},
			{"26", "应纳税所得额（24×25）", new string[] {"Tax4CostMethod"}, true},
			{"27", "税率", new string[] {"Rate"}, true},
			{"28", "应纳所得税额（(5＋22＋26)×27）", new string[] {"Tax"}, true},
			{"29", "减：国际运输减免所得税额", new string[] {"TransportationDeduction"}, false},
			{"30", "减：已预缴所得税额", new string[] {"Beginning"}, false},
			{"31", "应补（退）所得税额（28－29－30）", new string[] {"NetTax"}, true},
			{"32", "免税收入（33至38行之和）", new string[] {"Exemption"}, true},
			{"33", "其中：国债利息收入", new string[] {"InterestOnStateDebt"}, false},
			{"34", "符合条件的居民企业之间的股息、红利等权益性投资收益", new string[] {"Dividends"}, false},
			{"35", "符合条件的非营利组织的收入", new string[] {"NPOIncome"}, false},
			{"36", "地方政府债券利息收入", new string[] {"InterestOnLocalDebt"}, false},
			{"37", "其他减免1", new string[] {"OtherDeduction1"}, false},
			{"38", "其他减免2", new string[] {"OtherDeduction2"}, false}
		};

		/// <summary>利润率、税率栏（小数，如0.15）</summary>
		private static readonly string[] rateFields = new string[] {"Rate1", "Rate2", "Rate3", "Rate4ExpenseMethod", "Rate4CostMethod", "Rate"};

		/// <summary>
		/// Amount boxes keyed by field name, filled only by the constructor; the indexer and
		/// Calculate look fields up here, so a name missing from the lines table fails there.
		/// </summary>
		private Hashtable editBoxes = new Hashtable();
		/// <summary>
		/// Head text boxes plus the Name1 to Name3 project-name boxes, keyed by field name; Load
		/// and Save walk these keys to copy the text fields.
		/// </summary>
		private Hashtable textBoxes = new Hashtable();
		private Label labelTitle;
		private Label labelSSQ;
		private Label labelNsr;
		private Label labelCASign;
		/// <summary>
		/// Set by a user edit in control_Validated, and cleared after load and after save.
		/// </summary>
		private bool modified;
		/// <summary>
		/// Re-entrancy guard for Calculate, reset in its finally block even if a step throws.
		/// </summary>
		private bool calculating;

		public UserControlSB065()
		{
			// Each line is a number label 40 wide and an item label 330 wide, so the first value
			// column starts at x=370.
			const int lineWidth = 40, itemWidth = 330, boxWidth = 120, rowHeight = 22;
			labelTitle = NewLabel("非居民企业所得税季度纳税申报表（核定征收）", 0, 0, 820, 30);
			labelTitle.Font = new Font("宋体", 14F, FontStyle.Bold);
			labelTitle.ForeColor = SbxmBase.TitleForColor;
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelSSQ = NewLabel("", 0, 32, 820, 20);
			labelSSQ.TextAlign = ContentAlignment.MiddleCenter;
			labelNsr = NewLabel("", 0, 54, 820, 20);
			int top = 80;
			for (int i = 0; i < textItems.GetLength(0); i++)
			{
				// Even items go to x=0 and odd items to x=410, and top advances only after an odd
				// item, giving two items per row; the ten items take five rows.
				int left = (i % 2) * 410;
				NewLabel(textItems[i, 1], left, top, 200, rowHeight).BorderStyle = BorderStyle.FixedSingle;
				TextBox textBox = new TextBox();
				textBox.Name = "textBox" + textItems[i, 0];
				textBox.SetBounds(left + 200, top, 210, rowHeight);
				textBox.Validated += new EventHandler(control_Validated);
				panelContent.Controls.Add(textBox);
				textBoxes[textItems[i, 0]] = textBox;
				if (i % 2 == 1)
					top += rowHeight;
			}
			top += 8;
			for (int i = 0; i < lines.GetLength(0); i++)
			{
				string[] fields = (string[])lines[i, 2];
				bool readOnly = (bool)lines[i, 3];
				NewLabel((string)lines[i, 0], 0, top, lineWidth, rowHeight).BorderStyle = BorderStyle.FixedSingle;
				NewLabel((string)lines[i, 1], lineWidth, top, itemWidth, rowHeight).BorderStyle = BorderStyle.FixedSingle;
				for (int j = 0; j < fields.Length; j++)
				{
					// Columns are 150 apart, at 370, 520 and 670; only the three-field lines use
					// the second and third.
					int left = lineWidth + itemWidth + j * (boxWidth + 30);
					// The Name fields are text, so they go into textBoxes and get no EditBox.
					if (fields[j].StartsWith("Name"))
					{
						TextBox textBox = new TextBox();
						textBox.Name = "textBox" + fields[j];
						textBox.SetBounds(left, top, boxWidth, rowHeight);
						textBox.Validated += new EventHandler(control_Validated);
						panelContent.Controls.Add(textBox);
						textBoxes[fields[j]] = textBox;
						continue;
					}
					EditBox editBox = new EditBox();
					editBox.Name = "editBox" + fields[j];
					editBox.SetBounds(left, top, boxWidth, rowHeight);
					// Derived lines are read-only and skipped by Tab, so the user types only input
					// lines and Calculate fills the rest.
					editBox.ReadOnly = readOnly;
					editBox.TabStop = !readOnly;
					// Rate boxes keep four decimals, so 0.15 shows as "0.15" and not as a money
					// amount.
					if (Array.IndexOf(rateFields, fields[j]) >= 0)
					{
						editBox.DecimalRound = 4;
						editBox.DecimalFormat = "0.####";
						editBox.OnlyPositive = true;
					}
					SetEditControlBackColor(editBox);
					editBox.Validated += new EventHandler(control_Validated);
					panelContent.Controls.Add(editBox);
					editBoxes[fields[j]] = editBox;
				}
				top += rowHeight;
			}
			NewLabel("签名：", 0, top + 10, 60, 36);
			labelCASign = NewLabel("", 60, top + 10, 760, 36);
			// The panel height follows the final top, so adding lines to the tables grows the page
			// with no other change.
			panelContent.Size = new Size(830, top + 50);
			Size = new Size(830 + 24, top + 50 + 26);
			Name = "UserControlSB065";
		}

		private Label NewLabel(string text, int left, int top, int width, int height)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(left, top, width, height);
			label.TextAlign = ContentAlignment.MiddleLeft;
			panelContent.Controls.Add(label);
			return label;
		}

		#region 属性
		public override string Title
		{
			get { return "非居民企业所得税季度申报表（核定征收）"; }
		}

		protected override Label caLabel
		{
			get { return labelCASign; }
		}

		/// <summary>申报表被修改过（保存后清除）</summary>
		public bool Modified
		{
			get { return modified; }
			set { modified = value; }
		}

		/// <summary>应补（退）所得税额</summary>
		public decimal SE
		{
			get { return this["NetTax"]; }
		}

		/// <summary>取得或设置一个金额栏的数值</summary>
		public decimal this[string field]
		{
			// A name that is not an amount field, such as Name1, finds null in the hashtable, and
			// reading Value then throws NullReferenceException.
			get { return ((EditBox)editBoxes[field]).Value; }
			set { ((EditBox)editBoxes[field]).Value = value; }
		}

		/// <summary>取得或设置一个文字栏</summary>
		public string GetText(string field)
		{
			// Trimmed, so a box holding only spaces counts as empty in EmptyCheck.
			return ((TextBox)textBoxes[field]).Text.Trim();
		}

		public void SetText(string field, string text)
		{
			((TextBox)textBoxes[field]).Text = text == null ? string.Empty : text;
		}
		#endregion

		#region 加载与保存
		public override void LoadZenmetorControl()
		{
			// While this is false, control_Validated ignores the events raised as the boxes are
			// refilled.
			ZenmetorControlLoaded = false;
			labelSSQ.Text = "税款所属期间：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "　　金额单位：元";
			labelNsr.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "　　纳税人名称：" + NsrBasicInfor.Nsrmc;
			// Every box is cleared first, so fields the row lacks do not keep values from the
			// previous load.
			foreach (EditBox editBox in editBoxes.Values)
				editBox.Value = 0;
			foreach (TextBox textBox in textBoxes.Values)
				textBox.Text = string.Empty;
			SB065Data data = ZenmetorData as SB065Data;
			// The row is null when the data, its Body or its ReportData is missing, or when the
			// array is empty.
			ReportData row = data == null || data.Body == null || data.Body.ReportData == null || data.Body.ReportData.Length == 0 ? null : data.Body.ReportData[0];
			if (row != null)
			{
				foreach (string field in SB065Helper.Fields)
					this[field] = StaticLib.ToDecimal(GetField(row, field));
				// GetField gives null for a missing value, which SetText turns into an empty box.
				foreach (string field in textBoxes.Keys)
					SetText(field, GetField(row, field));
			}
			else
				this["Rate"] = GetTaxRate();
			base.LoadZenmetorControl();
			// Derived lines are recomputed from the loaded inputs, so stored derived values are
			// replaced by fresh ones.
			Calculate();
			// Cleared after Calculate so that loading itself never counts as a change.
			modified = false;
			ZenmetorControlLoaded = true;
		}

		/// <summary>核定的企业所得税税率：最新DJ_SZPM中企业所得税（04）品目的税率，没有时为0.25</summary>
		private decimal GetTaxRate()
		{
			// With no directory, or a directory that does not exist, the name is empty and the
			// rate falls back to 0.25.
			string fileName = NsrEnvironment.HedsjDirectory == null || !Directory.Exists(NsrEnvironment.HedsjDirectory) ? string.Empty : GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DJ_SZPM");
			if (fileName.Length > 0)
			{
				XmlDocument document = new XmlDocument();
				document.Load(fileName);
				// Takes the SL of the first Row whose ZSXMDM is '04'.
				XmlNode node = document.DocumentElement.SelectSingleNode("/DJ_SZPM/SZPM/Row[ZSXMDM='04']/SL");
				// A value that is not above zero also falls back to 0.25.
				if (node != null && StaticLib.ToDecimal(node.InnerText) > 0)
					return StaticLib.ToDecimal(node.InnerText);
			}
			return 0.25M;
		}

		/// <summary>将表页的数据写入申报表（一行ReportData）</summary>
		public override void Save(object sender)
		{
			// sender must be the SB065 being saved, and its Body must already exist.
			SB065Data data = sender as SB065Data;
			// Recalculating first means the derived lines written match the current inputs.
			Calculate();
			ReportData row = new ReportData();
			foreach (string field in SB065Helper.Fields)
				SetField(row, field, this[field].ToString());
			foreach (string field in textBoxes.Keys)
				SetField(row, field, GetText(field));
			// Any existing rows are replaced by exactly this one row.
			data.Body.ReportData = new ReportData[] { row };
			modified = false;
		}

		private static string GetField(ReportData row, string field)
		{
			// Type.GetField returns null for a name with no public field, and GetValue then
			// throws; a non-string field yields null through the as cast.
			return typeof(ReportData).GetField(field).GetValue(row) as string;
		}

		private static void SetField(ReportData row, string field, string value)
		{
			typeof(ReportData).GetField(field).SetValue(row, value);
		}

		/// <summary>必填项目检查：返回提示，全部填写时为空串</summary>
		public string EmptyCheck()
		{
			// The checks run in order and return only the first message.
			if (GetText("Country").Length == 0)
				return "请填写国家（地区）代码！";
			if (GetText("ProjectName").Length == 0)
				return "请填写项目名称！";
			// Catches a rate typed as a percentage, such as 15 for 15%, which is 1 or more.
			foreach (string field in rateFields)
				if (this[field] >= 1)
					return "利润率、税率应小于1（如15%填0.15）！";
			return string.Empty;
		}
		#endregion

		#region 计算
		/// <summary>
		/// 计算：各项目应纳税所得额＝收入额×利润率；经费支出、成本费用按(1－利润率)换算收入额后
		/// 乘以利润率；应纳所得税额＝各应纳税所得额之和×税率；应补（退）＝应纳－减免－已预缴；
		/// 免税收入为其明细之和。
		/// </summary>
		public void Calculate()
		{
			// A call made while a pass is running returns at once, so the pass is never nested.
			if (calculating)
				return;
			calculating = true;
			try
			{
				for (int i = 1; i <= 3; i++)
					this["Tax" + i] = Math.Round(this["Income" + i] * this["Rate" + i], 2);
				this["TotalIncome"] = this["Income1"] + this["Income2"] + this["Income3"];
				this["TotalTax"] = this["Tax1"] + this["Tax2"] + this["Tax3"];
				this["Expense"] = Sum("Salary", "Bonus", "Allowance", "Welfare", "Material", "Decoration", "Communication", "Trip", "Rent", "DeviceLeasing", "Traffic", "Entertainment", "OtherExpense");
				// Expense must already be summed here, e.g. 8500 at rate 0.15 gives 8500 / 0.85 =
				// 10000.00 and then Tax4ExpenseMethod 1500.00.
				this["Income4ExpenseMethod"] = Convert(this["Expense"], this["Rate4ExpenseMethod"]);
				this["Tax4ExpenseMethod"] = Math.Round(this["Income4ExpenseMethod"] * this["Rate4ExpenseMethod"], 2);
				this["Income4CostMethod"] = Convert(this["Cost"], this["Rate4CostMethod"]);
				this["Tax4CostMethod"] = Math.Round(this["Income4CostMethod"] * this["Rate4CostMethod"], 2);
				// The tax rate is applied to the sum of the three taxable bases, e.g. (150 + 1500
				// + 0) × 0.25 = 412.50.
				this["Tax"] = Math.Round((this["TotalTax"] + this["Tax4ExpenseMethod"] + this["Tax4CostMethod"]) * this["Rate"], 2);
				// The result is not rounded or clamped, so it goes negative, meaning a refund,
				// when deductions and prepaid tax exceed the tax.
				this["NetTax"] = this["Tax"] - this["TransportationDeduction"] - this["Beginning"];
				this["Exemption"] = Sum("InterestOnStateDebt", "Dividends", "NPOIncome", "InterestOnLocalDebt", "OtherDeduction1", "OtherDeduction2");
			}
			finally
			{
				calculating = false;
			}
		}

		/// <summary>按利润率换算收入额：amount ÷ (1 － rate)</summary>
		private static decimal Convert(decimal amount, decimal rate)
		{
			// A rate of 1 or more gives 0 rather than dividing by zero or by a negative number;
			// EmptyCheck reports such rates.
			return rate >= 1 ? 0 : Math.Round(amount / (1 - rate), 2);
		}

		private decimal Sum(params string[] fields)
		{
			decimal sum = 0;
			foreach (string field in fields)
				sum += this[field];
			return sum;
		}

		private void control_Validated(object sender, EventArgs e)
		{
			// Ignores validation fired while LoadZenmetorControl is filling the boxes.
			if (!ZenmetorControlLoaded)
				return;
			// Only a figure the user changed counts, and a text box's change once: Mono validates every
			// box when the form closes, which marked a saved return modified again.
			TextBox box = sender as TextBox;
			// EditBox is a TextBox that tracks its change through IsModified, while a plain
			// TextBox uses Modified.
			if (box is EditBox ? !(box as EditBox).IsModified : !box.Modified)
				return;
			// The flag is cleared so the same change is not counted again at the next validation.
			box.Modified = false;
			// Totals are recalculated before the change event is raised, so listeners see current
			// figures.
			Calculate();
			modified = true;
			TrigZenmetorChangedEvent();
		}

		public override void PostEditor()
		{
			// Descends through nested containers to the innermost focused control.
			Control control = ActiveControl;
			while (control is ContainerControl && (control as ContainerControl).ActiveControl != null)
				control = (control as ContainerControl).ActiveControl;
			// Runs the focused box through the same path as Validated, so an edit not yet
			// committed is calculated and flagged.
			if (control is EditBox || control is TextBox)
				control_Validated(control, EventArgs.Empty);
		}
		#endregion
	}
}
