using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.FB811
{
	/// <summary>
	/// 按行次填报的会计报表页：the part holds this statement's data (rows of 行次, 项目 and amounts)
	/// but not its layout, so the page lists the rows in a grid where the user enters each row's
	/// 行次, 项目 and amounts, in the order entered. The source gives no calculation rule for the
	/// statement: Calculate and Check change nothing. Written for the part's host form.
	/// </summary>
	public class UserControlStatementRows : UserControlSBXMBase
	{
		protected Label labelTitle;
		protected Label labelBZDW;
		protected Label labelUnit;
		protected Label labelCASignTitle;
		protected Label labelCASignContent;
		protected DateTimePicker dateTimePickerSsq;
		protected GridControl gridControl;
		protected GridView gridView;
		protected DataTable table;
		protected PrintingSystem printingSystem = new PrintingSystem();

		private string title;
		private string xslKey;
		private int amountCount;
		private bool bModified;

		/// <summary>新建的报表（没有已保存的数据）</summary>
		public bool NewModified = true;
		/// <summary>只查看（已发送的报表）</summary>
		public bool Browsed;
		/// <summary>报表底色与底图（框架设置）</summary>
		public Color colorGround = Color.White;
		public Image imgGroundColor;

		/// <summary>所属期改变</summary>
		internal event EventHandler SSQChanged;

		/// <param name="title">报表名称</param>
		/// <param name="xslKey">表单代码（签名条目的BDID）</param>
		/// <param name="codeCaption">行次列的标题（行次、序号）</param>
		/// <param name="amountCaptions">金额列的标题</param>
		public UserControlStatementRows(string title, string xslKey, string codeCaption, params string[] amountCaptions)
		{
			this.title = title;
			this.xslKey = xslKey;
			amountCount = amountCaptions.Length;

			table = new DataTable("Rows");
			table.Columns.Add("HC", typeof(string));
			table.Columns.Add("XMMC", typeof(string));
			for (int i = 0; i < amountCount; i++)
				table.Columns.Add("JE" + i, typeof(decimal)).DefaultValue = 0m;
			table.ColumnChanged += new DataColumnChangeEventHandler(table_Changed);
			table.RowDeleted += new DataRowChangeEventHandler(table_RowDeleted);

			int gridWidth = 80 + 280 + 120 * amountCount + 20;
			int width = Math.Max(gridWidth, 560) + 32;

			labelTitle = new Label();
			labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold, GraphicsUnit.Point, 134);
			labelTitle.Text = title;
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelTitle.SetBounds(0, 8, width, 32);

			dateTimePickerSsq = new DateTimePicker();
			dateTimePickerSsq.Name = "dateTimePickerSsq";
			dateTimePickerSsq.SetBounds(width / 2 - 60, 44, 120, 21);
			dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);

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
			GridColumn column = new GridColumn();
			column.FieldName = field;
			column.Caption = caption;
			column.Width = width;
			column.VisibleIndex = index;
			gridView.Columns.Add(column);
		}

		public override string Title
		{
			get { return title; }
		}

		protected override string XSLKey
		{
			get { return xslKey; }
		}

		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}

		/// <summary>行次数据表：HC, XMMC, JE0...（金额列）</summary>
		public DataTable Table
		{
			get { return table; }
		}

		[System.ComponentModel.Description("修改标志")]
		public bool Modified
		{
			get { return bModified; }
			set { bModified = value; }
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			bool editable = NsrEnvironment.CurFolder == FolderType.ToSend && !Browsed;
			gridView.OptionsView.ShowNewItemRow = editable;
			gridView.OptionsBehavior.Editable = editable;
			dateTimePickerSsq.Enabled = editable;
			labelBZDW.Text = "编制单位：" + NsrEnvironment.Nsrmc;
			labelTitle.ForeColor = SbxmBase.TitleForColor;
			panelContent.BackColor = colorGround;
			if (imgGroundColor != null)
				BackgroundImage = imgGroundColor;
			ZenmetorControlLoaded = true;
		}

		public override void PostEditor()
		{
			gridView.PostEditor();
			gridView.UpdateCurrentRow();
		}

		#region 行次数据
		/// <summary>
		/// 填入各行：each row is 行次, 项目, then the amounts as text (empty or unreadable: 0).
		/// </summary>
		public void SetRows(string[][] rows)
		{
			bool loaded = ZenmetorControlLoaded;
			ZenmetorControlLoaded = false;
			table.Rows.Clear();
			if (rows != null)
				foreach (string[] row in rows)
				{
					DataRow dataRow = table.NewRow();
					dataRow["HC"] = row[0];
					dataRow["XMMC"] = row[1];
					for (int i = 0; i < amountCount && i + 2 < row.Length; i++)
						dataRow["JE" + i] = StaticLib.ToDecimal(row[i + 2]);
					table.Rows.Add(dataRow);
				}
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
				if (dataRow.RowState == DataRowState.Deleted)
					continue;
				string[] row = new string[amountCount + 2];
				row[0] = (dataRow["HC"] as string ?? string.Empty).Trim();
				row[1] = (dataRow["XMMC"] as string ?? string.Empty).Trim();
				bool empty = row[0] == string.Empty && row[1] == string.Empty;
				for (int i = 0; i < amountCount; i++)
				{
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
		/// 设置某行次的前两个金额（导入时调用）：the row of that 行次, added at the end when there is none.
		/// </summary>
		public void SetCellValue(string line, decimal value1, decimal value2)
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
				table.Rows.Add(dataRow);
			}
			dataRow["JE0"] = value1;
			if (amountCount > 1)
				dataRow["JE1"] = value2;
			bModified = true;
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
			return GetRows().Length == 0;
		}

		/// <summary>计算：源码没有给出本表的计算规则，各行按填报的金额保存</summary>
		public void Calculate()
		{
			PostEditor();
		}

		/// <summary>审核：源码没有给出本表的审核规则</summary>
		public void Check()
		{
		}

		/// <summary>清空报表（查看已发送的报表时只读）</summary>
		public void LoadComplete()
		{
			SetRows(null);
			Browsed = true;
		}

		/// <summary>清空报表，可以填写</summary>
		public void LoadComplete1()
		{
			SetRows(null);
			Browsed = false;
		}

		public void SetFirstControlFocus()
		{
			ActiveControl = gridControl;
			gridControl.Focus();
		}

		private void table_Changed(object sender, DataColumnChangeEventArgs e)
		{
			ZenmetorModified();
		}

		private void table_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			ZenmetorModified();
		}

		private void ZenmetorModified()
		{
			if (!ZenmetorControlLoaded)
				return;
			bModified = true;
			labelCASignContent.ForeColor = Color.Gray;
			HideCA();
			TrigZenmetorChangedEvent();
		}
		#endregion

		#region 所属期
		private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
		{
			// 所属期为所选月份的月末，最晚为申报月份的上月末
			DateTime ssq = dateTimePickerSsq.Value.AddMonths(1);
			if (ssq.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
				SetDateTimePickerSsq(DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1));
			else
				SetDateTimePickerSsq(DateTime.ParseExact(ssq.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1));
			SSQS = dateTimePickerSsq.Value;
			bModified = true;
			if (SSQChanged != null)
				SSQChanged(this, null);
		}

		public void SetDateTimePickerSsq(DateTime date)
		{
			dateTimePickerSsq.ValueChanged -= new EventHandler(dateTimePickerSsq_ValueChanged);
			dateTimePickerSsq.Value = date;
			dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);
		}

		public DateTime GetDateTimePickerSsq()
		{
			return dateTimePickerSsq.Value;
		}
		#endregion

		#region 打印
		public void PrintPreview()
		{
			PostEditor();
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory);
			form.ZenmetorPageSetup(ref printingSystem);
			ContainerPrintLink link = new ContainerPrintLink(printingSystem);
			link.DrawAreaSize = new Size(Width + 4, Height);
			link.Container = this;
			link.ContainerTopLeft = new Point(0, 0);
			link.PrintPreview(this);
		}

		public void Print()
		{
			PostEditor();
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory);
			form.ZenmetorPageSetup(ref printingSystem);
			ContainerPrintLink link = new ContainerPrintLink(printingSystem);
			link.DrawAreaSize = new Size(Width + 4, Height);
			link.Container = this;
			link.ContainerTopLeft = new Point(0, 0);
			link.Print();
		}

		public void PageSetup()
		{
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory);
			form.ShowDialog();
		}
		#endregion
	}
}
