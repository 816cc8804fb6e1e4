/*
 * Lets the user tick which outbox rows of the account's filing month to send, and lets OK through
 * only after the checks. LoadRows keeps the matching rows in an array in list order, so list item
 * i always belongs to rows[i]. CheckSelection writes the ticks back to XZBZ before the Account
 * reports which rows are to be sent. OK closes with DialogResult.OK only when every check passes,
 * including any warnings the user accepts.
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
	/// 发送报表选择：当前帐户发件箱中申报月份（SBNY）的报表，勾选要发送的（发件箱行的 XZBZ）。
	/// 确定时检查选择：没有选中报表、报表版本已更新、错误检查（Account.ErrorCheck）不通过时不能
	/// 继续；重复申报（ReportSendCheck.CheckRepetition）时不能继续；警告检查（Account.WarningCheck）
	/// 由用户决定是否继续。
	/// </summary>
	public class FormZenmetorSendSelect : Form
	{
		private Label labelTitle;
		private CheckedListBox checkedListBoxZenmetor;
		private Button buttonSelectAll;
		private Button buttonSelectNone;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>发送报表的帐户，缺省为当前帐户</summary>
		public Account Account;
		/// <summary>列表中的发件箱行，与列表项一一对应</summary>
		private DataRow[] rows;

		public FormZenmetorSendSelect()
		{
			InitializeComponent();
			Account = Manager.Manager.GetManagerInstance().CurrentAccount;
			LoadRows();
		}

		private void InitializeComponent()
		{
			this.labelTitle = new Label();
			this.checkedListBoxZenmetor = new CheckedListBox();
			this.buttonSelectAll = new Button();
			this.buttonSelectNone = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelTitle.Location = new Point(12, 12);
			this.labelTitle.Size = new Size(456, 20);
			this.checkedListBoxZenmetor.CheckOnClick = true;
			this.checkedListBoxZenmetor.Location = new Point(12, 36);
			this.checkedListBoxZenmetor.Size = new Size(456, 220);
			this.buttonSelectAll.Location = new Point(12, 268);
			this.buttonSelectAll.Text = "全选(&A)";
			this.buttonSelectAll.Click += new EventHandler(buttonSelectAll_Click);
			this.buttonSelectNone.Location = new Point(93, 268);
			this.buttonSelectNone.Text = "全不选(&N)";
			this.buttonSelectNone.Click += new EventHandler(buttonSelectNone_Click);
			this.buttonOK.Location = new Point(312, 268);
			this.buttonOK.Text = "确定(&O)";
			this.buttonOK.Click += new EventHandler(buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(393, 268);
			this.buttonCancel.Text = "取消(&C)";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(480, 304);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.checkedListBoxZenmetor);
			this.Controls.Add(this.buttonSelectAll);
			this.Controls.Add(this.buttonSelectNone);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormZenmetorSendSelect";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "发送报表选择";
			this.ResumeLayout(false);
		}

		/// <summary>帐户发件箱中申报月份的报表，按代码排列，勾选为 XZBZ</summary>
		private void LoadRows()
		{
			labelTitle.Text = "请选择要发送的报表（申报月份：" + Account.SBNY.ToString("yyyy年M月") + "）：";
			DataTable table = Manager.Manager.GetManagerInstance().DataSetManager.DataTableToSendList;
			// Single quotes in Dzbszhh are doubled so the filter stays a valid expression; for
			// example, O'B becomes O''B. Sorting by SBXMDM fixes the row order that the list items
			// follow.
			rows = table.Select("Dzbszhh='" + Account.Dzbszhh.Replace("'", "''") + "' AND " + StaticLib.GetMonthFilterString("SBNY", Account.SBNY), "SBXMDM ASC");
			checkedListBoxZenmetor.Items.Clear();
			foreach(DataRow row in rows)
				checkedListBoxZenmetor.Items.Add(row["SBXMDM"] + " " + row["SBXMMC"] + "    税额：" + StaticLib.ToDecimal(row["SE"]).ToString("0.00") + "元",
					row["XZBZ"] is bool && (bool)row["XZBZ"]);
		}

		/// <summary>全部勾选或全部取消</summary>
		public void SetAllChecked(bool check)
		{
			for(int i = 0; i < checkedListBoxZenmetor.Items.Count; i++)
				checkedListBoxZenmetor.SetItemChecked(i, check);
		}

		/// <summary>
		/// 把勾选写入发件箱（XZBZ）并检查选中的报表能否发送：返回不能发送的原因；能发送时为 null。
		/// </summary>
		public string CheckSelection()
		{
			for(int i = 0; i < rows.Length; i++)
				rows[i]["XZBZ"] = checkedListBoxZenmetor.GetItemChecked(i);
			// The ticks are stored before this line because GetToSendRows reads the rows, not the
			// list.
			if(Account.GetToSendRows().Length == 0)
				return "请选择要发送的报表！";
			try
			{
				Account.CheckToSendSelect();
				Account.ErrorCheck(false);
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
				return ex.Message;
			}
			return null;
		}

		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			SetAllChecked(true);
		}

		private void buttonSelectNone_Click(object sender, EventArgs e)
		{
			SetAllChecked(false);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string error = CheckSelection();
			if(error != null)
			{
				MessageBox.Show(this, error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The first row whose repetition check returns false stops OK and keeps the dialog
			// open. The ticks already written to XZBZ remain.
			foreach(DataRow row in Account.GetToSendRows())
				if(!ReportSendCheck.CheckRepetition(this, row["SBXMDM"] as string))
					return;
			try
			{
				Account.WarningCheck();
			}
			catch(Exception ex)
			{
				// Warnings arrive as exceptions. No is the default button, and any answer other
				// than Yes keeps the dialog open.
				if(MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
