/*
 * Lets the user pick one account from the list the caller puts in Accounts before showing; after
 * OK the choice is in SelectedAccount. Only one row can be selected, and the first is preselected
 * so Enter takes it at once.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 转到帐户（代理）：the accounts that matched (Accounts), to choose one (SelectedAccount).
	/// </summary>
	public class FormProxyMatchedAccounts : Form
	{
		private ListView listViewAccounts;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>找到的帐户（Account）</summary>
		public ArrayList Accounts;
		/// <summary>选中的帐户</summary>
		public Account SelectedAccount;

		public FormProxyMatchedAccounts()
		{
			listViewAccounts = new ListView();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();
			listViewAccounts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			listViewAccounts.Columns.Add("纳税人识别号", 130, HorizontalAlignment.Left);
			listViewAccounts.Columns.Add("电子报税帐户号", 130, HorizontalAlignment.Left);
			listViewAccounts.Columns.Add("帐户名称", 180, HorizontalAlignment.Left);
			listViewAccounts.FullRowSelect = true;
			listViewAccounts.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			// With HideSelection off, the preselected row stays highlighted while the list lacks
			// focus.
			listViewAccounts.HideSelection = false;
			listViewAccounts.Location = new Point(12, 12);
			// Single selection makes SelectedItems[0] the one chosen row.
			listViewAccounts.MultiSelect = false;
			listViewAccounts.Size = new Size(456, 220);
			listViewAccounts.View = View.Details;
			// Double-clicking a row acts like OK.
			listViewAccounts.DoubleClick += new EventHandler(buttonOK_Click);
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOK.Location = new Point(312, 242);
			buttonOK.Text = "确定(&O)";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(393, 242);
			buttonCancel.Text = "取消(&C)";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(480, 278);
			Controls.AddRange(new Control[] { listViewAccounts, buttonOK, buttonCancel });
			MinimizeBox = false;
			Name = "FormProxyMatchedAccounts";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "请选择帐户";
			Load += new EventHandler(FormProxyMatchedAccounts_Load);
			ResumeLayout(false);
		}

		private void FormProxyMatchedAccounts_Load(object sender, EventArgs e)
		{
			// With no Accounts the list stays empty and OK does nothing, leaving only Cancel.
			if(Accounts == null)
				return;
			foreach(Account account in Accounts)
			{
				ListViewItem item = new ListViewItem(new string[] { account.Nsrsbm, account.Dzbszhh, account.AccountName });
				item.Tag = account;
				listViewAccounts.Items.Add(item);
			}
			if(listViewAccounts.Items.Count > 0)
				listViewAccounts.Items[0].Selected = true;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// With no row selected, OK neither closes nor sets SelectedAccount.
			if(listViewAccounts.SelectedItems.Count == 0)
				return;
			SelectedAccount = (Account)listViewAccounts.SelectedItems[0].Tag;
			DialogResult = DialogResult.OK;
		}
	}
}
