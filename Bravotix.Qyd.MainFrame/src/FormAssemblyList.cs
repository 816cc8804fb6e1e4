/*
 * On Load, lists every .exe and .dll file in the application's startup folder, sorted by name
 * without regard to case. Each row shows the file's version, its size in bytes and its last write
 * time. The dialog is read-only, and its one button closes it with Cancel.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 程序清单：the program's assemblies (the .exe and .dll files of its folder) with their
	/// version, size and date.
	/// </summary>
	public class FormAssemblyList : Form
	{
		private ListView listViewFiles;
		private Button buttonClose;

		public FormAssemblyList()
		{
			listViewFiles = new ListView();
			buttonClose = new Button();
			SuspendLayout();
			// The list is anchored on all four sides, so it grows with the resizable window while
			// the button stays at the bottom right.
			listViewFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			listViewFiles.Columns.Add("文件", 240, HorizontalAlignment.Left);
			listViewFiles.Columns.Add("版本", 100, HorizontalAlignment.Left);
			listViewFiles.Columns.Add("大小", 80, HorizontalAlignment.Right);
			listViewFiles.Columns.Add("修改日期", 130, HorizontalAlignment.Left);
			listViewFiles.FullRowSelect = true;
			listViewFiles.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listViewFiles.Location = new Point(12, 12);
			listViewFiles.Size = new Size(576, 320);
			listViewFiles.View = View.Details;
			buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(513, 342);
			buttonClose.Text = "关闭(&C)";
			AcceptButton = buttonClose;
			CancelButton = buttonClose;
			ClientSize = new Size(600, 378);
			Controls.AddRange(new Control[] { listViewFiles, buttonClose });
			MinimizeBox = false;
			Name = "FormAssemblyList";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "程序清单";
			Load += new EventHandler(FormAssemblyList_Load);
			ResumeLayout(false);
		}

		private void FormAssemblyList_Load(object sender, EventArgs e)
		{
			// GetFiles takes one pattern per call, so the two extensions are searched separately
			// and merged. The merged list is then sorted ignoring case, so "a.dll" comes before
			// "B.exe" whatever the extension.
			ArrayList files = new ArrayList(Directory.GetFiles(Application.StartupPath, "*.exe"));
			files.AddRange(Directory.GetFiles(Application.StartupPath, "*.dll"));
			files.Sort(StringComparer.OrdinalIgnoreCase);
			foreach(string file in files)
			{
				FileInfo info = new FileInfo(file);
				ListViewItem item = listViewFiles.Items.Add(info.Name);
				item.SubItems.Add(GetVersion(file));
				// "N0" formats the byte count with group separators and no decimals. For example,
				// 1234567 shows as 1,234,567 under a culture that uses commas.
				item.SubItems.Add(info.Length.ToString("N0"));
				item.SubItems.Add(info.LastWriteTime.ToString("yyyy-MM-dd HH:mm"));
			}
		}

		/// <summary>文件版本；没有时为程序集版本</summary>
		private static string GetVersion(string file)
		{
			// The Win32 version resource is tried first; it can be read from any executable file,
			// managed or not.
			string version = FileVersionInfo.GetVersionInfo(file).FileVersion;
			if(version != null && version.Length > 0)
				return version;
			// As a fallback, the assembly manifest's version is used. For a file that is not a
			// .NET assembly this call throws, and the catch turns that into an empty version cell
			// instead of stopping the listing.
			try
			{
				return AssemblyName.GetAssemblyName(file).Version.ToString();
			}
			catch(Exception)
			{
				return string.Empty;
			}
		}
	}
}
