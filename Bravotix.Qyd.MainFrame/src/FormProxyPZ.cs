/*
 * Lists the current group's downloaded receipts for the chosen month, by send date, and prints the
 * checked ones account by account. Each print goes through a FormPZ that is never shown, so the
 * count is recorded the same way as when printing singly. The list then shows the row's updated
 * count and the result.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 代理批量打印电子缴款凭证：当前帐户组各帐户所选月份（按发出日期）下载的凭证，勾选后逐张像
	/// FormPZ 那样记录打印次数并打印到默认打印机。
	/// </summary>
	public class FormProxyPZ : Form
	{
		private Label labelMonth;
		private DateTimePicker dateTimePickerMonth;
		private ListView listViewPZ;
		private Button buttonPrint;
		private Button buttonClose;

		public FormProxyPZ()
		{
			InitializeComponent();
			// The date is set before ValueChanged is hooked, so construction does not fill the
			// list.
			dateTimePickerMonth.Value = Manager.Manager.GetManagerInstance().ServerDate;
			dateTimePickerMonth.ValueChanged += new EventHandler(dateTimePickerMonth_ValueChanged);
			// The same handler serves Load, so the list is filled for the server date before the
			// form shows.
			Load += new EventHandler(dateTimePickerMonth_ValueChanged);
		}

		private void InitializeComponent()
		{
			this.labelMonth = new Label();
			this.dateTimePickerMonth = new DateTimePicker();
			this.listViewPZ = new ListView();
			this.buttonPrint = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.labelMonth.Location = new Point(12, 14);
			this.labelMonth.Size = new Size(70, 20);
			this.labelMonth.Text = "发出月份：";
			this.dateTimePickerMonth.CustomFormat = "yyyy年M月";
			this.dateTimePickerMonth.Format = DateTimePickerFormat.Custom;
			this.dateTimePickerMonth.Location = new Point(86, 12);
			this.dateTimePickerMonth.ShowUpDown = true;
			this.dateTimePickerMonth.Size = new Size(120, 21);
			this.listViewPZ.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewPZ.CheckBoxes = true;
			this.listViewPZ.FullRowSelect = true;
			this.listViewPZ.Location = new Point(12, 42);
			this.listViewPZ.Size = new Size(576, 294);
			this.listViewPZ.View = View.Details;
			this.listViewPZ.Columns.Add("电子报税帐户", 120);
			this.listViewPZ.Columns.Add("帐户名称", 120);
			this.listViewPZ.Columns.Add("凭证号码", 100);
			this.listViewPZ.Columns.Add("合计金额", 80);
			this.listViewPZ.Columns.Add("打印次数", 60);
			this.listViewPZ.Columns.Add("结果", 90);
			this.buttonPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonPrint.Location = new Point(432, 348);
			this.buttonPrint.Text = "打印(&P)";
			this.buttonPrint.Click += new EventHandler(buttonPrint_Click);
			this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(513, 348);
			this.buttonClose.Text = "关闭(&C)";
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(600, 384);
			this.Controls.Add(this.labelMonth);
			this.Controls.Add(this.dateTimePickerMonth);
			this.Controls.Add(this.listViewPZ);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.buttonClose);
			this.MinimizeBox = false;
			this.Name = "FormProxyPZ";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "打印电子缴款凭证";
			this.ResumeLayout(false);
		}

		/// <summary>当前帐户组各帐户该月份的凭证</summary>
		private void dateTimePickerMonth_ValueChanged(object sender, EventArgs e)
		{
			Manager.Manager manager = Manager.Manager.GetManagerInstance();
			ArrayList accounts = new ArrayList(manager.CurrentGroup.Accounts.Values);
			accounts.Sort();
			listViewPZ.Items.Clear();
			foreach(Account account in accounts)
				foreach(DataRow row in manager.DataSetManager.DataTableReceivedList.Select("Dzbszhh='" + account.Dzbszhh.Replace("'", "''")
					+ "' AND HZLX='" + DataTableReceivedList.PZHZLX + "' AND " + StaticLib.GetMonthFilterString("FCRQ", dateTimePickerMonth.Value), "FCRQ ASC"))
				{
					ListViewItem item = new ListViewItem(new string[] { account.Dzbszhh, account.AccountName, row["PZHM"] as string,
						StaticLib.ToDecimal(row["ZJE"]).ToString("0.00"), StaticLib.ToInt(row["DYCS"]).ToString(), string.Empty });
					item.Tag = row;
					// Receipts never printed start checked; a count above zero starts unchecked.
					item.Checked = StaticLib.ToInt(row["DYCS"]) == 0;
					listViewPZ.Items.Add(item);
				}
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			if(listViewPZ.CheckedItems.Count == 0)
			{
				MessageBox.Show(this, "请勾选要打印的电子缴款凭证！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			Manager.Manager manager = Manager.Manager.GetManagerInstance();
			buttonPrint.Enabled = false;
			Cursor = Cursors.WaitCursor;
			try
			{
				foreach(ListViewItem item in listViewPZ.CheckedItems)
				{
					DataRow row = (DataRow)item.Tag;
					// The account is found again from the row's Dzbszhh, for its password and
					// received folder.
					Account account = manager.GetAccountByDzbszhh(row["Dzbszhh"] as string);
					if((account.Password == null || account.Password.Length == 0) && !FormAccountPassword.ValidateCAPassword(account, this, true))
					{
						item.SubItems[5].Text = "没有输入CA密码";
						continue;
					}
					FormPZ fpz = new FormPZ();
					// Without the viewer the whole loop stops here; the finally block still
					// restores the cursor and the button.
					if(!fpz.CAHostRegistered)
						return;
					fpz.Account = account;
					fpz.FileName = row["FILENAME"] as string;
					fpz.DataRow = row;
					fpz.DYCS = StaticLib.ToInt(row["DYCS"]);
					// PrintPZ(false) skips the printer dialog; a file that cannot be opened is
					// reported without printing.
					string error = fpz.LoadPZ() ? fpz.PrintPZ(false) : "无法打开凭证文件";
					fpz.Dispose();
					// The count is read back from the row, which RecordPrint updates only on
					// success.
					item.SubItems[4].Text = StaticLib.ToInt(row["DYCS"]).ToString();
					item.SubItems[5].Text = error == null ? "已打印" : error;
					listViewPZ.Refresh();
				}
			}
			finally
			{
				Cursor = Cursors.Default;
				buttonPrint.Enabled = true;
			}
		}
	}
}
