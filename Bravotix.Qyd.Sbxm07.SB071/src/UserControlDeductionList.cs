using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Bravotix.Qyd.Sbxm07.SB071
{
	/// <summary>
	/// 减免性质选择列表：the tree of reduction natures (大类 / 小类 / 减免性质, filled by
	/// ReportHelper.LoadDeductionTree) that drops down from the 减免性质代码 cell of
	/// UserControlDeduction. Only a reduction nature (a leaf, its first value the code) can be
	/// chosen; the cell then takes its code.
	/// </summary>
	public class UserControlDeductionList : UserControl
	{
		private TreeList treeList;

		public UserControlDeductionList()
		{
			treeList = new TreeList();
			treeList.Dock = DockStyle.Fill;
			Controls.Add(treeList);
			Size = new Size(480, 300);
		}

		/// <summary>减免性质树</summary>
		public TreeList TreeList
		{
			get { return treeList; }
		}

		/// <summary>弹出时没有要做的检查</summary>
		public void QueryPopUp(CancelEventArgs e)
		{
		}

		/// <summary>选中的不是减免性质（大类、小类或没有选中）时不关闭</summary>
		public void QueryCloseUp(CancelEventArgs e)
		{
			TreeListNode node = treeList.FocusedNode;
			e.Cancel = node == null || node.HasChildren;
		}

		/// <summary>单元格取选中的减免性质代码</summary>
		public void QueryResultValue(QueryResultValueEventArgs e)
		{
			TreeListNode node = treeList.FocusedNode;
			if (node != null && !node.HasChildren)
				e.Value = node.GetValue(0);
		}
	}
}
