using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
    /// <summary>
    /// What the pages written for FormZenmetorZzs03 share to lay out a sheet: a title, labels, a block
    /// of EditBoxes (one row per line of the return, one column per figure) and a grid bound to a table.
    /// </summary>
    internal class ZzsLayout
    {
        public const int RowHeight = 22;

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
            Label title = AddLabel(parent, text, 0, 4, width, 30);
            title.Font = new Font("黑体", 12F, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleCenter;
            return title;
        }

        /// <summary>
        /// EditBoxes for rows 1..rowCaptions.Length and columns 1..columnCaptions.Length, named
        /// prefix[column] + row (e.g. cellA12); boxes[column, row] holds them. editable(column, row)
        /// tells which may be typed into.
        /// </summary>
        public static EditBox[,] AddEditBoxes(UserControlSBXMBase page, Control parent, string[] rowCaptions, string[] columnCaptions, string[] prefix, Predicate<Point> editable, int left, int top, int captionWidth, int columnWidth)
        {
            EditBox[,] boxes = new EditBox[columnCaptions.Length + 1, rowCaptions.Length + 1];
            for (int column = 1; column <= columnCaptions.Length; column++)
                AddLabel(parent, columnCaptions[column - 1], left + captionWidth + (column - 1) * columnWidth, top, columnWidth, RowHeight).BorderStyle = BorderStyle.FixedSingle;
            for (int row = 1; row <= rowCaptions.Length; row++)
            {
                AddLabel(parent, rowCaptions[row - 1], left, top + row * RowHeight, captionWidth, RowHeight).BorderStyle = BorderStyle.FixedSingle;
                for (int column = 1; column <= columnCaptions.Length; column++)
                {
                    EditBox box = new EditBox();
                    box.Name = prefix[column - 1] + row;
                    box.AutoSize = false;
                    box.SetBounds(left + captionWidth + (column - 1) * columnWidth, top + row * RowHeight, columnWidth, RowHeight);
                    box.ReadOnly = !editable(new Point(column, row));
                    parent.Controls.Add(box);
                    page.BindEditorEvent(box);
                    boxes[column, row] = box;
                }
            }
            return boxes;
        }

        /// <summary>A grid bound to a table: fields and captions pair up, readOnly fields cannot be edited.</summary>
        public static GridView AddGrid(Control parent, DataTable table, string[] fields, string[] captions, string[] readOnly, bool newItemRow, Rectangle bounds)
        {
            GridControl grid = new GridControl();
            GridView view = new GridView();
            grid.MainView = view;
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = captions[i];
                column.Name = "gridColumn" + fields[i];
                column.VisibleIndex = i;
                column.Width = 100;
                if (Array.IndexOf(readOnly, fields[i]) >= 0)
                    column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
                view.Columns.Add(column);
            }
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ShowNewItemRow = newItemRow;
            grid.DataSource = table;
            grid.Bounds = bounds;
            parent.Controls.Add(grid);
            return view;
        }

        /// <summary>The EditBox the user is in, if it lies on the page (to take its value before a calculation).</summary>
        public static EditBox ActiveBox(UserControlSBXMBase page)
        {
            Control active = page.ParentSbxmBase == null ? null : page.ParentSbxmBase.ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                active = ((ContainerControl)active).ActiveControl;
            return active is EditBox && page.Contains(active) ? (EditBox)active : null;
        }

        public static decimal ToDecimal(object value)
        {
            if (value == null || value == DBNull.Value || value.ToString().Trim().Length == 0)
                return 0;
            return Convert.ToDecimal(value);
        }
    }
}
