/*
 * Shows why a send failed and uses PossibleError to choose one of two title-and-hint pairs.
 * ErrorMessage and PossibleError must be set before the form is shown, because
 * FormZenmetorSendFailed_Load reads them once, when the form loads. The single OK button serves as
 * both the accept and the cancel button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 发送失败：显示发送进度给出的原因（ErrorMessage）。PossibleError 为发送中出错（SendResult.Error）：
	/// 数据可能已经到达税务机关，提示先收取回执确认，不要重复发送。
	/// </summary>
	public class FormZenmetorSendFailed : Form
	{
		private Label labelTitle;
		private TextBox textBoxMessage;
		private Label labelHint;
		private Button buttonOK;

		public bool PossibleError;
		public string ErrorMessage = string.Empty;

		public FormZenmetorSendFailed()
		{
			InitializeComponent();
			Load += new EventHandler(FormZenmetorSendFailed_Load);
		}

		private void InitializeComponent()
		{
			this.labelTitle = new Label();
			this.textBoxMessage = new TextBox();
			this.labelHint = new Label();
			this.buttonOK = new Button();
			this.SuspendLayout();
			this.labelTitle.Font = new Font(this.Font, FontStyle.Bold);
			this.labelTitle.ForeColor = Color.Red;
			this.labelTitle.Location = new Point(12, 12);
			this.labelTitle.Size = new Size(396, 20);
			this.textBoxMessage.Location = new Point(12, 36);
			this.textBoxMessage.Multiline = true;
			this.textBoxMessage.ReadOnly = true;
			this.textBoxMessage.ScrollBars = ScrollBars.Vertical;
			this.textBoxMessage.Size = new Size(396, 100);
			this.labelHint.Location = new Point(12, 144);
			this.labelHint.Size = new Size(396, 48);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(333, 200);
			this.buttonOK.Text = "确定(&O)";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new Size(420, 236);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.textBoxMessage);
			this.Controls.Add(this.labelHint);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormZenmetorSendFailed";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "发送申报表";
			this.ResumeLayout(false);
		}

		private void FormZenmetorSendFailed_Load(object sender, EventArgs e)
		{
			// The text box is read-only and multiline, so a long multi-line reason, such as one
			// line per refused package, can be scrolled but not edited.
			textBoxMessage.Text = ErrorMessage;
			if(PossibleError)
			{
				labelTitle.Text = "发送申报表时出错！";
				labelHint.Text = "申报数据可能已经发送到税务机关。请先收取回执确认申报结果，不要重复发送。";
			}
			else
			{
				labelTitle.Text = "申报表发送失败！";
				labelHint.Text = "没有被受理的报表仍在发件箱中，请根据以上原因处理后重新发送。";
			}
		}
	}
}
