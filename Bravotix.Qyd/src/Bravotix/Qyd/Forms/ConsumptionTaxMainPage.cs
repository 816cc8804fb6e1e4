/*
 * Builds a consumption tax main page at run time and places everything by pixel on panelContent:
 * header labels, column titles, one row of cells per assessed item, a total row and a column of
 * tax boxes. LoadZenmetorControl picks the rows (from the registered items while filling in,
 * otherwise from the saved return) and fills them. Calculate then derives every read-only figure,
 * and edits in editable boxes trigger a recalculation through box_Validated. Save writes the rows
 * and tax boxes back into a return object by element name.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 消费税申报表主表：what the main tables of the 07 consumption tax forms
	/// (FormSB059 ... FormSB063; laid out as 079's UserControlBattery) share. One row for each
	/// assessed item the table takes (AcceptCode): its rate, sales quantity and sales, and the tax
	/// due, the quantity times the rate for an item taxed by quantity (IsCountRate), else the sales
	/// times it. Below them the tax for the period, one box an element of the summary row (DatazbRow):
	/// the tax due less the deduction (本期准予扣除税额 BQZYKCSE, carried in through setBQZKE; a table
	/// with a carried credit gives its own, Deduction), the other deduction and the reduced tax is the
	/// tax actually due; less the tax prepaid, the tax to pay (Tax, the declaration's SE); the unpaid
	/// tax at the end is the unpaid tax at the start plus the tax to pay less the earlier periods' tax
	/// paid now. The rows and the summary are read and written through DataElements
	/// (Body/Datamx/DatamxRow, Body/Datazb/DatazbRow).
	/// </summary>
	public abstract class ConsumptionTaxMainPage : UserControlSBXMBase
	{
		private const int rowHeight = 26;
		/// <summary>
		/// Lefts and widths tile a row without gaps: 8+240=248, 248+100=348, and so on up to
		/// 668+170=838. Index 0 is the name column, then rate, quantity, sales and tax.
		/// </summary>
		private static readonly int[] columnLefts = { 8, 248, 348, 498, 668 };
		private static readonly int[] columnWidths = { 240, 100, 150, 170, 170 };
		private static readonly string[] columnTitles = { "应税消费品名称", "适用税率", "销售数量", "销售额", "应纳税额" };
		/// <summary>本期准予扣除、其他扣除、减（免）、期初未缴、缴纳前期应纳、预缴、应补（退）、期末未缴、实际应纳税额</summary>
		protected const string Special = "BQZYKCSE", Other = "BQQTKCSE", Relief = "BQJMSE", Opening = "QCWJSE", LastPeriod = "BQJNQQYNSE", Prepaid = "BQYJSE", Net = "BQYBTSE", Closing = "QMWJSE", Actual = "BQSJYNSE";

		private string[] taxTitles;
		private string[] taxElements;
		private Label labelTitle;
		private Label labelSSQ;
		private Label labelNSRSBH;
		private Label labelNSRMC;
		private Label labelTBRQ;
		private Label labelCASignContent;
		/// <summary>
		/// Holds the item row controls of the last load; CreateRows removes and disposes them
		/// before it rebuilds the rows.
		/// </summary>
		private Control[] rowControls = new Control[0];
		/// <summary>
		/// cells[i, j] holds row i, column j. Column 0 is a label, so cells[i, 0] stays null.
		/// </summary>
		private EditBox[,] cells = new EditBox[0, 0];
		private EditBox[] sums = new EditBox[5];
		protected EditBox[] taxBoxes;
		private Label[] taxLabels;
		private Label labelSum;
		private ArrayList codes = new ArrayList();
		private ArrayList names = new ArrayList();
		/// <summary>
		/// While this is true, Calculate returns at once. It is set during the fill and during
		/// Calculate itself, so a recalculation never re-enters or runs on half-set values.
		/// </summary>
		private bool calculating;

		/// <param name="taxTitles">本期税款各栏的名称</param>
		/// <param name="taxElements">各栏在汇总行（DatazbRow）中的元素</param>
		protected ConsumptionTaxMainPage(string[] taxTitles, string[] taxElements)
		{
			this.taxTitles = taxTitles;
			this.taxElements = taxElements;
			taxBoxes = new EditBox[taxTitles.Length];
			taxLabels = new Label[taxTitles.Length];
			panelContent.SuspendLayout();
			labelTitle = AddLabel(Title, 0, 0, 840, 40);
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
			labelSum = AddLabel("合计", columnLefts[0], 0, columnWidths[0], rowHeight);
			for (int j = 2; j < 5; j++)
				sums[j] = AddBox(columnLefts[j], 0, columnWidths[j], true);
			for (int k = 0; k < taxTitles.Length; k++)
			{
				// Each tax label spans columns 0 to 3 (660 pixels), so its box sits in the tax
				// column.
				taxLabels[k] = AddLabel(taxTitles[k], columnLefts[0], 0, columnLefts[4] - columnLefts[0], rowHeight);
				taxBoxes[k] = AddBox(columnLefts[4], 0, columnWidths[4], Calculated(taxElements[k]));
			}
			labelCASignContent = AddLabel("", columnLefts[0], 0, 830, 40);
			labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
			panelContent.ResumeLayout(false);
			Name = GetType().Name;
			Size = new Size(870, 560);
			LayoutRows();
		}

		/// <summary>由其他栏目算出（或由附表带入）的税款栏，不可录入</summary>
		protected virtual bool Calculated(string element)
		{
			// Special is read-only because its value is carried in through setBQZKE. Net, Closing
			// and Actual are computed by Calculate.
			return element == Special || element == Net || element == Closing || element == Actual;
		}

		/// <summary>本期税款中元素 element 的一栏</summary>
		protected EditBox TaxBox(string element)
		{
			// element must be in taxElements; otherwise IndexOf gives -1 and the index throws.
			// Calculate uses Actual, Net, Closing, Other, Relief, Prepaid, Opening and LastPeriod,
			// and the default Deduction uses Special, so every derived page has to list all nine.
			return taxBoxes[Array.IndexOf(taxElements, element)];
		}

		/// <summary>本表的征收品目</summary>
		protected abstract bool AcceptCode(string code);

		/// <summary>从量计征的品目（税率为每单位的税额）</summary>
		protected abstract bool IsCountRate(string code);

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
			box.TabStop = !readOnly;
			// The Validated handler is attached only to boxes created editable. Changing ReadOnly
			// later neither adds nor removes it.
			if (!readOnly)
				box.Validated += new EventHandler(box_Validated);
			panelContent.Controls.Add(box);
			return box;
		}

		/// <summary>按品目行数排列合计栏、税款栏与签名栏</summary>
		private void LayoutRows()
		{
			// Worked example: with 3 item rows the total row is at 150+3×26=228 and the first tax
			// row at 228+26+8=262. With nine tax rows the last one ends at 496, the signature
			// label sits at 504 and the control is 576 high.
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
			foreach (Control control in rowControls)
			{
				panelContent.Controls.Remove(control);
				control.Dispose();
			}
			// Quantity and sales can be edited only while the return is being filled in (ToSend).
			// The rate and tax columns are always read-only, and the tax boxes follow the same
			// folder rule.
			bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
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
					EditBox box = AddBox(columnLefts[j], top, columnWidths[j], j == 1 || j == 4 || !editable);
					box.Name = GetDefaultControlName(i + 1, j);
					if (j == 1)
					{
						// A quantity rate is shown as an amount, e.g. 0.5 as "0.50". A value rate
						// is shown as a percentage, e.g. 0.1 as "10%".
						box.DecimalFormat = IsCountRate(codes[i] as string) ? "#,##0.00##" : "0.##%";
						box.DecimalRound = 4;
					}
					cells[i, j] = box;
					controls.Add(box);
				}
			}
			rowControls = (Control[])controls.ToArray(typeof(Control));
			for (int k = 0; k < taxTitles.Length; k++)
				taxBoxes[k].ReadOnly = Calculated(taxElements[k]) || !editable;
			LayoutRows();
		}

		/// <summary>保存的报表中 Body 下元素 section 的元素 row</summary>
		private object SavedSection(string section, string row)
		{
			object body = ZenmetorData == null ? null : DataElements.Get(ZenmetorData, "Body");
			object data = body == null ? null : DataElements.Get(body, section);
			return data == null ? null : DataElements.Get(data, row);
		}

		public override void LoadZenmetorControl()
		{
			ZenmetorControlLoaded = false;
			base.LoadZenmetorControl();
			codes.Clear();
			names.Clear();
			ArrayList rates = new ArrayList();
			ArrayList saved = new ArrayList();
			// A return without these sections gives no saved rows.
			object[] savedRows = (object[])SavedSection("Datamx", "DatamxRow") ?? new object[0];
			if (NsrEnvironment.CurFolder == FolderType.ToSend)
			{
				if (DJ_SZPM07 != null && DJ_SZPM07.SZPM != null)
					foreach (DJ_SZPMRow row in DJ_SZPM07.SZPM)
					{
						// Rows come from the registered items of the current tax that this page
						// accepts and that are valid for the period SSQS to SSQZ. A code already
						// taken is skipped, so the first registration of a code wins. The rate
						// comes from the registration, not from the saved return.
						if (row.ZSXMDM != NsrEnvironment.SBSZDM || !AcceptCode(row.ZSPMDM) || !SbxmBase.ValidateSZPMSSQ(row, SSQS, SSQZ) || codes.Contains(row.ZSPMDM))
							continue;
						codes.Add(row.ZSPMDM);
						names.Add(row.ZSPMDM_MC);
						rates.Add(StaticLib.ToDecimal(row.SL));
						object found = null;
						// The saved row is matched by item code. The loop does not stop at a
						// match, so with duplicates the last match is used. Items with no saved
						// row start at zero.
						foreach (object item in savedRows)
							if (item != null && (string)DataElements.Get(item, "ZSPMDM") == row.ZSPMDM)
								found = item;
						saved.Add(found);
					}
			}
			else
				foreach (object item in savedRows)
				{
					// Outside the fill-in folder, the rows, names and rates are exactly those in
					// the saved return.
					codes.Add(DataElements.Get(item, "ZSPMDM"));
					names.Add(DataElements.Get(item, "ZSPMMC"));
					rates.Add(StaticLib.ToDecimal((string)DataElements.Get(item, "SL")));
					saved.Add(item);
				}
			CreateRows();
			// Any Calculate triggered while the cells are being filled is skipped. The single
			// Calculate below then runs on complete values.
			calculating = true;
			for (int i = 0; i < codes.Count; i++)
			{
				object row = saved[i];
				cells[i, 1].Value = (decimal)rates[i];
				cells[i, 2].Value = row == null ? 0 : StaticLib.ToDecimal((string)DataElements.Get(row, "XSSL"));
				cells[i, 3].Value = row == null ? 0 : StaticLib.ToDecimal((string)DataElements.Get(row, "XSE"));
			}
			object tax = SavedSection("Datazb", "DatazbRow");
			for (int k = 0; k < taxTitles.Length; k++)
				taxBoxes[k].Value = StaticLib.ToDecimal(tax == null ? null : (string)DataElements.Get(tax, taxElements[k]));
			calculating = false;
			labelSSQ.Text = "税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
			labelNSRSBH.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh;
			labelNSRMC.Text = "纳税人名称（公章）：" + NsrBasicInfor.Nsrmc;
			labelTBRQ.Text = "填表日期：" + NsrEnvironment.CurDate.ToString("yyyy年M月d日");
			Calculate();
			SetEditControlBackColor();
			ZenmetorControlLoaded = true;
		}

		/// <summary>计算各行的应纳税额、合计与本期税款各栏</summary>
		protected void Calculate()
		{
			if (calculating)
				return;
			calculating = true;
			decimal quantity = 0, sales = 0, taxDue = 0;
			for (int i = 0; i < codes.Count; i++)
			{
				// Worked example: a value-rated row with sales 10000 and rate 0.1 gives 1000; a
				// quantity-rated row with quantity 200 and rate 0.5 gives 100. Each row's tax is
				// rounded by ReportHelper.Round before it is added to the total.
				cells[i, 4].Value = ReportHelper.Round(IsCountRate(codes[i] as string) ? cells[i, 2].Value * cells[i, 1].Value : cells[i, 3].Value * cells[i, 1].Value);
				quantity += cells[i, 2].Value;
				sales += cells[i, 3].Value;
				taxDue += cells[i, 4].Value;
			}
			sums[2].Value = quantity;
			sums[3].Value = sales;
			sums[4].Value = taxDue;
			// Worked example: tax due 1100, deduction 100, and other and relief 0 give actual
			// 1000. Prepaid 300 then gives net 700. Opening 50 and earlier periods' tax paid 50
			// give closing 700.
			TaxBox(Actual).Value = taxDue - Deduction(taxDue) - TaxBox(Other).Value - TaxBox(Relief).Value;
			TaxBox(Net).Value = TaxBox(Actual).Value - TaxBox(Prepaid).Value;
			TaxBox(Closing).Value = TaxBox(Opening).Value + TaxBox(Net).Value - TaxBox(LastPeriod).Value;
			calculating = false;
		}

		/// <summary>从应纳税额中扣除的本期准予扣除税额</summary>
		protected virtual decimal Deduction(decimal taxDue)
		{
			return TaxBox(Special).Value;
		}

		private void box_Validated(object sender, EventArgs e)
		{
			Calculate();
			TrigZenmetorChangedEvent();
		}

		/// <summary>应纳税额合计</summary>
		public decimal TaxDue
		{
			get { return sums[4].Value; }
		}

		/// <summary>本期应补（退）税额</summary>
		public decimal Tax
		{
			get { return TaxBox(Net).Value; }
		}

		/// <summary>保存用的数值：非零值保留两位小数，零为“0”</summary>
		public string ResultForSave(decimal value)
		{
			// Worked example: 12.5 gives "12.50" and 1234.567 gives "1234.57", with no group
			// separators.
			return value != 0 ? value.ToString("###0.#0") : "0";
		}

		/// <summary>本期准予扣除税额：由本期准予扣除税额计算表的合计带入</summary>
		public void setBQZKE(decimal value)
		{
			TaxBox(Special).Value = value;
			Calculate();
		}

		public override void Save(object sender)
		{
			object body = DataElements.Get(sender, "Body");
			object detail = DataElements.New(body, "Datamx");
			// The row type is the element type of the DatamxRow array member, found by reflection,
			// so the same code fills each return's own data class.
			Type rowType = DataElements.TypeOf(detail.GetType(), "DatamxRow").GetElementType();
			Array rows = Array.CreateInstance(rowType, codes.Count);
			for (int i = 0; i < codes.Count; i++)
			{
				object row = Activator.CreateInstance(rowType);
				// Every row is written with tax code "03" and an empty JLDW. The rate is kept in
				// StaticLib.DecimalToString's form, while amounts go through ResultForSave.
				DataElements.Set(row, "ZSXMDM", "03");
				DataElements.Set(row, "ZSPMDM", codes[i] as string);
				DataElements.Set(row, "ZSPMMC", names[i] as string);
				DataElements.Set(row, "JLDW", string.Empty);
				DataElements.Set(row, "SL", StaticLib.DecimalToString(cells[i, 1].Value));
				DataElements.Set(row, "XSSL", ResultForSave(cells[i, 2].Value));
				DataElements.Set(row, "XSE", ResultForSave(cells[i, 3].Value));
				DataElements.Set(row, "YNSE", ResultForSave(cells[i, 4].Value));
				rows.SetValue(row, i);
			}
			DataElements.Set(detail, "DatamxRow", rows);
			object tax = DataElements.New(DataElements.New(body, "Datazb"), "DatazbRow");
			for (int k = 0; k < taxTitles.Length; k++)
				DataElements.Set(tax, taxElements[k], ResultForSave(taxBoxes[k].Value));
		}

		public override void PostEditor()
		{
			// Validating the focused EditBox first fires its Validated handler, so an edit still
			// in progress is counted before the final Calculate.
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
