/*
 * Lists one account's notices from the shared received-list table and shows the selected notice in
 * an embedded UserControlHZ. Account must be set before Load; when it is null, or when no rows
 * match, the empty label takes the viewer's place. Each ListViewItem holds its DataRow in Tag,
 * which is how a selection reaches the data. Selecting an unread notice marks its row read, writes
 * the account's partition file and raises OnReceivedListChanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 公告栏：the notices (通知, receipts of type 2 and 7) the tax bureau sent the account, newest
	/// first, unread ones marked; the chosen notice is shown as the inbox shows it (UserControlHZ,
	/// with its attachment and feedback) and counts as read at once, as in the inbox. The main
	/// window opens it once at start and from 帮助 > 电子报税服务网站 > 公告栏.
	/// </summary>
	public class FormGongGaoLan : Form
	{
		private ListView listViewNotice;
		private ColumnHeader columnHeaderDate;
		private ColumnHeader columnHeaderHZHM;
		private ColumnHeader columnHeaderRead;
		private Splitter splitter1;
		private UserControlHZ userControlHZ;
		private Label labelEmpty;
		private Panel panelButtons;
		private Button buttonClose;

		/// <summary>公告所属的帐户</summary>
		public Account Account;

		/// <summary>一份公告读过（已保存），as the inbox's OnReceivedListChanged</summary>
		public event EventHandler OnReceivedListChanged;

		public FormGongGaoLan()
		{
			listViewNotice = new ListView();
			columnHeaderDate = new ColumnHeader();
			columnHeaderHZHM = new ColumnHeader();
			columnHeaderRead = new ColumnHeader();
			splitter1 = new Splitter();
			userControlHZ = new UserControlHZ();
			labelEmpty = new Label();
			panelButtons = new Panel();
			buttonClose = new Button();
			SuspendLayout();
			columnHeaderDate.Text = "发出日期";
			columnHeaderDate.Width = 140;
			columnHeaderHZHM.Text = "通知号码";
			columnHeaderHZHM.Width = 160;
			columnHeaderRead.Text = "已读";
			columnHeaderRead.Width = 60;
			listViewNotice.Columns.AddRange(new ColumnHeader[] { columnHeaderDate, columnHeaderHZHM, columnHeaderRead });
			listViewNotice.Dock = DockStyle.Top;
			listViewNotice.FullRowSelect = true;
			listViewNotice.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listViewNotice.HideSelection = false;
			listViewNotice.MultiSelect = false;
			listViewNotice.Height = 120;
			listViewNotice.View = View.Details;
			listViewNotice.SelectedIndexChanged += new EventHandler(listViewNotice_SelectedIndexChanged);
			splitter1.Dock = DockStyle.Top;
			userControlHZ.Dock = DockStyle.Fill;
			labelEmpty.Dock = DockStyle.Fill;
			labelEmpty.Text = "没有公告。";
			labelEmpty.TextAlign = ContentAlignment.MiddleCenter;
			labelEmpty.Visible = false;
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Dock = DockStyle.Right;
			buttonClose.Text = "关闭(&C)";
			panelButtons.Controls.Add(buttonClose);
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Height = 36;
			panelButtons.Padding = new Padding(6);
			CancelButton = buttonClose;
			ClientSize = new Size(600, 440);
			// Docked controls are laid out in reverse order of addition. The bottom panel and the
			// top list are placed first, then the splitter, and the Fill controls take the space
			// that is left.
			Controls.Add(userControlHZ);
			// userControlHZ and labelEmpty fill the same area; Load makes exactly one of them
			// visible.
			Controls.Add(labelEmpty);
			Controls.Add(splitter1);
			Controls.Add(listViewNotice);
			Controls.Add(panelButtons);
			MinimizeBox = false;
			Name = "FormGongGaoLan";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "公告栏";
			Load += new EventHandler(FormGongGaoLan_Load);
			ResumeLayout(false);
		}

		private void FormGongGaoLan_Load(object sender, EventArgs e)
		{
			listViewNotice.Items.Clear();
			if(Account != null)
			{
				Text = "公告栏 - " + Account.AccountName;
				DataTableReceivedList table = Manager.Manager.GetManagerInstance().DataSetManager.DataTableReceivedList;
				// Single quotes in Dzbszhh are doubled, as DataTable.Select expressions require.
				// Only types 2 and 7 are kept, and sorting by FCRQ descending puts the newest
				// notice first.
				foreach(DataRow row in table.Select("Dzbszhh='" + Account.Dzbszhh.Replace("'", "''") + "' AND (HZLX='2' OR HZLX='7')", "FCRQ DESC"))
				{
					// A READ value that is DBNull or not a bool counts as unread.
					bool read = row["READ"] is bool && (bool)row["READ"];
					// A FCRQ value that is not a DateTime shows as an empty date cell.
					ListViewItem item = new ListViewItem(new string[] {
						row["FCRQ"] is DateTime ? ((DateTime)row["FCRQ"]).ToString("yyyy-MM-dd HH:mm") : string.Empty,
						row["HZHM"] as string, read ? "是" : "否" });
					if(!read)
						item.Font = new Font(listViewNotice.Font, FontStyle.Bold);
					item.Tag = row;
					listViewNotice.Items.Add(item);
				}
			}
			bool empty = listViewNotice.Items.Count == 0;
			labelEmpty.Visible = empty;
			userControlHZ.Visible = !empty;
			// Selecting the first item raises SelectedIndexChanged, so the newest notice is shown,
			// and marked read if it was unread, as soon as the dialog opens.
			if(!empty)
				listViewNotice.Items[0].Selected = true;
		}

		private void listViewNotice_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndexChanged also fires when the old item is deselected, at which point
			// nothing is selected; that call is ignored.
			if(listViewNotice.SelectedItems.Count == 0)
				return;
			ListViewItem item = listViewNotice.SelectedItems[0];
			DataRow row = (DataRow)item.Tag;
			// A null FILENAME becomes an empty name, so the path is the folder itself and
			// File.Exists is false. The viewer then gets empty HTML, and LoadHZ is skipped.
			string file = Path.Combine(Account.ReceivedDirectory, row["FILENAME"] as string ?? string.Empty);
			userControlHZ.Account = Account;
			userControlHZ.HZLB = row["HZLX"] as string;
			userControlHZ.HZHM = row["HZHM"] as string;
			userControlHZ.HZFileName = file;
			userControlHZ.HZHTMLContent = File.Exists(file) ? Account.GetHZHTMLDocument(file, row["HZLX"] as string) : string.Empty;
			if(File.Exists(file))
				userControlHZ.LoadHZ();
			// The row is marked read even when its file is missing, so any selected notice counts
			// as read.
			if(!(row["READ"] is bool && (bool)row["READ"]))
			{
				row["READ"] = true;
				item.SubItems[2].Text = "是";
				item.Font = listViewNotice.Font;
				// The changed DataRow is written to disk before listeners are told about it.
				Account.SerializePartitionFile();
				if(OnReceivedListChanged != null)
					OnReceivedListChanged(this, EventArgs.Empty);
			}
		}
	}
}
