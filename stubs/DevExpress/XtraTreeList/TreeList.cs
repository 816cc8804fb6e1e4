// Stand-in for DevExpress (DevExpress.XtraTreeList): a tree whose
// nodes carry a row of values, shown on a Windows Forms TreeView.
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	/// <summary>树形列表</summary>
	public class TreeList : Control
	{
		private TreeView tree = new TreeView();

		public TreeList()
		{
			tree.Dock = DockStyle.Fill;
			tree.HideSelection = false;
			Controls.Add(tree);
		}

		/// <summary>在顶层（parentNodeId 为 -1）加一个节点，nodeData 为各列的值</summary>
		public TreeListNode AppendNode(object nodeData, int parentNodeId)
		{
			TreeListNode parent = parentNodeId < 0 ? null : FindNode(tree.Nodes, parentNodeId);
			return AppendNode(nodeData, parent);
		}

		/// <summary>在 parentNode 之下加一个节点（parentNode 为 null 时在顶层）</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
		{
			TreeListNode node = new TreeListNode(CountNodes(tree.Nodes), ToValues(nodeData));
			if (parentNode == null)
				tree.Nodes.Add(node.TreeNode);
			else
				parentNode.TreeNode.Nodes.Add(node.TreeNode);
			return node;
		}

		private static object[] ToValues(object nodeData)
		{
			if (nodeData == null)
				return new object[0];
			object[] values = nodeData as object[];
			if (values != null)
				return values;
			IList list = nodeData as IList;
			if (list != null)
			{
				values = new object[list.Count];
				list.CopyTo(values, 0);
				return values;
			}
			return new object[] { nodeData };
		}

		/// <summary>选中的节点；没有时为 null</summary>
		public TreeListNode FocusedNode
		{
			get { return tree.SelectedNode == null ? null : tree.SelectedNode.Tag as TreeListNode; }
		}

		private static int CountNodes(TreeNodeCollection nodes)
		{
			int n = 0;
			foreach (TreeNode t in nodes)
				n += 1 + CountNodes(t.Nodes);
			return n;
		}

		private static TreeListNode FindNode(TreeNodeCollection nodes, int id)
		{
			foreach (TreeNode t in nodes)
			{
				TreeListNode node = t.Tag as TreeListNode;
				if (node != null && node.Id == id)
					return node;
				node = FindNode(t.Nodes, id);
				if (node != null)
					return node;
			}
			return null;
		}
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	/// <summary>树形列表的节点：编号与各列的值</summary>
	public class TreeListNode
	{
		private int id;
		private object[] values;
		private TreeNode treeNode;

		internal TreeListNode(int id, object[] values)
		{
			this.id = id;
			this.values = values;
			treeNode = new TreeNode();
			treeNode.Tag = this;
			// The real TreeList shows each value in its own column. Here the node's text joins
			// only the first two values, and any later values are kept for GetValue but never
			// shown.
			string text = values.Length > 0 ? Convert.ToString(values[0]) : "";
			if (values.Length > 1 && Convert.ToString(values[1]).Length > 0)
				text += "  " + Convert.ToString(values[1]);
			treeNode.Text = text;
		}

		/// <summary>第 column 列的值；没有这一列时为 null</summary>
		public object GetValue(int column)
		{
			return column >= 0 && column < values.Length ? values[column] : null;
		}

		/// <summary>有下级节点</summary>
		public bool HasChildren
		{
			get { return treeNode.Nodes.Count > 0; }
		}

		internal int Id
		{
			get { return id; }
		}

		internal TreeNode TreeNode
		{
			get { return treeNode; }
		}
	}
}
