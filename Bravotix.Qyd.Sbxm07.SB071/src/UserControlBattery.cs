/*
 * Builds the battery return's main table as one shared control with a pixel layout, working as the
 * coating table does except for the reduced-tax line. The constructor makes the fixed parts. Each
 * LoadZenmetorControl rebuilds the item rows from the helper's code list, fills them and the eight
 * tax values from the saved return, and recalculates. Edits run Calculate through box_Validated,
 * and SetDeduction writes the reduced tax and recalculates; Save writes every cell back into the
 * return in load order.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.SB071
{
	using SB071 = Bravotix.Qyd.Data.Zenmetor07.SB071;

	/// <summary>
	/// 电池消费税纳税申报表（主表）：the first page of FormSB071. One row for each assessed
	/// battery item (SB071Helper.CodeList): its rate, sales quantity and sales, and the tax due
	/// (sales times the rate); below them the tax for the period: the tax due, less the tax
	/// allowed for deduction, the reduced tax (本期减（免）税额, from the reductions page through
	/// SetDeduction) and the tax prepaid, gives the tax to pay (Tax, the declaration's SE); the
	/// unpaid tax at the end is the unpaid tax at the start plus the tax to pay less the earlier
	/// periods' tax paid now. Its callers are FormSB071 and UserControlDeduction; it works as
	/// UserControlJM does.
	/// </summary>
	public class UserControlBattery : UserControlSBXMBase
	{
		/// <summary>
		/// Pixel height of every row and of every box that AddBox makes.
		/// </summary>
		private const int rowHeight = 26;
		/// <summary>
		/// Column lefts run 8, 248, 348, 498 and 668: each is the previous left plus the previous
		/// width, so the five columns touch and end at 838.
		/// </summary>
		private static readonly int[] columnLefts = { 8, 248, 348, 498, 668 };
		private static readonly int[] columnWidths = { 240, 100, 150, 170, 170 };
		private static readonly string[] columnTitles = { "应税消费品名称", "适用税率", "销售数量", "销售额", "应纳税额" };
		private static readonly string[] taxTitles = { "本期准予扣除税额", "本期其他扣除税额", "本期减（免）税额", "期初未缴税额",
			"本期缴纳前期应纳税额", "本期预缴税额", "本期应补（退）税额", "期末未缴税额" };
		/// <summary>
		/// Positions in taxTitles; Calculate, Save and LoadZenmetorControl all index taxBoxes
		/// through these.
		/// </summary>
		private const int specialIndex = 0, otherIndex = 1, deductionIndex = 2, openingIndex = 3, lastPeriodIndex = 4, prepaidIndex = 5, netIndex = 6, closingIndex = 7;

		private static UserControlBattery instance;
		private Label labelTitle;
		private Label labelSSQ;
		private Label labelNSRSBH;
		private Label labelNSRMC;
		private Label labelTBRQ;
		private Label labelCASignContent;
		/// <summary>
		/// The rows of the previous load, removed and disposed by CreateRows.
		/// </summary>
		private Control[] rowControls = new Control[0];
		/// <summary>
		/// Indexed as [row, column]; column 0 is a label and stays null.
		/// </summary>
		private EditBox[,] cells = new EditBox[0, 0];
		private EditBox[] sums = new EditBox[5];
		private EditBox[] taxBoxes = new EditBox[taxTitles.Length];
		private Label[] taxLabels = new Label[taxTitles.Length];
		private Label labelSum;
		private ArrayList codes = new ArrayList();
		private ArrayList names = new ArrayList();
		/// <summary>
		/// Re-entry guard shared by Calculate and LoadZenmetorControl; the Calculate inside
		/// SetDeduction also returns at once while it is set.
		/// </summary>
		private bool calculating;

		public UserControlBattery()
		{
			panelContent.SuspendLayout();
			labelTitle = AddLabel("电池消费税纳税申报表", 0, 0, 840, 40);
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
			// Placed at top 0 here; LayoutRows moves these under the item rows.
			labelSum = AddLabel("合计", columnLefts[0], 0, columnWidths[0], rowHeight);
			for (int j = 2; j < 5; j++)
				sums[j] = AddBox(columnLefts[j], 0, columnWidths[j], true);
			for (int k = 0; k < taxTitles.Length; k++)
			{
				taxLabels[k] = AddLabel(taxTitles[k], columnLefts[0], 0, columnLefts[4] - columnLefts[0], rowHeight);
				// The reduced tax is read-only along with the two computed lines, so the user
				// can't type it; it changes only through SetDeduction or a loaded return.
				taxBoxes[k] = AddBox(columnLefts[4], 0, columnWidths[4], k == deductionIndex || k == netIndex || k == closingIndex);
			}
			labelCASignContent = AddLabel("", columnLefts[0], 0, 830, 40);
			labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
			panelContent.ResumeLayout(false);
			Name = "UserControlBattery";
			Size = new Size(870, 520);
			// First layout with no rows, which puts the sum row at 150.
			LayoutRows();
		}

		/// <summary>主表的唯一实例</summary>
		public static UserControlBattery Instance
		{
			get
			{
				// Built on first use and reused for every load.
				if (instance == null)
					instance = new UserControlBattery();
				return instance;
			}
		}

		private SB071Helper helper
		{
			// Null unless the hosting form's Helper is an SB071Helper.
			get { return ParentSbxmBase.Helper as SB071Helper; }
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
			// Read-only boxes stay out of tab order and never get box_Validated.
			box.TabStop = !readOnly;
			if (!readOnly)
				box.Validated += new EventHandler(box_Validated);
			panelContent.Controls.Add(box);
			return box;
		}

		/// <summary>按品目行数排列合计栏、税款栏与签名栏</summary>
		private void LayoutRows()
		{
			// With two items the sum row sits at 202 and the tax rows run from 236 to 444; the
			// signature label goes to 452 and the height becomes 524.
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
			// Needed because the single instance outlives each load.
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
					// Columns 1 (rate) and 4 (tax due) are always read-only; columns 2 and 3
					// follow the folder.
					EditBox box = AddBox(columnLefts[j], top, columnWidths[j], j == 1 || j == 4 || NsrEnvironment.CurFolder != FolderType.ToSend);
					box.Name = GetDefaultControlName(i + 1, j);
					if (j == 1)
					{
						// 0.##% shows a fraction as a percentage, so 0.1 shows as 10%.
						box.DecimalFormat = "0.##%";
						box.DecimalRound = 4;
					}
					cells[i, j] = box;
					controls.Add(box);
				}
			}
			rowControls = (Control[])controls.ToArray(typeof(Control));
			// Five entry tax boxes follow the folder; the reduced tax, the tax to pay and the
			// closing unpaid tax stay read-only in every folder.
			foreach (EditBox box in taxBoxes)
				if (box != taxBoxes[deductionIndex] && box != taxBoxes[netIndex] && box != taxBoxes[closingIndex])
					box.ReadOnly = NsrEnvironment.CurFolder != FolderType.ToSend;
			LayoutRows();
		}

		public override string Title
		{
			get { return "电池消费税纳税申报表"; }
		}

		public override void LoadZenmetorControl()
		{
			ZenmetorControlLoaded = false;
			base.LoadZenmetorControl();
			SB071 report = ZenmetorData as SB071;
			codes.Clear();
			names.Clear();
			foreach (string code in helper.CodeList)
			{
				ConsumptionTaxRow saved = helper.GetReportRow(report, code);
				DJ_SZPMRow assessed = NsrEnvironment.CurFolder == FolderType.ToSend ? helper.GetQualifiedTaxInfo(code) : null;
				codes.Add(code);
				// Names are taken from the saved row first, then the assessed item name (outbox
				// only), then the code.
				names.Add(saved != null ? saved.TaxName : assessed != null ? assessed.ZSPMDM_MC : code);
			}
			CreateRows();
			// Nothing is recalculated while the cells fill; the Calculate at the end does it once.
			calculating = true;
			for (int i = 0; i < codes.Count; i++)
			{
				ConsumptionTaxRow saved = helper.GetReportRow(report, codes[i] as string);
				cells[i, 1].Value = Bravotix.Qyd.Util.StaticLib.ToDecimal(helper.GetRate(codes[i] as string, report));
				cells[i, 2].Value = saved == null ? 0 : Bravotix.Qyd.Util.StaticLib.ToDecimal(saved.Quantity);
				cells[i, 3].Value = saved == null ? 0 : Bravotix.Qyd.Util.StaticLib.ToDecimal(saved.Sales);
			}
			// With no saved tax section, eight nulls go through the same loop.
			ConsumptionTax tax = report == null || report.Body.Tax == null ? null : helper.GetTaxData(report);
			string[] values = tax == null ? new string[taxTitles.Length] : new string[] { tax.SpecialDeduction, tax.OtherDeduction, tax.Deduction,
				tax.OpeningTaxDebt, tax.TaxForLastPeriod, tax.TaxPrepaid, tax.NetTax, tax.ClosingTaxDebt };
			for (int k = 0; k < taxTitles.Length; k++)
				taxBoxes[k].Value = Bravotix.Qyd.Util.StaticLib.ToDecimal(values[k]);
			calculating = false;
			labelSSQ.Text = "税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
			// Shows the file's header for sent returns and the current taxpayer info otherwise.
			labelNSRSBH.Text = "纳税人识别号：" + (report != null && NsrEnvironment.CurFolder != FolderType.ToSend ? report.Head.NSRSBH : NsrBasicInfor.Nsrsbh);
			labelNSRMC.Text = "纳税人名称（公章）：" + (report != null && NsrEnvironment.CurFolder != FolderType.ToSend ? report.Head.NSRMC : NsrBasicInfor.Nsrmc);
			labelTBRQ.Text = "填表日期：" + NsrEnvironment.CurDate.ToString("yyyy年M月d日");
			// Fresh computed values replace the stored ones here.
			Calculate();
			SetEditControlBackColor();
			ZenmetorControlLoaded = true;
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
				// Rounded sales times rate: 2500 at 0.04 gives 100.
				cells[i, 4].Value = ReportHelper.Round(cells[i, 3].Value * cells[i, 1].Value);
				quantity += cells[i, 2].Value;
				sales += cells[i, 3].Value;
				taxDue += cells[i, 4].Value;
			}
			sums[2].Value = quantity;
			sums[3].Value = sales;
			sums[4].Value = taxDue;
			// The reduced tax set by SetDeduction is subtracted like the others: 100 − 0 − 0 − 20
			// − 30 = 50.
			taxBoxes[netIndex].Value = taxDue - taxBoxes[specialIndex].Value - taxBoxes[otherIndex].Value
				- taxBoxes[deductionIndex].Value - taxBoxes[prepaidIndex].Value;
			// An opening unpaid tax of 10, paid now, gives 10 + 50 − 10 = 50.
			taxBoxes[closingIndex].Value = taxBoxes[openingIndex].Value + taxBoxes[netIndex].Value - taxBoxes[lastPeriodIndex].Value;
			calculating = false;
		}

		private void box_Validated(object sender, EventArgs e)
		{
			Calculate();
			TrigZenmetorChangedEvent();
		}

		/// <summary>本期减（免）税额：由本期减（免）税额计算表的合计带入</summary>
		public void SetDeduction(decimal deduction)
		{
			// When called during a load, while calculating is set, this stores the value but skips
			// the recalculation.
			taxBoxes[deductionIndex].Value = deduction;
			Calculate();
		}

		/// <summary>本期减（免）税额</summary>
		public decimal Deduction
		{
			// Returns the box value as it stands, whether it was loaded or set.
			get { return taxBoxes[deductionIndex].Value; }
		}

		/// <summary>本期应补（退）税额</summary>
		public decimal Tax
		{
			// Current only after Calculate has run.
			get { return taxBoxes[netIndex].Value; }
		}

		public override void Save(object sender)
		{
			SB071 report = sender as SB071;
			// Body must already exist; there is one row per code, in display order.
			report.Body.Rows = new ConsumptionTaxRow[codes.Count];
			for (int i = 0; i < codes.Count; i++)
			{
				ConsumptionTaxRow row = new ConsumptionTaxRow();
				row.TaxType = "消费税";
				row.TaxCode = codes[i] as string;
				row.TaxName = names[i] as string;
				row.Unit = string.Empty;
				row.Rate = cells[i, 1].Value.ToString();
				row.Quantity = cells[i, 2].Value.ToString();
				row.Sales = cells[i, 3].Value.ToString();
				row.TaxDue = cells[i, 4].Value.ToString();
				report.Body.Rows[i] = row;
			}
			// Written in taxTitles order, so a reload fills the same boxes.
			ConsumptionTax tax = new ConsumptionTax();
			tax.SpecialDeduction = taxBoxes[specialIndex].Value.ToString();
			tax.OtherDeduction = taxBoxes[otherIndex].Value.ToString();
			tax.Deduction = taxBoxes[deductionIndex].Value.ToString();
			tax.OpeningTaxDebt = taxBoxes[openingIndex].Value.ToString();
			tax.TaxForLastPeriod = taxBoxes[lastPeriodIndex].Value.ToString();
			tax.TaxPrepaid = taxBoxes[prepaidIndex].Value.ToString();
			tax.NetTax = taxBoxes[netIndex].Value.ToString();
			tax.ClosingTaxDebt = taxBoxes[closingIndex].Value.ToString();
			report.Body.Tax = new ConsumptionTax[] { tax };
		}

		public override void PostEditor()
		{
			// Commits an edit still in the focused EditBox so that Calculate sees it.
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
