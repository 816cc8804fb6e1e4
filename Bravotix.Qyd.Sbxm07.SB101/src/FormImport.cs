/*
 * Shows a fixed dialog with the template's filling rules in a label and a text box for the Excel
 * file, which can be typed or filled by the browse button. OK closes with OK only when the trimmed
 * name is an existing file, and Cancel closes with Cancel.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// 导入Excel文件：说明导入模板的填写要求（Message），选择要导入的文件（FileName）。
    /// 确定时文件必须存在。
    /// </summary>
    public class FormImport : Form
    {
        private Label labelMessage;
        private TextBox textBoxFileName;
        private Button buttonBrowse;
        private Button buttonOK;
        private Button buttonCancel;

        public FormImport()
        {
            Text = "导入";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 150);
            labelMessage = new Label();
            labelMessage.SetBounds(12, 12, 436, 60);
            textBoxFileName = new TextBox();
            textBoxFileName.SetBounds(12, 80, 356, 22);
            buttonBrowse = new Button();
            buttonBrowse.Text = "浏览...";
            buttonBrowse.SetBounds(374, 79, 74, 24);
            buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
            buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(292, 114, 74, 26);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(374, 114, 74, 26);
            Controls.AddRange(new Control[] { labelMessage, textBoxFileName, buttonBrowse, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>导入的表名（窗口标题）</summary>
        public string Title
        {
            get { return Text; }
            // Puts 导入 in front, and the getter returns the whole caption, so setting 附表 reads back
            // as 导入附表.
            set { Text = "导入" + value; }
        }

        /// <summary>导入模板的填写要求</summary>
        public string Message
        {
            get { return labelMessage.Text; }
            set { labelMessage.Text = value; }
        }

        /// <summary>选定的Excel文件</summary>
        public string FileName
        {
            // Trimmed, so a name typed with surrounding spaces still passes the existence check.
            get { return textBoxFileName.Text.Trim(); }
            set { textBoxFileName.Text = value; }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel文件(*.xls)|*.xls|所有文件(*.*)|*.*";
            // Cancelling the browse dialog keeps whatever name was already there; the filter
            // offers .xls files first and all files second.
            if (dialog.ShowDialog(this) == DialogResult.OK)
                FileName = dialog.FileName;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // An empty or missing file only raises a warning and leaves the dialog open for
            // another choice.
            if (FileName.Length == 0 || !File.Exists(FileName))
            {
                MessageBox.Show(this, "请选择要导入的Excel文件！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
