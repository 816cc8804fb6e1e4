using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 登录上海税务网站：the website-login gate's sign-in. The taxpayer enters the taxpayer number
	/// (纳税人识别号, 税务登记号) and confirms; it must be one of the accounts this program keeps
	/// (its number, or its account number), as a start from the website's link is checked against
	/// the account folders. OK lets the gate start the program.
	/// </summary>
	public class FormCaiswz : Form
	{
		private Label labelMessage;
		private Label labelNSRSBH;
		private TextBox textBoxNSRSBH;
		private Button buttonOK;
		private Button buttonCancel;

		public FormCaiswz()
		{
			labelMessage = new Label();
			labelNSRSBH = new Label();
			textBoxNSRSBH = new TextBox();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();
			labelMessage.Location = new Point(12, 12);
			labelMessage.Size = new Size(336, 36);
			labelMessage.Text = "请输入纳税人识别号（即税务登记号）后按[确认]启动网上报税。";
			labelNSRSBH.Location = new Point(12, 60);
			labelNSRSBH.Size = new Size(96, 20);
			labelNSRSBH.Text = "纳税人识别号：";
			textBoxNSRSBH.Location = new Point(108, 58);
			textBoxNSRSBH.MaxLength = 20;
			textBoxNSRSBH.Size = new Size(240, 21);
			buttonOK.Location = new Point(192, 96);
			buttonOK.Text = "确认(&O)";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(273, 96);
			buttonCancel.Text = "取消(&C)";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(360, 132);
			Controls.AddRange(new Control[] { labelMessage, labelNSRSBH, textBoxNSRSBH, buttonOK, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormCaiswz";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "登录上海税务网站";
			ResumeLayout(false);
		}

		/// <summary>输入的纳税人识别号</summary>
		public string NSRSBH
		{
			get { return textBoxNSRSBH.Text.Trim(); }
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if(NSRSBH.Length == 0)
			{
				MessageBox.Show(this, "纳税人识别号不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxNSRSBH.Focus();
				return;
			}
			Manager.Manager manager = Manager.Manager.GetManagerInstance();
			if(manager.AccountCount == 0)
				manager.LoadGroups();
			foreach(Account account in manager.AccountHashtable.Values)
				if(string.Compare(account.Nsrsbm, NSRSBH, true) == 0 || string.Compare(account.Dzbszhh, NSRSBH, true) == 0)
				{
					DialogResult = DialogResult.OK;
					return;
				}
			MessageBox.Show(this, "无效纳税人识别号！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			textBoxNSRSBH.SelectAll();
			textBoxNSRSBH.Focus();
		}
	}
}
