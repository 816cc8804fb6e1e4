/*
 * Shows the overview outbox for the current account: one clickable row per saved report of the
 * account's SBNY month, with a count line above. Rows come from DataTableToSendList, filtered by
 * UserControlToSendList.GetFilter and sorted by SBXMDM. UpdateToSendRows must be called again
 * whenever that table or the account's month changes. The button, the title link and each row only
 * re-raise their clicks through the three public events. The owner decides what to open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 帐户概况中的发件箱：当前帐户本申报年月（Account.SBNY）已填写、还未发送的报表，一份一行
	/// （UserControlToSendItem，点击修改：OnEditZenmetor，sender 是该行）；“填写申报表”（OnTianjbb）；
	/// 点击标题看发件箱（OnBrowseToSend）。
	/// </summary>
	public class UserControlToSend : UserControl
	{
		private Panel panelTitle;
		private LinkLabel linkLabelTitle;
		private Label labelMessage;
		private Panel panelItems;
		private ControlMetroButton buttonTianjbb;

		public event EventHandler OnTianjbb;
		public event EventHandler OnEditZenmetor;
		public event EventHandler OnBrowseToSend;

		public UserControlToSend()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.panelTitle = new Panel();
			this.linkLabelTitle = new LinkLabel();
			this.labelMessage = new Label();
			this.panelItems = new Panel();
			this.buttonTianjbb = new ControlMetroButton();
			this.panelTitle.SuspendLayout();
			this.SuspendLayout();
			this.linkLabelTitle.Font = new Font("宋体", 12F, FontStyle.Bold);
			this.linkLabelTitle.LinkColor = Color.White;
			this.linkLabelTitle.Location = new Point(56, 10);
			this.linkLabelTitle.Size = new Size(120, 24);
			this.linkLabelTitle.Text = "发件箱";
			this.linkLabelTitle.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelTitle_LinkClicked);
			this.panelTitle.BackColor = Color.FromArgb(77, 99, 132);
			this.panelTitle.Controls.Add(this.linkLabelTitle);
			this.panelTitle.Dock = DockStyle.Top;
			this.panelTitle.Height = 40;
			this.labelMessage.Dock = DockStyle.Top;
			this.labelMessage.ForeColor = Color.FromArgb(77, 99, 132);
			this.labelMessage.Height = 28;
			this.labelMessage.TextAlign = ContentAlignment.MiddleLeft;
			this.panelItems.AutoScroll = true;
			this.panelItems.Dock = DockStyle.Fill;
			this.panelItems.Padding = new Padding(16, 0, 16, 0);
			this.buttonTianjbb.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonTianjbb.Text = "填写申报表";
			this.buttonTianjbb.Location = new Point(600 - 92 - 16, 400 - 32 - 8);
			this.buttonTianjbb.Click += new EventHandler(buttonTianjbb_Click);
			this.BackColor = Color.White;
			this.Controls.Add(this.buttonTianjbb);
			this.Controls.Add(this.panelItems);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.panelTitle);
			this.Name = "UserControlToSend";
			this.Size = new Size(600, 400);
			this.panelTitle.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Read fresh on every use, so a change of current account is picked up at the next refresh
		/// without any stored state.
		/// </summary>
		private Account account
		{
			get { return Manager.Manager.GetManagerInstance().CurrentAccount; }
		}

		public void LoadAccountData()
		{
			UpdateToSendRows();
		}

		/// <summary>重新列出本申报年月发件箱中的报表</summary>
		public void UpdateToSendRows()
		{
			panelItems.SuspendLayout();
			foreach(Control control in panelItems.Controls)
				control.Dispose();
			panelItems.Controls.Clear();
			// With no account, the panel has already been emptied and the message cleared, so the
			// control shows blank.
			if(account == null)
			{
				labelMessage.Text = string.Empty;
				panelItems.ResumeLayout();
				return;
			}
			DataRow[] rows = Manager.Manager.GetManagerInstance().DataSetManager.DataTableToSendList.Select(
				UserControlToSendList.GetFilter(account.Dzbszhh, account.SBNY), "SBXMDM");
			labelMessage.Text = string.Format("    {0}已填写未发送的报表{1}份", account.SBNY.ToString("yyyy年M月"), rows.Length);
			// 停靠在顶部的控件后加的在上，所以倒着加入
			for(int i = rows.Length - 1; i >= 0; i--)
			{
				// A non-decimal SE, such as DBNull, is shown as 0.
				UserControlToSendItem item = new UserControlToSendItem(rows[i]["SBXMDM"] as string, rows[i]["SBXMMC"] as string,
					rows[i]["SE"] is decimal ? (decimal)rows[i]["SE"] : 0m);
				item.Dock = DockStyle.Top;
				item.Click += new EventHandler(item_Click);
				panelItems.Controls.Add(item);
			}
			panelItems.ResumeLayout();
		}

		/// <summary>
		/// The sender passed on is the UserControlToSendItem, so handlers can read its SBXMDM.
		/// </summary>
		private void item_Click(object sender, EventArgs e)
		{
			if(OnEditZenmetor != null)
				OnEditZenmetor(sender, e);
		}

		private void buttonTianjbb_Click(object sender, EventArgs e)
		{
			if(OnTianjbb != null)
				OnTianjbb(sender, e);
		}

		private void linkLabelTitle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if(OnBrowseToSend != null)
				OnBrowseToSend(sender, e);
		}
	}
}
