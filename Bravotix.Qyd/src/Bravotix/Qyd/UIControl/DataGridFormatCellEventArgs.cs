namespace Bravotix.Qyd.UIControl
{
    using System;
    using System.Drawing;

    /// <summary>
    /// 单元格格式：the row and column being painted and how to paint them. By default the column
    /// paints the cell itself (UseBaseClassDrawing) with the grid's font and brushes.
    /// </summary>
    public class DataGridFormatCellEventArgs : EventArgs
    {
        public int Row;
        public int Column;
        public Font TextFont;
        public Brush BackBrush;
        public Brush ForeBrush;
        public StringAlignment ContentAlignment = StringAlignment.Near;
        public bool UseBaseClassDrawing = true;
        /// <summary>单元格有错误：按ForeBrush绘制</summary>
        public bool ErrorFlag;
        /// <summary>单元格作为链接显示：按ForeBrush绘制</summary>
        public bool ShowAsLink;

        public DataGridFormatCellEventArgs(int row, int column, Font font, Brush backBrush, Brush foreBrush)
        {
            Row = row;
            Column = column;
            TextFont = font;
            BackBrush = backBrush;
            ForeBrush = foreBrush;
        }
    }
}
