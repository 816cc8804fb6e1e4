/*
 * Dialog that collects free-text feedback of up to 1000 characters; OK closes it only when the
 * trimmed text is not empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 通知的反馈：输入反馈内容（FeedBack），确定后随“反馈确认”回执发出。
	/// </summary>
	public class FormFeedBack : Form
	{
		private Label label1;
		private TextBox textBoxFeedBack;
		private Button buttonOK;
		private Button buttonCancel;

		public FormFeedBack()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.textBoxFeedBack = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.label1.Location = new Point(12, 12);
			this.label1.Size = new Size(360, 20);
			this.label1.Text = "请输入反馈内容：";
			this.textBoxFeedBack.Location = new Point(12, 36);
			this.textBoxFeedBack.MaxLength = 1000;
			this.textBoxFeedBack.Multiline = true;
			this.textBoxFeedBack.ScrollBars = ScrollBars.Vertical;
			this.textBoxFeedBack.Size = new Size(360, 160);
			this.buttonOK.Location = new Point(216, 208);
			this.buttonOK.Text = "确定(&O)";
			this.buttonOK.Click += new EventHandler(buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(297, 208);
			this.buttonCancel.Text = "取消(&C)";
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(384, 244);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxFeedBack);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFeedBack";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "反馈";
			this.ResumeLayout(false);
		}

		/// <summary>反馈内容</summary>
		public string FeedBack
		{
			get { return textBoxFeedBack.Text.Trim(); }
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Text made only of whitespace trims to empty and is rejected.
			if(FeedBack.Length == 0)
			{
				MessageBox.Show(this, "请输入反馈内容！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
