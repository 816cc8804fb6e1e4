/*
 * Writes the program's settings files and every group folder into one zip archive, with entry
 * names relative to the program's root so that a restore can unpack them in place. Backup first
 * adds the settings files that exist, then walks each group's directory recursively through
 * AddDirectory and AddFile, writing each directory entry before its contents. The form only picks
 * the target path, checks that its folder exists, confirms an overwrite and reports the outcome.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;
using ICSharpCode.SharpZipLib.Zip;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 数据备份：the program's data (the settings ManagerConfig.xml and ProxyShare.xml, and every
	/// group folder with its accounts) into one zip file, paths relative to the program's folder, as
	/// 数据恢复 (FormShuJuHuiFu) reads it back.
	/// </summary>
	public class FormShuJuBeiFen : Form
	{
		private Label labelFile;
		private TextBox textBoxFile;
		private Button buttonBrowse;
		private Label labelProgress;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>程序目录中的设置文件（有则备份）</summary>
		public static readonly string[] SettingFiles = new string[] { "ManagerConfig.xml", "ProxyShare.xml" };

		public FormShuJuBeiFen()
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
			// The date part is yyyyMMdd, so each day gets its own default name, and a second
			// backup on the same day reaches the overwrite prompt.
			textBoxFile.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "网上报税数据备份" + DateTime.Now.ToString("yyyyMMdd") + ".zip");
			buttonBrowse.Location = new Point(366, 13);
			buttonBrowse.Size = new Size(48, 23);
			buttonBrowse.Text = "...";
			buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
			labelProgress.Location = new Point(12, 48);
			labelProgress.Size = new Size(402, 20);
			labelProgress.Text = "备份全部帐户组和帐户的数据及系统设置。";
			buttonOK.Location = new Point(258, 80);
			buttonOK.Text = "备份(&B)";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(339, 80);
			buttonCancel.Text = "取消(&C)";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(426, 116);
			Controls.AddRange(new Control[] { labelFile, textBoxFile, buttonBrowse, labelProgress, buttonOK, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormShuJuBeiFen";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "数据备份";
			ResumeLayout(false);
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "备份文件 (*.zip)|*.zip";
			dialog.FileName = textBoxFile.Text;
			if(dialog.ShowDialog(this) == DialogResult.OK)
				textBoxFile.Text = dialog.FileName;
		}

		/// <summary>把程序的数据备份到 zipFile</summary>
		public static void Backup(string zipFile)
		{
			Manager.Manager manager = Manager.Manager.GetManagerInstance();
			// File.Create truncates an existing file; if an entry throws, the using block still
			// closes the stream, and whatever was written so far stays on disk.
			using(ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
			{
				foreach(string name in SettingFiles)
				{
					string file = Path.Combine(manager.RootDirectory, name);
					if(File.Exists(file))
						AddFile(zip, file, name);
				}
				foreach(Group group in manager.Groups)
					AddDirectory(zip, group.GroupDirectory, group.GroupName);
				// Finish writes the zip's central directory, without which the archive cannot be
				// listed.
				zip.Finish();
			}
		}

		private static void AddDirectory(ZipOutputStream zip, string directory, string entryPath)
		{
			// The trailing slash makes a directory entry, so empty folders survive the backup;
			// entry paths always use '/' rather than the Windows separator.
			zip.PutNextEntry(new ZipEntry(entryPath + "/"));
			foreach(string file in Directory.GetFiles(directory))
				AddFile(zip, file, entryPath + "/" + Path.GetFileName(file));
			foreach(string sub in Directory.GetDirectories(directory))
				AddDirectory(zip, sub, entryPath + "/" + Path.GetFileName(sub));
		}

		private static void AddFile(ZipOutputStream zip, string file, string entryName)
		{
			ZipEntry entry = new ZipEntry(entryName);
			entry.DateTime = File.GetLastWriteTime(file);
			zip.PutNextEntry(entry);
			// The whole file is read into memory at once, so each file costs its full size in
			// memory while it is added.
			byte[] bytes = File.ReadAllBytes(file);
			zip.Write(bytes, 0, bytes.Length);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string zipFile = textBoxFile.Text.Trim();
			// A relative name is resolved against the current directory before its folder is
			// checked; for example, "a.zip" checks the working folder.
			if(zipFile.Length == 0 || !Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(zipFile))))
			{
				MessageBox.Show(this, "请选择备份文件的位置！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The default button is No, so pressing Enter keeps the existing file.
			if(File.Exists(zipFile) && MessageBox.Show(this, "文件“" + zipFile + "”已经存在，要覆盖吗？", Application.ProductName,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;
			labelProgress.Text = "正在备份...";
			// Refresh repaints the label at once, because Backup blocks the UI thread until it
			// finishes.
			labelProgress.Refresh();
			Cursor = Cursors.WaitCursor;
			try
			{
				Backup(zipFile);
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
				Cursor = Cursors.Default;
				labelProgress.Text = string.Empty;
				MessageBox.Show(this, "数据备份失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Cursor = Cursors.Default;
			MessageBox.Show(this, "数据已备份到“" + zipFile + "”。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			DialogResult = DialogResult.OK;
		}
	}
}
