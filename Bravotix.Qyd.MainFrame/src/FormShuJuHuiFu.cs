/*
 * Replaces the program's data with the contents of a backup zip. The OK handler first requires
 * that the file exists and that IsBackup finds a settings file, a GroupConfig.xml or an entry
 * under the default group. Restore then deletes the folder of every currently loaded group under
 * the root and unpacks the whole archive over the root, overwriting settings files with the same
 * names.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Zip;
using ICSharpCode.SharpZipLib.Zip;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 数据恢复：puts back the data of a backup (FormShuJuBeiFen): the present group folders are
	/// removed and the backup's settings and groups unpacked into the program's folder. OK means the
	/// data was replaced; the main window then starts the program again.
	/// </summary>
	public class FormShuJuHuiFu : Form
	{
		private Label labelFile;
		private TextBox textBoxFile;
		private Button buttonBrowse;
		private Label labelProgress;
		private Button buttonOK;
		private Button buttonCancel;

		public FormShuJuHuiFu()
		{
			labelFile = new Label();
			textBoxFile = new TextBox();
			buttonBrowse = new Button();
			labelProgress = new Label();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();
			labelFile.Location = new Point(12, 16);
			labelFile.Size = new Size(72, 20);
			labelFile.Text = "备份文件：";
			textBoxFile.Location = new Point(88, 14);
			textBoxFile.Size = new Size(272, 21);
			buttonBrowse.Location = new Point(366, 13);
			buttonBrowse.Size = new Size(48, 23);
			buttonBrowse.Text = "...";
			buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
			labelProgress.ForeColor = Color.Red;
			labelProgress.Location = new Point(12, 48);
			labelProgress.Size = new Size(402, 20);
			labelProgress.Text = "恢复后现有的帐户数据将被备份中的数据替换。";
			buttonOK.Location = new Point(258, 80);
			buttonOK.Text = "恢复(&R)";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(339, 80);
			buttonCancel.Text = "取消(&C)";
			CancelButton = buttonCancel;
			ClientSize = new Size(426, 116);
			Controls.AddRange(new Control[] { labelFile, textBoxFile, buttonBrowse, labelProgress, buttonOK, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormShuJuHuiFu";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "数据恢复";
			ResumeLayout(false);
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "备份文件 (*.zip)|*.zip";
			if(dialog.ShowDialog(this) == DialogResult.OK)
				textBoxFile.Text = dialog.FileName;
		}

		/// <summary>是否为数据备份文件：含系统设置或帐户组的设置文件</summary>
		public static bool IsBackup(string zipFile)
		{
			using(ZipFile zip = new ZipFile(zipFile))
				foreach(ZipEntry entry in zip)
				{
					string name = entry.Name;
					// One matching entry is enough; for example, an archive holding only
					// ProxyShare.xml passes. Names are compared exactly and case-sensitively, with
					// the '/' separators FormShuJuBeiFen writes.
					if(Array.IndexOf(FormShuJuBeiFen.SettingFiles, name) >= 0 || name.EndsWith("/GroupConfig.xml") || name.StartsWith(Group.DefaultGroupName + "/"))
						return true;
				}
			return false;
		}

		/// <summary>用备份 zipFile 替换程序的数据</summary>
		public static void Restore(string zipFile)
		{
			Manager.Manager manager = Manager.Manager.GetManagerInstance();
			// Folders are found as RootDirectory plus GroupName, not through GroupDirectory.
			// Groups found only in the backup are simply added by the unzip, and loaded groups
			// missing from it end up with no folder.
			foreach(Group group in manager.Groups)
			{
				string directory = Path.Combine(manager.RootDirectory, group.GroupName);
				if(Directory.Exists(directory))
					StaticLib.DeleteDirectory(directory);
			}
			// Runs only after every deletion, and nothing deleted is put back if unpacking throws.
			ZipUtility.UnZip(zipFile, manager.RootDirectory);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string zipFile = textBoxFile.Text.Trim();
			// IsBackup opens the zip inside the try, so a corrupt or non-zip file is reported as a
			// restore failure rather than the "choose a backup" warning.
			try
			{
				if(!File.Exists(zipFile) || !IsBackup(zipFile))
				{
					MessageBox.Show(this, "请选择数据备份文件！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// The label is repainted before the blocking restore, and it keeps this text if
				// the restore fails.
				labelProgress.Text = "正在恢复...";
				labelProgress.Refresh();
				Cursor = Cursors.WaitCursor;
				Restore(zipFile);
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
				Cursor = Cursors.Default;
				MessageBox.Show(this, "数据恢复失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Cursor = Cursors.Default;
			MessageBox.Show(this, "数据恢复完成，程序将重新启动。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			DialogResult = DialogResult.OK;
		}
	}
}
