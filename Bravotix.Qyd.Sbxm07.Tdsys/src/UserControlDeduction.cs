/*
 * Shows and edits the land-use tax relief rows as a grid over a DataTable, with one shared page
 * per process. LoadZenmetorControl swaps in the rows of a saved return and keeps any display names
 * already known for land classes. An edit to a relief amount makes the mediator recalculate
 * everything and then raises the changed event. Save commits any open cell edit and writes the
 * table back as DeductionRow objects in the return body.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.LandUse;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

namespace Bravotix.Qyd.Sbxm07.Tdsys
{
	/// <summary>
	/// 城镇土地使用税减免税额明细页（FB144）：one row per relief of a parcel (the columns LandUseHelper
	/// fills). For FormTdsys and LandUseMediator: one shared page (Instance); a changed
	/// relief is summed into its parcel by the mediator, and Save writes the reliefs into the return.
	/// </summary>
	public class UserControlDeduction : UserControlSBXMBase
	{
		/// <summary>
		/// Backing field for Instance, replaced once the page has been disposed.
		/// </summary>
		private static UserControlDeduction instance = null;
		/// <summary>
		/// Paired with captions by position, so both arrays must keep the same length and order;
		/// LandClass and ParentID stay in the table without grid columns.
		/// </summary>
		private static readonly string[] fields = { "Index", "ID", "LandClassName", "DeductionCode", "DeductionName", "BeginDate", "EndDate", "LandArea", "Rate", "Deduction" };
		private static readonly string[] captions = { "序号", "土地登记序号", "土地等级", "减免性质代码", "减免性质", "减免起始日期", "减免终止日期", "减免税土地面积", "单位税额", "减免税额" };
		private DataTable table;
		private GridControl gridControl;
		private GridView gridView;
		/// <summary>
		/// Set while LoadZenmetorControl refills the table, so the CellValueChanged handler does
		/// not recalculate for each added row.
		/// </summary>
		private bool loading;

		public UserControlDeduction()
		{
			table = new DataTable("FB144");
			table.Columns.Add("Index", typeof(int));
			table.Columns.Add("ID", typeof(string));
			table.Columns.Add("BeginDate", typeof(DateTime));
			table.Columns.Add("EndDate", typeof(DateTime));
			table.Columns.Add("DeductionCode", typeof(string));
			table.Columns.Add("DeductionName", typeof(string));
			table.Columns.Add("LandArea", typeof(decimal));
			table.Columns.Add("Rate", typeof(decimal));
			// New rows start with a relief of 0, which keeps the footer sum numeric.
			table.Columns.Add("Deduction", typeof(decimal)).DefaultValue = 0m;
			table.Columns.Add("LandClass", typeof(string));
			table.Columns.Add("LandClassName", typeof(string));
			table.Columns.Add("ParentID", typeof(string));
			Label title = new Label();
			title.Text = Title;
			title.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
			title.TextAlign = ContentAlignment.MiddleCenter;
			title.SetBounds(0, 4, 820, 28);
			gridControl = new GridControl();
			gridView = new GridView();
			gridControl.MainView = gridView;
			for (int i = 0; i < fields.Length; i++)
			{
				GridColumn column = new GridColumn();
				column.FieldName = fields[i];
				column.Caption = captions[i];
				column.VisibleIndex = i;
				column.Width = 80;
				// Only the relief amount can be edited, and only that column gets a footer sum,
				// which ShowFooter below makes visible.
				if (fields[i] != "Deduction")
					column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
				else
				{
					column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
					column.SummaryItem.FieldName = "Deduction";
				}
				gridView.Columns.Add(column);
			}
			gridView.OptionsView.ShowFooter = true;
			gridControl.DataSource = table;
			gridControl.SetBounds(0, 40, 820, 300);
			gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
			panelContent.Controls.Add(title);
			panelContent.Controls.Add(gridControl);
			Size = new Size(850, 370);
		}

		/// <summary>共用的减免税额明细页</summary>
		public static UserControlDeduction Instance
		{
			get
			{
				if (instance == null || instance.IsDisposed)
					instance = new UserControlDeduction();
				return instance;
			}
		}

		public DataTable Table
		{
			get { return table; }
		}

		public override string Title
		{
			get { return "城镇土地使用税减免税额明细表"; }
		}

		protected override string XSLKey
		{
			get { return "FB144"; }
		}

		/// <summary>保存过的申报表的减免明细代替核定带出的明细</summary>
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys data = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys;
			if (data != null && data.Body != null && data.Body.DeductionRows != null)
			{
				// Runs only when the saved return has relief rows; otherwise the rows already in
				// the table stay.
				loading = true;
				// Class names are read before Clear removes their rows; a saved code not found
				// here is shown as the code itself.
				Hashtable names = new Hashtable();
				foreach (DataRow row in table.Rows)
					names[row["LandClass"]] = row["LandClassName"];
				table.Rows.Clear();
				foreach (DeductionRow deduction in data.Body.DeductionRows)
				{
					DataRow row = table.NewRow();
					// int.Parse, decimal.Parse and ParseExact throw on text that does not match
					// these formats.
					row["Index"] = int.Parse(deduction.Index);
					row["ID"] = deduction.RegistIndex;
					row["BeginDate"] = DateTime.ParseExact(deduction.BeginDate, "yyyyMMdd", null);
					row["EndDate"] = DateTime.ParseExact(deduction.EndDate, "yyyyMMdd", null);
					row["DeductionCode"] = deduction.DeductionCode;
					row["DeductionName"] = deduction.DeductionName;
					row["LandArea"] = decimal.Parse(deduction.LandArea);
					row["Rate"] = decimal.Parse(deduction.Rate);
					row["Deduction"] = decimal.Parse(deduction.Deduction);
					row["LandClass"] = deduction.LandClass;
					row["LandClassName"] = names.Contains(deduction.LandClass) ? names[deduction.LandClass] : deduction.LandClass;
					table.Rows.Add(row);
				}
				loading = false;
			}
			// Editing is allowed only in the ToSend folder, whether or not saved rows were loaded.
			gridView.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
			gridControl.RefreshDataSource();
		}

		private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Ignores the rows added during loading and any column other than the relief amount.
			if (loading || e.Column.FieldName != "Deduction")
				return;
			// Recalculates before raising the changed event, so listeners see the updated totals.
			LandUseMediator.Instance.CalculateAll();
			TrigZenmetorChangedEvent();
		}

		public override void PostEditor()
		{
			gridView.CloseEditor();
			gridView.UpdateCurrentRow();
		}

		/// <summary>把减免明细写入申报表</summary>
		public override void Save(object sender)
		{
			// Commits the cell being edited, so its value is in the table before it is read.
			PostEditor();
			Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys data = sender as Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys;
			ArrayList rows = new ArrayList();
			// CurrentRows leaves out deleted rows.
			foreach (DataRow row in table.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
			{
				DeductionRow deduction = new DeductionRow();
				// Indexes are renumbered from 1 in table order, so saved rows 3 and 5 are written
				// as 1 and 2.
				deduction.Index = (rows.Count + 1).ToString();
				deduction.RegistIndex = row["ID"] as string;
				deduction.BeginDate = ((DateTime)row["BeginDate"]).ToString("yyyyMMdd");
				deduction.EndDate = ((DateTime)row["EndDate"]).ToString("yyyyMMdd");
				deduction.DeductionCode = row["DeductionCode"] as string;
				deduction.DeductionName = row["DeductionName"] as string;
				deduction.LandArea = row["LandArea"].ToString();
				deduction.LandClass = row["LandClass"] as string;
				deduction.Rate = row["Rate"].ToString();
				deduction.Deduction = row["Deduction"].ToString();
				rows.Add(deduction);
			}
			// An existing Body is kept, and only its DeductionRows are replaced.
			if (data.Body == null)
				data.Body = new TdsysBody();
			data.Body.DeductionRows = (DeductionRow[])rows.ToArray(typeof(DeductionRow));
		}
	}
}
