/*
 * Shows and edits the reduction and exemption detail pages of a return as two grids, each backed
 * by its own DataTable. LoadZenmetorControl copies the return's Deduction and Exemption rows into
 * the tables, grid edits trigger Calculate to renumber rows and refill the derived columns, and
 * Save writes both tables back as fresh row arrays under new headers. The loading flag is shared
 * by loading, Calculate and the edit handler so that programmatic writes do not trigger
 * recalculation or change notification. Delete acts on whichever grid last had a focused-row
 * change, and Check posts pending edits and recalculates before validating.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using DevExpress.XtraGrid.Views.Grid;
using SB101Data = Bravotix.Qyd.Data.Zenmetor07.SB101;

namespace Bravotix.Qyd.Sbxm07.SB102
{
	using Bravotix.Qyd.Data.Zenmetor07.SB102;

	/// <summary>
	/// 增值税减免税申报明细表（FB125 减税项目, Body.Deduction; FB126 免税项目, Body.Exemption）of the
	/// small-scale return, for FormSB102 (083's page of the same name works on the general
	/// return and its pages, so this one is the small-scale return's own): two grids; 减税项目 本期应抵减
	/// 税额 = 期初余额 + 本期发生额, 期末余额 = 应抵减 − 实际抵减; 免税项目 免税销售额合计 = 三类销售额之和,
	/// 扣除后免税销售额 = 合计 − 扣除金额. Rows are typed in the grids' new-item rows.
	/// </summary>
	public class UserControlDeduction : UserControlSBXMBase
	{
		/// <summary>
		/// Single shared instance handed out by Instance; null until first read.
		/// </summary>
		private static UserControlDeduction instance = null;
		/// <summary>
		/// Parallel to deductionCaptions by position; NewTable makes the first three string columns
		/// and the rest decimal.
		/// </summary>
		private static readonly string[] deductionFields = { "Index", "Code", "DeductionCode", "Beginning", "Accrued", "Total", "Actual", "Ending" };
		private static readonly string[] deductionCaptions = { "栏次", "征收品目代码", "减免性质代码", "期初余额", "本期发生额", "本期应抵减税额", "本期实际抵减税额", "期末余额" };
		/// <summary>
		/// Same layout rule as deductionFields: three string columns, then eight decimal columns
		/// matched by position to exemptionCaptions.
		/// </summary>
		private static readonly string[] exemptionFields = { "Index", "Code", "DeductionCode", "KJZYFPXSE", "KJQTFPXSE", "WKJFPXSE", "MSXSEHJ", "MSKCBQSJKCJE", "KCHMSXSE", "MSXSEJXSE", "MSE" };
		private static readonly string[] exemptionCaptions = { "栏次", "征收品目代码", "免税性质代码", "开具专用发票销售额", "开具其他发票销售额", "未开具发票销售额", "免税销售额合计", "扣除项目本期实际扣除金额", "扣除后免税销售额", "免税销售额对应的进项税额", "免税额" };
		private DataTable deductionTable;
		private DataTable exemptionTable;
		private GridView deductionView;
		private GridView exemptionView;
		private Label labelHead;
		private Label labelCA;
		/// <summary>
		/// True while tables are filled or recalculated in code, so gridView_CellValueChanged
		/// returns early instead of recalculating again.
		/// </summary>
		private bool loading;
		/// <summary>最近选过行的表格（删除作用于它）</summary>
		private GridView focusedView;

		public UserControlDeduction()
		{
			deductionTable = NewTable("Deduction", deductionFields);
			exemptionTable = NewTable("Exemption", exemptionFields);
			SheetLayout.AddTitle(panelContent, Title, 1100);
			labelHead = SheetLayout.AddLabel(panelContent, string.Empty, 0, 40, 1100, 24);
			SheetLayout.AddLabel(panelContent, "一、减税项目", 0, 66, 300, 22);
			// The first list holds Index plus the two columns Calculate derives (Total, Ending);
			// the second lists the decimal amount columns.
			deductionView = SheetLayout.AddGrid(panelContent, deductionTable, deductionFields, deductionCaptions,
				new string[] { "Index", "Total", "Ending" }, new string[] { "Beginning", "Accrued", "Total", "Actual", "Ending" }, true, new Rectangle(0, 90, 1100, 200));
			SheetLayout.AddLabel(panelContent, "二、免税项目", 0, 300, 300, 22);
			exemptionView = SheetLayout.AddGrid(panelContent, exemptionTable, exemptionFields, exemptionCaptions,
				new string[] { "Index", "MSXSEHJ", "KCHMSXSE" }, new string[] { "KJZYFPXSE", "KJQTFPXSE", "WKJFPXSE", "MSXSEHJ", "MSKCBQSJKCJE", "KCHMSXSE", "MSXSEJXSE", "MSE" }, true, new Rectangle(0, 324, 1100, 200));
			// Both grids share one handler, so an edit in either grid recalculates both tables.
			deductionView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
			exemptionView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
			deductionView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
			exemptionView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
			// Delete needs a target grid before the user has focused any row, so it starts on the
			// reduction grid.
			focusedView = deductionView;
			labelCA = SheetLayout.AddLabel(panelContent, string.Empty, 0, 534, 600, 40);
			Size = new Size(1130, 590);
		}

		/// <summary>
		/// Only the first three columns are fixed; every column from position 3 on is decimal and
		/// defaults to 0, so new rows start at zero rather than DBNull.
		/// </summary>
		private static DataTable NewTable(string name, string[] fields)
		{
			DataTable table = new DataTable(name);
			table.Columns.Add("Index", typeof(string));
			table.Columns.Add("Code", typeof(string));
			table.Columns.Add("DeductionCode", typeof(string));
			for (int i = 3; i < fields.Length; i++)
				table.Columns.Add(fields[i], typeof(decimal)).DefaultValue = 0m;
			return table;
		}

		/// <summary>
		/// Created lazily on first read; assigning anything, even a non-null control, only clears
		/// the field so the next read builds a new control.
		/// </summary>
		public static UserControlDeduction Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlDeduction();
				return instance;
			}
			set { instance = null; }
		}

		public override string Title
		{
			get { return "增值税减免税申报明细表"; }
		}

		protected override string XSLKey
		{
			get { return "FB125"; }
		}

		protected override string XslVersion
		{
			get { return "1.0"; }
		}

		protected override Label caLabel
		{
			get { return labelCA; }
		}

		/// <summary>
		/// Returns the first sign item whose BDID equals XSLKey ("FB125"), or null when the return,
		/// its CASign or the list is missing, or no entry matches.
		/// </summary>
		protected override CASignItem ZenmetorCASignItem
		{
			get
			{
				SB102 data = ZenmetorData as SB102;
				if (data == null || data.CASign == null || data.CASign.BDList == null)
					return null;
				foreach (CASignItem item in data.CASign.BDList)
					if (item.BDID == XSLKey)
						return item;
				return null;
			}
		}

		/// <summary>
		/// Rebuilds both tables from the loaded return; stored Total and Ending values are shown as
		/// saved, since Calculate is not run here.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			// Set before the tables are filled so row additions are not handled as user edits.
			loading = true;
			labelHead.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc + "    税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元";
			deductionTable.Rows.Clear();
			exemptionTable.Rows.Clear();
			SB102 data = ZenmetorData as SB102;
			// Each amount arrives as a string and is converted by D; a null link anywhere in the
			// chain leaves that grid empty.
			if (data != null && data.Body != null && data.Body.Deduction != null && data.Body.Deduction.DataRows != null)
				foreach (SB101Data.DeductionRow r in data.Body.Deduction.DataRows)
					deductionTable.Rows.Add(new object[] { r.Index, r.Code, r.DeductionCode, D(r.Beginning), D(r.Accrued), D(r.Total), D(r.Actual), D(r.Ending) });
			if (data != null && data.Body != null && data.Body.Exemption != null && data.Body.Exemption.DataRows != null)
				foreach (SB101Data.ExemptionRow r in data.Body.Exemption.DataRows)
					exemptionTable.Rows.Add(new object[] { r.Index, r.Code, r.DeductionCode, D(r.KJZYFPXSE), D(r.KJQTFPXSE), D(r.WKJFPXSE), D(r.MSXSEHJ), D(r.MSKCBQSJKCJE), D(r.KCHMSXSE), D(r.MSXSEJXSE), D(r.MSE) });
			// Marks the freshly loaded rows as Unchanged, so later RowState checks only see edits
			// made after loading.
			deductionTable.AcceptChanges();
			exemptionTable.AcceptChanges();
			// Both grids are editable only when the current folder is ToSend.
			deductionView.OptionsBehavior.Editable = exemptionView.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
			loading = false;
			ZenmetorControlLoaded = true;
		}

		private static decimal D(string value)
		{
			return Util.StaticLib.ToDecimal(value);
		}

		/// <summary>每行的计算栏与栏次</summary>
		private void Calculate()
		{
			// The previous flag is kept and restored at the end, so a Calculate run during loading
			// leaves the flag set.
			bool wasLoading = loading;
			loading = true;
			int index = 1;
			foreach (DataRow row in deductionTable.Rows)
			{
				// Deleted rows are skipped so they neither receive a number nor shift the
				// numbering of live rows.
				if (row.RowState == DataRowState.Deleted)
					continue;
				row["Index"] = (index++).ToString();
				// Example: Beginning 100, Accrued 50, Actual 30 gives Total 150 and Ending 120.
				decimal total = SheetLayout.ToDecimal(row["Beginning"]) + SheetLayout.ToDecimal(row["Accrued"]);
				row["Total"] = total;
				row["Ending"] = total - SheetLayout.ToDecimal(row["Actual"]);
			}
			index = 1;
			foreach (DataRow row in exemptionTable.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				row["Index"] = (index++).ToString();
				// Example: 1000 + 200 + 300 gives MSXSEHJ 1500; with MSKCBQSJKCJE 400, KCHMSXSE
				// becomes 1100.
				decimal sum = SheetLayout.ToDecimal(row["KJZYFPXSE"]) + SheetLayout.ToDecimal(row["KJQTFPXSE"]) + SheetLayout.ToDecimal(row["WKJFPXSE"]);
				row["MSXSEHJ"] = sum;
				row["KCHMSXSE"] = sum - SheetLayout.ToDecimal(row["MSKCBQSJKCJE"]);
			}
			loading = wasLoading;
		}

		private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Ignores changes raised while loading or calculating; otherwise recalculates both
			// tables and reports the change to the host.
			if (loading)
				return;
			Calculate();
			TrigZenmetorChangedEvent();
		}

		/// <summary>
		/// Remembers which grid the user last moved in, so Delete removes rows from that grid only.
		/// </summary>
		private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			focusedView = sender as GridView;
		}

		/// <summary>
		/// Closes any open cell editor and commits the current row of each grid, so a value still
		/// being typed reaches the table before Calculate, Check or Save read it.
		/// </summary>
		public override void PostEditor()
		{
			deductionView.CloseEditor();
			deductionView.UpdateCurrentRow();
			exemptionView.CloseEditor();
			exemptionView.UpdateCurrentRow();
		}

		/// <summary>删除减税或免税项目中选定的行（焦点所在的表格）</summary>
		public void Delete()
		{
			// Nothing happens when no rows are selected or the user does not answer Yes; the
			// default button is No.
			GridView view = focusedView;
			int[] rows = view.GetSelectedRows();
			if (rows == null || rows.Length == 0)
				return;
			if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;
			// Deleting from the highest handle downward keeps the lower handles valid while rows
			// are removed.
			Array.Sort(rows);
			// Negative handles and the new-item row are skipped because they are not rows of the
			// table.
			for (int i = rows.Length - 1; i >= 0; i--)
				if (rows[i] >= 0 && !view.IsNewItemRow(rows[i]))
					view.DeleteRow(rows[i]);
			// Accepting changes removes the deleted rows from both tables, so Calculate renumbers
			// and Save writes only remaining rows.
			deductionTable.AcceptChanges();
			exemptionTable.AcceptChanges();
			Calculate();
			TrigZenmetorChangedEvent();
		}

		/// <summary>减免性质代码必填；实际抵减税额不能大于应抵减税额，扣除金额不能大于免税销售额合计</summary>
		public bool Check()
		{
			// Validation runs on committed and recalculated values, so Total and MSXSEHJ reflect
			// the latest edits.
			PostEditor();
			Calculate();
			string message = null;
			// Stops at the first failing row; every reduction row is checked before any exemption
			// row, and row numbers in messages are 1-based.
			for (int i = 0; i < deductionTable.Rows.Count && message == null; i++)
			{
				DataRow row = deductionTable.Rows[i];
				if (row["DeductionCode"] == DBNull.Value || ((string)row["DeductionCode"]).Trim().Length == 0)
					message = "减税项目第" + (i + 1) + "行的减免性质代码未填写";
				else if ((decimal)row["Actual"] > (decimal)row["Total"])
					message = "减税项目第" + (i + 1) + "行的本期实际抵减税额不能大于本期应抵减税额";
			}
			// Runs only if the reduction grid produced no message; the same two checks apply,
			// against MSKCBQSJKCJE and MSXSEHJ.
			for (int i = 0; i < exemptionTable.Rows.Count && message == null; i++)
			{
				DataRow row = exemptionTable.Rows[i];
				if (row["DeductionCode"] == DBNull.Value || ((string)row["DeductionCode"]).Trim().Length == 0)
					message = "免税项目第" + (i + 1) + "行的免税性质代码未填写";
				else if ((decimal)row["MSKCBQSJKCJE"] > (decimal)row["MSXSEHJ"])
					message = "免税项目第" + (i + 1) + "行的扣除项目本期实际扣除金额不能大于免税销售额合计";
			}
			if (message == null)
				return true;
			MessageBox.Show(this, Title + message + "，请检查。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		/// <summary>
		/// Both print methods pass straight to the base report routines.
		/// </summary>
		public void Print()
		{
			ReportPrint();
		}

		public void PrintPreview()
		{
			ReportPrintPreview();
		}

		/// <summary>
		/// Replaces the Deduction and Exemption sections of the given return entirely, after
		/// posting edits and recalculating so derived columns match the inputs.
		/// </summary>
		public override void Save(object sender)
		{
			PostEditor();
			Calculate();
			SB102 data = sender as SB102;
			// A new section object is built each time, so rows removed in the grid do not survive
			// from an earlier save.
			data.Body.Deduction = new SB101Data.Deduction();
			data.Body.Deduction.DataHead = Head("FB125");
			ArrayList rows = new ArrayList();
			foreach (DataRow row in deductionTable.Rows)
			{
				SB101Data.DeductionRow r = new SB101Data.DeductionRow();
				r.Index = row["Index"] as string;
				r.Code = row["Code"] as string;
				r.DeductionCode = row["DeductionCode"] as string;
				// Decimal amounts are written with ToString, converting them back to the string
				// form that LoadZenmetorControl reads through D.
				r.Beginning = row["Beginning"].ToString();
				r.Accrued = row["Accrued"].ToString();
				r.Total = row["Total"].ToString();
				r.Actual = row["Actual"].ToString();
				r.Ending = row["Ending"].ToString();
				rows.Add(r);
			}
			data.Body.Deduction.DataRows = (SB101Data.DeductionRow[])rows.ToArray(typeof(SB101Data.DeductionRow));
			data.Body.Exemption = new SB101Data.Exemption();
			data.Body.Exemption.DataHead = Head("FB126");
			rows.Clear();
			foreach (DataRow row in exemptionTable.Rows)
			{
				SB101Data.ExemptionRow r = new SB101Data.ExemptionRow();
				r.Index = row["Index"] as string;
				r.Code = row["Code"] as string;
				r.DeductionCode = row["DeductionCode"] as string;
				r.KJZYFPXSE = row["KJZYFPXSE"].ToString();
				r.KJQTFPXSE = row["KJQTFPXSE"].ToString();
				r.WKJFPXSE = row["WKJFPXSE"].ToString();
				r.MSXSEHJ = row["MSXSEHJ"].ToString();
				r.MSKCBQSJKCJE = row["MSKCBQSJKCJE"].ToString();
				r.KCHMSXSE = row["KCHMSXSE"].ToString();
				r.MSXSEJXSE = row["MSXSEJXSE"].ToString();
				r.MSE = row["MSE"].ToString();
				rows.Add(r);
			}
			data.Body.Exemption.DataRows = (SB101Data.ExemptionRow[])rows.ToArray(typeof(SB101Data.ExemptionRow));
		}

		/// <summary>
		/// Builds a section header from the taxpayer name, the period start and end, and the
		/// current date, all dates formatted as yyyyMMdd.
		/// </summary>
		private SB101Data.FBDataHead Head(string fbdm)
		{
			SB101Data.FBDataHead head = new SB101Data.FBDataHead();
			head.FBDM = fbdm;
			head.NSRMC = NsrBasicInfor.Nsrmc;
			head.QSRQ = SSQS.ToString("yyyyMMdd");
			head.JZRQ = SSQZ.ToString("yyyyMMdd");
			head.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			return head;
		}
	}
}
