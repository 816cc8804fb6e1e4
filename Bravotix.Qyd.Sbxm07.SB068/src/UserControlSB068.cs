/*
 * Builds the header, column titles, a 合计 row and eight tax rows once. At each load it rebuilds one
 * row of cells per taxable item and moves the lower blocks down to fit. In the outbox, items come
 * from DJ_SZPM07 and are matched by code to saved detail rows; otherwise they come from the saved
 * detail rows alone. Calculate recomputes every item's tax, the totals and the two derived tax
 * boxes, and the calculating flag stops it while the load fills the boxes or while it is already
 * running. Save writes the cells and tax boxes into Datamx and Datazb, and SetFPData lets the
 * sales list push its totals in at any time.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.SB068;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.SB068
{

	/// <summary>
	/// 卷烟消费税纳税申报表（批发）主表：the first page of FormSB068, laid out as 079's main table.
	/// One row for each assessed wholesale cigarette item (the items the form accepts, IsXqclDm):
	/// its rate, sales quantity and sales (filled from the monthly sales list FB073 through
	/// SetFPData, or typed), and the tax due: sales times the rate, or the quantity times it for an
	/// item taxed by quantity (SB068Helper.IsPercentRate). Below them the tax for the period: the tax
	/// due less the tax allowed for deduction, the reduced tax and the tax prepaid gives the tax to
	/// pay (SE); the unpaid tax at the end is the unpaid tax at the start plus the tax to pay less
	/// the earlier periods' tax paid now. FormSB068 and the sales list call it.
	/// </summary>
	public class UserControlSB068 : UserControlSBXMBase
	{
		private const int rowHeight = 26;
		/// <summary>
		/// Pixel left edges of the five columns. Index 0 is the item name, 1 the rate, 2 the
		/// quantity, 3 the sales and 4 the tax due; cells and sums use the same indexes.
		/// </summary>
		private static readonly int[] columnLefts = { 8, 248, 348, 498, 668 };
		private static readonly int[] columnWidths = { 240, 100, 150, 170, 170 };
		private static readonly string[] columnTitles = { "应税消费品名称", "适用税率", "销售数量", "销售额", "应纳税额" };
		private static readonly string[] taxTitles = { "本期准予扣除税额", "本期其他扣除税额", "本期减（免）税额", "期初未缴税额",
			"本期缴纳前期应纳税额", "本期预缴税额", "本期应补（退）税额", "期末未缴税额" };
		/// <summary>
		/// Positions in taxTitles and taxBoxes, also the order of the Datazb values in
		/// LoadZenmetorControl and Save. Calculate, load and save all rely on these matching.
		/// </summary>
		private const int specialIndex = 0, otherIndex = 1, deductionIndex = 2, openingIndex = 3, lastPeriodIndex = 4, prepaidIndex = 5, netIndex = 6, closingIndex = 7;

		private static UserControlSB068 instance;
		private Label labelTitle;
		private Label labelSSQ;
		private Label labelNSRSBH;
		private Label labelNSRMC;
		private Label labelTBRQ;
		private Label labelCASignContent;
		/// <summary>
		/// The item-row controls from the last CreateRows, kept so the next load can remove and
		/// dispose them.
		/// </summary>
		private Control[] rowControls = new Control[0];
		/// <summary>
		/// Indexed [item, column]. Column 0 is never filled because the item name is a label, so
		/// cells[i, 0] stays null.
		/// </summary>
		private EditBox[,] cells = new EditBox[0, 0];
		/// <summary>
		/// Only indexes 2 to 4 are created; 0 and 1 stay null.
		/// </summary>
		private EditBox[] sums = new EditBox[5];
		private EditBox[] taxBoxes = new EditBox[taxTitles.Length];
		private Label[] taxLabels = new Label[taxTitles.Length];
		private Label labelSum;
		private ArrayList codes = new ArrayList();
		private ArrayList names = new ArrayList();
		private ArrayList rates = new ArrayList();
		/// <summary>
		/// The totals last passed in by SetFPData. Check treats both being zero as no sales list
		/// having been given.
		/// </summary>
		private decimal listQuantity, listSales;
		private bool modified;
		/// <summary>
		/// True while Calculate runs and while the load fills the boxes; Calculate returns at once
		/// when it is set.
		/// </summary>
		private bool calculating;

		public UserControlSB068()
		{
			panelContent.SuspendLayout();
			labelTitle = AddLabel("卷烟消费税纳税申报表（批发）", 0, 0, 840, 40);
			labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold);
			labelTitle.BorderStyle = BorderStyle.None;
			labelSSQ = AddLabel("", 0, 40, 840, 22);
			labelSSQ.BorderStyle = BorderStyle.None;
			labelNSRSBH = AddLabel("", 8, 64, 400, 22);
			labelNSRSBH.BorderStyle = BorderStyle.None;
			labelNSRSBH.TextAlign = ContentAlignment.MiddleLeft;
			labelTBRQ = AddLabel("", 500, 64, 338, 22);
			labelTBRQ.BorderStyle = BorderStyle.None;
			labelTBRQ.TextAlign = ContentAlignment.MiddleRight;
			labelNSRMC = AddLabel("", 8, 86, 830, 22);
			labelNSRMC.BorderStyle = BorderStyle.None;
			labelNSRMC.TextAlign = ContentAlignment.MiddleLeft;
			for (int j = 0; j < columnTitles.Length; j++)
				AddLabel(columnTitles[j], columnLefts[j], 110, columnWidths[j], 40);
			// Top is 0 for now; LayoutRows places the total and tax rows once the item count is
			// known.
			labelSum = AddLabel("合计", columnLefts[0], 0, columnWidths[0], rowHeight);
			for (int j = 2; j < 5; j++)
				sums[j] = AddBox(columnLefts[j], 0, columnWidths[j], true);
			for (int k = 0; k < taxTitles.Length; k++)
			{
				taxLabels[k] = AddLabel(taxTitles[k], columnLefts[0], 0, columnLefts[4] - columnLefts[0], rowHeight);
				// The 本期应补（退）税额 and 期末未缴税额 boxes are always read-only because Calculate produces
				// them; the others take input.
				taxBoxes[k] = AddBox(columnLefts[4], 0, columnWidths[4], k == netIndex || k == closingIndex);
			}
			labelCASignContent = AddLabel("", columnLefts[0], 0, 830, 40);
			labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
			panelContent.ResumeLayout(false);
			Name = "UserControlSB068";
			Size = new Size(870, 520);
			LayoutRows();
		}

		/// <summary>主表的唯一实例</summary>
		public static UserControlSB068 Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlSB068();
				return instance;
			}
		}

		private XfsjyxfpSB report
		{
			get { return ZenmetorData as XfsjyxfpSB; }
		}

		private Label AddLabel(string text, int left, int top, int width, int height)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(left, top);
			label.Size = new Size(width, height);
			label.BorderStyle = BorderStyle.FixedSingle;
			label.TextAlign = ContentAlignment.MiddleCenter;
			panelContent.Controls.Add(label);
			return label;
		}

		private EditBox AddBox(int left, int top, int width, bool readOnly)
		{
			EditBox box = new EditBox();
			box.AutoSize = false;
			box.Location = new Point(left, top);
			box.Size = new Size(width, rowHeight);
			box.ReadOnly = readOnly;
			// A box created read-only never gets a Validated handler. Item cells are rebuilt at
			// each load, so their state follows the folder at that time.
			box.TabStop = !readOnly;
			if (!readOnly)
				box.Validated += new EventHandler(box_Validated);
			panelContent.Controls.Add(box);
			return box;
		}

		/// <summary>按品目行数排列合计栏、税款栏与签名栏</summary>
		private void LayoutRows()
		{
			// Item rows start at 150, below the 40-pixel titles at 110. With 3 items, 合计 sits at
			// 150 + 3×26 = 228 and the first tax row at 228 + 26 + 8 = 262. The eight tax rows end
			// at 470, which puts the signature at 478 and the height at 550.
			int top = 150 + codes.Count * rowHeight;
			labelSum.Top = top;
			for (int j = 2; j < 5; j++)
				sums[j].Top = top;
			top += rowHeight + 8;
			for (int k = 0; k < taxTitles.Length; k++)
			{
				taxLabels[k].Top = top;
				taxBoxes[k].Top = top;
				top += rowHeight;
			}
			labelCASignContent.Top = top + 8;
			Height = top + 80;
		}

		/// <summary>为本期的品目建立各行（上次打开时的行先移去）</summary>
		private void CreateRows()
		{
			// Removing and disposing the old rows first keeps repeated loads from piling controls
			// onto panelContent.
			foreach (Control control in rowControls)
			{
				panelContent.Controls.Remove(control);
				control.Dispose();
			}
			ArrayList controls = new ArrayList();
			cells = new EditBox[codes.Count, 5];
			for (int i = 0; i < codes.Count; i++)
			{
				int top = 150 + i * rowHeight;
				Label label = AddLabel(names[i] as string, columnLefts[0], top, columnWidths[0], rowHeight);
				label.TextAlign = ContentAlignment.MiddleLeft;
				controls.Add(label);
				for (int j = 1; j < 5; j++)
				{
					// Rate (column 1) and tax due (column 4) are always read-only; quantity and
					// sales are editable only in the outbox.
					EditBox box = AddBox(columnLefts[j], top, columnWidths[j], j == 1 || j == 4 || NsrEnvironment.CurFolder != FolderType.ToSend);
					// Named by 1-based item row and column.
					box.Name = GetDefaultControlName(i + 1, j);
					// The rate is shown as a percentage with up to four decimals.
					// LoadZenmetorControl later switches quantity-taxed items to a plain number
					// format.
					if (j == 1)
					{
						box.DecimalFormat = "0.##%";
						box.DecimalRound = 4;
					}
					cells[i, j] = box;
					controls.Add(box);
				}
			}
			rowControls = (Control[])controls.ToArray(typeof(Control));
			// The typed tax boxes are locked outside the outbox at each load; the two computed
			// boxes stay read-only.
			foreach (EditBox box in taxBoxes)
				if (box != taxBoxes[netIndex] && box != taxBoxes[closingIndex])
					box.ReadOnly = NsrEnvironment.CurFolder != FolderType.ToSend;
			LayoutRows();
		}

		public override string Title
		{
			get { return "卷烟消费税纳税申报表（批发）"; }
		}

		public override void LoadZenmetorControl()
		{
			ZenmetorControlLoaded = false;
			base.LoadZenmetorControl();
			codes.Clear();
			names.Clear();
			rates.Clear();
			// Runs parallel to codes, holding a saved detail row or null for an outbox item
			// without one.
			ArrayList saved = new ArrayList();
			// In the outbox the item list, names and rates come from DJ_SZPM07. A listed item with
			// no saved row starts at zero, and a saved row whose code is not listed is not shown.
			// Other folders show the saved rows as filed.
			if (NsrEnvironment.CurFolder == FolderType.ToSend)
			{
				if (DJ_SZPM07 != null && DJ_SZPM07.SZPM != null)
					foreach (DJ_SZPMRow row in DJ_SZPM07.SZPM)
					{
						codes.Add(row.ZSPMDM);
						names.Add(row.ZSPMDM_MC);
						rates.Add(StaticLib.ToDecimal(row.SL));
						saved.Add(SavedRow(row.ZSPMDM));
					}
			}
			else if (report != null && report.Body.Datamx != null && report.Body.Datamx.mxRow != null)
				foreach (ConsumptionInvoiceItemRow row in report.Body.Datamx.mxRow)
				{
					codes.Add(row.ZSPMDM);
					names.Add(row.ZSPMMC);
					rates.Add(StaticLib.ToDecimal(row.SL));
					saved.Add(row);
				}
			CreateRows();
			// Keeps Calculate from running until all boxes, including the saved tax figures, are
			// filled.
			calculating = true;
			for (int i = 0; i < codes.Count; i++)
			{
				ConsumptionInvoiceItemRow row = saved[i] as ConsumptionInvoiceItemRow;
				// A quantity-taxed item shows its rate as an amount rather than a percentage: 0.5
				// appears as 0.50, not 50%.
				if (!IsPercentRate(i))
					cells[i, 1].DecimalFormat = "#,##0.00##";
				cells[i, 1].Value = (decimal)rates[i];
				cells[i, 2].Value = row == null ? 0 : StaticLib.ToDecimal(row.XSSL);
				cells[i, 3].Value = row == null ? 0 : StaticLib.ToDecimal(row.XSE);
			}
			ConsumptionInvoiceSummaryRow tax = report == null || report.Body.Datazb == null ? null : report.Body.Datazb.zbRow;
			// The order must match taxTitles so each value lands in its box; for example, QCWJSE
			// goes to openingIndex 3.
			string[] values = tax == null ? new string[taxTitles.Length] : new string[] { tax.BQZYKCSE, tax.BQQTKCSE, tax.BQJMSE,
				tax.QCWJSE, tax.BQJNQQYNSE, tax.BQYJSE, tax.BQYBTSE, tax.QMWJSE };
			for (int k = 0; k < taxTitles.Length; k++)
				taxBoxes[k].Value = StaticLib.ToDecimal(values[k]);
			calculating = false;
			labelSSQ.Text = "税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
			labelNSRSBH.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh;
			labelNSRMC.Text = "纳税人名称（公章）：" + NsrBasicInfor.Nsrmc;
			labelTBRQ.Text = "填表日期：" + NsrEnvironment.CurDate.ToString("yyyy年M月d日");
			// Only the outbox recalculates at load; a return in another folder shows its stored
			// figures untouched.
			if (NsrEnvironment.CurFolder == FolderType.ToSend)
				Calculate();
			SetEditControlBackColor();
			modified = false;
			ZenmetorControlLoaded = true;
		}

		/// <summary>
		/// A linear search by item code where the first match wins. A code with no saved row gives
		/// null, so that item shows zero quantity and sales.
		/// </summary>
		private ConsumptionInvoiceItemRow SavedRow(string code)
		{
			if (report != null && report.Body.Datamx != null && report.Body.Datamx.mxRow != null)
				foreach (ConsumptionInvoiceItemRow row in report.Body.Datamx.mxRow)
					if (row.ZSPMDM == code)
						return row;
			return null;
		}

		private bool IsPercentRate(int i)
		{
			// The helper decides by item code; the cast requires the parent form's helper to be a
			// SB068Helper.
			return ((SB068Helper)ParentSbxmBase.Helper).IsPercentRate(codes[i] as string);
		}

		/// <summary>计算各行的应纳税额、合计、本期应补（退）税额与期末未缴税额</summary>
		private void Calculate()
		{
			if (calculating)
				return;
			calculating = true;
			decimal quantity = 0, sales = 0, taxDue = 0;
			for (int i = 0; i < codes.Count; i++)
			{
				// A percent-rate item is taxed on sales, any other on quantity, each rounded by
				// ReportHelper.Round. For example, sales of 10000 at 0.05 give 500, and a quantity
				// of 200 at 0.5 gives 100.
				cells[i, 4].Value = ReportHelper.Round(IsPercentRate(i) ? cells[i, 3].Value * cells[i, 1].Value : cells[i, 2].Value * cells[i, 1].Value);
				quantity += cells[i, 2].Value;
				sales += cells[i, 3].Value;
				taxDue += cells[i, 4].Value;
			}
			sums[2].Value = quantity;
			sums[3].Value = sales;
			sums[4].Value = taxDue;
			// Tax due 1000, deductions 100, 50 and 20, and 200 prepaid give 630. With 300 unpaid
			// at the start and 100 of it paid now, the closing figure is 300 + 630 − 100 = 830.
			taxBoxes[netIndex].Value = taxDue - taxBoxes[specialIndex].Value - taxBoxes[otherIndex].Value
				- taxBoxes[deductionIndex].Value - taxBoxes[prepaidIndex].Value;
			taxBoxes[closingIndex].Value = taxBoxes[openingIndex].Value + taxBoxes[netIndex].Value - taxBoxes[lastPeriodIndex].Value;
			calculating = false;
		}

		private void box_Validated(object sender, EventArgs e)
		{
			// Only a figure the user changed counts.
			if (!(sender as EditBox).IsModified)
				return;
			// Any user edit recomputes every derived box, so no cell needs to track its own
			// dependents.
			modified = true;
			Calculate();
			TrigZenmetorChangedEvent();
		}

		/// <summary>
		/// 卷烟批发企业月份销售明细清单的销售数量与销售额合计：they become every item's sales
		/// quantity and sales.
		/// </summary>
		public void SetFPData(decimal xssl, decimal xse)
		{
			// Remembered for Check even when there are no item rows to receive them.
			listQuantity = xssl;
			listSales = xse;
			for (int i = 0; i < codes.Count; i++)
			{
				cells[i, 2].Value = xssl;
				cells[i, 3].Value = xse;
			}
			// A push during loading does not mark the return as changed. Calculate still runs
			// unless the load has calculating set.
			if (ZenmetorControlLoaded)
				modified = true;
			Calculate();
		}

		/// <summary>申报表中的品目是否本表（卷烟批发）的征收品目</summary>
		public bool IsXqclDm(string code)
		{
			// Only the start of the code is compared, and a null code is never accepted.
			return code != null && code.StartsWith("20");
		}

		/// <summary>
		/// 审核：from the period of January 2012 on, the sales must come with the monthly sales
		/// list (the form reminds of it when it opens). Empty when the return passes.
		/// </summary>
		public string Check()
		{
			// Fails only when all three hold: the period starts on or after the cutoff, no list
			// totals were pushed since this instance was made, and total sales are not zero.
			if (SSQS >= new DateTime(2012, 1, 1) && listQuantity == 0 && listSales == 0 && sums[3].Value != 0)
				return "卷烟批发企业从所属期2012年1月1日起，需填报“卷烟批发企业月份销售明细清单”，";
			return string.Empty;
		}

		/// <summary>主表在打开或保存之后被修改过</summary>
		public bool Modified
		{
			get { return modified; }
		}

		/// <summary>本期应补（退）税额</summary>
		public decimal SE
		{
			get { return taxBoxes[netIndex].Value; }
		}

		/// <summary>保存用的数值：非零值保留两位小数，零为“0”</summary>
		public string ResultForSave(decimal value)
		{
			// For example, 1234.5 gives 1234.50 and 0.456 gives 0.46.
			return value != 0 ? value.ToString("###0.#0") : "0";
		}

		public override void Save(object sender)
		{
			XfsjyxfpSB data = sender as XfsjyxfpSB;
			// Datamx is rebuilt from the current items, one row per item in screen order.
			data.Body.Datamx = new ConsumptionInvoiceItems();
			data.Body.Datamx.mxRow = new ConsumptionInvoiceItemRow[codes.Count];
			for (int i = 0; i < codes.Count; i++)
			{
				ConsumptionInvoiceItemRow row = new ConsumptionInvoiceItemRow();
				row.ZSXMDM = "03";
				row.ZSPMDM = codes[i] as string;
				row.ZSPMMC = names[i] as string;
				// JLDW is saved empty. SL keeps its full precision through
				// StaticLib.DecimalToString, while the amounts go through ResultForSave.
				row.JLDW = string.Empty;
				row.SL = StaticLib.DecimalToString(cells[i, 1].Value);
				row.XSSL = ResultForSave(cells[i, 2].Value);
				row.XSE = ResultForSave(cells[i, 3].Value);
				row.YNSE = ResultForSave(cells[i, 4].Value);
				data.Body.Datamx.mxRow[i] = row;
			}
			ConsumptionInvoiceSummaryRow tax = new ConsumptionInvoiceSummaryRow();
			tax.BQZYKCSE = ResultForSave(taxBoxes[specialIndex].Value);
			tax.BQQTKCSE = ResultForSave(taxBoxes[otherIndex].Value);
			tax.BQJMSE = ResultForSave(taxBoxes[deductionIndex].Value);
			tax.QCWJSE = ResultForSave(taxBoxes[openingIndex].Value);
			tax.BQJNQQYNSE = ResultForSave(taxBoxes[lastPeriodIndex].Value);
			tax.BQYJSE = ResultForSave(taxBoxes[prepaidIndex].Value);
			tax.BQYBTSE = ResultForSave(taxBoxes[netIndex].Value);
			tax.QMWJSE = ResultForSave(taxBoxes[closingIndex].Value);
			data.Body.Datazb = new ConsumptionInvoiceSummary();
			data.Body.Datazb.zbRow = tax;
			modified = false;
		}

		public override void PostEditor()
		{
			// Validate runs box_Validated for the focused box. Calculate then runs anyway, so the
			// results are current even when nothing was typed.
			if (ActiveControl is EditBox)
				Validate();
			Calculate();
		}

		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}

		/// <summary>
		/// Never scaled by a host form: its rows are laid out in pixels at each load, also after
		/// the first host form has scaled the one instance the part keeps.
		/// </summary>
		protected override void ScaleCore(float dx, float dy)
		{
		}
	}
}
