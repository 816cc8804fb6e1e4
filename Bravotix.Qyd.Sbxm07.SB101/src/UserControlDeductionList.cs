/*
 * A popup tree used to pick a deduction-nature code. A hosting popup editor forwards its events to
 * the Query methods. Only a leaf node can be chosen, its first column becomes the edit value, and
 * the display text adds the name looked up through SB103Helper.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>
    /// 减免性质代码的下拉树（减税、免税项目的“减免性质代码及名称”一栏弹出）：大类、小类、减免性质三级，
    /// 由 ReportHelper.LoadDeductionTree 填入，各节点的第一列为代码。只有末级（减免性质）可以选定，
    /// 选定的代码成为单元格的值，单元格显示“代码 名称”。
    /// </summary>
    public class UserControlDeductionList : UserControl
    {
        private TreeList treeList;

        public UserControlDeductionList()
        {
            treeList = new TreeList();
            treeList.Dock = DockStyle.Fill;
            Controls.Add(treeList);
            Size = new Size(420, 260);
        }

        /// <summary>减免性质的树</summary>
        public TreeList TreeList
        {
            get { return treeList; }
        }

        /// <summary>弹出时总是打开（树在 LoadZenmetorControl 时已填好）</summary>
        public void QueryPopUp(CancelEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>选中的是大类或小类时不关闭（须选到减免性质）</summary>
        public void QueryCloseUp(CancelEventArgs e)
        {
            TreeListNode node = treeList.FocusedNode;
            // Closing is cancelled while the focused node has children; with no focused node the
            // popup may close.
            e.Cancel = node != null && node.HasChildren;
        }

        /// <summary>选定的减免性质代码成为单元格的值；未选时保持原值</summary>
        public void QueryResultValue(QueryResultValueEventArgs e)
        {
            TreeListNode node = treeList.FocusedNode;
            // Without a focused leaf that has a code, e.Value is left as it was, so closing keeps
            // the earlier selection.
            if (node != null && !node.HasChildren && node.GetValue(0) != null)
                e.Value = node.GetValue(0);
        }

        /// <summary>单元格显示“代码 名称”</summary>
        public void QueryDisplayText(SB103Helper helper, QueryDisplayTextEventArgs e)
        {
            string code = e.EditValue as string;
            if (code == null || code.Length == 0)
            {
                e.DisplayText = string.Empty;
                return;
            }
            // With no helper or deduction document the name is empty and only the code shows.
            // Otherwise "code name" is shown, or just the code when the lookup returns an empty
            // name.
            string name = helper == null || helper.DeductionXmlDocument == null ? string.Empty : helper.GetDeductionNameByCode(code);
            e.DisplayText = name.Length == 0 ? code : code + " " + name;
        }
    }
}
