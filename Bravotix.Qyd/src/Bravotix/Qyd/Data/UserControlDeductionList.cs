using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Bravotix.Qyd.Data
{
	/// <summary>
	/// 减免性质代码选择列表：the tree of reduction codes (ReportHelper.LoadDeductionTree fills it:
	/// category, subcategory, then each code with its name, year, document ... in its columns)
	/// that a page's PopupContainerEdit pops up. The page passes the edit's four Query events on
	/// to it: the edit value is the code (JMXZDM) of the node picked, its text the code and name.
	/// </summary>
	public partial class UserControlDeductionList : UserControl
	{
		private TreeList treeList;

		public UserControlDeductionList()
		{
			treeList = new TreeList();
			treeList.Dock = DockStyle.Fill;
			Controls.Add(treeList);
			Size = new Size(480, 300);
		}

		/// <summary>代码树</summary>
		public TreeList TreeList
		{
			get { return treeList; }
		}

		/// <summary>弹出前：the tree is loaded with the page, nothing to prepare</summary>
		public void QueryPopUp(CancelEventArgs e)
		{
		}

		/// <summary>关闭前：a category or subcategory is no code, so the list stays open on it</summary>
		public void QueryCloseUp(CancelEventArgs e)
		{
			TreeListNode node = treeList.FocusedNode;
			e.Cancel = node != null && node.HasChildren;
		}

		/// <summary>取值：the code of the node picked; the edit keeps its value when none is</summary>
		public void QueryResultValue(QueryResultValueEventArgs e)
		{
			TreeListNode node = treeList.FocusedNode;
			if (node != null && !node.HasChildren)
				e.Value = node.GetValue(0) as string;
		}

		/// <summary>显示：减免性质代码 and its name from the code table of the helper</summary>
		public void QueryDisplayText(ReportHelper helper, QueryDisplayTextEventArgs e)
		{
			string code = e.EditValue as string;
			if (code == null || code.Length == 0)
				e.DisplayText = string.Empty;
			else if (helper == null || ReportHelper.DeductionCodeXmlDocument == null)
				e.DisplayText = code;
			else
				e.DisplayText = code + " " + helper.GetDeductionNameByCode(code);
		}
	}
}
