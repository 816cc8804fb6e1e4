/*
 * Base form for batch jobs over the current group's accounts: a subclass names the job and does
 * the work for one account, and may filter, pre-check and describe the accounts. Load lists the
 * offered accounts in sorted order. Start then runs the job on each checked account in list order,
 * writing progress and results into the last column.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 代理批量处理的窗体：当前帐户组中的帐户（可勾选），“开始”后逐个勾选的帐户取得CA密码（保存了
	/// 密码的帐户不再询问），做一件事（Run），把结果写在帐户的“结果”一栏。FormProxySendZenmetor、
	/// FormProxyReceiveHZ 和 FormProxyReceiveHD 由它派生。
	/// </summary>
	public abstract class FormProxyBatch : Form
	{
		protected ListView listViewAccounts;
		private Label labelTitle;
		private Button buttonStart;
		private Button buttonClose;

		protected FormProxyBatch()
		{
			InitializeComponent();
			Load += new EventHandler(FormProxyBatch_Load);
		}

		private void InitializeComponent()
		{
			this.labelTitle = new Label();
			this.listViewAccounts = new ListView();
			this.buttonStart = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.labelTitle.Location = new Point(12, 12);
			this.labelTitle.Size = new Size(576, 20);
			this.listViewAccounts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewAccounts.CheckBoxes = true;
			this.listViewAccounts.FullRowSelect = true;
			this.listViewAccounts.Location = new Point(12, 36);
			this.listViewAccounts.Size = new Size(576, 300);
			this.listViewAccounts.View = View.Details;
			this.listViewAccounts.Columns.Add("电子报税帐户", 130);
			this.listViewAccounts.Columns.Add("帐户名称", 160);
			this.listViewAccounts.Columns.Add(DetailCaption, 80);
			this.listViewAccounts.Columns.Add("结果", 200);
			this.buttonStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonStart.Location = new Point(432, 348);
			this.buttonStart.Text = "开始(&S)";
			this.buttonStart.Click += new EventHandler(buttonStart_Click);
			this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(513, 348);
			this.buttonClose.Text = "关闭(&C)";
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(600, 384);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.listViewAccounts);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.buttonClose);
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		/// <summary>窗体标题，也是要做的事，如“发送申报表”</summary>
		protected abstract string JobName { get; }

		/// <summary>帐户一栏的标题</summary>
		protected virtual string DetailCaption
		{
			get { return string.Empty; }
		}

		/// <summary>列出的帐户</summary>
		protected virtual bool Offer(Account account)
		{
			return true;
		}

		/// <summary>帐户一栏的内容</summary>
		protected virtual string Detail(Account account)
		{
			return string.Empty;
		}

		/// <summary>一开始就勾选的帐户</summary>
		protected virtual bool CheckedAtStart(Account account)
		{
			return true;
		}

		/// <summary>为一个帐户做这件事（CA密码已在 Password 中），返回结果</summary>
		protected abstract string Run(Account account);

		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private void FormProxyBatch_Load(object sender, EventArgs e)
		{
			Group group = manager.CurrentGroup;
			Text = JobName;
			labelTitle.Text = "帐户组：" + group.GroupCaption + "，请勾选要" + JobName + "的帐户：";
			ArrayList accounts = new ArrayList(group.Accounts.Values);
			// Sorting uses Account's own comparison; Offer filters afterwards, so skipped accounts
			// take no row.
			accounts.Sort();
			listViewAccounts.Items.Clear();
			foreach(Account account in accounts)
			{
				if(!Offer(account))
					continue;
				ListViewItem item = new ListViewItem(new string[] { account.Dzbszhh, account.AccountName, Detail(account), string.Empty });
				// Tag carries the Account so Start can take it straight from the item.
				item.Tag = account;
				item.Checked = CheckedAtStart(account);
				listViewAccounts.Items.Add(item);
			}
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			if(listViewAccounts.CheckedItems.Count == 0)
			{
				MessageBox.Show(this, "请勾选帐户！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			buttonStart.Enabled = false;
			Cursor = Cursors.WaitCursor;
			try
			{
				foreach(ListViewItem item in listViewAccounts.CheckedItems)
				{
					Account account = (Account)item.Tag;
					item.SubItems[3].Text = "正在" + JobName + "……";
					// Refresh repaints at once, because the loop runs on the UI thread and the
					// list would otherwise show nothing until the end.
					listViewAccounts.Refresh();
					// Accounts with a stored password skip the prompt; declining the prompt marks
					// only that account and the loop goes on.
					if((account.Password == null || account.Password.Length == 0) && !FormAccountPassword.ValidateCAPassword(account, this, true))
						item.SubItems[3].Text = "没有输入CA密码";
					else
						item.SubItems[3].Text = Run(account);
					// Detail is read again because Run may have changed the account.
					item.SubItems[2].Text = Detail(account);
					listViewAccounts.Refresh();
				}
			}
			finally
			{
				// The finally block re-enables Start even when Run throws; in that case the
				// closing message is not shown.
				Cursor = Cursors.Default;
				buttonStart.Enabled = true;
			}
			MessageBox.Show(this, JobName + "结束，结果见列表。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
