/*
 * Shows and edits the deduction rows of an XfsjyxfpSB return in a four-column grid that is built
 * in code and bound to an in-memory DataTable. LoadZenmetorControl prepares the code XML, whether
 * the grid can be edited, and the header labels. LoadZenmetorData copies the return's Deduction
 * rows into the table, user edits fill the reduction name from the deduction code, and Save
 * rebuilds the Deduction section from the table. Calling PostEditor before Save commits any value
 * still in an open cell editor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Zenmetor07.SB068;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Bravotix.Qyd.Sbxm07.SB068
{
	using SB061 = Bravotix.Qyd.Data.Zenmetor07.SB061;

	/// <summary>
	/// 本期减（免）税额明细表（FB136）：the last page of FormSB068: a
	/// grid of reduced taxes, one row each (item code, reduction nature code and name, reduced tax),
	/// saved as the return's DataFBJM section. The reduction nature's name comes from the code table
	/// DM1_SB_JMXZFLB (ReportHelper.GetDeductionNameByCode) when there is one. FormSB068 calls
	/// Instance, Title and Delete.
	/// </summary>
	public class UserControlDeduction : UserControlSBXMBase
	{
		/// <summary>
		/// Backing field for Instance; it is created on first access and then reused, so every
		/// caller shares one grid and one table.
		/// </summary>
		private static UserControlDeduction instance;
		private Label labelTitle;
		private Label labelSSQ;
		private Label labelNSRMC;
		private Label labelCASignContent;
		private GridControl gridControl1;
		private GridView gridView1;
		private DataTable dataTableDeduction;

		public UserControlDeduction()
		{
			// CODE, DEDUCTIONCODE and DEDUCTIONNAME are added without a type and so hold strings;
			// TAX is decimal with a default of 0, so a row added through the new-item row starts
			// at 0 rather than DBNull.
			dataTableDeduction = new DataTable("TableDeduction");
			dataTableDeduction.Columns.Add("CODE");
			dataTableDeduction.Columns.Add("DEDUCTIONCODE");
			dataTableDeduction.Columns.Add("DEDUCTIONNAME");
			dataTableDeduction.Columns.Add("TAX", typeof(decimal)).DefaultValue = 0m;
			labelTitle = new Label();
			// Title is overridden below to return a constant, so the header text does not depend
			// on any state set later.
			labelTitle.Text = Title;
			labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold);
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelTitle.SetBounds(0, 0, 760, 40);
			labelSSQ = new Label();
			labelSSQ.TextAlign = ContentAlignment.MiddleCenter;
			labelSSQ.SetBounds(0, 40, 760, 22);
			labelNSRMC = new Label();
			labelNSRMC.SetBounds(8, 64, 744, 22);
			gridControl1 = new GridControl();
			gridControl1.SetBounds(8, 90, 744, 260);
			// The cast relies on the control's default main view being a GridView.
			gridView1 = (GridView)gridControl1.MainView;
			// The new-item row lets the user append rows; Delete skips it.
			gridView1.OptionsView.ShowNewItemRow = true;
			gridView1.Columns.AddRange(new GridColumn[] { Column("应税消费品代码", "CODE", 0), Column("减免性质代码", "DEDUCTIONCODE", 1),
				Column("减免性质名称", "DEDUCTIONNAME", 2), Column("减（免）税额", "TAX", 3) });
			// The name column is read-only because gridView1_CellValueChanged fills it from the
			// deduction code.
			gridView1.Columns["DEDUCTIONNAME"].Options |= ColumnOptions.ReadOnly;
			gridView1.CellValueChanged += new CellValueChangedEventHandler(gridView1_CellValueChanged);
			// Binding after the columns are added lets each column's FieldName match the table
			// column of the same name.
			gridControl1.DataSource = dataTableDeduction;
			labelCASignContent = new Label();
			labelCASignContent.BorderStyle = BorderStyle.FixedSingle;
			labelCASignContent.SetBounds(8, 356, 744, 40);
			panelContent.Controls.AddRange(new Control[] { labelTitle, labelSSQ, labelNSRMC, gridControl1, labelCASignContent });
			Name = "UserControlDeduction";
			Size = new Size(790, 430);
		}

		/// <summary>
		/// Builds a grid column bound to fieldName; every column is 180 wide, so the four columns
		/// take 720 of the grid's 744.
		/// </summary>
		private static GridColumn Column(string caption, string fieldName, int visibleIndex)
		{
			GridColumn column = new GridColumn();
			column.Caption = caption;
			column.FieldName = fieldName;
			column.VisibleIndex = visibleIndex;
			column.Width = 180;
			return column;
		}

		public static UserControlDeduction Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlDeduction();
				return instance;
			}
		}

		public override string Title
		{
			get { return "本期减（免）税额明细表"; }
		}

		protected override string XSLKey
		{
			get { return "FB136"; }
		}

		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}

		/// <summary>
		/// The table is cleared first so that a reload never duplicates rows; if ZenmetorData is
		/// not an XfsjyxfpSB, or it has no Deduction section or no rows, the grid stays empty.
		/// </summary>
		public override void LoadZenmetorData()
		{
			dataTableDeduction.Rows.Clear();
			XfsjyxfpSB report = ZenmetorData as XfsjyxfpSB;
			if (report == null || report.Body.Deduction == null || report.Body.Deduction.DataRows == null)
				return;
			foreach (SB061.DeductionRow item in report.Body.Deduction.DataRows)
				dataTableDeduction.Rows.Add(item.Code, item.DeductionCode, item.DeductionName, StaticLib.ToDecimal(item.Tax));
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			// Loading the code XML here lets gridView1_CellValueChanged look up names; while
			// ReportHelper.DeductionCodeXmlDocument is null, that lookup is skipped.
			ReportHelper.LoadDeductionCodeXmlDocument(NsrEnvironment.HedsjDirectory);
			// Rows can be edited only while the return is in the ToSend folder; in any other
			// folder the grid is read-only.
			gridView1.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
			labelSSQ.Text = "税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
			labelNSRMC.Text = "纳税人名称（公章）：" + NsrBasicInfor.Nsrmc;
		}

		/// <summary>
		/// When DEDUCTIONCODE changes, the name is looked up and written to DEDUCTIONNAME, and a
		/// non-string value reaches the lookup as null. Writing the name raises this event again
		/// for DEDUCTIONNAME, which skips the lookup, so one code edit signals a change twice.
		/// </summary>
		private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.Column.FieldName == "DEDUCTIONCODE" && ReportHelper.DeductionCodeXmlDocument != null)
				gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns["DEDUCTIONNAME"], ParentSbxmBase.Helper.GetDeductionNameByCode(e.Value as string));
			TrigZenmetorChangedEvent();
		}

		/// <summary>
		/// Commits a value still open in a cell editor and saves the focused row, so the table
		/// holds it before Save reads it.
		/// </summary>
		public override void PostEditor()
		{
			gridView1.PostEditor();
			gridView1.UpdateCurrentRow();
		}

		/// <summary>删除选定的行</summary>
		public void Delete()
		{
			if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;
			// Handles are sorted and deleted from the highest down, so removing one row does not
			// shift the handles still waiting to be deleted; the new-item row is never deleted.
			int[] selects = gridView1.GetSelectedRows();
			Array.Sort(selects);
			for (int i = selects.Length - 1; i >= 0; i--)
				if (!gridView1.IsNewItemRow(selects[i]))
					gridView1.DeleteRow(selects[i]);
		}

		/// <summary>
		/// sender must be an XfsjyxfpSB. The Deduction section is replaced outright with one item
		/// per table row, with Index numbered from 1. The grid has no price, rate or count columns,
		/// so those four fields are written as "0", and DBNull text cells become null through the
		/// as string casts.
		/// </summary>
		public override void Save(object sender)
		{
			XfsjyxfpSB report = sender as XfsjyxfpSB;
			report.Body.Deduction = new SB061.Deduction();
			report.Body.Deduction.DataHead = new FBDataHead();
			report.Body.Deduction.DataHead.FBDM = XSLKey;
			report.Body.Deduction.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			report.Body.Deduction.DataHead.SKSSQ = string.Empty;
			report.Body.Deduction.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			report.Body.Deduction.DataRows = new SB061.DeductionRow[dataTableDeduction.Rows.Count];
			for (int i = 0; i < dataTableDeduction.Rows.Count; i++)
			{
				DataRow row = dataTableDeduction.Rows[i];
				SB061.DeductionRow item = new SB061.DeductionRow();
				item.Index = (i + 1).ToString();
				item.Code = row["CODE"] as string;
				item.DeductionCode = row["DEDUCTIONCODE"] as string;
				item.DeductionName = row["DEDUCTIONNAME"] as string;
				item.Price = item.PriceRate = item.Count = item.CountRate = "0";
				item.Tax = StaticLib.DecimalToString(row["TAX"]);
				report.Body.Deduction.DataRows[i] = item;
			}
		}
	}
}
