/*
 * Collects one or more existing file paths, typed or picked, separated by semicolons, and hands
 * them back through InputFileName. The caller sets DeclarationCode and radioIndex before showing
 * the form: the first is read when the form loads to pick the title, the second each time Browse
 * opens the file dialog. OK closes the dialog only once every listed path exists. On any failure
 * it prompts and stays open, leaving InputFileName as it was, which is an empty array by default.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Util;

namespace Invoices.DetailReporting
{
	/// <summary>
	/// 选择报送文件：FormAddSJWJ opens it to add archives to its list and reads
	/// the files chosen (InputFileName). Both sources it is opened for (radioIndex 2, the eTax@SH
	/// invoicing software's report file; 3, another invoicing program's data file) come as zip
	/// archives, which FormAddSJWJ unpacks.
	/// </summary>
	public class FileSelectionForm : Form
	{
		/// <summary>数据来源（InvoiceSourceForm 的选项）</summary>
		public int radioIndex;
		/// <summary>表单代码</summary>
		public string DeclarationCode;
		/// <summary>所选的文件</summary>
		public string[] InputFileName = new string[0];

		private TextBox textBoxFile;
		private Button buttonBrowse;
		private Button buttonOK;
		private Button buttonCancel;

		public FileSelectionForm()
		{
			Label label = new Label();
			label.Text = "报送文件（多个文件以分号分隔）";
			label.Location = new Point(12, 12);
			label.Size = new Size(400, 20);
			textBoxFile = new TextBox();
			textBoxFile.Location = new Point(12, 36);
			textBoxFile.Size = new Size(330, 21);
			buttonBrowse = NewButton("浏览...", new Point(348, 35), new EventHandler(buttonBrowse_Click));
			buttonOK = NewButton("确定", new Point(188, 72), new EventHandler(buttonOK_Click));
			buttonCancel = NewButton("取消", new Point(268, 72), new EventHandler(buttonCancel_Click));
			// NewButton gives every button a width of 72. Browse is narrowed afterwards so that it
			// ends inside the 424-wide client area (348 + 64 = 412).
			buttonBrowse.Width = 64;
			Controls.Add(label);
			Controls.Add(textBoxFile);
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(424, 108);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(FileSelectionForm_Load);
		}

		private Button NewButton(string text, Point location, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Location = location;
			button.Size = new Size(72, 25);
			button.Click += click;
			Controls.Add(button);
			return button;
		}

		private void FileSelectionForm_Load(object sender, EventArgs e)
		{
			// Only FP003 gets the monthly title; any other code, null included, gets the general
			// one.
			Text = "选择报送文件 – " + (DeclarationCode == "FP003" ? "开票明细月度报送" : "开票明细报送");
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			// Any radioIndex other than 3 gets the eTax@SH filter. Paths typed straight into the
			// box are not checked against either filter.
			dialog.Filter = radioIndex == 3 ? "开票数据文件(*.zip)|*.zip" : "eTax@SH电脑开票软件报送文件(*.zip)|*.zip";
			dialog.Multiselect = true;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				textBoxFile.Text = string.Join(";", dialog.FileNames);
		}

		/// <summary>所填的文件都须存在</summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Empty segments, as in "a.zip;;b.zip;", are dropped. A segment of only spaces
			// survives, trims to an empty path and is then rejected by File.Exists.
			string[] files = textBoxFile.Text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			if (files.Length == 0)
			{
				StaticLib.PromptMsg("请选择报送文件!");
				return;
			}
			for (int i = 0; i < files.Length; i++)
			{
				files[i] = files[i].Trim();
				if (!File.Exists(files[i]))
				{
					StaticLib.PromptMsg("文件" + files[i] + "不存在!");
					return;
				}
			}
			InputFileName = files;
			DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
