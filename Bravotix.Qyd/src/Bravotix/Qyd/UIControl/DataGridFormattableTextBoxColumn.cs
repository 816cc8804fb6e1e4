/*
 * Paints each cell of a text column after raising SetCellFormat, whose handler can change brushes,
 * font and alignment or ask for the base drawing. The empty Edit override means the cell editor
 * never appears.
 */
namespace Bravotix.Qyd.UIControl
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// Summary description for DataGridFormattableTextBoxColumn.
    /// </summary>
    public class DataGridFormattableTextBoxColumn : DataGridTextBoxColumn
    {
        public event FormatCellEventHandler SetCellFormat;
        /// <summary>
        /// Column index passed to the handler; the parameterless constructor leaves it at 0.
        /// </summary>
        private int _col;

		public DataGridFormattableTextBoxColumn()
        {
        }
        public DataGridFormattableTextBoxColumn(int col)
        {
            _col = col;
        }

        protected override void Paint(System.Drawing.Graphics g, Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
        {
            DataGridFormatCellEventArgs e=new DataGridFormatCellEventArgs(rowNum,_col,DataGridTableStyle.DataGrid.Font, backBrush,foreBrush);
            if(SetCellFormat!=null)
                SetCellFormat(this,e);
            // On the base path, the handler's fore brush is used only when ErrorFlag or ShowAsLink
            // is set; the back brush always comes from the grid.
            if(e.UseBaseClassDrawing)
                if(e.ErrorFlag || e.ShowAsLink)
                    base.Paint(g,bounds, source, rowNum, backBrush,e.ForeBrush, alignToRight);
                else
                    base.Paint(g,bounds, source, rowNum, backBrush,foreBrush, alignToRight);
            else
            {
                g.FillRectangle(e.BackBrush,bounds);
                StringFormat format=new StringFormat();
                format.Alignment=e.ContentAlignment;
                object obj=GetColumnValueAtRow(source,rowNum);
                string value;
                // DateTime values use the column's Format, and decimals use "n" with group
                // separators; for example, 1234.5 under US English gives "1,234.50".
                if(obj.GetType()==typeof(DateTime))
                    value=((DateTime)obj).ToString(Format);
                else if(obj.GetType()==typeof(decimal))
                    value=((decimal)obj).ToString("n");
                else
                    value=obj.ToString();
                g.DrawString(value,e.TextFont,e.ForeBrush,new Rectangle(bounds.X,bounds.Y+2,bounds.Width,bounds.Height-2),format);
            }
            // Any font other than the grid's own is disposed after each cell, so a handler must
            // pass a font it no longer needs, not a shared one.
            if(e.TextFont!=DataGridTableStyle.DataGrid.Font)
                e.TextFont.Dispose();
        }
        protected override void Edit(System.Windows.Forms.CurrencyManager source,int rowNum,Rectangle bounds,	bool readOnly,string instantText,bool cellIsVisible)
        {
        }
    }
}
