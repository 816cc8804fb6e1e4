/*
 * Edits one fuel-grade row of the page's grid in a small dialog with fourteen amount boxes. The
 * caller creates it with "Input" or "Modify", calls InitData with the grid, its view and the grade
 * lookup, then shows it. InitData fills the grade list and, in modify mode, copies the focused row
 * into the boxes. On OK, Fill writes the grade text and the box values into a new row appended to
 * the grid's table, or into the focused row, and the dialog closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm.Zzs
{
	/// <summary>
	/// 成品油购销存情况明细录入：adds a fuel grade's row to the page's grid ("Input") or changes the
	/// focused row ("Modify", its values read from the grid), the grades offered from the grid's
	/// grade lookup. UserControlCpy opens it (AddRecordCpy, ChangeRowValue).
	/// </summary>
	public class FormZZSCpyInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cboYpxh;
		private System.Windows.Forms.NumericUpDown txtQckcZgsl;
		private System.Windows.Forms.NumericUpDown txtQckcDcsl;
		private System.Windows.Forms.NumericUpDown txtQckcZgje;
		private System.Windows.Forms.NumericUpDown txtBqrkZgsl;
		private System.Windows.Forms.NumericUpDown txtBqrkDcsl;
		private System.Windows.Forms.NumericUpDown txtBqrkZgje;
		private System.Windows.Forms.NumericUpDown txtBqckYsSl;
		private System.Windows.Forms.NumericUpDown txtBqckYsje;
		private System.Windows.Forms.NumericUpDown txtBqckFysZysl;
		private System.Windows.Forms.NumericUpDown txtBqckFysDcsl;
		private System.Windows.Forms.NumericUpDown txtBqckFysZyje;
		private System.Windows.Forms.NumericUpDown txtQmkcZgsl;
		private System.Windows.Forms.NumericUpDown txtQmkcDcsl;
		private System.Windows.Forms.NumericUpDown txtQmkcZgje;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>true：增加一行；false：修改当前行</summary>
		private bool blnAddNew = true;
		private NsrEnvironment curEnv;
		private GridControl gridControl;
		private BandedGridView gridView;
		/// <summary>栏次与输入框：column N of the grid (第N列) is the field at index N-1; null where the page has no input</summary>
		private NumericUpDown[] columns;

		/// <summary>
		/// Any mode other than "Modify" opens the dialog for adding a row.
		/// </summary>
		public FormZZSCpyInput(string mode)
		{
			blnAddNew = mode != "Modify";
			InitializeComponent();
			Text = (blnAddNew ? "增加" : "修改") + "成品油购销存情况明细";
		}

		/// <summary>
		/// The columns array maps grid column 第N列 to index N−1; columns 4, 8, 14 and 18 have no
		/// box.
		/// </summary>
		private void InitializeComponent()
		{
			cboYpxh = new ComboBox();
			cboYpxh.DropDownStyle = ComboBoxStyle.DropDownList;
			cboYpxh.Location = new Point(120, 12);
			cboYpxh.Size = new Size(300, 20);
			Label label = new Label();
			label.Text = "油品型号";
			label.Location = new Point(12, 14);
			label.Size = new Size(100, 20);
			Controls.Add(label);
			Controls.Add(cboYpxh);

			txtQckcZgsl = Field("期初库存数量（自购）", 0);
			txtQckcDcsl = Field("期初库存数量（代储）", 1);
			txtQckcZgje = Field("期初库存金额（自购）", 2);
			txtBqrkZgsl = Field("本期入库数量（自购）", 3);
			txtBqrkDcsl = Field("本期入库数量（代储）", 4);
			txtBqrkZgje = Field("本期入库金额（自购）", 5);
			txtBqckYsSl = Field("本期出库应税数量", 6);
			txtBqckYsje = Field("本期出库应税金额", 7);
			txtBqckFysZysl = Field("非应税数量（自用）", 8);
			txtBqckFysDcsl = Field("非应税数量（代储）", 9);
			txtBqckFysZyje = Field("非应税金额（自用）", 10);
			txtQmkcZgsl = Field("期末库存数量（自购）", 11);
			txtQmkcDcsl = Field("期末库存数量（代储）", 12);
			txtQmkcZgje = Field("期末库存金额（自购）", 13);
			columns = new NumericUpDown[] { txtQckcZgsl, txtQckcDcsl, txtQckcZgje, null, txtBqrkZgsl, txtBqrkDcsl, txtBqrkZgje, null,
				txtBqckYsSl, txtBqckYsje, txtBqckFysZysl, txtBqckFysDcsl, txtBqckFysZyje, null, txtQmkcZgsl, txtQmkcDcsl, txtQmkcZgje, null };

			buttonOK = new Button();
			buttonOK.Text = "确定(&O)";
			buttonOK.Location = new Point(120, 44 + 7 * 28);
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel = new Button();
			buttonCancel.Text = "取消(&C)";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(240, 44 + 7 * 28);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);

			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(660, 84 + 7 * 28);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>一个金额或数量输入框, two to a line</summary>
		private NumericUpDown Field(string caption, int index)
		{
			// Boxes are placed two to a line: index 5 lands at x = 332, y = 100, so the seven
			// lines end above the buttons at y = 240.
			int x = 12 + (index % 2) * 320, y = 44 + (index / 2) * 28;
			Label label = new Label();
			label.Text = caption;
			label.Location = new Point(x, y + 2);
			label.Size = new Size(160, 20);
			NumericUpDown box = new NumericUpDown();
			box.DecimalPlaces = 2;
			box.Maximum = 99999999999999m;
			box.Minimum = -99999999999999m;
			box.ThousandsSeparator = true;
			box.TextAlign = HorizontalAlignment.Right;
			box.Location = new Point(x + 164, y);
			box.Size = new Size(140, 20);
			Controls.Add(label);
			Controls.Add(box);
			return box;
		}

		[System.ComponentModel.Description("环境参数")]
		public NsrEnvironment Environment
		{
			get { return curEnv; }
			set { curEnv = value; }
		}

		/// <summary>录入的表格</summary>
		public void InitData(GridControl grid, BandedGridView view, RepositoryItemLookUpEdit lookUpEditYpxh)
		{
			gridControl = grid;
			gridView = view;
			// Item 0 is a placeholder that buttonOK_Click refuses; the grade items read "code
			// name".
			cboYpxh.Items.Add("--请选择--");
			DataTable grades = lookUpEditYpxh.DataSource as DataTable;
			for (int i = 0; grades != null && i < grades.Rows.Count; i++)
				cboYpxh.Items.Add(grades.Rows[i]["YPXHDM"] + " " + grades.Rows[i]["YPXHMC"]);
			cboYpxh.SelectedIndex = 0;
			if (blnAddNew)
				return;
			DataRow row = view.GetDataRow(view.FocusedRowHandle);
			// The stored grade text must match one of these items exactly; otherwise the
			// placeholder stays selected and OK asks for a grade.
			int index = cboYpxh.Items.IndexOf(row["油品型号"].ToString());
			if (index > 0)
				cboYpxh.SelectedIndex = index;
			for (int i = 0; i < columns.Length; i++)
				if (columns[i] != null && !row.IsNull("第" + (i + 1) + "列"))
					columns[i].Value = (decimal)row["第" + (i + 1) + "列"];
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (cboYpxh.SelectedIndex <= 0)
			{
				StaticLib.WarningMsg("请选择油品型号！");
				cboYpxh.Focus();
				return;
			}
			DataRow row;
			if (blnAddNew)
			{
				// In add mode the grid's DataSource must be a DataSet and its DataMember the table
				// name; the new row goes at the end.
				DataSet dataSet = (DataSet)gridControl.DataSource;
				DataTable table = dataSet.Tables[gridControl.DataMember];
				row = table.NewRow();
				Fill(row);
				table.Rows.Add(row);
			}
			else
			{
				row = gridView.GetDataRow(gridView.FocusedRowHandle);
				Fill(row);
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>把输入写入表格的一行（无输入的栏次不变）</summary>
		private void Fill(DataRow row)
		{
			row["油品型号"] = cboYpxh.Text;
			// A column without a box keeps its value, except that an empty one is set to 0.
			for (int i = 0; i < columns.Length; i++)
				if (columns[i] != null)
					row["第" + (i + 1) + "列"] = columns[i].Value;
				else if (row.IsNull("第" + (i + 1) + "列"))
					row["第" + (i + 1) + "列"] = 0m;
		}
	}
}
