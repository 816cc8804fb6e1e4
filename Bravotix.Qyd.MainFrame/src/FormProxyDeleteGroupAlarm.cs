/*
 * Confirmation dialog before the current group is deleted: it shows how many accounts lose their
 * data and answers Yes or No through the buttons' DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 删除帐户组（代理）：the warning before the current group and all its accounts' data are
	/// deleted. 是 returns Yes; 否 (the default) returns No.
	/// </summary>
	public class FormProxyDeleteGroupAlarm : Form
	{
		private Label labelMessage;
		private Button buttonYes;
		private Button buttonNo;

		public FormProxyDeleteGroupAlarm()
		{
			labelMessage = new Label();
			buttonYes = new Button();
			buttonNo = new Button();
			SuspendLayout();
			labelMessage.ForeColor = Color.Red;
			labelMessage.Location = new Point(12, 12);
			labelMessage.Size = new Size(336, 60);
			buttonYes.DialogResult = DialogResult.Yes;
			buttonYes.Location = new Point(192, 80);
			buttonYes.Text = "是(&Y)";
			buttonNo.DialogResult = DialogResult.No;
			buttonNo.Location = new Point(273, 80);
			buttonNo.Text = "否(&N)";
			// No is both the accept and the cancel button, so Enter and Escape each answer No.
			AcceptButton = buttonNo;
			CancelButton = buttonNo;
			ClientSize = new Size(360, 116);
			Controls.AddRange(new Control[] { labelMessage, buttonYes, buttonNo });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormProxyDeleteGroupAlarm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "删除帐户组";
			Load += new EventHandler(FormProxyDeleteGroupAlarm_Load);
			ResumeLayout(false);
		}

		private void FormProxyDeleteGroupAlarm_Load(object sender, EventArgs e)
		{
			Manager.Group group = Manager.Manager.GetManagerInstance().CurrentGroup;
			// The count and caption are read from the current group when the form loads, not when
			// it is built.
			labelMessage.Text = "删除帐户组将删除组中" + group.Accounts.Count + "个帐户的所有数据，并且不能恢复！\r\n要删除帐户组“"
				+ group.GroupCaption + "”吗？";
			// Focus is put on No as well, so the focused button also answers No.
			buttonNo.Focus();
		}
	}
}
