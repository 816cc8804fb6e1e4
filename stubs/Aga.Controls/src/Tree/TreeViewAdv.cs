// Stand-in for the Aga.Controls tree view, as its callers use it (the main frame's account tree in
// part 005 and the input states and event classes in 094_Bravotix/src/Aga).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// 自己画行的树：显示 Model 的节点，每行有加减号（有子节点时）、取自 ImageList 的图像和文字。
    /// 展开前引发可取消的 BeforeExpand，选中改变时引发 SelectionChanged；LabelEdit 为 true 时可就地
    /// 编辑节点文字（F2 或 TreeNodeAdv.BeginEdit）。有列（Columns）时在顶部画表头。
    /// </summary>
    public class TreeViewAdv : Control
    {
        public delegate void TreeViewAdvCancelEventHandler(object sender, TreeViewAdvCancelEventArgs e);

        /// <summary>
        /// The indent is fixed at 19 pixels in this stub, whereas Aga.Controls exposes it as a
        /// settable Indent property.
        /// </summary>
        private const int Indent = 19;

        private TreeModel _model;
        private TreeNodeAdv _root;
        /// <summary>
        /// Only one node can be selected here, whereas Aga.Controls also keeps a SelectedNodes
        /// collection and a SelectionMode that allows several selected nodes.
        /// </summary>
        private TreeNodeAdv _selectedNode;
        private ImageList _imageList;
        private bool _labelEdit;
        private bool _allowColumnReorder;
        private ColumnCollection _columns;
        private List<TreeNodeAdv> _rows = new List<TreeNodeAdv>();
        /// <summary>
        /// Only a vertical scroll bar is kept here, whereas Aga.Controls also has a horizontal one
        /// for content wider than the control.
        /// </summary>
        private VScrollBar _vScroll;
        private EditorTextBox _editor;
        private TreeNodeAdv _editNode;
        private InputState _input;

        public event EventHandler SelectionChanged;
        public event TreeViewAdvCancelEventHandler BeforeExpand;
        public event EventHandler<TreeViewAdvEventArgs> Expanded;
        public event EventHandler<TreeViewAdvEventArgs> Collapsed;
        public event EventHandler<TreeViewAdvLabelEditEventArgs> BeforeLabelEdit;
        public event EventHandler<TreeViewAdvLabelEditEventArgs> AfterLabelEdit;
        public event EventHandler<TreeViewRowDrawEventArgs> RowDraw;
        public event EventHandler<TreeColumnEventArgs> ColumnClicked;

        public TreeViewAdv()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            _root = new TreeNodeAdv(this, null);
            _root.Expanded = true;
            _columns = new ColumnCollection(this);
            _vScroll = new VScrollBar();
            _vScroll.Dock = DockStyle.Right;
            _vScroll.Visible = false;
            _vScroll.ValueChanged += new EventHandler(VScroll_ValueChanged);
            Controls.Add(_vScroll);
            _input = new NormalInputState(this);
        }

        #region 属性
        public TreeModel Model
        {
            get { return _model; }
            set
            {
                if (_model == value)
                    return;
                EndEdit(false);
                // This stub's model reports changes through two Action<Node> events, whereas the
                // Aga.Controls ITreeModel raises NodesChanged, NodesInserted, NodesRemoved and
                // StructureChanged with event-args objects.
                if (_model != null)
                {
                    _model.NodeChanged -= new Action<Node>(Model_NodeChanged);
                    _model.StructureChanged -= new Action<Node>(Model_StructureChanged);
                }
                _model = value;
                if (_model != null)
                {
                    _model.NodeChanged += new Action<Node>(Model_NodeChanged);
                    _model.StructureChanged += new Action<Node>(Model_StructureChanged);
                }
                _root.Tag = _model == null ? null : _model.Root;
                _root.Nodes.Clear();
                BuildChildren(_root);
                InvalidateRows();
                if (_selectedNode != null)
                {
                    _selectedNode = null;
                    OnSelectionChanged();
                }
            }
        }

        public ImageList ImageList
        {
            get { return _imageList; }
            set
            {
                _imageList = value;
                InvalidateRows();
            }
        }

        public bool LabelEdit
        {
            get { return _labelEdit; }
            set { _labelEdit = value; }
        }

        public bool AllowColumnReorder
        {
            get { return _allowColumnReorder; }
            set { _allowColumnReorder = value; }
        }

        public Collection<TreeColumn> Columns
        {
            get { return _columns; }
        }

        /// <summary>
        /// 选中的节点。设置时先展开它的各级父节点（各引发 BeforeExpand）并滚动到它，再引发 SelectionChanged。
        /// </summary>
        public TreeNodeAdv SelectedNode
        {
            get { return _selectedNode; }
            set
            {
                if (_selectedNode == value)
                    return;
                EndEdit(true);
                if (value != null)
                {
                    List<TreeNodeAdv> parents = new List<TreeNodeAdv>();
                    for (TreeNodeAdv p = value.Parent; p != null; p = p.Parent)
                        parents.Insert(0, p);
                    foreach (TreeNodeAdv p in parents)
                        ExpandNode(p);
                }
                _selectedNode = value;
                EnsureVisible(value);
                Invalidate();
                OnSelectionChanged();
            }
        }

        internal InputState Input
        {
            get { return _input; }
            set { _input = value; }
        }

        private int RowHeight
        {
            get
            {
                // Row height follows the font and image size here, whereas in Aga.Controls
                // RowHeight is a settable property.
                int height = Font.Height + 4;
                if (_imageList != null)
                    height = Math.Max(height, _imageList.ImageSize.Height + 2);
                return height;
            }
        }

        private int HeaderHeight
        {
            // The header is drawn whenever any column exists, whereas Aga.Controls shows it only
            // when UseColumns is true.
            get { return _columns.Count > 0 ? Font.Height + 6 : 0; }
        }

        private int FirstRow
        {
            get { return _vScroll.Visible ? _vScroll.Value : 0; }
        }

        private int VisibleRowCount
        {
            get { return Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight); }
        }
        #endregion

        /// <summary>
        /// 显示模型节点 node 的 TreeNodeAdv；node 不在本树的模型中时为 null。
        /// </summary>
        public TreeNodeAdv FindNode(Node node)
        {
            // Aga.Controls' FindNode takes a TreePath, whereas this stub walks up from a Node to
            // the model root.
            if (_model == null || node == null)
                return null;
            List<Node> path = new List<Node>();
            for (Node n = node; n != _model.Root; n = n.Parent)
            {
                if (n == null)
                    return null;
                path.Insert(0, n);
            }
            TreeNodeAdv result = _root;
            foreach (Node n in path)
            {
                result = result.Nodes.Find(delegate(TreeNodeAdv child) { return child.Tag == n; });
                if (result == null)
                    return null;
            }
            return result;
        }

        #region 展开与折叠
        internal void ExpandNode(TreeNodeAdv node)
        {
            if (node.Expanded || node.Nodes.Count == 0)
                return;
            TreeViewAdvCancelEventArgs args = new TreeViewAdvCancelEventArgs(node);
            if (BeforeExpand != null)
                BeforeExpand(this, args);
            if (args.Cancel)
                return;
            node.Expanded = true;
            InvalidateRows();
            if (Expanded != null)
                Expanded(this, new TreeViewAdvEventArgs(node));
        }

        /// <summary>
        /// 折叠；选中的节点因此看不见时改选 node。
        /// </summary>
        internal void CollapseNode(TreeNodeAdv node)
        {
            if (!node.Expanded)
                return;
            node.Expanded = false;
            InvalidateRows();
            for (TreeNodeAdv p = _selectedNode == null ? null : _selectedNode.ParentNode; p != null; p = p.ParentNode)
                if (p == node)
                {
                    SelectedNode = node;
                    break;
                }
            if (Collapsed != null)
                Collapsed(this, new TreeViewAdvEventArgs(node));
        }
        #endregion

        #region 模型变动
        private void Model_NodeChanged(Node node)
        {
            Invalidate();
        }

        /// <summary>
        /// parent 的子节点变了：重建它的 TreeNodeAdv 子节点（留下的节点保留展开状态）。选中的节点被移走时
        /// 改选 parent（第一层时为无），并引发 SelectionChanged。
        /// </summary>
        private void Model_StructureChanged(Node parent)
        {
            TreeNodeAdv node = parent == _model.Root ? _root : FindNode(parent);
            if (node == null)
                return;
            EndEdit(false);
            BuildChildren(node);
            InvalidateRows();
            if (_selectedNode != null && !IsInTree(_selectedNode))
            {
                _selectedNode = node == _root ? null : node;
                EnsureVisible(_selectedNode);
                OnSelectionChanged();
            }
        }

        private void BuildChildren(TreeNodeAdv parent)
        {
            List<TreeNodeAdv> old = new List<TreeNodeAdv>(parent.Nodes);
            foreach (TreeNodeAdv child in old)
                child.ParentNode = null;
            parent.Nodes.Clear();
            Node item = parent.Tag as Node;
            if (item == null)
                return;
            foreach (Node n in item.Nodes)
            {
                TreeNodeAdv child = old.Find(delegate(TreeNodeAdv c) { return c.Tag == n; });
                if (child == null)
                {
                    child = new TreeNodeAdv(this, n);
                    BuildChildren(child);
                }
                child.ParentNode = parent;
                parent.Nodes.Add(child);
            }
        }

        private bool IsInTree(TreeNodeAdv node)
        {
            while (node.ParentNode != null)
                node = node.ParentNode;
            return node == _root;
        }
        #endregion

        #region 行
        /// <summary>
        /// 重排看得见的行（展开的节点的子节点），调整滚动条并重画。
        /// </summary>
        private void InvalidateRows()
        {
            _rows.Clear();
            AddRows(_root);
            UpdateScrollBar();
            Invalidate();
        }

        private void AddRows(TreeNodeAdv parent)
        {
            foreach (TreeNodeAdv node in parent.Nodes)
            {
                _rows.Add(node);
                if (node.Expanded)
                    AddRows(node);
            }
        }

        private void UpdateScrollBar()
        {
            int visible = VisibleRowCount;
            if (_rows.Count > visible)
            {
                _vScroll.Maximum = _rows.Count - 1;
                _vScroll.LargeChange = visible;
                _vScroll.SmallChange = 1;
                if (_vScroll.Value > _rows.Count - visible)
                    _vScroll.Value = _rows.Count - visible;
                _vScroll.Visible = true;
            }
            else
            {
                _vScroll.Value = 0;
                _vScroll.Visible = false;
            }
        }

        private void ScrollTo(int firstRow)
        {
            if (!_vScroll.Visible)
                return;
            _vScroll.Value = Math.Max(0, Math.Min(firstRow, _rows.Count - VisibleRowCount));
        }

        private void EnsureVisible(TreeNodeAdv node)
        {
            int row = node == null ? -1 : _rows.IndexOf(node);
            if (row < 0)
                return;
            if (row < FirstRow)
                ScrollTo(row);
            else if (row >= FirstRow + VisibleRowCount)
                ScrollTo(row - VisibleRowCount + 1);
        }

        internal int RowOf(TreeNodeAdv node)
        {
            return _rows.IndexOf(node);
        }

        /// <summary>
        /// 选中第 row 行（超出时取第一行或最后一行）。
        /// </summary>
        internal void SelectRow(int row)
        {
            if (_rows.Count == 0)
                return;
            SelectedNode = _rows[Math.Max(0, Math.Min(row, _rows.Count - 1))];
        }

        private Rectangle GetRowBounds(int row)
        {
            int width = ClientSize.Width - (_vScroll.Visible ? _vScroll.Width : 0);
            return new Rectangle(0, HeaderHeight + (row - FirstRow) * RowHeight, width, RowHeight);
        }

        private TreeNodeAdv GetNodeAt(Point point)
        {
            if (point.Y < HeaderHeight)
                return null;
            int row = FirstRow + (point.Y - HeaderHeight) / RowHeight;
            return row < _rows.Count ? _rows[row] : null;
        }

        internal bool IsOnPlusMinus(TreeNodeAdv node, Point point)
        {
            int x = node.Level * Indent;
            return point.X >= x && point.X < x + Indent;
        }

        private Rectangle GetTextBounds(TreeNodeAdv node, Rectangle rowRect)
        {
            int x = rowRect.X + (node.Level + 1) * Indent;
            if (_imageList != null)
                x += _imageList.ImageSize.Width + 3;
            Size size = TextRenderer.MeasureText(NodeText(node), Font);
            return new Rectangle(x, rowRect.Y + 1, size.Width + 4, rowRect.Height - 2);
        }

        private static string NodeText(TreeNodeAdv node)
        {
            Node item = node.Tag as Node;
            return item == null || item.Text == null ? string.Empty : item.Text;
        }
        #endregion

        #region 画
        protected override void OnPaint(PaintEventArgs e)
        {
            for (int row = FirstRow; row < _rows.Count; row++)
            {
                Rectangle rowRect = GetRowBounds(row);
                if (rowRect.Top >= ClientSize.Height)
                    break;
                if (!rowRect.IntersectsWith(e.ClipRectangle))
                    continue;
                TreeNodeAdv node = _rows[row];
                DrawContext context = new DrawContext(e.Graphics, rowRect, Font, node == _selectedNode, Focused);
                DrawRow(node, context);
                if (RowDraw != null)
                    RowDraw(this, new TreeViewRowDrawEventArgs(e.Graphics, e.ClipRectangle, node, context, row, rowRect));
            }
            if (_columns.Count > 0)
                DrawHeader(e.Graphics);
            base.OnPaint(e);
        }

        private void DrawRow(TreeNodeAdv node, DrawContext context)
        {
            // Rows get a fixed layout here of plus/minus box, image and text, whereas Aga.Controls
            // draws each row's content through its NodeControls collection.
            Graphics g = context.Graphics;
            Rectangle r = context.Bounds;
            Node item = node.Tag as Node;
            int x = r.X + node.Level * Indent;
            if (node.Nodes.Count > 0)
                DrawPlusMinus(g, new Rectangle(x, r.Y, Indent, r.Height), node.Expanded);
            x += Indent;
            if (_imageList != null)
            {
                int index = context.Selected && item.SelectedImageIndex >= 0 ? item.SelectedImageIndex : item.ImageIndex;
                if (index >= 0 && index < _imageList.Images.Count)
                    _imageList.Draw(g, x, r.Y + (r.Height - _imageList.ImageSize.Height) / 2, index);
            }
            Rectangle textRect = GetTextBounds(node, r);
            Color foreColor = ForeColor;
            if (context.Selected)
            {
                Color backColor = context.Focused ? SystemColors.Highlight : SystemColors.Control;
                using (Brush brush = new SolidBrush(backColor))
                    g.FillRectangle(brush, textRect);
                if (context.Focused)
                {
                    foreColor = SystemColors.HighlightText;
                    ControlPaint.DrawFocusRectangle(g, textRect);
                }
            }
            TextRenderer.DrawText(g, NodeText(node), context.Font, textRect, foreColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }

        private void DrawPlusMinus(Graphics g, Rectangle area, bool expanded)
        {
            Rectangle box = new Rectangle(area.X + (area.Width - 9) / 2, area.Y + (area.Height - 9) / 2, 8, 8);
            using (Brush brush = new SolidBrush(BackColor))
                g.FillRectangle(brush, box);
            g.DrawRectangle(SystemPens.ControlDark, box);
            int midY = box.Y + 4;
            int midX = box.X + 4;
            g.DrawLine(SystemPens.ControlText, box.X + 2, midY, box.Right - 2, midY);
            if (!expanded)
                g.DrawLine(SystemPens.ControlText, midX, box.Y + 2, midX, box.Bottom - 2);
        }

        /// <summary>
        /// 表头：每列一个按钮；正在单击或拖动的列画作按下。
        /// </summary>
        private void DrawHeader(Graphics g)
        {
            ColumnState state = _input as ColumnState;
            int x = 0;
            foreach (TreeColumn column in _columns)
            {
                Rectangle rect = new Rectangle(x, 0, column.Width, HeaderHeight);
                bool pressed = state != null && state.Column == column;
                ControlPaint.DrawButton(g, rect, pressed ? ButtonState.Pushed : ButtonState.Normal);
                rect.Inflate(-3, 0);
                TextRenderer.DrawText(g, column.Header, Font, rect, ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                x += column.Width;
            }
        }

        internal void UpdateView()
        {
            Invalidate();
        }
        #endregion

        #region 表头
        private TreeColumn GetColumnAt(Point point)
        {
            if (point.Y >= HeaderHeight)
                return null;
            int x = 0;
            foreach (TreeColumn column in _columns)
            {
                if (point.X >= x && point.X < x + column.Width)
                    return column;
                x += column.Width;
            }
            return null;
        }

        /// <summary>
        /// 把 column 移到横坐标 x 处的列的位置（x 在所有列之外时移到最前或最后）。
        /// </summary>
        internal void MoveColumn(TreeColumn column, int x)
        {
            int target = 0;
            int left = 0;
            for (int i = 0; i < _columns.Count; i++)
            {
                if (x >= left)
                    target = i;
                left += _columns[i].Width;
            }
            int index = _columns.IndexOf(column);
            if (index < 0 || index == target)
                return;
            _columns.RemoveAt(index);
            _columns.Insert(target, column);
        }

        internal void OnColumnClicked(TreeColumn column)
        {
            if (ColumnClicked != null)
                ColumnClicked(this, new TreeColumnEventArgs(column));
        }

        internal static double Dist(Point p1, Point p2)
        {
            int dx = p1.X - p2.X;
            int dy = p1.Y - p2.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// 回到平常的输入处理。
        /// </summary>
        internal void ChangeInput()
        {
            _input = new NormalInputState(this);
        }
        #endregion

        #region 就地编辑
        /// <summary>
        /// 先引发 BeforeLabelEdit（可取消），再选中 node，在其文字处放一个编辑框。
        /// </summary>
        internal void BeginEdit(TreeNodeAdv node)
        {
            if (!_labelEdit || !IsInTree(node))
                return;
            EndEdit(true);
            TreeViewAdvLabelEditEventArgs args = new TreeViewAdvLabelEditEventArgs(node, null);
            if (BeforeLabelEdit != null)
                BeforeLabelEdit(this, args);
            if (args.Cancel)
                return;
            SelectedNode = node;
            EnsureVisible(node);
            int row = _rows.IndexOf(node);
            if (row < 0)
                return;
            Rectangle bounds = GetTextBounds(node, GetRowBounds(row));
            bounds.Width = Math.Max(bounds.Width + 20, 100);
            _editNode = node;
            _editor = new EditorTextBox();
            _editor.Font = Font;
            _editor.Text = NodeText(node);
            _editor.Bounds = bounds;
            _editor.KeyDown += new KeyEventHandler(Editor_KeyDown);
            _editor.LostFocus += new EventHandler(Editor_LostFocus);
            Controls.Add(_editor);
            _editor.Focus();
            _editor.SelectAll();
        }

        /// <summary>
        /// 结束编辑。apply 时引发 AfterLabelEdit，未取消则把输入的文字写回模型节点。
        /// </summary>
        private void EndEdit(bool apply)
        {
            if (_editor == null)
                return;
            EditorTextBox editor = _editor;
            TreeNodeAdv node = _editNode;
            _editor = null;
            _editNode = null;
            editor.KeyDown -= new KeyEventHandler(Editor_KeyDown);
            editor.LostFocus -= new EventHandler(Editor_LostFocus);
            string label = editor.Text;
            bool hadFocus = editor.Focused;
            Controls.Remove(editor);
            editor.Dispose();
            if (hadFocus)
                Focus();
            if (!apply)
                return;
            TreeViewAdvLabelEditEventArgs args = new TreeViewAdvLabelEditEventArgs(node, label);
            if (AfterLabelEdit != null)
                AfterLabelEdit(this, args);
            Node item = node.Tag as Node;
            if (!args.Cancel && item != null)
                item.Text = label;
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                EndEdit(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                EndEdit(false);
            }
        }

        private void Editor_LostFocus(object sender, EventArgs e)
        {
            EndEdit(true);
        }

        /// <summary>
        /// 编辑框自己处理回车和 Esc，不让窗体的默认按钮拿走。
        /// </summary>
        private class EditorTextBox : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                if (keyData == Keys.Enter || keyData == Keys.Escape)
                    return true;
                return base.IsInputKey(keyData);
            }
        }
        #endregion

        #region 输入
        private TreeNodeAdvMouseEventArgs CreateMouseArgs(MouseEventArgs e)
        {
            return new TreeNodeAdvMouseEventArgs(e, GetNodeAt(e.Location));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused)
                Focus();
            TreeColumn column = GetColumnAt(e.Location);
            if (column != null && e.Button == MouseButtons.Left)
            {
                _input = new ClickColumnState(this, column, e.Location);
                UpdateView();
            }
            else
                _input.MouseDown(CreateMouseArgs(e));
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            _input.MouseMove(e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _input.MouseUp(CreateMouseArgs(e));
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (e.Y >= HeaderHeight)
                _input.MouseDoubleClick(CreateMouseArgs(e));
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            ScrollTo(FirstRow - e.Delta / 120 * 3);
            base.OnMouseWheel(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            _input.KeyDown(e);
            base.OnKeyDown(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
        #endregion

        #region 其它
        protected virtual void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            UpdateScrollBar();
            base.OnResize(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            InvalidateRows();
            base.OnFontChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        private void VScroll_ValueChanged(object sender, EventArgs e)
        {
            EndEdit(true);
            Invalidate();
        }

        /// <summary>
        /// 列集合：列一变就重排行（表头高度可能变了）并重画。
        /// </summary>
        private class ColumnCollection : Collection<TreeColumn>
        {
            private TreeViewAdv _tree;

            public ColumnCollection(TreeViewAdv tree)
            {
                _tree = tree;
            }

            protected override void InsertItem(int index, TreeColumn item)
            {
                base.InsertItem(index, item);
                _tree.InvalidateRows();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                _tree.InvalidateRows();
            }

            protected override void SetItem(int index, TreeColumn item)
            {
                base.SetItem(index, item);
                _tree.InvalidateRows();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                _tree.InvalidateRows();
            }
        }
        #endregion
    }
}
