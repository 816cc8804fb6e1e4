/*
 * Static helpers that each create a control, add it to the given parent and return it, so the
 * pages can build their sheets in code. AddGrid binds a DataTable to a new grid. AddEditBoxes lays
 * out a labelled block of EditBoxes whose names carry their row and column, and registers each box
 * with the page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

namespace Bravotix.Qyd.Sbxm07.SB102
{
	/// <summary>
	/// What the pages written for FormSB102 share to lay out a sheet: a title, labels, a grid bound to
	/// a table (captions per field, read-only fields, summed fields), and a block of EditBoxes named
	/// editBoxRrrCcc as UserControlSBXMBase.FindEdior expects.
	/// </summary>
	internal class SheetLayout
	{
		public static Label AddLabel(Control parent, string text, int left, int top, int width, int height)
		{
			Label label = new Label();
			label.Text = text;
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.SetBounds(left, top, width, height);
			parent.Controls.Add(label);
			return label;
		}

		public static Label AddTitle(Control parent, string text, int width)
		{
			// The title spans the given width at the top, in bold 12-point 黑体 centred.
			Label title = AddLabel(parent, text, 0, 4, width, 30);
			title.Font = new Font("黑体", 12F, FontStyle.Bold);
			title.TextAlign = ContentAlignment.MiddleCenter;
			return title;
		}

		/// <summary>一个表格：fields 与 captions 一一对应，readOnly 中的列不可编辑，sums 中的列在表脚合计</summary>
		public static GridView AddGrid(Control parent, DataTable table, string[] fields, string[] captions, string[] readOnly, string[] sums, bool newItemRow, Rectangle bounds)
		{
			GridControl grid = new GridControl();
			GridView view = new GridView();
			grid.MainView = view;
			for (int i = 0; i < fields.Length; i++)
			{
				GridColumn column = new GridColumn();
				column.FieldName = fields[i];
				column.Caption = captions[i];
				// Names each column gridColumn plus its field name.
				column.Name = "gridColumn" + fields[i];
				column.VisibleIndex = i;
				column.Width = 100;
				// readOnly and sums must not be null; pass empty arrays when none apply, because
				// Array.IndexOf and sums.Length need an array.
				if (Array.IndexOf(readOnly, fields[i]) >= 0)
					column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
				if (Array.IndexOf(sums, fields[i]) >= 0)
				{
					column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
					column.SummaryItem.FieldName = fields[i];
				}
				view.Columns.Add(column);
			}
			view.OptionsView.ShowFooter = sums.Length > 0;
			view.OptionsView.ShowGroupPanel = false;
			// With newItemRow set, the grid shows an extra row for typing new records.
			view.OptionsView.ShowNewItemRow = newItemRow;
			grid.DataSource = table;
			grid.Bounds = bounds;
			parent.Controls.Add(grid);
			return view;
		}

		/// <summary>
		/// 一块EditBox表：rows 行（行名 rowCaptions），columns 列（列名 columnCaptions），从 (left, top) 起；
		/// editable(row, column) 为真的格可填写。
		/// </summary>
		public static void AddEditBoxes(UserControlSBXMBase page, Control parent, string[] rowCaptions, string[] columnCaptions, Predicate<Point> editable, int left, int top, int captionWidth)
		{
			// The header sits at top, and data row r sits at top + r × 24. Column c starts at left
			// + captionWidth + (c − 1) × 120; for example, with left 0, top 40 and captionWidth
			// 200, the box for row 2, column 3 is at (440, 88).
			const int rowHeight = 24, columnWidth = 120;
			for (int column = 1; column <= columnCaptions.Length; column++)
				AddLabel(parent, columnCaptions[column - 1], left + captionWidth + (column - 1) * columnWidth, top, columnWidth, rowHeight).BorderStyle = BorderStyle.FixedSingle;
			for (int row = 1; row <= rowCaptions.Length; row++)
			{
				AddLabel(parent, rowCaptions[row - 1], left, top + row * rowHeight, captionWidth, rowHeight).BorderStyle = BorderStyle.FixedSingle;
				for (int column = 1; column <= columnCaptions.Length; column++)
				{
					EditBox box = new EditBox();
					// Two-digit row and column numbers, so row 1, column 2 is editBoxR01C02.
					box.Name = "editBoxR" + row.ToString("00") + "C" + column.ToString("00");
					box.AutoSize = false;
					box.SetBounds(left + captionWidth + (column - 1) * columnWidth, top + row * rowHeight, columnWidth, rowHeight);
					// The predicate receives X = column and Y = row, the reverse of the order in
					// the name.
					box.ReadOnly = !editable(new Point(column, row));
					parent.Controls.Add(box);
					// Each box is registered with the page only after it has been added to the
					// parent.
					page.BindEditorEvent(box);
				}
			}
		}

		/// <summary>
		/// null, DBNull and blank text become 0; anything else goes to Convert.ToDecimal, which
		/// throws FormatException on non-numeric text, and ImportExcel catches that exception per
		/// row.
		/// </summary>
		public static decimal ToDecimal(object value)
		{
			if (value == null || value == DBNull.Value || value.ToString().Trim().Length == 0)
				return 0;
			return Convert.ToDecimal(value);
		}
	}
}
