/*
 * Edits which items the current account files, using three UserControlSBXMSelect pages; IsFb and
 * IsFP are set on the second and third pages before they are shown. On load, the caption gets the
 * account name and all three pages receive the same Account. OK has each page save its choice and
 * then writes the account's configuration file, so Cancel saves nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 申报项目设置：which items of the catalog the current account files, in three pages
	/// (UserControlSBXMSelect: the declarations, the statements and schedules, the tax matters).
	/// OK writes the choice to the account (Account.SetZenmetorSet) and saves its config.
	/// </summary>
	public class FormZenmetorSet : Form
	{
		private TabControl tabControl;
		private UserControlSBXMSelect selectSB;
		private UserControlSBXMSelect selectFB;
		private UserControlSBXMSelect selectFP;
		private Button buttonOK;
		private Button buttonCancel;

		public FormZenmetorSet()
		{
			tabControl = new TabControl();
			selectSB = new UserControlSBXMSelect();
			selectFB = new UserControlSBXMSelect();
			selectFP = new UserControlSBXMSelect();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();
			// Only the second and third pages get a flag; the first page keeps the control's
			// default settings.
			selectFB.IsFb = true;
			selectFP.IsFP = true;
			tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabControl.Location = new Point(12, 12);
			tabControl.Size = new Size(456, 380);
			AddPage("纳税申报表", selectSB);
			AddPage("会计报表及附表", selectFB);
			AddPage("涉税事项", selectFP);
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOK.Location = new Point(312, 402);
			buttonOK.Text = "确定(&O)";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(393, 402);
			buttonCancel.Text = "取消(&C)";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(480, 438);
			Controls.AddRange(new Control[] { tabControl, buttonOK, buttonCancel });
			MinimizeBox = false;
			Name = "FormZenmetorSet";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "申报项目设置";
			Load += new EventHandler(FormZenmetorSet_Load);
			ResumeLayout(false);
		}

		private void AddPage(string title, UserControlSBXMSelect page)
		{
			TabPage tabPage = new TabPage(title);
			page.Dock = DockStyle.Fill;
			tabPage.Controls.Add(page);
			tabControl.TabPages.Add(tabPage);
		}

		private Account Account
		{
			// The account is read from the manager on every access. The pages get whichever
			// account is current at load, and OK saves the config of whichever account is current
			// when it is clicked.
			get { return Manager.Manager.GetManagerInstance().CurrentAccount; }
		}

		private void FormZenmetorSet_Load(object sender, EventArgs e)
		{
			Text = "申报项目设置 - " + Account.AccountName;
			selectSB.Account = selectFB.Account = selectFP.Account = Account;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			selectSB.SaveSBXMSet();
			selectFB.SaveSBXMSet();
			selectFP.SaveSBXMSet();
			// The config is written only after all three pages have saved, so an exception from
			// any page's save leaves the file unwritten.
			Account.SerializeConfigFile();
			DialogResult = DialogResult.OK;
		}
	}
}
