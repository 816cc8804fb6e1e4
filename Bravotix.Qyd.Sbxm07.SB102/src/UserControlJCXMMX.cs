/*
 * Keeps the invoice list for the deducted items as a table bound to a grid that has a new-item
 * row. LoadZenmetorControl fills the table from Body.JCXMMX, and rows can also be typed in or
 * imported from the first sheet of an .xls file. CalculateXH renumbers the rows, while the loading
 * flag stops code-made writes from re-entering the cell handler. Delete, Check and Import work on
 * the table. Save rebuilds the detail rows and one summary row per pair of item code and method,
 * adding up their counts and amounts.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using DevExpress.XtraGrid.Views.Grid;
using SB101Data = Bravotix.Qyd.Data.Zenmetor07.SB101;

namespace Bravotix.Qyd.Sbxm07.SB102
{
	using Bravotix.Qyd.Data.Zenmetor07.SB102;

	/// <summary>
	/// 应税服务减除项目清单（附表三, FB108: Body.JCXMMX, with its summary Body.JCXMHZ）, shown when the
	/// forced-filing flag FB3_BZ is "1" (FormSB102.ShowFB3): one row per invoice
	/// of a deducted item (应税项目代码, 计税方法代码, 份数, 金额, 开票日期), rows added in the grid's new-item
	/// row or imported from an Excel sheet (FormImport); Save writes the rows and their totals per item and
	/// method (期初、期末余额 are not kept here: 本期实际减除金额 is the invoices' amount).
	/// </summary>
	public class UserControlJCXMMX : UserControlSBXMBase
	{
		/// <summary>
		/// Single shared page returned by Instance.
		/// </summary>
		private static UserControlJCXMMX instance = null;
		/// <summary>
		/// Parallel to captions by index; AddGrid makes XH read-only.
		/// </summary>
		private static readonly string[] fields = { "XH", "YSXMDM", "JSFFDM", "DQYSJCXMFPFS", "DQYSJCXMFPJE", "KPRQ" };
		private static readonly string[] captions = { "序号", "应税项目代码", "计税方法代码", "发票份数", "发票金额", "开票日期" };
		private DataTable table;
		private GridView gridView;
		private Label labelHead;
		private Label labelCA;
		/// <summary>
		/// True during load and numbering, when gridView_CellValueChanged must not react.
		/// </summary>
		private bool loading;

		/// <summary>是否显示附表三</summary>
		public bool ShowFB3;

		/// <summary>当前行或视图改变（FormSB102 据此刷新删除按钮）</summary>
		public event EventHandler CurrentViewChanged;

		public UserControlJCXMMX()
		{
			table = new DataTable("JCXMMX");
			table.Columns.Add("XH", typeof(string));
			table.Columns.Add("YSXMDM", typeof(string));
			table.Columns.Add("JSFFDM", typeof(string));
			// Count and amount default to 0, so Save can cast rows typed into the new-item row.
			table.Columns.Add("DQYSJCXMFPFS", typeof(int)).DefaultValue = 0;
			table.Columns.Add("DQYSJCXMFPJE", typeof(decimal)).DefaultValue = 0m;
			// No default, so the date stays DBNull until it is entered; Check requires it.
			table.Columns.Add("KPRQ", typeof(DateTime));
			SheetLayout.AddTitle(panelContent, Title, 700);
			labelHead = SheetLayout.AddLabel(panelContent, string.Empty, 0, 40, 700, 24);
			// Footer sums cover the invoice count and amount, and the new-item row is shown.
			gridView = SheetLayout.AddGrid(panelContent, table, fields, captions, new string[] { "XH" },
				new string[] { "DQYSJCXMFPFS", "DQYSJCXMFPJE" }, true, new Rectangle(0, 68, 700, 300));
			gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
			gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
			labelCA = SheetLayout.AddLabel(panelContent, string.Empty, 0, 380, 600, 40);
			Size = new Size(730, 440);
		}

		public static UserControlJCXMMX Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlJCXMMX();
				return instance;
			}
			set { instance = null; }
		}

		public override string Title
		{
			get { return "应税服务减除项目清单"; }
		}

		protected override string XSLKey
		{
			get { return "FB108"; }
		}

		protected override string XslVersion
		{
			get { return "1.0"; }
		}

		protected override Label caLabel
		{
			get { return labelCA; }
		}

		protected override CASignItem ZenmetorCASignItem
		{
			get
			{
				// Returns the first signature entry whose BDID is this sheet's key, or null when
				// there is none.
				SB102 data = ZenmetorData as SB102;
				if (data == null || data.CASign == null || data.CASign.BDList == null)
					return null;
				foreach (CASignItem item in data.CASign.BDList)
					if (item.BDID == XSLKey)
						return item;
				return null;
			}
		}

		/// <summary>当前行是可删除的数据行</summary>
		public bool CanDelete
		{
			// Negative handles (the new-item row and others) and handles past the data rows cannot
			// be deleted.
			get { return gridView.FocusedRowHandle >= 0 && !gridView.IsNewItemRow(gridView.FocusedRowHandle) && gridView.FocusedRowHandle < gridView.DataRowCount; }
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			loading = true;
			labelHead.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc + "    税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
			table.Rows.Clear();
			SB102 data = ZenmetorData as SB102;
			if (data != null && data.Body != null && data.Body.JCXMMX != null && data.Body.JCXMMX.DataRows != null)
				foreach (SB101Data.AdvanceItemDetailRow r in data.Body.JCXMMX.DataRows)
				{
					DataRow row = table.NewRow();
					row["XH"] = r.XH;
					row["YSXMDM"] = r.YSXMDM;
					row["JSFFDM"] = r.JSFFDM;
					// The count is read as a decimal and cast to int, which drops the fraction:
					// 3.7 becomes 3.
					row["DQYSJCXMFPFS"] = (int)Util.StaticLib.ToDecimal(r.DQYSJCXMFPFS);
					row["DQYSJCXMFPJE"] = Util.StaticLib.ToDecimal(r.DQYSJCXMFPJE);
					// Only an eight-character value is parsed as yyyyMMdd; any other length leaves
					// the date empty.
					if (r.KPRQ != null && r.KPRQ.Length == 8)
						row["KPRQ"] = DateTime.ParseExact(r.KPRQ, "yyyyMMdd", null);
					table.Rows.Add(row);
				}
			// Marks the loaded rows Unchanged so that they start from a clean state.
			table.AcceptChanges();
			gridView.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
			loading = false;
			ZenmetorControlLoaded = true;
		}

		private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			if (loading)
				return;
			// A row typed into the new-item row has no XH until some other cell is edited, and
			// then all rows are renumbered, so the third row gets "3".
			if (e.Column.FieldName != "XH")
			{
				object xh = gridView.GetRowCellValue(e.RowHandle, gridView.Columns["XH"]);
				if (xh == null || xh == DBNull.Value)
					CalculateXH();
			}
			// Only amount edits notify the other pages; the count, code and date do not.
			if (e.Column.FieldName == "DQYSJCXMFPJE")
				TrigZenmetorChangedEvent();
		}

		private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			if (CurrentViewChanged != null)
				CurrentViewChanged(this, EventArgs.Empty);
		}

		private void CalculateXH()
		{
			// Saves and restores the flag so that numbering during a load keeps it set, while its
			// own XH writes skip the cell handler.
			bool wasLoading = loading;
			loading = true;
			int xh = 1;
			foreach (DataRow row in table.Rows)
				if (row.RowState != DataRowState.Deleted)
					row["XH"] = (xh++).ToString();
			loading = wasLoading;
		}

		public override void PostEditor()
		{
			gridView.CloseEditor();
			gridView.UpdateCurrentRow();
		}

		public void Delete()
		{
			if (!CanDelete)
				return;
			if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;
			// Sorted and deleted from the highest handle down, so the handles still waiting keep
			// pointing at the same rows: selected rows 4, 1, 2 are deleted as 4, 2, 1.
			int[] rows = gridView.GetSelectedRows();
			Array.Sort(rows);
			for (int i = rows.Length - 1; i >= 0; i--)
				if (rows[i] >= 0 && !gridView.IsNewItemRow(rows[i]))
					gridView.DeleteRow(rows[i]);
			// AcceptChanges removes the deleted rows from the table before they are renumbered.
			table.AcceptChanges();
			CalculateXH();
			TrigZenmetorChangedEvent();
		}

		/// <summary>每行的应税项目代码与开票日期必填</summary>
		public bool Check()
		{
			// Commits a pending edit so that the value being typed is checked too.
			PostEditor();
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow row = table.Rows[i];
				if (row.RowState == DataRowState.Deleted)
					continue;
				string message = null;
				// Checks the code before the date and stops at the first bad row, reporting only
				// one message.
				if (row["YSXMDM"] == DBNull.Value || ((string)row["YSXMDM"]).Trim().Length == 0)
					message = "的应税项目代码未填写";
				else if (row["KPRQ"] == DBNull.Value)
					message = "的开票日期未填写";
				if (message != null)
				{
					MessageBox.Show(this, Title + "第" + (i + 1) + "行" + message + "，请检查。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		public void Import()
		{
			FormImport f = new FormImport();
			f.Title = Title;
			f.Message = "应税服务减除项目清单电子导入模板：第一行为标题，以下各行依次为应税项目代码、计税方法代码、发票份数、发票金额、开票日期(yyyy-MM-dd)";
			if (f.ShowDialog() == DialogResult.OK)
				ImportExcel(f.FileName);
		}

		/// <summary>Excel 的第一张表（经 OLE DB 的 Jet 驱动读入）</summary>
		private void ImportExcel(string fileName)
		{
			// HDR=NO makes the title row come back as data, which the loop skips; IMEX=1 makes the
			// driver read mixed-type columns as text.
			OleDbConnection conn = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + @";Extended Properties=""Excel 8.0;HDR=NO;IMEX=1"";");
			ArrayList errors = new ArrayList();
			try
			{
				conn.Open();
				DataTable sheets = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
				DataSet ds = new DataSet();
				// Takes the first table the schema lists and doubles any ] so the name can be
				// quoted in brackets.
				new OleDbDataAdapter("SELECT * FROM [" + sheets.Rows[0]["TABLE_NAME"].ToString().Replace("]", "]]") + "]", conn).Fill(ds, "Table");
				// The old rows are cleared only after the sheet has been read; a failed open or
				// read leaves them in place, and the exception is raised after the connection is
				// closed.
				table.Rows.Clear();
				DataTable source = ds.Tables[0];
				// Starts at 1 to skip the title row, and reports i + 1, the sheet's own row
				// number: the third data row is reported as 4.
				for (int i = 1; i < source.Rows.Count; i++)
				{
					try
					{
						DataRow row = table.NewRow();
						row["YSXMDM"] = source.Rows[i][0].ToString();
						row["JSFFDM"] = source.Rows[i][1].ToString();
						row["DQYSJCXMFPFS"] = (int)SheetLayout.ToDecimal(source.Rows[i][2]);
						row["DQYSJCXMFPJE"] = SheetLayout.ToDecimal(source.Rows[i][3]);
						// The date must be text in the form yyyy-MM-dd; only FormatException is
						// caught per row, and other exceptions are not caught here.
						row["KPRQ"] = DateTime.ParseExact(source.Rows[i][4].ToString(), "yyyy-MM-dd", null);
						table.Rows.Add(row);
					}
					catch (FormatException)
					{
						errors.Add(new DictionaryEntry("序号：" + (i + 1), "错误信息：数值或日期格式不正确"));
					}
				}
			}
			finally
			{
				conn.Close();
			}
			// Renumbers and notifies even when some rows failed, so the rows that imported are
			// kept.
			CalculateXH();
			TrigZenmetorChangedEvent();
			if (errors.Count > 0)
			{
				// Lists each rejected row with its sheet row number.
				FormImportResult result = new FormImportResult();
				result.ErrorList = errors;
				result.ShowDialog(this);
			}
		}

		public void Print()
		{
			ReportPrint();
		}

		public void PrintPreview()
		{
			ReportPrintPreview();
		}

		public override void Save(object sender)
		{
			// Commits a pending edit so that the cell being typed is saved.
			PostEditor();
			SB102 data = sender as SB102;
			ArrayList details = new ArrayList();
			ArrayList summary = new ArrayList();
			// Summary rows are keyed by code|method and appear in the order each pair is first
			// seen.
			Hashtable groups = new Hashtable();
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				SB101Data.AdvanceItemDetailRow r = new SB101Data.AdvanceItemDetailRow();
				// XH is numbered from the saved rows only, so deleted rows leave no gaps.
				r.XH = (details.Count + 1).ToString();
				r.YSXMDM = row["YSXMDM"] as string;
				r.JSFFDM = row["JSFFDM"] as string;
				r.DQYSJCXMFPFS = row["DQYSJCXMFPFS"].ToString();
				r.DQYSJCXMFPJE = row["DQYSJCXMFPJE"].ToString();
				// A missing date is saved as empty text.
				r.KPRQ = row["KPRQ"] == DBNull.Value ? string.Empty : ((DateTime)row["KPRQ"]).ToString("yyyyMMdd");
				details.Add(r);
				string key = r.YSXMDM + "|" + r.JSFFDM;
				SB101Data.AdvanceItemSummaryRow s = groups[key] as SB101Data.AdvanceItemSummaryRow;
				if (s == null)
				{
					s = new SB101Data.AdvanceItemSummaryRow();
					s.XH = (summary.Count + 1).ToString();
					s.YSXMDM = r.YSXMDM;
					s.JSFFDM = r.JSFFDM;
					// Opening balance, actual deduction tax and closing balance are always "0";
					// only count and amount build up.
					s.QCJCXMYE = s.DQSJJCSE = s.QMJCXMYE = "0";
					s.DQYSJCXMFPFS = s.DQYSJCXMFPJE = s.DQSJJCJE = "0";
					groups[key] = s;
					summary.Add(s);
				}
				// The running totals are kept as strings and reparsed on each row, and the amount
				// is also copied to DQSJJCJE. Two rows for code A and method 1 with 2 invoices of
				// 100.50 and 1 invoice of 50 give "3" and "150.50".
				s.DQYSJCXMFPFS = (int.Parse(s.DQYSJCXMFPFS) + (int)row["DQYSJCXMFPFS"]).ToString();
				s.DQYSJCXMFPJE = s.DQSJJCJE = (decimal.Parse(s.DQYSJCXMFPJE) + (decimal)row["DQYSJCXMFPJE"]).ToString();
			}
			// data.Body must already exist; both the list and its summary are replaced.
			data.Body.JCXMMX = new SB101Data.AdvanceItemDetail();
			data.Body.JCXMMX.DataHead = Head();
			data.Body.JCXMMX.DataRows = (SB101Data.AdvanceItemDetailRow[])details.ToArray(typeof(SB101Data.AdvanceItemDetailRow));
			data.Body.JCXMHZ = new SB101Data.AdvanceItemSummary();
			data.Body.JCXMHZ.DataHead = Head();
			data.Body.JCXMHZ.DataRows = (SB101Data.AdvanceItemSummaryRow[])summary.ToArray(typeof(SB101Data.AdvanceItemSummaryRow));
		}

		/// <summary>
		/// Head for both the list and the summary, with FBDM set to this sheet's key.
		/// </summary>
		private SB101Data.FBDataHead Head()
		{
			SB101Data.FBDataHead head = new SB101Data.FBDataHead();
			head.FBDM = XSLKey;
			head.NSRMC = NsrBasicInfor.Nsrmc;
			head.QSRQ = SSQS.ToString("yyyyMMdd");
			head.JZRQ = SSQZ.ToString("yyyyMMdd");
			head.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			return head;
		}
	}
}
