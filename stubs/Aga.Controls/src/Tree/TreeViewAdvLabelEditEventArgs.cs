// Stand-in for the Aga.Controls tree view (its label edit event data).

namespace Aga.Controls.Tree
{
    /// <summary>
    /// 就地编辑节点文字的事件数据：编辑前 Label 为 null；编辑后为输入的文字，Cancel 则不改节点文字。
    /// </summary>
    public class TreeViewAdvLabelEditEventArgs : TreeViewAdvCancelEventArgs
    {
        private string _label;
        public string Label
        {
            get { return _label; }
        }

        public TreeViewAdvLabelEditEventArgs(TreeNodeAdv node, string label)
            : base(node)
        {
            _label = label;
        }
    }
}
