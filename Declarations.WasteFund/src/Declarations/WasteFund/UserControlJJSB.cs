/*
 * Shows the waste electrical and electronic products fund return as a grid of assessed products
 * above six summary boxes, and moves its figures to and from a ReturnDocument. LoadZenmetorControl
 * rebuilds the rows through SB074Helper and zeroes them. It then sets each row's standard, copies
 * saved quantities in by product code and sequence number, and recomputes every row. CalculateRow
 * derives a row's taxable and deductible figures, and CalculateSummary totals them into the boxes.
 * Grid edits and edits to the two editable boxes rerun the calculation and set Modified, while the
 * loading flag keeps both handlers quiet during a load.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

namespace Declarations.WasteFund
{
	/// <summary>
	/// 废弃电器电子产品处理基金申报表页（SB074）：one row per assessed product (SB074Helper), its sales
	/// (附表一) and its deducted purchases (附表二), and below them the return's summary, hosted by
	/// FormSB074: a product's fund is its taxable sales (sales less exempt exports) times its
	/// standard (the assessed rate), its deduction the deductible purchases (imports, domestic
	/// purchases and processed returns, less returned levied goods) times the standard; the
	/// amount due is the fund less the deductions, the prepaid and the credit brought forward,
	/// and what is left over is carried to the next period. SE is the amount due.
	/// </summary>
	public class UserControlJJSB : UserControlSBXMBase
	{
		/// <summary>
		/// Column names in grid order. captions is parallel to this array, so both must keep the
		/// same length and order. Code and Name are string columns and every other column is
		/// decimal, which is what Number's cast relies on.
		/// </summary>
		private static readonly string[] fields = { "Code", "Name", "SL", "BQXSSL", "CKMZXSSL", "YZXSSL", "BQYZJE", "JKSL", "GNGJSL", "WTJGSHSL", "YZJJCPKDTHSL", "BQKCSL", "BQKCJE" };
		private static readonly string[] captions = { "品目代码", "征收品目", "征收标准", "本期销售数量", "出口免征销售数量", "应征销售数量", "本期应征金额", "进口数量", "国内购进数量", "委托加工收回数量", "已征基金产品退货数量", "本期扣除数量", "本期扣除金额" };
		/// <summary>
		/// The only grid columns left editable, and the only ones whose edits start a
		/// recalculation; every other column is computed or fixed.
		/// </summary>
		private static readonly string[] inputs = { "BQXSSL", "CKMZXSSL", "JKSL", "GNGJSL", "WTJGSHSL", "YZJJCPKDTHSL" };
		private Label labelTitle;
		private Label labelHead;
		private Label labelCA;
		private GridControl gridControl;
		private GridView gridView;
		/// <summary>
		/// Backing table of the grid. Its rows are rebuilt on every load, and Save reads only the
		/// rows that are not deleted.
		/// </summary>
		private DataTable table;
		/// <summary>表尾：本期合计应征、合计扣除、已预缴、上期结转、本期应缴、结转下期金额</summary>
		private EditBox editPayable, editDeduction, editPrepaid, editBroughtForward, editDue, editCarried;
		/// <summary>
		/// Stays true for the whole of LoadZenmetorControl so that the values it writes neither
		/// trigger recalculation nor set Modified.
		/// </summary>
		private bool loading;
		/// <summary>
		/// Set by grid edits, summary edits and Delete, and cleared after a load or a Save.
		/// </summary>
		public bool Modified;

		public UserControlJJSB()
		{
			table = new DataTable("SB074");
			foreach (string field in fields)
				table.Columns.Add(field, field == "Code" || field == "Name" ? typeof(string) : typeof(decimal));
			labelTitle = new Label();
			labelTitle.Text = "废弃电器电子产品处理基金申报表";
			labelTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelTitle.SetBounds(0, 4, 980, 28);
			labelHead = new Label();
			labelHead.SetBounds(0, 36, 980, 20);
			gridControl = new GridControl();
			gridView = new GridView();
			gridControl.MainView = gridView;
			for (int i = 0; i < fields.Length; i++)
			{
				GridColumn column = new GridColumn();
				column.FieldName = fields[i];
				column.Caption = captions[i];
				column.VisibleIndex = i;
				column.Width = 75;
				// A column not listed in inputs is made read-only, because CalculateRow overwrites
				// it or it comes from the helper.
				if (Array.IndexOf(inputs, fields[i]) < 0)
					column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
				gridView.Columns.Add(column);
			}
			gridControl.DataSource = table;
			gridControl.SetBounds(0, 60, 980, 200);
			gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
			panelContent.Controls.Add(labelTitle);
			panelContent.Controls.Add(labelHead);
			panelContent.Controls.Add(gridControl);
			// The order of these captions fixes which box becomes which field below: index 0 is
			// payable and index 5 is carried forward.
			string[] sums = { "本期合计应征金额", "本期合计扣除金额", "已预缴金额", "上期结转金额", "本期应缴金额", "本期结转下期金额" };
			EditBox[] boxes = new EditBox[sums.Length];
			for (int i = 0; i < sums.Length; i++)
			{
				Label label = new Label();
				label.Text = sums[i];
				// Three boxes per row: columns start at x 0, 320 and 640, rows at y 270 and 296,
				// and each box sits 132 pixels right of its label.
				label.SetBounds((i % 3) * 320, 270 + (i / 3) * 26, 130, 22);
				boxes[i] = new EditBox();
				boxes[i].Name = "editBoxSum" + i;
				boxes[i].SetBounds((i % 3) * 320 + 132, 270 + (i / 3) * 26, 150, 22);
				// Only boxes 2 (prepaid) and 3 (brought forward) accept input; the other four are
				// written by CalculateSummary.
				boxes[i].ReadOnly = i != 2 && i != 3;
				panelContent.Controls.Add(label);
				panelContent.Controls.Add(boxes[i]);
				SetEditControlBackColor(boxes[i]);
				// The shared editor events end in EditorValidated, which recalculates the summary
				// after a user edit.
				BindEditorEvent(boxes[i]);
			}
			editPayable = boxes[0];
			editDeduction = boxes[1];
			editPrepaid = boxes[2];
			editBroughtForward = boxes[3];
			editDue = boxes[4];
			editCarried = boxes[5];
			labelCA = new Label();
			labelCA.SetBounds(0, 330, 600, 36);
			panelContent.Controls.Add(labelCA);
			Size = new Size(1010, 390);
		}

		private SB074Helper helper
		{
			// Null when the parent's helper is not an SB074Helper.
			get { return ParentSbxmBase.Helper as SB074Helper; }
		}

		/// <summary>本期应缴金额</summary>
		public decimal SE
		{
			// Already floored at zero by CalculateSummary, so a credit never shows here as a
			// negative amount.
			get { return editDue.Value; }
		}

		public override void LoadZenmetorData()
		{
		}

		/// <summary>
		/// 核定的品目为表格的行（SB074Helper.LoadDataSource），保存过的申报表的数值填入对应的行。
		/// </summary>
		public override void LoadZenmetorControl()
		{
			// Starts with loading set so that the grid's CellValueChanged handler ignores every
			// value written below.
			base.LoadZenmetorControl();
			loading = true;
			labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
				+ "    所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
			// Every load starts from an empty table, so rows deleted in an earlier session come
			// back until they are deleted again.
			table.Rows.Clear();
			// The parent loads the assessed items only when the helper has none yet; if they are
			// still missing afterwards, the grid stays empty.
			if (helper.DJ_SZPM == null)
				ParentSbxmBase.LoadSZPM(false);
			if (helper.DJ_SZPM != null && helper.DJ_SZPM.SZPM != null)
				helper.LoadDataSource(table);
			foreach (DataRow row in table.Rows)
			{
				// Every decimal column is reset to zero, so a product with no saved sales line
				// shows zeros rather than blanks.
				foreach (string field in fields)
					if (row.Table.Columns[field].DataType == typeof(decimal))
						row[field] = 0m;
				row["SL"] = StaticLib.ToDecimal(helper.GetQualifiedRate(row["Code"] as string));
			}
			ReturnDocument data = ZenmetorData as ReturnDocument;
			// Both entry boxes are reset first, so a document without a summary leaves them at
			// zero.
			editPrepaid.Value = editBroughtForward.Value = 0;
			if (data != null)
			{
				if (data.SalesDetails != null)
					foreach (SalesDetailRow sales in data.SalesDetails)
					{
						// Saved sales lines are matched to grid rows by product code; a line whose
						// product is no longer assessed is skipped.
						DataRow row = Find(sales.ProductCode);
						if (row == null)
							continue;
						row["BQXSSL"] = StaticLib.ToDecimal(sales.CurrentPeriodSalesQuantity);
						row["CKMZXSSL"] = StaticLib.ToDecimal(sales.ExportExemptSalesQuantity);
						if (data.InventoryDetails != null)
							foreach (InventoryDetailRow inventory in data.InventoryDetails)
								if (inventory.DetailSequenceNo == sales.DetailSequenceNo)
								{
									row["JKSL"] = StaticLib.ToDecimal(inventory.ImportQuantity);
									row["GNGJSL"] = StaticLib.ToDecimal(inventory.DomesticPurchaseQuantity);
									row["WTJGSHSL"] = StaticLib.ToDecimal(inventory.ConsignedProcessingReturnQuantity);
									row["YZJJCPKDTHSL"] = StaticLib.ToDecimal(inventory.TaxExemptReturnQuantity);
								}
					}
				if (data.Summary != null)
				{
					// This mapping mirrors Save: PayableAmount holds the prepaid figure and
					// PriorPeriodPaidAmount holds the amount brought forward.
					editPrepaid.Value = StaticLib.ToDecimal(data.Summary.PayableAmount);
					editBroughtForward.Value = StaticLib.ToDecimal(data.Summary.PriorPeriodPaidAmount);
				}
			}
			// Input is allowed only for returns in the to-send folder; the grid and both entry
			// boxes follow this flag.
			bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
			gridView.OptionsBehavior.Editable = editable;
			ChangeEditorReadOnly(editPrepaid, !editable);
			ChangeEditorReadOnly(editBroughtForward, !editable);
			// Only input quantities are read back from the document, so every derived column and
			// the summary are recomputed here.
			foreach (DataRow row in table.Rows)
				CalculateRow(row);
			CalculateSummary();
			loading = false;
			Modified = false;
		}

		private DataRow Find(string code)
		{
			// Returns the first row that is not deleted and has the code; with duplicate codes,
			// later rows are never found.
			foreach (DataRow row in table.Rows)
				if (row.RowState != DataRowState.Deleted && row["Code"] as string == code)
					return row;
			return null;
		}

		private static decimal Number(DataRow row, string field)
		{
			// A DBNull cell counts as 0.
			return row[field] == DBNull.Value ? 0 : (decimal)row[field];
		}

		/// <summary>一个品目：应征销售数量、应征金额、扣除数量与扣除金额</summary>
		private static void CalculateRow(DataRow row)
		{
			decimal standard = Number(row, "SL");
			decimal taxable = Number(row, "BQXSSL") - Number(row, "CKMZXSSL");
			decimal deductible = Number(row, "JKSL") + Number(row, "GNGJSL") + Number(row, "WTJGSHSL") - Number(row, "YZJJCPKDTHSL");
			row["YZXSSL"] = taxable;
			row["BQYZJE"] = ReportHelper.Round(taxable * standard);
			row["BQKCSL"] = deductible;
			row["BQKCJE"] = ReportHelper.Round(deductible * standard);
		}

		/// <summary>表尾：应缴 = 应征 − 扣除 − 已预缴 − 上期结转，不足部分结转下期</summary>
		private void CalculateSummary()
		{
			// Example: payable 960, deduction 144, prepaid 500, brought forward 400 give a balance
			// of −84, so the due box shows 0 and the carried box shows 84.
			decimal payable = 0, deduction = 0;
			// CurrentRows leaves out rows marked deleted, so a removed product no longer counts in
			// the totals.
			foreach (DataRow row in table.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
			{
				payable += Number(row, "BQYZJE");
				deduction += Number(row, "BQKCJE");
			}
			SetEditorValue(editPayable, payable);
			SetEditorValue(editDeduction, deduction);
			decimal balance = payable - deduction - editPrepaid.Value - editBroughtForward.Value;
			SetEditorValue(editDue, balance > 0 ? balance : 0);
			SetEditorValue(editCarried, balance < 0 ? -balance : 0);
		}

		private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Ignores changes made during a load and changes to computed columns, which
			// CalculateRow itself writes.
			if (loading || Array.IndexOf(inputs, e.Column.FieldName) < 0)
				return;
			DataRow row = gridView.GetDataRow(e.RowHandle);
			if (row == null)
				return;
			CalculateRow(row);
			CalculateSummary();
			Modified = true;
		}

		/// <summary>
		/// Runs only after a real user edit to the prepaid or brought-forward box; read-only boxes
		/// and unchanged values do nothing.
		/// </summary>
		public override void EditorValidated(object sender, EventArgs e)
		{
			if (loading || (sender as EditBox).ReadOnly || !(sender as EditBox).IsModified)
				return;
			CalculateSummary();
			Modified = true;
		}

		public override void PostEditor()
		{
			// Commits any cell still being edited to the table; without this, a value typed but
			// not yet confirmed would be missing from Save.
			gridView.CloseEditor();
			gridView.UpdateCurrentRow();
		}

		/// <summary>写入申报表：汇总、附表一（销售）与附表二（扣除），按序号对应</summary>
		public override void Save(object sender)
		{
			// The sender must be a ReturnDocument; its details and summary are replaced
			// completely.
			PostEditor();
			ReturnDocument data = sender as ReturnDocument;
			ArrayList sales = new ArrayList(), inventories = new ArrayList();
			foreach (DataRow row in table.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
			{
				// Sequence numbers run from 1 in row order, and the same number ties each sales
				// line to its inventory line, which the load step relies on.
				string no = (sales.Count + 1).ToString();
				SalesDetailRow sale = new SalesDetailRow();
				sale.DetailSequenceNo = no;
				sale.ProductCode = row["Code"] as string;
				sale.Quantity = Number(row, "SL").ToString();
				sale.CurrentPeriodSalesQuantity = Number(row, "BQXSSL").ToString();
				sale.TaxableSalesQuantity = Number(row, "YZXSSL").ToString();
				sale.ExportExemptSalesQuantity = Number(row, "CKMZXSSL").ToString();
				sale.CurrentPeriodPayableAmount = Number(row, "BQYZJE").ToString();
				sales.Add(sale);
				InventoryDetailRow inventory = new InventoryDetailRow();
				inventory.DetailSequenceNo = no;
				inventory.CurrentPeriodInventoryQuantity = Number(row, "BQKCSL").ToString();
				inventory.ImportQuantity = Number(row, "JKSL").ToString();
				inventory.DomesticPurchaseQuantity = Number(row, "GNGJSL").ToString();
				inventory.ConsignedProcessingReturnQuantity = Number(row, "WTJGSHSL").ToString();
				inventory.TaxExemptReturnQuantity = Number(row, "YZJJCPKDTHSL").ToString();
				inventory.CurrentPeriodInventoryAmount = Number(row, "BQKCJE").ToString();
				inventories.Add(inventory);
			}
			data.SalesDetails = (SalesDetailRow[])sales.ToArray(typeof(SalesDetailRow));
			data.InventoryDetails = (InventoryDetailRow[])inventories.ToArray(typeof(InventoryDetailRow));
			// The summary is always rebuilt, and CurrentPeriodPaidAmount is always written as
			// zero.
			data.Summary = new FundSummary();
			data.Summary.TaxItemCode = "67";
			data.Summary.CurrentPeriodPayableAmount = editPayable.Value.ToString();
			data.Summary.CurrentPeriodDeductionAmount = editDeduction.Value.ToString();
			data.Summary.CurrentPeriodPaidAmount = "0";
			data.Summary.PayableAmount = editPrepaid.Value.ToString();
			data.Summary.PriorPeriodPaidAmount = editBroughtForward.Value.ToString();
			data.Summary.CurrentPeriodDueAmount = editDue.Value.ToString();
			data.Summary.CurrentPeriodRefundAmount = editCarried.Value.ToString();
			Modified = false;
		}

		/// <summary>删除当前行（该品目本期不申报）</summary>
		public void Delete()
		{
			// Works only while the return is editable and a data row has focus; a negative handle
			// is not a data row.
			if (NsrEnvironment.CurFolder != FolderType.ToSend || gridView.FocusedRowHandle < 0)
				return;
			gridView.DeleteRow(gridView.FocusedRowHandle);
			CalculateSummary();
			Modified = true;
		}

		public void Print()
		{
			ReportPrint();
		}

		public void PrintPreview()
		{
			ReportPrintPreview();
		}

		protected override Label caLabel
		{
			get { return labelCA; }
		}

		public override Point CALocation
		{
			// Uses a fixed x of 600 and the top of labelCA for the vertical position.
			get { return new Point(600, labelCA.Top); }
		}
	}
}
