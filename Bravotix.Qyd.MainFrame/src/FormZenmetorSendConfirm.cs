/*
 * Shows the current account's rows selected for sending, each with its tax amount, plus a total.
 * The result comes from the buttons' DialogResult values alone, with no handlers. The constructor
 * reads the Manager's CurrentAccount once, so the list reflects the selection at the moment the
 * form is created.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 发送确认：列出当前帐户选中发送的报表（发件箱中申报月份 XZBZ 为 true 的行）和税额合计，
	/// “发送”继续（OK），“取消”不发送。
	/// </summary>
	public class FormZenmetorSendConfirm : Form
	{
		private Label labelTitle;
		private ListBox listBoxZenmetor;
		private Label labelTotal;
		private Button buttonOK;
		private Button buttonCancel;

		public FormZenmetorSendConfirm()
		{
			InitializeComponent();
			Account account = Manager.Manager.GetManagerInstance().CurrentAccount;
			labelTitle.Text = account.AccountName + "（" + account.Dzbszhh + "）的以下报表将发送到税务机关：";
			decimal total = 0m;
			foreach(DataRow row in account.GetToSendRows())
			{
				decimal se = StaticLib.ToDecimal(row["SE"]);
				total += se;
				listBoxZenmetor.Items.Add(row["SBXMDM"] + " " + row["SBXMMC"] + "    税额：" + se.ToString("0.00") + "元");
			}
			labelTotal.Text = "共" + listBoxZenmetor.Items.Count + "张报表，税额合计：" + total.ToString("0.00") + "元。确定发送吗？";
		}

		private void InitializeComponent()
		{
			this.labelTitle = new Label();
			this.listBoxZenmetor = new ListBox();
			this.labelTotal = new Label();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelTitle.Location = new Point(12, 12);
			this.labelTitle.Size = new Size(456, 20);
			this.listBoxZenmetor.Location = new Point(12, 36);
			this.listBoxZenmetor.Size = new Size(456, 180);
			this.labelTotal.Location = new Point(12, 224);
			this.labelTotal.Size = new Size(456, 20);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(312, 252);
			this.buttonOK.Text = "发送(&S)";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(393, 252);
			this.buttonCancel.Text = "取消(&C)";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(480, 288);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.listBoxZenmetor);
			this.Controls.Add(this.labelTotal);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormZenmetorSendConfirm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "发送确认";
			this.ResumeLayout(false);
		}
	}
}
