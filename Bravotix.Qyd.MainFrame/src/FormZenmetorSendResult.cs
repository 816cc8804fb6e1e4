/*
 * Confirms an accepted send. If PossibleError is set before the form loads, the hint becomes a
 * prompt to collect receipts and update the software. The title is fixed in InitializeComponent,
 * and OK serves as both the accept and the cancel button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 发送成功：报表已被税务机关受理，提示稍后收取回执。PossibleError 为 SendResult.NewVersion：
	/// 软件已有新版本，所发的报表可能有误，提示收取回执确认并更新软件。
	/// </summary>
	public class FormZenmetorSendResult : Form
	{
		private Label labelTitle;
		private Label labelHint;
		private Button buttonOK;

		public bool PossibleError;

		public FormZenmetorSendResult()
		{
			InitializeComponent();
			Load += new EventHandler(FormZenmetorSendResult_Load);
		}

		private void InitializeComponent()
		{
			this.labelTitle = new Label();
			this.labelHint = new Label();
			this.buttonOK = new Button();
			this.SuspendLayout();
			this.labelTitle.Font = new Font(this.Font, FontStyle.Bold);
			this.labelTitle.Location = new Point(12, 12);
			this.labelTitle.Size = new Size(396, 20);
			this.labelTitle.Text = "申报表已发送，税务机关已接收！";
			this.labelHint.Location = new Point(12, 40);
			this.labelHint.Size = new Size(396, 64);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(333, 112);
			this.buttonOK.Text = "确定(&O)";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new Size(420, 148);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.labelHint);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormZenmetorSendResult";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "发送申报表";
			this.ResumeLayout(false);
		}

		private void FormZenmetorSendResult_Load(object sender, EventArgs e)
		{
			if(PossibleError)
				labelHint.Text = Application.ProductName + "已有新版本，所发送的报表可能有误。请稍后收取回执确认申报结果，并到工具菜单中选择更新软件。";
			else
				labelHint.Text = "请稍后收取回执，查看申报结果。";
		}
	}
}
