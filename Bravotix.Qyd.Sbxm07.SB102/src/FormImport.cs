/*
 * Shows a fixed dialog with a requirements text, a file box, a Browse button, an Import button and
 * a Cancel button. The caller sets Title and Message, calls ShowDialog and reads FileName once the
 * dialog returns OK. Import closes with OK only after it checks that the named file exists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Bravotix.Qyd.Sbxm07.SB102
{
	/// <summary>
	/// 导入：shows what the Excel template must hold (Message) for a sheet (Title) and lets the user pick the
	/// file (FileName), for the pages' Import (UserControlDJSEMX, UserControlJCXMMX).
	/// </summary>
	public class FormImport : Form
	{
		private Label labelMessage;
		private TextBox textFile;
		private Button buttonBrowse;
		private Button buttonOK;
		private Button buttonCancel;

		public FormImport()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(460, 200);
			labelMessage = new Label();
			labelMessage.SetBounds(10, 10, 440, 100);
			textFile = new TextBox();
			textFile.SetBounds(10, 120, 360, 22);
			buttonBrowse = new Button();
			buttonBrowse.Text = "浏览...";
			buttonBrowse.SetBounds(380, 119, 70, 24);
			buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
			buttonOK = new Button();
			buttonOK.Text = "导入";
			buttonOK.SetBounds(280, 162, 80, 26);
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel = new Button();
			buttonCancel.Text = "取消";
			buttonCancel.SetBounds(370, 162, 80, 26);
			// Cancel closes the dialog through its DialogResult, and CancelButton maps the Esc key
			// to it.
			buttonCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { labelMessage, textFile, buttonBrowse, buttonOK, buttonCancel });
			// Enter goes through buttonOK_Click, so it gets the same file check as clicking.
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		/// <summary>导入的表名（窗口标题）</summary>
		public string Title
		{
			get { return Text; }
			// Adds the 导入 prefix, so after setting X the getter returns 导入X and not X.
			set { Text = "导入" + value; }
		}

		/// <summary>模板填写要求</summary>
		public string Message
		{
			get { return labelMessage.Text; }
			set { labelMessage.Text = value; }
		}

		/// <summary>选定的Excel文件</summary>
		public string FileName
		{
			// Trimmed, so a name made only of spaces counts as empty.
			get { return textFile.Text.Trim(); }
			set { textFile.Text = value; }
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			// Only .xls files are offered, matching the Jet Excel 8.0 reader that imports them.
			dialog.Filter = "Excel文件(*.xls)|*.xls";
			if (dialog.ShowDialog(this) == DialogResult.OK)
				FileName = dialog.FileName;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// An empty or missing path shows a warning and leaves the dialog open.
			if (FileName.Length == 0 || !File.Exists(FileName))
			{
				MessageBox.Show(this, "请选择要导入的Excel文件！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
			DialogResult = DialogResult.OK;
		}
	}
}
