/*
 * Builds and keeps the main window's account tree on an Aga TreeViewAdv over a TreeModel of
 * AccountTreeNode objects. Each view node's Tag carries its model node, so every lookup starts
 * with ModelNode and walks up through Parent to the enclosing account or group. The tree reads
 * mode, dates and received data from the Manager singleton, and rebuilds an account's sent branch
 * when the account raises OnSentChanged. An account node's image index is its lock state: it is
 * set on expand and collapse and checked before a rename.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 主窗口左侧的帐户树（在 Aga 的 TreeViewAdv 上）：代理方式下第一层是帐户组，其下是帐户；单用户方式下
	/// 第一层就是帐户。帐户下有发件箱、收件箱（未读数）、已发件（本年的各月，往年按年份再分月）、申报情况、
	/// 涉税事项办理情况和电子缴款凭证。帐户节点和组节点的 Node.Tag 是 Account 和 Group。
	/// 设了密码保护的帐户节点以图像表示加锁（6，在线客服的帐户为 9）和已解锁（7、10），展开时解锁的
	/// 口令由主窗口在 TreeView.BeforeExpand 中验证。帐户和组节点可以改名（F2 或 Rename）。
	/// </summary>
	public class UserControlAccountTree : UserControl
	{
		private const string tosendString = "发件箱";
		private const string receivedString = "收件箱";
		private const string sentString = "已发件";
		private const string sbqkString = "申报情况";
		private const string sssxblqkString = "涉税事项办理情况";
		public const string PZNodeString = "电子缴款凭证";

		public const int AccountImageIndex = 1;
		public const int LockAccountImageIndex = 6;
		public const int UnlockAccountImageIndex = 7;
		public const int TEAccountImageIndex = 8;
		public const int TELockAccountImageIndex = 9;
		public const int TEUnlockAccountImageIndex = 10;

		/// <summary>在线客服帐户的纳税人识别号（图像不同）</summary>
		public string TENsrsbm;
		/// <summary>GetNodeType 选中的已发件月份（年份节点为该年 1 月 1 日，已发件节点为 MinValue）</summary>
		public DateTime SBNY;

		private TreeViewAdv treeView;
		private TreeModel model;
		private ImageList imageList;

		public event EventHandler OnAccountNameChanged;
		public event EventHandler OnGroupNameChange;

		/// <summary>帐户树的节点：类型，已发件的年份和月份节点还有 SBNY</summary>
		private class AccountTreeNode : Node
		{
			public NodeType NodeType;
			public DateTime SBNY = DateTime.MinValue;

			public AccountTreeNode(string text, NodeType nodeType, int imageIndex)
				: base(text)
			{
				NodeType = nodeType;
				ImageIndex = SelectedImageIndex = imageIndex;
			}
		}

		public UserControlAccountTree()
		{
			imageList = new ImageList();
			imageList.ImageSize = new Size(16, 16);
			// Twelve images make indexes 0 to 11 valid. Nodes use 0 for groups, 1 and 6 to 10 for
			// accounts, and 2 to 5 and 11 for the boxes.
			for(int i = 0; i < 12; i++)
				imageList.Images.Add(new Bitmap(16, 16));
			model = new TreeModel();
			treeView = new TreeViewAdv();
			treeView.Dock = DockStyle.Fill;
			treeView.ImageList = imageList;
			treeView.Model = model;
			treeView.SelectionChanged += new EventHandler(treeView_SelectionChanged);
			treeView.Expanded += new EventHandler<TreeViewAdvEventArgs>(treeView_Expanded);
			treeView.Collapsed += new EventHandler<TreeViewAdvEventArgs>(treeView_Collapsed);
			treeView.BeforeLabelEdit += new EventHandler<TreeViewAdvLabelEditEventArgs>(treeView_BeforeLabelEdit);
			treeView.AfterLabelEdit += new EventHandler<TreeViewAdvLabelEditEventArgs>(treeView_AfterLabelEdit);
			Controls.Add(treeView);
		}

		protected override void Dispose(bool disposing)
		{
			// The image list is created here and not added to Controls, so it is disposed
			// explicitly.
			if(disposing)
				imageList.Dispose();
			base.Dispose(disposing);
		}

		#region 属性
		/// <summary>树控件（选中改变 SelectionChanged、展开前 BeforeExpand）</summary>
		public TreeViewAdv TreeView
		{
			get { return treeView; }
		}

		public TreeNodeAdv SelectedNode
		{
			get { return treeView.SelectedNode; }
			set { treeView.SelectedNode = value; }
		}

		/// <summary>显示帐户组（代理方式）</summary>
		public bool ShowGroup
		{
			get { return manager.RunAsProxy; }
		}

		/// <summary>选中的节点的类型</summary>
		public NodeType CurrentNodeType
		{
			// Reading this also updates SBNY when the selected node belongs to the sent branch.
			get { return GetNodeType(SelectedNode); }
		}

		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private Account account
		{
			get { return manager.CurrentAccount; }
		}
		#endregion

		#region 建立节点
		public void LoadGroups(Group group)
		{
			// ArrayList.Sort uses the accounts' own comparison, so with two or more accounts
			// Account must be comparable or Sort throws InvalidOperationException.
			ArrayList accounts = new ArrayList(group.Accounts.Values);
			accounts.Sort();
			// In proxy mode each call adds one top-level group node, even for a group with no
			// accounts. In single-user mode the accounts of every call are appended straight to
			// the root.
			if(ShowGroup)
			{
				Node groupNode = NewGroupNode(group);
				foreach(Account ac in accounts)
					groupNode.Nodes.Add(NewAccountNode(ac));
			}
			else
				foreach(Account ac in accounts)
					model.Nodes.Add(NewAccountNode(ac));
		}

		private Node NewGroupNode(Group group)
		{
			// Group nodes use image 0 and the type NODE_MANAGER, which is also the type
			// GetNodeType reports when no node is given.
			AccountTreeNode node = new AccountTreeNode(group.GroupCaption, NodeType.NODE_MANAGER, 0);
			node.Tag = group;
			model.Nodes.Add(node);
			return node;
		}

		/// <summary>
		/// Mapping: without password protection the index is 1, or 8 for the TENsrsbm account;
		/// protected and locked gives 6 or 9; protected and unlocked gives 7 or 10.
		/// </summary>
		private int AccountImage(Account ac, bool locked)
		{
			bool te = ac.Nsrsbm == TENsrsbm;
			if(!ac.UsePasswordProtect)
				return te ? TEAccountImageIndex : AccountImageIndex;
			if(locked)
				return te ? TELockAccountImageIndex : LockAccountImageIndex;
			return te ? TEUnlockAccountImageIndex : UnlockAccountImageIndex;
		}

		private Node NewAccountNode(Account ac)
		{
			// A new node starts collapsed, so a protected account starts with its locked image.
			AccountTreeNode node = new AccountTreeNode(ac.AccountName, NodeType.NODE_ACCOUNT, AccountImage(ac, true));
			node.Tag = ac;
			node.Nodes.Add(new AccountTreeNode(tosendString, NodeType.NODE_TO_SEND, 2));
			AccountTreeNode received = new AccountTreeNode(receivedString, NodeType.NODE_RECEIVE, 3);
			node.Nodes.Add(received);
			LoadAccountReceived(received, ac);
			AccountTreeNode sent = new AccountTreeNode(sentString, NodeType.NODE_SENTLIST, 4);
			node.Nodes.Add(sent);
			LoadAccountSent(sent, ac);
			node.Nodes.Add(new AccountTreeNode(sbqkString, NodeType.NODE_SBQK, 5));
			node.Nodes.Add(new AccountTreeNode(sssxblqkString, NodeType.NODE_SSSXBLQK, 11));
			node.Nodes.Add(new AccountTreeNode(PZNodeString, NodeType.NODE_PZ, 11));
			// Every call adds a handler. The handler rebuilds the sent box of every node tagged
			// with that account.
			ac.OnSentChanged += new EventHandler(Account_OnSentChanged);
			return node;
		}

		/// <summary>收件箱：文字带未读回执数</summary>
		private void LoadAccountReceived(Node receivedNode, Account ac)
		{
			// Single quotes in Dzbszhh are doubled to keep the DataTable.Select expression valid,
			// and a null Dzbszhh is matched as empty text. Only rows with READ false are counted.
			string filter = "Dzbszhh='" + (ac.Dzbszhh ?? string.Empty).Replace("'", "''") + "' AND HZLX<>'8' AND HZLX<>'5' AND READ=false";
			int unread = manager.DataSetManager.DataTableReceivedList.Select(filter).Length;
			// For example, three matching rows give 收件箱（3）; zero leaves the plain name.
			receivedNode.Text = unread > 0 ? receivedString + "（" + unread + "）" : receivedString;
		}

		/// <summary>已发件：本年（服务器日期）的月份直接列出，往年的先按年份</summary>
		private void LoadAccountSent(Node sentNode, Account ac)
		{
			// Clearing first lets Account_OnSentChanged rebuild the branch without duplicates.
			sentNode.Nodes.Clear();
			int thisYear = manager.ServerDate.Year;
			Hashtable years = new Hashtable();
			foreach(string text in ac.GetSentSBNYStringList())
			{
				// ParseExact with a null provider uses the current culture and throws
				// FormatException on any text not in the form yyyy年M月.
				DateTime sbny = DateTime.ParseExact(text, "yyyy年M月", null);
				// Months of the server's current year or a later one hang directly under the sent
				// box, in list order. An earlier month goes under a node for its year, created the
				// first time that year appears, whose SBNY is 1 January of that year.
				if(sbny.Year >= thisYear)
				{
					AccountTreeNode month = new AccountTreeNode(text, NodeType.NODE_SENTLIST, 4);
					month.SBNY = sbny;
					sentNode.Nodes.Add(month);
					continue;
				}
				// The Hashtable is keyed by the boxed year, so all months of one earlier year
				// share a node.
				AccountTreeNode year = years[sbny.Year] as AccountTreeNode;
				if(year == null)
				{
					year = new AccountTreeNode(sbny.Year + "年", NodeType.NODE_SENTLIST_YEAR, 4);
					year.SBNY = new DateTime(sbny.Year, 1, 1);
					years[sbny.Year] = year;
					sentNode.Nodes.Add(year);
				}
				AccountTreeNode old = new AccountTreeNode(text, NodeType.NODE_SENTLIST_AGE, 4);
				old.SBNY = sbny;
				year.Nodes.Add(old);
			}
		}

		public void NewAccount(Account ac, bool selectnewnode)
		{
			Node node = NewAccountNode(ac);
			// The group comes from the current selection, so in proxy mode the account joins the
			// selected node's group. When no group node is found, the account goes to the root.
			Node groupNode = GroupModelNode;
			if(groupNode == null)
				model.Nodes.Add(node);
			else
				groupNode.Nodes.Add(node);
			if(selectnewnode)
				SelectedNode = treeView.FindNode(node);
		}

		public void NewGroup(Group group, bool selectnewnode)
		{
			Node node = NewGroupNode(group);
			if(selectnewnode)
				SelectedNode = treeView.FindNode(node);
		}

		/// <summary>删除选中的帐户的节点，改选同一层的另一个节点或上一层</summary>
		public void DeleteAccount()
		{
			Node node = AccountModelNode;
			if(node == null)
				return;
			Node parent = node.Parent;
			int index = parent.Nodes.IndexOf(node);
			// Choosing the node to select: among three siblings, deleting index 0 or 1 picks the
			// next one and deleting index 2 picks index 1. An only child falls back to its parent,
			// which is the group node, or the root in single-user mode.
			Node next = parent.Nodes.Count > index + 1 ? parent.Nodes[index + 1] : (index > 0 ? parent.Nodes[index - 1] : parent);
			// The other node is selected before the removal: removing the selected node would
			// first select no node, that is no account, which the main window's views do not take.
			SelectedNode = next == model.Root ? null : treeView.FindNode(next);
			parent.Nodes.Remove(node);
		}

		/// <summary>删除选中的帐户组的节点，改选另一个组</summary>
		public void DeleteGroup()
		{
			Node node = GroupModelNode;
			if(node == null)
				return;
			int index = model.Nodes.IndexOf(node);
			// As in DeleteAccount, the other group is selected before the removal.
			SelectModelNode(model.Nodes.Count > index + 1 ? model.Nodes[index + 1] : (index > 0 ? model.Nodes[index - 1] : null));
			model.Nodes.Remove(node);
		}
		#endregion

		#region 节点的查找
		private static AccountTreeNode ModelNode(TreeNodeAdv node)
		{
			// A null view node, or a Tag of another type, gives null.
			return node == null ? null : node.Tag as AccountTreeNode;
		}

		/// <summary>选中的节点所属的帐户节点；选中的是组节点或没有选中时为 null</summary>
		private Node AccountModelNode
		{
			get
			{
				// The walk stops at model.Root, which is not an AccountTreeNode. So a box or month
				// node finds its account, while a group node finds none.
				for(AccountTreeNode node = ModelNode(SelectedNode); node != null; node = node.Parent as AccountTreeNode)
					if(node.NodeType == NodeType.NODE_ACCOUNT)
						return node;
				return null;
			}
		}

		/// <summary>选中的节点所属的组节点；单用户方式下为 null</summary>
		private Node GroupModelNode
		{
			get
			{
				if(!ShowGroup)
					return null;
				for(AccountTreeNode node = ModelNode(SelectedNode); node != null; node = node.Parent as AccountTreeNode)
					if(node.NodeType == NodeType.NODE_MANAGER)
						return node;
				return null;
			}
		}

		private Node BoxModelNode(NodeType nodeType)
		{
			Node accountNode = AccountModelNode;
			if(accountNode == null)
				return null;
			// Only direct children are searched, so the sent box is found but not its year or
			// month nodes.
			foreach(AccountTreeNode node in accountNode.Nodes)
				if(node.NodeType == nodeType)
					return node;
			return null;
		}

		public bool IsAccountNode(TreeNodeAdv node)
		{
			AccountTreeNode modelNode = ModelNode(node);
			return modelNode != null && modelNode.NodeType == NodeType.NODE_ACCOUNT;
		}

		private bool IsGroupNode(TreeNodeAdv node)
		{
			AccountTreeNode modelNode = ModelNode(node);
			return modelNode != null && modelNode.NodeType == NodeType.NODE_MANAGER;
		}

		/// <summary>节点的类型；已发件的节点同时设 SBNY。没有节点时为 NODE_MANAGER</summary>
		public NodeType GetNodeType(TreeNodeAdv node)
		{
			AccountTreeNode modelNode = ModelNode(node);
			if(modelNode == null)
				return NodeType.NODE_MANAGER;
			// SBNY is set only for sent-branch nodes; any other node leaves the last value in
			// place.
			if(modelNode.NodeType == NodeType.NODE_SENTLIST || modelNode.NodeType == NodeType.NODE_SENTLIST_YEAR
				|| modelNode.NodeType == NodeType.NODE_SENTLIST_AGE)
				SBNY = modelNode.SBNY;
			return modelNode.NodeType;
		}

		public Account GetCurrentAccount()
		{
			Node node = AccountModelNode;
			return node == null ? null : node.Tag as Account;
		}

		public Group GetCurrentGroup()
		{
			Node node = GroupModelNode;
			// With no group node, as in single-user mode or with nothing selected, the manager's
			// default group is returned.
			return node == null ? manager.DefaultGroup : node.Tag as Group;
		}
		#endregion

		#region 选择节点
		private void SelectModelNode(Node node)
		{
			if(node != null)
				SelectedNode = treeView.FindNode(node);
		}

		/// <summary>启动时：代理方式选第一个组，单用户方式选缺省帐户（没有时选第一个）</summary>
		public void SelectDefault()
		{
			if(model.Nodes.Count == 0)
				return;
			Node node = model.Nodes[0];
			// In single-user mode the node whose Tag is the default account, compared by
			// reference, replaces the first node. In proxy mode the first group stays selected.
			if(!ShowGroup && manager.DefaultAccount != null)
				foreach(Node accountNode in model.Nodes)
					if(accountNode.Tag == manager.DefaultAccount)
						node = accountNode;
			SelectModelNode(node);
		}

		/// <summary>选 group 中 account 的节点；account 为 null 时选组节点，group 为 null 时在所有组中找</summary>
		public void SelectGroupNode(Group group, Account ac)
		{
			Node selected = ModelNode(SelectedNode);
			// Returns early when the wanted group or account is already selected, so the selection
			// is not set again.
			if(selected != null && ((ac == null && selected.Tag == group && group != null) || (ac != null && selected.Tag == ac)))
				return;
			// Single-user mode has no group nodes, so group is ignored and only top-level accounts
			// are searched. A null ac selects nothing.
			if(!ShowGroup)
			{
				foreach(Node node in model.Nodes)
					if(node.Tag == ac)
					{
						SelectModelNode(node);
						return;
					}
				return;
			}
			foreach(Node groupNode in model.Nodes)
			{
				// A null group lets every group be searched in order. With ac null, the first
				// matching group node is itself selected.
				if(group != null && groupNode.Tag != group)
					continue;
				if(ac == null)
				{
					SelectModelNode(groupNode);
					return;
				}
				foreach(Node node in groupNode.Nodes)
					if(node.Tag == ac)
					{
						SelectModelNode(node);
						return;
					}
			}
		}

		public void SelectToSendBox()
		{
			SelectModelNode(BoxModelNode(NodeType.NODE_TO_SEND));
		}

		public void SelectReceivedBox()
		{
			SelectModelNode(BoxModelNode(NodeType.NODE_RECEIVE));
		}

		public void SelectSentBox()
		{
			SelectModelNode(BoxModelNode(NodeType.NODE_SENTLIST));
		}

		public void SelectSbqkBox()
		{
			SelectModelNode(BoxModelNode(NodeType.NODE_SBQK));
		}

		public void SelectSSSXBLQKBox()
		{
			SelectModelNode(BoxModelNode(NodeType.NODE_SSSXBLQK));
		}

		public void SelectPZNode()
		{
			SelectModelNode(BoxModelNode(NodeType.NODE_PZ));
		}

		/// <summary>选已发件中 sbny 那个月的节点；没有时选已发件</summary>
		public void SelectSentListBox(DateTime sbny)
		{
			Node sentNode = BoxModelNode(NodeType.NODE_SENTLIST);
			if(sentNode == null)
				return;
			// The day is set to 1, so any date within the month matches the month node's SBNY.
			DateTime month = new DateTime(sbny.Year, sbny.Month, 1);
			foreach(AccountTreeNode node in sentNode.Nodes)
			{
				if(node.SBNY == month)
				{
					SelectModelNode(node);
					return;
				}
				// Year nodes hold earlier months one level down, so the search goes two levels
				// deep.
				foreach(AccountTreeNode old in node.Nodes)
					if(old.SBNY == month)
					{
						SelectModelNode(old);
						return;
					}
			}
			SelectModelNode(sentNode);
		}
		#endregion

		#region 数据变化
		/// <summary>重算当前帐户收件箱的未读数</summary>
		public void RefreshAccountReceived()
		{
			Node node = BoxModelNode(NodeType.NODE_RECEIVE);
			// The count is reloaded for the manager's current account, not for the Tag of the
			// found node's account.
			if(node != null && account != null)
				LoadAccountReceived(node, account);
		}

		private void Account_OnSentChanged(object sender, EventArgs e)
		{
			// A sender that is not an Account falls back to the manager's current account.
			Account ac = sender as Account;
			if(ac == null)
				ac = account;
			foreach(Node node in AllAccountNodes())
				if(node.Tag == ac)
					foreach(AccountTreeNode box in node.Nodes)
						if(box.NodeType == NodeType.NODE_SENTLIST)
							LoadAccountSent(box, ac);
		}

		private ArrayList AllAccountNodes()
		{
			ArrayList nodes = new ArrayList();
			// Top-level nodes are accounts in single-user mode, or groups whose children are the
			// accounts in proxy mode.
			foreach(AccountTreeNode node in model.Nodes)
			{
				if(node.NodeType == NodeType.NODE_ACCOUNT)
					nodes.Add(node);
				else
					nodes.AddRange(node.Nodes);
			}
			return nodes;
		}

		/// <summary>帐户的密码保护改变后：按当前设置换帐户节点的图像（已解锁）</summary>
		public void RefreshSecurityImage()
		{
			Node node = AccountModelNode;
			if(node != null)
				node.ImageIndex = node.SelectedImageIndex = AccountImage((Account)node.Tag, false);
		}
		#endregion

		#region 改名
		public void Rename()
		{
			Node node = AccountModelNode;
			// An account wins: with an account or one of its boxes selected, the account is
			// renamed. Otherwise the group is renamed, in proxy mode only.
			if(node == null && ShowGroup)
				node = GroupModelNode;
			if(node == null)
				return;
			TreeNodeAdv treeNode = treeView.FindNode(node);
			// Selecting the node runs treeView_SelectionChanged, which turns LabelEdit on for
			// account and group nodes before BeginEdit.
			if(SelectedNode != treeNode)
				SelectedNode = treeNode;
			treeNode.BeginEdit();
		}

		public void RenameAccount(string newaccountname)
		{
			Node node = AccountModelNode;
			if(node != null)
				node.Text = newaccountname;
		}

		public void RenameGroup(string newgroupname)
		{
			Node node = GroupModelNode;
			if(node != null)
				node.Text = newgroupname;
		}

		private void treeView_SelectionChanged(object sender, EventArgs e)
		{
			// Only account and group nodes can be renamed; boxes, year and month nodes cannot.
			treeView.LabelEdit = IsAccountNode(SelectedNode) || IsGroupNode(SelectedNode);
		}

		private void treeView_BeforeLabelEdit(object sender, TreeViewAdvLabelEditEventArgs e)
		{
			if(!IsAccountNode(e.Node))
				return;
			Node node = ModelNode(e.Node);
			Account ac = (Account)node.Tag;
			// The lock state lives only in the image index, so a collapsed protected account asks
			// for its password before its name can be edited. On success the node shows unlocked
			// until it is collapsed; on failure the edit is cancelled.
			if(ac.UsePasswordProtect && (node.ImageIndex == LockAccountImageIndex || node.ImageIndex == TELockAccountImageIndex))
			{
				if(FormAccountPassword.ValidateUser(ac, this))
					node.ImageIndex = node.SelectedImageIndex = AccountImage(ac, false);
				else
					e.Cancel = true;
			}
		}

		private void treeView_AfterLabelEdit(object sender, TreeViewAdvLabelEditEventArgs e)
		{
			// A null label means the edit was abandoned, so nothing changes.
			if(e.Label == null)
				return;
			if(e.Label.Length == 0)
			{
				e.Cancel = true;
				MessageBox.Show(this, "不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			// Any one of @ . , ! cancels the edit with a message.
			if(e.Label.IndexOfAny(new char[] { '@', '.', ',', '!' }) >= 0)
			{
				e.Cancel = true;
				MessageBox.Show(this, "不能包含以下非法字符： '@','.', ',', '!'", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			Node node = ModelNode(e.Node);
			if(node.Tag is Account)
			{
				Account ac = (Account)node.Tag;
				ac.AccountName = e.Label;
				// Listeners are told before BeginSerializeConfigFile writes the account's
				// configuration.
				if(OnAccountNameChanged != null)
					OnAccountNameChanged(this, e);
				ac.BeginSerializeConfigFile();
			}
			else if(node.Tag is Group)
			{
				Group group = (Group)node.Tag;
				group.GroupCaption = e.Label;
				if(OnGroupNameChange != null)
					OnGroupNameChange(this, e);
				group.BeginSerialize();
			}
		}
		#endregion

		#region 密码保护
		private void treeView_Expanded(object sender, TreeViewAdvEventArgs e)
		{
			// Expanding and collapsing set the lock state that treeView_BeforeLabelEdit reads: an
			// open node is unlocked and a closed node is locked.
			if(IsAccountNode(e.Node))
			{
				Node node = ModelNode(e.Node);
				node.ImageIndex = node.SelectedImageIndex = AccountImage((Account)node.Tag, false);
			}
		}

		private void treeView_Collapsed(object sender, TreeViewAdvEventArgs e)
		{
			if(IsAccountNode(e.Node))
			{
				Node node = ModelNode(e.Node);
				node.ImageIndex = node.SelectedImageIndex = AccountImage((Account)node.Tag, true);
			}
		}
		#endregion
	}
}
