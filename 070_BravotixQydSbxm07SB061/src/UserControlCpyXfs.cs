using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Zenmetor07.SB061;
namespace Bravotix.Qyd.Sbxm07.SB061
{
	/// <summary>
	/// 成品油消费税纳税申报表（主表）：the first page of FormSB061, laid out as the main tables of the
	/// other consumption tax forms (079's UserControlBattery). One row for each assessed oil item
	/// (SB061Helper.CodeList): its rate per litre, sales quantity and sales, and the tax due, the
	/// quantity times the rate. Below them the tax for the period: the tax allowed for deduction
	/// (from the page FB062) and the credit carried in make the credit due, of which as much as the
	/// tax due is used and the rest carried on; the tax due less the credit used, the other deduction
	/// and the reduced tax (from the page FB075) is the tax actually due; less the tax prepaid, the
	/// tax to pay (Tax, the declaration's SE); the unpaid tax at the end is the unpaid tax at the
	/// start plus the tax to pay less the earlier periods' tax paid now. Written from its callers
	/// (the sales detail: Instance, isCpySzpm; FormSB061: the two deductions).
	/// </summary>
	public class UserControlCpyXfs : UserControlSBXMBase
	{
		private const int rowHeight = 26;
		private static readonly int[] columnLefts = { 8, 248, 348, 498, 668 };
		private static readonly int[] columnWidths = { 240, 100, 150, 170, 170 };
		private static readonly string[] columnTitles = { "应税消费品名称", "适用税率", "销售数量", "销售额", "应纳税额" };
		private static readonly string[] taxTitles = { "本期准予扣除税额", "期初留抵税额", "本期应抵扣税额", "本期实际抵扣税额", "期末留抵税额", "本期其他扣除税额", "本期减（免）税额", "期初未缴税额", "本期缴纳前期应纳税额", "本期预缴税额", "本期实际应纳税额", "本期应补（退）税额", "期末未缴税额" };
		private const int specialIndex = 0, openingCreditIndex = 1, dueCreditIndex = 2, usedCreditIndex = 3, closingCreditIndex = 4, otherIndex = 5, reliefIndex = 6, openingIndex = 7, lastPeriodIndex = 8, prepaidIndex = 9, actualIndex = 10, netIndex = 11, closingIndex = 12;

		private static UserControlCpyXfs instance;
		private Label labelTitle;
		private Label labelSSQ;
		private Label labelNSRSBH;
		private Label labelNSRMC;
		private Label labelTBRQ;
		private Label labelCASignContent;
		private Control[] rowControls = new Control[0];
		private EditBox[,] cells = new EditBox[0, 0];
		private EditBox[] sums = new EditBox[5];
		private EditBox[] taxBoxes = new EditBox[taxTitles.Length];
		private Label[] taxLabels = new Label[taxTitles.Length];
		private Label labelSum;
		private ArrayList codes = new ArrayList();
		private ArrayList names = new ArrayList();
		private bool calculating;

		public UserControlCpyXfs()
		{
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
				taxLabels[k] = AddLabel(taxTitles[k], columnLefts[0], 0, columnLefts[4] - columnLefts[0], rowHeight);
				taxBoxes[k] = AddBox(columnLefts[4], 0, columnWidths[4], Calculated(k));
			}
			labelCASignContent = AddLabel("", columnLefts[0], 0, 830, 40);
			labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
			panelContent.ResumeLayout(false);
			Name = "UserControlCpyXfs";
			Size = new Size(870, 560);
			LayoutRows();
		}

		/// <summary>主表的唯一实例</summary>
		public static UserControlCpyXfs Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlCpyXfs();
				return instance;
			}
		}

		/// <summary>由其他栏目算出（或由附表带入）的税款栏，不可录入</summary>
		private static bool Calculated(int k)
		{
			return k == specialIndex || k == dueCreditIndex || k == usedCreditIndex || k == closingCreditIndex || k == reliefIndex || k == netIndex || k == closingIndex || k == actualIndex;
		}

		private XfsCPYSB report
		{
			get { return ZenmetorData as XfsCPYSB; }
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
			box.TabStop = !readOnly;
			if (!readOnly)
				box.Validated += new EventHandler(box_Validated);
			panelContent.Controls.Add(box);
			return box;
		}

		/// <summary>按品目行数排列合计栏、税款栏与签名栏</summary>
		private void LayoutRows()
		{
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
						box.DecimalFormat = IsCountRate(codes[i] as string) ? "#,##0.00##" : "0.##%";
						box.DecimalRound = 4;
					}
					cells[i, j] = box;
					controls.Add(box);
				}
			}
			rowControls = (Control[])controls.ToArray(typeof(Control));
			for (int k = 0; k < taxTitles.Length; k++)
				taxBoxes[k].ReadOnly = Calculated(k) || !editable;
			LayoutRows();
		}

		public override string Title
		{
			get { return "成品油消费税纳税申报表"; }
		}

		public override void LoadZenmetorControl()
		{
			ZenmetorControlLoaded = false;
			base.LoadZenmetorControl();
			codes.Clear();
			names.Clear();
			ArrayList rates = new ArrayList();
			ArrayList saved = new ArrayList();
			XfsCPYSBBodyDataMxRow[] savedRows = report == null || report.Body == null || report.Body.Datamx == null || report.Body.Datamx.mxRow == null ? new XfsCPYSBBodyDataMxRow[0] : report.Body.Datamx.mxRow;
			if (NsrEnvironment.CurFolder == FolderType.ToSend)
			{
				if (DJ_SZPM07 != null && DJ_SZPM07.SZPM != null)
					foreach (DJ_SZPMRow row in DJ_SZPM07.SZPM)
					{
						if (row.ZSXMDM != NsrEnvironment.SBSZDM || !isCpySzpm(row.ZSPMDM) || !SbxmBase.ValidateSZPMSSQ(row, SSQS, SSQZ) || codes.Contains(row.ZSPMDM))
							continue;
						codes.Add(row.ZSPMDM);
						names.Add(row.ZSPMDM_MC);
						rates.Add(StaticLib.ToDecimal(row.SL));
						XfsCPYSBBodyDataMxRow found = null;
						foreach (XfsCPYSBBodyDataMxRow item in savedRows)
							if (item != null && item.ZSPMDM == row.ZSPMDM)
								found = item;
						saved.Add(found);
					}
			}
			else
				foreach (XfsCPYSBBodyDataMxRow item in savedRows)
				{
					codes.Add(item.ZSPMDM);
					names.Add(item.ZSPMMC);
					rates.Add(StaticLib.ToDecimal(item.SL));
					saved.Add(item);
				}
			CreateRows();
			calculating = true;
			for (int i = 0; i < codes.Count; i++)
			{
				XfsCPYSBBodyDataMxRow row = saved[i] as XfsCPYSBBodyDataMxRow;
				cells[i, 1].Value = (decimal)rates[i];
				cells[i, 2].Value = row == null ? 0 : StaticLib.ToDecimal(row.XSSL);
				cells[i, 3].Value = row == null ? 0 : StaticLib.ToDecimal(row.XSE);
			}
			SummaryRow tax = report == null || report.Body == null || report.Body.Datazb == null ? null : report.Body.Datazb.zbRow;
			string[] values = tax == null ? new string[taxTitles.Length] : new string[] { tax.BQZYKCSE, tax.QCLDSE, tax.BQYDKSE, tax.BQSJDKSE, tax.QMLDSE, tax.BQQTKCSE, tax.BQJMSE, tax.QCWJSE, tax.BQJNQQYNSE, tax.BQYJSE, tax.BQSJYNSE, tax.BQYBTSE, tax.QMWJSE };
			for (int k = 0; k < taxTitles.Length; k++)
				taxBoxes[k].Value = StaticLib.ToDecimal(values[k]);
			calculating = false;
			labelSSQ.Text = "税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
			labelNSRSBH.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh;
			labelNSRMC.Text = "纳税人名称（公章）：" + NsrBasicInfor.Nsrmc;
			labelTBRQ.Text = "填表日期：" + NsrEnvironment.CurDate.ToString("yyyy年M月d日");
			if (NsrEnvironment.CurFolder == FolderType.ToSend)
				Calculate();
			SetEditControlBackColor();
			ZenmetorControlLoaded = true;
		}

		/// <summary>计算各行的应纳税额、合计与本期税款各栏</summary>
		private void Calculate()
		{
			if (calculating)
				return;
			calculating = true;
			decimal quantity = 0, sales = 0, taxDue = 0;
			for (int i = 0; i < codes.Count; i++)
			{
				cells[i, 4].Value = ReportHelper.Round(IsCountRate(codes[i] as string) ? cells[i, 2].Value * cells[i, 1].Value : cells[i, 3].Value * cells[i, 1].Value);
				quantity += cells[i, 2].Value;
				sales += cells[i, 3].Value;
				taxDue += cells[i, 4].Value;
			}
			sums[2].Value = quantity;
			sums[3].Value = sales;
			sums[4].Value = taxDue;
			taxBoxes[dueCreditIndex].Value = taxBoxes[openingCreditIndex].Value + taxBoxes[specialIndex].Value;
			taxBoxes[usedCreditIndex].Value = Math.Max(0, Math.Min(taxBoxes[dueCreditIndex].Value, taxDue));
			taxBoxes[closingCreditIndex].Value = taxBoxes[dueCreditIndex].Value - taxBoxes[usedCreditIndex].Value;
			taxBoxes[actualIndex].Value = taxDue - taxBoxes[usedCreditIndex].Value - taxBoxes[otherIndex].Value - taxBoxes[reliefIndex].Value;
			taxBoxes[netIndex].Value = taxBoxes[actualIndex].Value - taxBoxes[prepaidIndex].Value;
			taxBoxes[closingIndex].Value = taxBoxes[openingIndex].Value + taxBoxes[netIndex].Value - taxBoxes[lastPeriodIndex].Value;
			calculating = false;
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
			get { return taxBoxes[netIndex].Value; }
		}

		/// <summary>保存用的数值：非零值保留两位小数，零为“0”</summary>
		public string ResultForSave(decimal value)
		{
			return value != 0 ? value.ToString("###0.#0") : "0";
		}

		/// <summary>本表的征收品目：成品油（SB061Helper.CodeList）</summary>
		public bool isCpySzpm(string code)
		{
			return SB061Helper.ValidCode(code);
		}

		/// <summary>成品油从量计征</summary>
		private static bool IsCountRate(string code)
		{
			return true;
		}

		/// <summary>本期准予扣除税额：由本期准予扣除税额计算表（FB062）带入</summary>
		public void SetSpecialDeduction(decimal value)
		{
			taxBoxes[specialIndex].Value = value;
			Calculate();
		}

		/// <summary>本期减（免）税额：由本期减（免）税额计算表（FB075）带入</summary>
		public void SetDeduction(decimal value)
		{
			taxBoxes[reliefIndex].Value = value;
			Calculate();
		}

		public override void Save(object sender)
		{
			XfsCPYSB data = sender as XfsCPYSB;
			XfsCPYSBBodyDataMxRow[] rows = new XfsCPYSBBodyDataMxRow[codes.Count];
			for (int i = 0; i < codes.Count; i++)
			{
				XfsCPYSBBodyDataMxRow row = new XfsCPYSBBodyDataMxRow();
				row.ZSXMDM = "03";
				row.ZSPMDM = codes[i] as string;
				row.ZSPMMC = names[i] as string;
				row.JLDW = string.Empty;
				row.SL = StaticLib.DecimalToString(cells[i, 1].Value);
				row.XSSL = ResultForSave(cells[i, 2].Value);
				row.XSE = ResultForSave(cells[i, 3].Value);
				row.YNSE = ResultForSave(cells[i, 4].Value);
				rows[i] = row;
			}
			data.Body.Datamx = new DetailSection();
			data.Body.Datamx.mxRow = rows;
			SummaryRow tax = new SummaryRow();
			tax.BQZYKCSE = ResultForSave(taxBoxes[specialIndex].Value);
			tax.QCLDSE = ResultForSave(taxBoxes[openingCreditIndex].Value);
			tax.BQYDKSE = ResultForSave(taxBoxes[dueCreditIndex].Value);
			tax.BQSJDKSE = ResultForSave(taxBoxes[usedCreditIndex].Value);
			tax.QMLDSE = ResultForSave(taxBoxes[closingCreditIndex].Value);
			tax.BQQTKCSE = ResultForSave(taxBoxes[otherIndex].Value);
			tax.BQJMSE = ResultForSave(taxBoxes[reliefIndex].Value);
			tax.QCWJSE = ResultForSave(taxBoxes[openingIndex].Value);
			tax.BQJNQQYNSE = ResultForSave(taxBoxes[lastPeriodIndex].Value);
			tax.BQYJSE = ResultForSave(taxBoxes[prepaidIndex].Value);
			tax.BQSJYNSE = ResultForSave(taxBoxes[actualIndex].Value);
			tax.BQYBTSE = ResultForSave(taxBoxes[netIndex].Value);
			tax.QMWJSE = ResultForSave(taxBoxes[closingIndex].Value);
			data.Body.Datazb = new SummarySection();
			data.Body.Datazb.zbRow = tax;
		}

		public override void PostEditor()
		{
			if (ActiveControl is EditBox)
				Validate();
			Calculate();
		}

		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}
	}
}
