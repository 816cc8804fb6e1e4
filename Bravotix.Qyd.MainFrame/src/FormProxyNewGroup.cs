/*
 * Dialog for a new account group or for an existing group's properties, chosen by whether the
 * caller sets Group before showing. Load fills the fields from Group. OK checks that the name is
 * given and unused by any other group and that a chosen key file exists. It then either builds,
 * saves and registers a new group, or updates the given group and its row in the manager's group
 * table. The result is left in Group for the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 新建帐户组 / 帐户组属性（代理）：the group's name, its server address (FixedURL; empty: the
	/// site's) and where the CA key of its accounts is (the USB key or a key file). Without Group set,
	/// OK makes a new group: a folder of the program (Group1, Group2 ...) with its GroupConfig.xml,
	/// in the manager's group table, at the site in use; the caller adds it to the groups and the tree.
	/// With Group set, OK changes that group (the caller saves it and renames it in the tree).
	/// </summary>
	public class FormProxyNewGroup : Form
	{
		private Label labelCaption;
		private TextBox textBoxCaption;
		private Label labelURL;
		private TextBox textBoxURL;
		private GroupBox groupBoxCA;
		private RadioButton radioButtonUKey;
		private RadioButton radioButtonFile;
		private TextBox textBoxPath;
		private Button buttonBrowse;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>帐户组（属性时由调用者设置；新建时为新建的组）</summary>
		public Group Group;

		public FormProxyNewGroup()
		{
			labelCaption = new Label();
			textBoxCaption = new TextBox();
			labelURL = new Label();
			textBoxURL = new TextBox();
			groupBoxCA = new GroupBox();
			radioButtonUKey = new RadioButton();
			radioButtonFile = new RadioButton();
			textBoxPath = new TextBox();
			buttonBrowse = new Button();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();
			labelCaption.Location = new Point(12, 16);
			labelCaption.Size = new Size(84, 20);
			labelCaption.Text = "帐户组名称：";
			textBoxCaption.Location = new Point(100, 14);
			textBoxCaption.MaxLength = 50;
			textBoxCaption.Size = new Size(260, 21);
			labelURL.Location = new Point(12, 44);
			labelURL.Size = new Size(84, 20);
			labelURL.Text = "服务器地址：";
			textBoxURL.Location = new Point(100, 42);
			textBoxURL.Size = new Size(260, 21);
			radioButtonUKey.Checked = true;
			radioButtonUKey.Location = new Point(12, 20);
			radioButtonUKey.Size = new Size(200, 20);
			radioButtonUKey.Text = "USB棒";
			// Only the USB option has a handler; it fires when that option is checked and when it
			// is unchecked, so it tracks the file option too.
			radioButtonUKey.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			radioButtonFile.Location = new Point(12, 44);
			radioButtonFile.Size = new Size(200, 20);
			radioButtonFile.Text = "证书密钥文件";
			textBoxPath.Enabled = false;
			textBoxPath.Location = new Point(32, 68);
			textBoxPath.Size = new Size(256, 21);
			buttonBrowse.Enabled = false;
			buttonBrowse.Location = new Point(296, 67);
			buttonBrowse.Size = new Size(48, 23);
			buttonBrowse.Text = "...";
			buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
			groupBoxCA.Controls.AddRange(new Control[] { radioButtonUKey, radioButtonFile, textBoxPath, buttonBrowse });
			groupBoxCA.Location = new Point(12, 72);
			groupBoxCA.Size = new Size(356, 100);
			groupBoxCA.Text = "CA证书";
			buttonOK.Location = new Point(212, 184);
			buttonOK.Text = "确定(&O)";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(293, 184);
			buttonCancel.Text = "取消(&C)";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(380, 220);
			Controls.AddRange(new Control[] { labelCaption, textBoxCaption, labelURL, textBoxURL, groupBoxCA, buttonOK, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormProxyNewGroup";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(FormProxyNewGroup_Load);
			ResumeLayout(false);
		}

		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private void FormProxyNewGroup_Load(object sender, EventArgs e)
		{
			// Group decides the title and whether the fields are filled; a new group keeps the
			// empty defaults.
			Text = Group == null ? "新建帐户组" : "帐户组属性";
			if(Group == null)
				return;
			textBoxCaption.Text = Group.GroupCaption;
			textBoxURL.Text = Group.FixedURL;
			// Both key-file and cert-file groups show as the file option, and OK saves either as
			// FromKeyFile, so a FromCertFile group becomes FromKeyFile.
			if(Group.CAType == CALoadType.FromKeyFile || Group.CAType == CALoadType.FromCertFile)
			{
				radioButtonFile.Checked = true;
				textBoxPath.Text = Group.CAPath;
			}
		}

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			textBoxPath.Enabled = buttonBrowse.Enabled = radioButtonFile.Checked;
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "证书密钥文件 (*.pfx;*.p12;*.dat)|*.pfx;*.p12;*.dat|所有文件 (*.*)|*.*";
			if(dialog.ShowDialog(this) == DialogResult.OK)
				textBoxPath.Text = dialog.FileName;
		}

		/// <summary>新帐户组的目录名：程序目录中第一个没有用过的 GroupN</summary>
		private string NewGroupName()
		{
			// Tries Group1, Group2 and so on, skipping a name the manager already knows or one
			// with an existing folder under the root; with Group1 and Group2 taken, Group3 is
			// returned.
			for(int i = 1; ; i++)
			{
				string name = "Group" + i;
				if(manager.GetGroupByGroupName(name) == null && !Directory.Exists(Path.Combine(manager.RootDirectory, name)))
					return name;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string caption = textBoxCaption.Text.Trim();
			if(caption.Length == 0)
			{
				MessageBox.Show(this, "请输入帐户组名称！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxCaption.Focus();
				return;
			}
			// The name comparison is exact and skips the group being edited, so it may keep its
			// own name.
			foreach(Group other in manager.Groups)
				if(other != Group && other.GroupCaption == caption)
				{
					MessageBox.Show(this, "帐户组“" + caption + "”已经存在！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					textBoxCaption.Focus();
					return;
				}
			// The path must exist only when the file option is chosen; the USB option ignores the
			// path box.
			if(radioButtonFile.Checked && !File.Exists(textBoxPath.Text.Trim()))
			{
				MessageBox.Show(this, "请选择证书密钥文件！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxPath.Focus();
				return;
			}

			bool isNew = Group == null;
			Group group = isNew ? new Group() : Group;
			if(isNew)
			{
				// Folder, name, site and OnlyThisCA are set only for a new group; editing leaves
				// them as they were.
				group.ParentDirectory = manager.RootDirectory;
				group.GroupName = NewGroupName();
				group.WZ = manager.WZ;
				group.OnlyThisCA = true;
			}
			group.GroupCaption = caption;
			group.FixedURL = textBoxURL.Text.Trim();
			group.CAType = radioButtonUKey.Checked ? CALoadType.FromUKey : CALoadType.FromKeyFile;
			// The USB option clears CAPath, so switching a group from a file to USB drops its
			// stored path.
			group.CAPath = radioButtonUKey.Checked ? string.Empty : textBoxPath.Text.Trim();
			if(isNew)
			{
				// A new group is saved before its row is added to the group table; an edited group
				// is not saved here, which is left to the caller.
				group.Serialize();
				manager.DataSetManager.DataTableGroup.NewGroup(group.GroupName, group.GroupCaption);
			}
			else
				foreach(DataRow row in manager.DataSetManager.DataTableGroup.Select(DataTableGroup.GroupNameColumn + "='" + group.GroupName.Replace("'", "''") + "'"))
					row[DataTableGroup.GroupCaptionColumn] = caption;
			// Group now holds the created or edited group for the caller.
			Group = group;
			DialogResult = DialogResult.OK;
		}
	}
}
