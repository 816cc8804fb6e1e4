using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;

namespace Bravotix.Qyd.UIControl
{
	public class ControlAccountList : TreeView
	{
		private const string tosendString = "发件箱";
		private const string receivedString = "收件箱";
		private const string sentString = "已发件";
		private const string sbqkString= "申报情况";
		private const string sssxblqkString = "涉税事项办理情况";

        public const string PZNodeString = "电子缴款凭证";
       

		private const int tosendIndex = 0;
		private const int receivedIndex = 1;
		private const int sentIndex = 2;
		private const int sbqkIndex = 3;
		private const int sssxblqkIndex = 4;
        private const int pzIndex = 5;

		public const int LockAccountImageIndex = 6;
		public const int UnlockAccountImageIndex = 7;


		public const int TELockAccountImageIndex = 9;
		public const int TEUnlockAccountImageIndex = 10;

	    public const int AccountImageIndex = 1;//正常本单位账户图标
	    public const int TEAccountImageIndex = 8;//税局账户图标

		public string TENsrsbm;
		public DateTime SBNY;

		private IContainer components;
		private ImageList imageList1;

		public ControlAccountList()
		{
			InitializeComponent();
			this.HideSelection = false;
			this.AfterSelect += new TreeViewEventHandler(ControlAccountList_AfterSelect);
			this.AfterLabelEdit += new NodeLabelEditEventHandler(ControlAccountList_AfterLabelEdit);
			this.BeforeLabelEdit += new NodeLabelEditEventHandler(ControlAccountList_BeforeLabelEdit);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ResourceManager resources = new ResourceManager(typeof(ControlAccountList));
			this.imageList1 = new ImageList(this.components);
			this.imageList1.ImageSize = new Size(16, 16);
			this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Transparent;
			this.ImageIndex = 0;
			this.ImageList = this.imageList1;
			this.SelectedImageIndex = 0;
		}
	
		#region 属性

		public bool ShowGroup
		{
			get
			{
				return Manager.Manager.GetManagerInstance().RunAsProxy;
			}
		}

		#endregion

		#region 方法

		#region 添加节点

		public void LoadGroups(Group group)
		{
			if (ShowGroup)
			{
				TreeNode gn = new TreeNode(group.GroupCaption);
				gn.Tag = group;
				this.Nodes.Add(gn);

				ArrayList AC = new ArrayList(group.Accounts.Values);
				AC.Sort();
				foreach(Account ac in AC)
					gn.Nodes.Add(NewAccountNode(ac));
			}
			else
			{
				ArrayList AC = new ArrayList(group.Accounts.Values);
				AC.Sort();
				foreach(Account ac in AC)
					this.Nodes.Add(NewAccountNode(ac));
			}
		}

		private TreeNode NewGroupNode(Group group)
		{
			TreeNode gn = new TreeNode(group.GroupCaption);
			gn.Tag = group;
			this.Nodes.Add(gn);
			return gn;
		}

		private TreeNode NewAccountNode(Account account)
		{
            
            TreeNode anode = new TreeNode(account.AccountName);
			anode.Tag = account;

            if (account.Nsrsbm == TENsrsbm)
            {
                anode.ImageIndex = anode.SelectedImageIndex = account.UsePasswordProtect ? ControlAccountList.TELockAccountImageIndex : ControlAccountList.TEAccountImageIndex;
            }
            else
            {
                if (account.UsePasswordProtect)
                {
                    anode.ImageIndex = ControlAccountList.LockAccountImageIndex;
                    anode.SelectedImageIndex = ControlAccountList.LockAccountImageIndex;
                }
                else
                {
                    anode.ImageIndex = ControlAccountList.AccountImageIndex;
                    anode.SelectedImageIndex = ControlAccountList.AccountImageIndex;
                }
            }
            
            

			TreeNode node=new TreeNode(tosendString);
			node.ImageIndex=2;
			node.SelectedImageIndex=2;
            LoadAccountToSend(node,account);
			anode.Nodes.Add( node);

            node=new TreeNode(receivedString);
            node.ImageIndex=3;
            node.SelectedImageIndex=3;
            LoadAccountReceived(node,account);
            anode.Nodes.Add(node);

            node=new TreeNode(sentString);
            node.ImageIndex=4;
            node.SelectedImageIndex=4;
            LoadAccountSent(node,account);
            anode.Nodes.Add(node);

            node=new TreeNode(sbqkString);
            node.ImageIndex=5;
            node.SelectedImageIndex=5;
            anode.Nodes.Add(node);

            node=new TreeNode(sssxblqkString);
            node.ImageIndex=11;
            node.SelectedImageIndex=11;
            anode.Nodes.Add(node);

            node=new TreeNode(PZNodeString);
            node.ImageIndex=11;
            node.SelectedImageIndex=11;
            anode.Nodes.Add(node);

            account.OnToSendRowChanged += new EventHandler(Account_OnToSendChanged);
            account.OnSentChanged +=new EventHandler(Account_OnSentChanged);
			return anode;
		}
		#endregion

		#region 新建Node

		public void NewAccount(Account account, bool selectnewnode)
		{
			TreeNode anode=NewAccountNode(account);
			TreeNode gnode=groupNode;
            if (gnode == null)//如果不是代为接收，则没有分组节点
                this.Nodes.Add(anode);
            else
                gnode.Nodes.Add(anode);

			if (selectnewnode)
				this.SelectedNode=anode;
		}

		public void NewGroup(Group group, bool selectnewnode)
		{
			TreeNode gnode=NewGroupNode(group);
			
			if (selectnewnode)
				this.SelectedNode=gnode;
		}

		#endregion

		#region 删除Node

		public void DeleteAccount()
		{
			TreeNode anode=accountNode;
			if (anode == null)
				return;

			anode.Remove();
		}

		public void DeleteGroup()
		{
			TreeNode gnode=groupNode;
			if (gnode == null)
				return;

			gnode.Remove();
		}

		#endregion

		public Account GetCurrentAccount()
		{
			if (accountNode == null)
				return null;
			else
                return accountNode.Tag as Account;
		}

		public Group GetCurrentGroup()
		{
			if (groupNode == null)
				return Manager.Manager.GetManagerInstance().DefaultGroup;
			else
                return groupNode.Tag as Group;
		}

		private bool IsNodeMatch(Group group, Account account)
		{
			if (group == null)
				if (IsAccountNode(this.SelectedNode))
					return this.SelectedNode.Tag.Equals(account);
				else
					return false;
			else if (account == null)
				return IsGroupNode(this.SelectedNode) && this.SelectedNode.Tag.Equals(group);
		
			if (IsAccountNode(this.SelectedNode) && this.SelectedNode.Tag.Equals(account))
				return true;
			
			return false;
		}

		public void SelectGroupNode(Group group, Account account)
		{
			if (ShowGroup)
			{
                if (IsNodeMatch(group, account))
                    return;

				foreach(TreeNode gnode in this.Nodes)
				{
					if (group == null || gnode.Tag.Equals(group))
					{
						if (account == null)
						{
							this.SelectedNode=gnode;
							break;
						}
                        
						foreach(TreeNode anode in gnode.Nodes)
							if (anode.Tag.Equals(account))
							{
								this.SelectedNode=anode;
								break;
							}
					}
				}
			}
			else
			{
				foreach(TreeNode anode in this.Nodes)
					if (anode.Tag.Equals(account))
					{
						this.SelectedNode=anode;
						break;
					}
			}
		}

		#endregion

		#region 属性
        private TreeNode accountNode
		{
			get
			{
				if (ShowGroup && this.SelectedNode.Parent == null)
					return null;

				TreeNode cnode=this.SelectedNode;
				if (ShowGroup)
				{
					cnode = this.SelectedNode;
					for(; cnode.Parent.Parent != null; cnode =cnode.Parent);

					return cnode;
				}
				else
				{
					cnode = this.SelectedNode;
					for(; cnode.Parent != null; cnode =cnode.Parent);
					return cnode;
				}
			}
		}

		private TreeNode receivedNode
		{
			get
			{
				TreeNode accountnode=accountNode;
				if (accountnode == null)
					return null;

				if (IsReceivedNode(this.SelectedNode))
					return this.SelectedNode;
				else
					return accountnode.Nodes[1];
			}
		}
		
		private TreeNode tosendNode
		{
			get
			{
				TreeNode accountnode=accountNode;
				if (accountnode == null)
					return null;

				if (IsToSendNode(this.SelectedNode))
					return this.SelectedNode;
				else
					return accountnode.Nodes[0];
			}
		}

        private TreeNode sssxblqkNode
        {
            get
            {
                TreeNode accountnode = accountNode;
                if (accountnode == null)
                    return null;

                if (IsSSSXBLQKNode(this.SelectedNode))
                    return this.SelectedNode;
                else
                    return accountnode.Nodes[4];
            }
        }
		
		private TreeNode pzNode
		{
			get
			{
				if (accountNode == null)
					return null;

				if (this.SelectedNode.Text == PZNodeString)
					return this.SelectedNode;
				else
					return accountNode.Nodes[5];
			}
		}

		private TreeNode sbqkNode	
		{
			get
			{
				TreeNode accountnode=accountNode;
				if (accountnode == null)
					return null;

				if (IsSBQKNode(this.SelectedNode))
					return this.SelectedNode;
				else
					return accountnode.Nodes[3];
			}
		}				

		private TreeNode sentNode
		{
			get
			{
				TreeNode accountnode=accountNode;
				if (accountnode == null)
					return null;

				if (IsSentNode(this.SelectedNode))
					return this.SelectedNode;
				else
					return accountnode.Nodes[2];
			}
		}

        public TreeNode sbnysentNode
		{
			get
			{
				TreeNode sbny=null;
				TreeNode sentnode=sentNode;
				if (sentnode == null || sentnode.Nodes == null || sentnode.Nodes.Count == 0)
					return sbny;
				string ny=SBNY.ToString("y");
				for (int i=0;i<sentnode.Nodes.Count;i++)
				{
					if (sentnode.Nodes[i].Text.IndexOf(ny) != -1)
					{
						sbny=sentnode.Nodes[i];
						break;
					}
				}
				return sbny;
			}
		}

		private TreeNode groupNode
		{
			get
			{
                if (!ShowGroup)//如果不是代为接收，则没有分组节点
                    return null;

				return GetRootNode(this.SelectedNode);
			}
		}

		public TreeNode GroupNode
		{
			get
			{
				return groupNode;
			}
		}
		#endregion

		#region 私寓


		private bool IsGroupNode(TreeNode node)
		{
			if (ShowGroup && node.Parent == null)
				return true;

			return false;
		}

		public bool IsAccountNode(TreeNode node)
		{
			if (ShowGroup)
				if (node.Parent == null)
					return false;
				else if (node.Parent.Parent == null)
					return true;
				else
					return false;
			else if (node.Parent == null)
				return true;
			else
				return false;
		}
		
		private bool IsToSendNode(TreeNode node)
		{
			if (node.Text.IndexOf(tosendString) >= 0)
				return true;
			return false;
		}

		private bool IsReceivedNode(TreeNode node)
		{
			if (node.Text.IndexOf(receivedString) >= 0)
				return true;

			return false;
		}

		private bool IsSentNode(TreeNode node)
		{
			if (node.Text.IndexOf(sentString) >= 0)
				return true;

			return false;
		}

        private bool IsSBQKNode(TreeNode node)
        {
            if (node.Text.IndexOf(sbqkString) >= 0)
                return true;

            return false;
        }

        private bool IsSSSXBLQKNode(TreeNode node)
        {
            if (node.Text.IndexOf(sssxblqkString) >= 0)
                return true;

            return false;
        }

        public NodeType GetNodeType(TreeNode node)
        {
            if (IsGroupNode(node))
                return NodeType.Group;
            if (IsAccountNode(node))
                return NodeType.Account;
            if (IsToSendNode(node))
                return NodeType.ToSend;
			else if (IsReceivedNode(node))
				return NodeType.Received;
			else if (IsSentNode(node))
			{
				SBNY=DateTime.MinValue;
				return NodeType.Sent;
			}
            else if (IsSBQKNode(node))
                return NodeType.SBQK;
            else if (IsSSSXBLQKNode(node))
                return NodeType.SSSXBLQK;
            if (node.Text == PZNodeString)
                return NodeType.PZ;
			else
			{
				SBNY=Convert.ToDateTime(node.Text);
				return NodeType.SentList;
			}
		}

		public TreeNode GetRootNode(TreeNode node)
		{
			TreeNode rootnode=node;
			for (;rootnode.Parent != null;rootnode=rootnode.Parent);
    
			return rootnode;
		}

		public void SelectReceivedBox()
		{
			this.SelectedNode=receivedNode;
		}

		public void SelectSentBox()
		{
			this.SelectedNode=sentNode;
		}

        public void SelectSbqkBox()
        {
            this.SelectedNode = sbqkNode;
        }

        public void SelectSSSXBLQKBox()
        {
            this.SelectedNode = sssxblqkNode;
        }


		public void SelectToSendBox()
		{
			this.SelectedNode=tosendNode;
        }

		public void SelectSentListBox(DateTime sbny)
		{
			SBNY=sbny;
			this.SelectedNode=sbnysentNode;
		}

		
		public void SelectPZNode()
		{
			this.SelectedNode=pzNode;
		}
       
		#region 表格数据统计
		Account account
		{
			get
			{
				return Manager.Manager.GetManagerInstance().CurrentAccount;
			}
			set
			{
				Manager.Manager.GetManagerInstance().CurrentAccount=value;
			}
		}

		public void RefreshAccountReceived()
		{
			LoadAccountReceived(receivedNode,account);
		}

		private void LoadAccountReceived(TreeNode receivednode, Account account)
		{
			receivednode.Text=receivedString;
			if (account == null)
				return;
			
			string filterstring="Dzbszhh='"+(account.Dzbszhh ?? string.Empty).Replace("'", "''")+"' AND HZLX<>'8' AND READ='false'";
			DataRow[] drs ;
                drs = ((DataTable)Manager.Manager.GetManagerInstance().DataSetManager.DataTableReceivedList).Select(filterstring);
			int unreadcount=drs.Length;
			if (unreadcount > 0)
				receivednode.Text=receivednode.Text+"（"+unreadcount.ToString()+"）";
		}

		private void LoadAccountToSend(TreeNode tosendnode, Account account)
		{

			tosendnode.Text=tosendString;
			if (account == null)
				return;
		}
		
		private void LoadAccountSent(TreeNode sentnode, Account account)
		{
			sentnode.Nodes.Clear();
			if (account == null)
				return;
                        
			ArrayList sbnylist=account.GetSentSBNYStringList();
			foreach (string sbny in sbnylist)
			{
				TreeNode sbnynode=new TreeNode(sbny);
                sbnynode.ImageIndex = 4;
                sbnynode.SelectedImageIndex = 4;
				sentnode.Nodes.Add(sbnynode);
			}
		}

		private void Account_OnToSendChanged(object sender ,EventArgs e)
		{
			LoadAccountToSend(tosendNode,account);
		}

		private void Account_OnSentChanged(object sender ,EventArgs e)
		{
			LoadAccountSent(sentNode,account);
		}


		#endregion
        #region 密码保护

        public void RefreshSecurityImage()
        {
            TreeNode anode = accountNode;
            if (anode != null)
            {
                if (account.UsePasswordProtect)
                    anode.ImageIndex = (anode.Tag as Account).Nsrsbm == TENsrsbm ? TEUnlockAccountImageIndex : UnlockAccountImageIndex;
                else
                    anode.ImageIndex = (anode.Tag as Account).Nsrsbm == TENsrsbm ? 8 : 1;

                anode.SelectedImageIndex = anode.ImageIndex;
            }
        }

		#endregion

		#region 事件
		public event EventHandler OnAccountNameChanged;
		public event EventHandler OnGroupNameChange;

		private void ControlAccountList_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (e.Label != null)
				if (e.Label.Length > 0)
					if (e.Label.IndexOfAny( new char[]{'@','.',',','!'})== -1)
					{ 
						e.Node.EndEdit(false);
						e.CancelEdit=false;
						if (IsAccountNode(e.Node))
						{
							Account ac=e.Node.Tag as Account;
							ac.AccountName=e.Label;
                            if (OnAccountNameChanged != null)
								this.OnAccountNameChanged(sender,e);

							ac.BeginSerializeConfigFile();
						}
						else if (IsGroupNode(e.Node))
						{
							Group gp=e.Node.Tag as Group;
							gp.GroupCaption=e.Label;
                            if (OnGroupNameChange != null)
								this.OnGroupNameChange(sender,e);

							gp.BeginSerialize();
						}
					}
					else
					{
						e.CancelEdit=true;
						MessageBox.Show(this.FindForm(), "不能包含以下非法字符： '@','.', ',', '!'" , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Stop);
						e.Node.BeginEdit();
						return ;
					}
				else
				{
					e.CancelEdit=true;
					MessageBox.Show(this,"不能为空！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Stop);
					e.Node.BeginEdit();
				}
		}

		private void ControlAccountList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (IsAccountNode(e.Node) || IsGroupNode(e.Node))
				this.LabelEdit=true;
			else
				this.LabelEdit=false;

			if (e.Node != null && e.Node.Tag is Account)
				(e.Node.Tag as Account).TreeNode = e.Node;
		}
		#endregion
	
        #region 密码保护
		#region 解锁账户
		public bool IsAccountUnlocked(Account account)
		{
			if (account == null)//还没创建帐户
				return false;
			
			if (!account.UsePasswordProtect)
				return true;

            if (IsAccountNode(account.TreeNode))
				if (account.TreeNode.ImageIndex ==ControlAccountList.LockAccountImageIndex 
                    || account.TreeNode.ImageIndex == ControlAccountList.TELockAccountImageIndex)
					return false;
				else
					return true;
			else
				return true;
		}

		private void UnlockAccountNode(TreeNode node)
		{
            node.SelectedImageIndex = node.ImageIndex = (node.Tag as Account).Nsrsbm == TENsrsbm ? TEUnlockAccountImageIndex : UnlockAccountImageIndex;
		}
		
		public bool UnlockAccount(Account account)
		{
			if (!IsAccountUnlocked(account))
			{
				if (FormAccountPassword.ValidateUser(account, this))
				{
					UnlockAccountNode(account.TreeNode);
					return true;
				}
				else
					return false;
			}
			else
				return true;
		}
		#endregion
		#endregion
		#endregion

        #region 重命名
		public void Rename()
		{
			TreeNode tn=accountNode;
			if (tn != null)
			{
				if (!this.SelectedNode.Equals(tn))
					this.SelectedNode=tn;
				tn.BeginEdit();
			}
		}
        public void RenameAccount(string newaccountname)
        {
            TreeNode tn = accountNode;
            if (tn != null)
                tn.Text = newaccountname;
        }

        public void RenameGroup(string newgroupname)
        {
            TreeNode tn = groupNode;
            if (tn != null)
                tn.Text = newgroupname;
        }
		#endregion

		#region override 方法
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			if (this.LabelEdit && keyData == Keys.F2)
				this.SelectedNode.BeginEdit();

			return base.ProcessCmdKey (ref msg, keyData);
		}

		protected override void OnAfterExpand(TreeViewEventArgs e)
		{
			if (IsAccountNode(e.Node))
			{
				Account ac=e.Node.Tag as Account;
				if (ac.UsePasswordProtect)
					e.Node.SelectedImageIndex = e.Node.ImageIndex = ac.Nsrsbm == TENsrsbm ? TEUnlockAccountImageIndex : UnlockAccountImageIndex;
			}

			base.OnAfterExpand (e);
		}

		protected override void OnAfterCollapse(TreeViewEventArgs e)
		{
			if (IsAccountNode(e.Node))
			{
				Account ac=e.Node.Tag as Account;
				if (ac.UsePasswordProtect)
					e.Node.SelectedImageIndex = e.Node.ImageIndex = ac.Nsrsbm == TENsrsbm ? TELockAccountImageIndex : LockAccountImageIndex;
			}

			base.OnAfterCollapse (e);
		}

		private void ControlAccountList_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (IsAccountNode(e.Node))
				if (!IsAccountUnlocked(e.Node.Tag as Account))
					if (!UnlockAccount(e.Node.Tag as Account))
						e.CancelEdit=true;
		}
		#endregion
	}
}
