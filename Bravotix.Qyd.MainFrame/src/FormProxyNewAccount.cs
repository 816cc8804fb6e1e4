/*
 * Reads a block of lines, one account number and an optional name per line, and creates an account
 * for each in the manager's current group, adding one row to the result list per non-blank line.
 * buttonCreate_Click splits each line and skips those with an empty number. Create checks the
 * number, copies the group's settings onto a new account and adds it to the group. It then
 * downloads and saves, and if any of that throws, the account is removed from the group again.
 * Only an account that gets through all of this gets a node in AccountTree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 新建帐户（代理，批量）：accounts for the current group, one a line "纳税人识别号[,帐户名称]".
	/// Each takes the group's site, server address and CA setting, is added to the group (its folder
	/// and files), gets the system parameters and the tax bureau's certificate (Group.DownXTCS,
	/// Group.DownloadFJCA, once for the group; not on a local run), its items to file, and a node in
	/// the account tree (AccountTree). The list below shows what became of each line; the CA password
	/// is asked when an account is used.
	/// </summary>
	public class FormProxyNewAccount : Form
	{
		private Label labelGroup;
		private TextBox textBoxLines;
		private ListView listViewResult;
		private Button buttonCreate;
		private Button buttonClose;

		/// <summary>主窗口的帐户树，新帐户加入其中</summary>
		public UserControlAccountTree AccountTree;

		public FormProxyNewAccount()
		{
			labelGroup = new Label();
			textBoxLines = new TextBox();
			listViewResult = new ListView();
			buttonCreate = new Button();
			buttonClose = new Button();
			SuspendLayout();
			labelGroup.Location = new Point(12, 10);
			labelGroup.Size = new Size(456, 20);
			textBoxLines.AcceptsReturn = true;
			textBoxLines.Location = new Point(12, 34);
			textBoxLines.Multiline = true;
			textBoxLines.ScrollBars = ScrollBars.Vertical;
			textBoxLines.Size = new Size(456, 120);
			listViewResult.Columns.Add("纳税人识别号", 140, HorizontalAlignment.Left);
			listViewResult.Columns.Add("帐户名称", 140, HorizontalAlignment.Left);
			listViewResult.Columns.Add("结果", 170, HorizontalAlignment.Left);
			listViewResult.FullRowSelect = true;
			listViewResult.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listViewResult.Location = new Point(12, 162);
			listViewResult.Size = new Size(456, 160);
			listViewResult.View = View.Details;
			buttonCreate.Location = new Point(312, 332);
			buttonCreate.Text = "新建(&N)";
			buttonCreate.Click += new EventHandler(buttonCreate_Click);
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(393, 332);
			buttonClose.Text = "关闭(&C)";
			CancelButton = buttonClose;
			ClientSize = new Size(480, 368);
			Controls.AddRange(new Control[] { labelGroup, textBoxLines, listViewResult, buttonCreate, buttonClose });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormProxyNewAccount";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "新建帐户";
			Load += new EventHandler(FormProxyNewAccount_Load);
			ResumeLayout(false);
		}

		/// <summary>
		/// Fetched from the singleton on each access rather than kept in a field.
		/// </summary>
		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private void FormProxyNewAccount_Load(object sender, EventArgs e)
		{
			labelGroup.Text = "在帐户组“" + manager.CurrentGroup.GroupCaption + "”中新建帐户，每行一户：纳税人识别号,帐户名称";
		}

		private void buttonCreate_Click(object sender, EventArgs e)
		{
			Group group = manager.CurrentGroup;
			listViewResult.Items.Clear();
			Cursor = Cursors.WaitCursor;
			foreach(string line in textBoxLines.Lines)
			{
				// The count of 2 splits only at the first separator, so "A12345678901234,Name,
				// Ltd" gives the number "A12345678901234" and the name "Name, Ltd". A full-width
				// comma or a tab also separates.
				string[] parts = line.Split(new char[] { ',', '，', '\t' }, 2);
				string dzbszhh = parts[0].Trim();
				if(dzbszhh.Length == 0)
					continue;
				// A missing or blank name falls back to the number itself.
				string accountName = parts.Length > 1 && parts[1].Trim().Length > 0 ? parts[1].Trim() : dzbszhh;
				ListViewItem item = listViewResult.Items.Add(dzbszhh);
				item.SubItems.Add(accountName);
				item.SubItems.Add(Create(group, dzbszhh, accountName));
				// The loop runs on the UI thread, so each row is repainted at once; otherwise
				// nothing would show until the whole batch ends.
				listViewResult.Refresh();
			}
			Cursor = Cursors.Default;
		}

		/// <summary>新建一个帐户，返回结果</summary>
		private string Create(Group group, string dzbszhh, string accountName)
		{
			// A valid number has at least 15 characters, all letters or digits. A shorter one, or
			// one containing a hyphen or space, is rejected before any account is made.
			if(dzbszhh.Length < 15)
				return "纳税人识别号不正确";
			foreach(char c in dzbszhh)
				if(!char.IsLetterOrDigit(c))
					return "纳税人识别号不正确";
			if(manager.ExistAccount(dzbszhh))
				return "帐户已存在";
			Account account = Account.CreateNewAccount(dzbszhh, accountName);
			// Uses the manager's site when the group has none.
			account.WZ = group.WZ != null ? group.WZ : manager.WZ;
			account.FixedURL = group.FixedURL;
			account.CAType = group.CAType;
			account.CAPathString = group.CAPath;
			// The account joins the group before the downloads, which is why the catch below must
			// delete it again.
			group.AddAccount(account);
			try
			{
				// On a local run the downloads are skipped, but the items to file are still set up
				// and the config file is still written.
				if(!manager.IsRunOnLocalHost)
				{
					group.DownXTCS(account);
					group.DownloadFJCA(account);
				}
				account.InitialNewAccountSBXMSet();
				account.SerializeConfigFile();
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
				group.DeleteAccount(account);
				return "失败：" + ex.Message;
			}
			if(AccountTree != null)
				AccountTree.NewAccount(account, false);
			return "成功";
		}
	}
}
