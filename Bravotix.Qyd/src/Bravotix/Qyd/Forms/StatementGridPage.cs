/*
 * Holds a statement's rows in a DataTable with columns HC, XMMC and one decimal column JE0, JE1 …
 * per amount caption, shown in a DevExpress grid with the title, period picker, unit and signature
 * labels laid out around it. SetRows fills the table while change tracking is off, and after that
 * any cell edit or row deletion marks the page modified through the table events. GetRows commits
 * the grid's pending edit and returns the non-empty rows as text. ReadTable and WriteRows move
 * those rows to and from the data objects through DataElements, matching elements to columns by
 * position.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 按行次填报的会计报表页：a statement whose data is rows of 行次, 项目 and amounts: the page
	/// lists the rows in a grid where the user enters each row's
	/// 行次, 项目 and amounts, in the order entered.
	/// Calculate and Check change nothing.
	/// </summary>
	public class StatementGridPage : StatementPage
	{
		protected GridControl gridControl;
		protected GridView gridView;
		protected DataTable table;

		/// <summary>
		/// Number of amount columns, fixed in the constructor; valid JE indices run from 0 to
		/// amountCount - 1.
		/// </summary>
		private int amountCount;

		/// <param name="title">报表名称</param>
		/// <param name="xslKey">表单代码（签名条目的BDID）</param>
		/// <param name="codeCaption">行次列的标题（行次、序号）</param>
		/// <param name="amountCaptions">金额列的标题</param>
		public StatementGridPage(string title, string xslKey, string codeCaption, params string[] amountCaptions) : base(title, xslKey)
		{
			amountCount = amountCaptions.Length;

			table = new DataTable("Rows");
			table.Columns.Add("HC", typeof(string));
			table.Columns.Add("XMMC", typeof(string));
			for (int i = 0; i < amountCount; i++)
				table.Columns.Add("JE" + i, typeof(decimal)).DefaultValue = 0m;
			table.ColumnChanged += new DataColumnChangeEventHandler(table_Changed);
			table.RowDeleted += new DataRowChangeEventHandler(table_RowDeleted);

			// Code column 80, item column 280, 120 per amount, plus 20; with two amounts that is
			// 620, so width is max(620, 560) + 32 = 652.
			int gridWidth = 80 + 280 + 120 * amountCount + 20;
			int width = Math.Max(gridWidth, 560) + 32;

			labelTitle = new Label();
			labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold, GraphicsUnit.Point, 134);
			labelTitle.Text = title;
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelTitle.SetBounds(0, 8, width, 32);

			// Centres the 120-pixel picker under the title.
			dateTimePickerSsq.SetBounds(width / 2 - 60, 44, 120, 21);

			labelBZDW = new Label();
			labelBZDW.Text = "编制单位：";
			labelBZDW.TextAlign = ContentAlignment.MiddleLeft;
			labelBZDW.SetBounds(16, 72, width - 160, 23);

			labelUnit = new Label();
			labelUnit.Text = "单位：元";
			labelUnit.TextAlign = ContentAlignment.MiddleRight;
			labelUnit.SetBounds(width - 136, 72, 120, 23);

			gridView = new GridView();
			gridControl = new GridControl();
			gridControl.Name = "gridControl";
			gridControl.SetBounds(16, 100, gridWidth, 480);
			gridControl.MainView = gridView;
			AddColumn("HC", codeCaption, 80, 0);
			AddColumn("XMMC", "项目", 280, 1);
			for (int i = 0; i < amountCount; i++)
				AddColumn("JE" + i, amountCaptions[i], 120, i + 2);
			gridControl.DataSource = table;

			labelCASignTitle = new Label();
			labelCASignTitle.BorderStyle = BorderStyle.FixedSingle;
			labelCASignTitle.Text = "电子签名串";
			labelCASignTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelCASignTitle.SetBounds(16, 592, 80, 48);

			labelCASignContent = new Label();
			labelCASignContent.Name = "labelCASignContent";
			labelCASignContent.BorderStyle = BorderStyle.FixedSingle;
			labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
			labelCASignContent.SetBounds(96, 592, width - 112, 48);

			panelContent.Controls.AddRange(new Control[] { labelTitle, dateTimePickerSsq, labelBZDW, labelUnit, gridControl, labelCASignTitle, labelCASignContent });
			Name = GetType().Name;
			Size = new Size(width + 24, 680);
		}

		private void AddColumn(string field, string caption, int width, int index)
		{
			DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
			column.FieldName = field;
			column.Caption = caption;
			column.Width = width;
			column.VisibleIndex = index;
			gridView.Columns.Add(column);
		}

		/// <summary>行次数据表：HC, XMMC, JE0...（金额列）</summary>
		public DataTable Table
		{
			get { return table; }
		}

		protected override void SetEditable(bool editable)
		{
			// The new-item row is shown only when editing is allowed, so a read-only page cannot
			// gain rows.
			gridView.OptionsView.ShowNewItemRow = editable;
			gridView.OptionsBehavior.Editable = editable;
		}

		public override void PostEditor()
		{
			// PostEditor pushes the open cell's value into the row, and UpdateCurrentRow commits
			// that row to the table; readers of table call this first.
			gridView.PostEditor();
			gridView.UpdateCurrentRow();
		}

		#region 行次数据
		/// <summary>
		/// 填入各行：each row is 行次, 项目, then the amounts as text (empty or unreadable: 0).
		/// </summary>
		public void SetRows(string[][] rows)
		{
			// Turning the loaded flag off keeps table_Changed from marking the page modified while
			// rows are loaded; the saved value is restored at the end.
			bool loaded = ZenmetorControlLoaded;
			ZenmetorControlLoaded = false;
			table.Rows.Clear();
			if (rows != null)
				foreach (string[] row in rows)
				{
					DataRow dataRow = table.NewRow();
					dataRow["HC"] = row[0];
					dataRow["XMMC"] = row[1];
					// Entries past the amount columns are ignored, and missing ones keep the 0
					// default; each row needs at least the code and item entries.
					for (int i = 0; i < amountCount && i + 2 < row.Length; i++)
						dataRow["JE" + i] = StaticLib.ToDecimal(row[i + 2]);
					table.Rows.Add(dataRow);
				}
			// Accepting changes leaves the loaded rows Unchanged, so only later edits count as
			// changes.
			table.AcceptChanges();
			ZenmetorControlLoaded = loaded;
		}

		/// <summary>
		/// 取得各行（行次, 项目, 金额...），in the order shown; rows with neither 行次 nor 项目 nor an
		/// amount are left out.
		/// </summary>
		public string[][] GetRows()
		{
			PostEditor();
			ArrayList list = new ArrayList();
			foreach (DataRow dataRow in table.Rows)
			{
				// Deleted rows stay in Rows until changes are accepted, and reading their fields
				// would throw, so they are skipped.
				if (dataRow.RowState == DataRowState.Deleted)
					continue;
				string[] row = new string[amountCount + 2];
				row[0] = (dataRow["HC"] as string ?? string.Empty).Trim();
				row[1] = (dataRow["XMMC"] as string ?? string.Empty).Trim();
				// A row with blank code and item and all amounts 0 is dropped; blank code and item
				// with one amount of 5 is kept.
				bool empty = row[0] == string.Empty && row[1] == string.Empty;
				for (int i = 0; i < amountCount; i++)
				{
					// A cleared cell holds DBNull and is read as 0.
					decimal value = dataRow["JE" + i] is decimal ? (decimal)dataRow["JE" + i] : 0m;
					row[i + 2] = value.ToString();
					empty &= value == 0m;
				}
				if (!empty)
					list.Add(row);
			}
			return (string[][])list.ToArray(typeof(string[]));
		}

		/// <summary>
		/// 读入一张表的各行：the rows under rowElement of a table of the part's data, each row giving
		/// 行次, 项目 and the amounts in its elements; no table or no rows: none.
		/// </summary>
		protected void ReadTable(object table, string rowElement, params string[] elements)
		{
			ArrayList rows = new ArrayList();
			// A null table, or a member that is not enumerable, gives no rows, and SetRows then
			// clears the grid.
			IEnumerable tableRows = table == null ? null : DataElements.Get(table, rowElement) as IEnumerable;
			if (tableRows != null)
				foreach (object row in tableRows)
				{
					string[] values = new string[elements.Length];
					for (int i = 0; i < elements.Length; i++)
						values[i] = DataElements.Get(row, elements[i]) as string;
					rows.Add(values);
				}
			SetRows((string[][])rows.ToArray(typeof(string[])));
		}

		/// <summary>
		/// 写出一张表的各行：a new row object under rowElement for each row shown (GetRows), its
		/// elements taking 行次, 项目 and the amounts.
		/// </summary>
		protected void WriteRows(object table, string rowElement, params string[] elements)
		{
			string[][] rows = GetRows();
			// The rowElement member is an array; its element type is the type of each new row
			// object.
			Type rowType = DataElements.TypeOf(table.GetType(), rowElement).GetElementType();
			Array tableRows = Array.CreateInstance(rowType, rows.Length);
			for (int i = 0; i < rows.Length; i++)
			{
				object row = Activator.CreateInstance(rowType);
				for (int j = 0; j < elements.Length; j++)
					DataElements.Set(row, elements[j], rows[i][j]);
				tableRows.SetValue(row, i);
			}
			DataElements.Set(table, rowElement, tableRows);
		}

		/// <summary>
		/// 设置某行次的前两个金额（导入时调用）：the row of that 行次, added at the end when there is none.
		/// </summary>
		public override void SetCellValue(string line, decimal value1, decimal value2)
		{
			// 行次如“50-1”，导入时写作“50_1”
			line = line.Replace('_', '-');
			DataRow dataRow = null;
			foreach (DataRow row in table.Rows)
				if (row.RowState != DataRowState.Deleted && (row["HC"] as string ?? string.Empty).Replace('_', '-') == line)
					dataRow = row;
			if (dataRow == null)
			{
				dataRow = table.NewRow();
				dataRow["HC"] = line;
				// A new row gets only the code; its item stays empty and unset amounts keep the 0
				// default.
				table.Rows.Add(dataRow);
			}
			dataRow["JE0"] = value1;
			// With a single amount column value2 is dropped.
			if (amountCount > 1)
				dataRow["JE1"] = value2;
			Modified = true;
		}

		/// <summary>项目名称含有item的第一行的金额（column：金额列序号）；没有这一行时为0</summary>
		public decimal GetAmount(string item, int column)
		{
			foreach (DataRow row in table.Rows)
				if (row.RowState != DataRowState.Deleted && (row["XMMC"] as string ?? string.Empty).IndexOf(item) >= 0)
					return row["JE" + column] is decimal ? (decimal)row["JE" + column] : 0m;
			return 0m;
		}

		/// <summary>表中没有任何行</summary>
		public bool IsEmpty()
		{
			// Uses GetRows, so a row with only blanks and zeros counts as empty too.
			return GetRows().Length == 0;
		}

		/// <summary>计算：提交正在编辑的值，各行按填报的金额保存</summary>
		public override void Calculate()
		{
			PostEditor();
		}

		protected override void Clear()
		{
			// A null rows array clears every row with change tracking off.
			SetRows(null);
		}

		protected override void EndEdit()
		{
			PostEditor();
		}

		public override void SetFirstControlFocus()
		{
			ActiveControl = gridControl;
			gridControl.Focus();
		}

		private void table_Changed(object sender, DataColumnChangeEventArgs e)
		{
			// Edits count only after the base LoadZenmetorControl has set the loaded flag.
			if (ZenmetorControlLoaded)
				ZenmetorModified();
		}

		private void table_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			if (ZenmetorControlLoaded)
				ZenmetorModified();
		}
		#endregion
	}
}
