// Stand-in for the Aga.Controls tree view (a column of its header).
using System;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// 表头的一列：标题和宽度。树有列时在顶部画表头，单击表头引发 ColumnClicked，
    /// AllowColumnReorder 时可拖动改变列的次序。
    /// </summary>
    public class TreeColumn
    {
        private string _header;
        private int _width;

        public TreeColumn(string header, int width)
        {
            _header = header;
            _width = width;
        }

        public string Header
        {
            get { return _header; }
        }

        public int Width
        {
            get { return _width; }
        }
    }

    public class TreeColumnEventArgs : EventArgs
    {
        private TreeColumn _column;
        public TreeColumn Column
        {
            get { return _column; }
        }

        public TreeColumnEventArgs(TreeColumn column)
        {
            _column = column;
        }
    }
}
