/*
 * Lists the items an account can file for its month and opens the one chosen. Account, SSSX and
 * the four handlers must be set before showing: Load reads Account and SSSX, and buttonOpen_Click
 * passes the handlers unchanged to ReportOpen.Show. Items with a non-empty Status are greyed and,
 * when chosen, only explained. A fillable item must pass the repetition and version checks before
 * the dialog hides itself and the item opens.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 填写申报表 / 填写涉税事项：the items the account files in its month
	/// (Account.GetValidZenmetorSetRowList: the declarations, or with SSSX the tax matters), each with
	/// its state (an empty Status: it can be filled in; else why not, e.g. 不在申报期; 已填写 when the
	/// outbox holds it). The chosen item is checked against a repeat filing and its saved version
	/// (ReportSendCheck) and opened by the opener (ReportOpen.Show) with the main window's handlers.
	/// </summary>
	public class FormNewZenmetor : Form
	{
		private Label labelTitle;
		private ListView listViewItems;
		private ColumnHeader columnHeaderSBXMDM;
		private ColumnHeader columnHeaderSBXMMC;
		private ColumnHeader columnHeaderStatus;
		private Button buttonOpen;
		private Button buttonCancel;

		/// <summary>涉税事项（否则为申报表）</summary>
		public bool SSSX;
		public Account Account;
		/// <summary>
		/// These handlers are passed on to ReportOpen.Show; this dialog never calls them itself.
		/// </summary>
		public EventHandler ReportSaveEventHandler;
		public GetCAPasswordEventHandler GetPassEventHandler;
		public GetCASignStringEventHandler GetSignEventHandler;
		public EventHandler SendReportEventHandler;

		public FormNewZenmetor()
		{
			labelTitle = new Label();
			listViewItems = new ListView();
			columnHeaderSBXMDM = new ColumnHeader();
			columnHeaderSBXMMC = new ColumnHeader();
			columnHeaderStatus = new ColumnHeader();
			buttonOpen = new Button();
			buttonCancel = new Button();
			SuspendLayout();
			labelTitle.Location = new Point(12, 10);
			labelTitle.Size = new Size(496, 20);
			columnHeaderSBXMDM.Text = "项目代码";
			columnHeaderSBXMDM.Width = 80;
			columnHeaderSBXMMC.Text = "申报项目";
			columnHeaderSBXMMC.Width = 300;
			columnHeaderStatus.Text = "状态";
			columnHeaderStatus.Width = 110;
			listViewItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			listViewItems.Columns.AddRange(new ColumnHeader[] { columnHeaderSBXMDM, columnHeaderSBXMMC, columnHeaderStatus });
			listViewItems.FullRowSelect = true;
			listViewItems.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listViewItems.HideSelection = false;
			listViewItems.Location = new Point(12, 34);
			listViewItems.MultiSelect = false;
			listViewItems.Size = new Size(496, 300);
			listViewItems.View = View.Details;
			// Double-click uses the open button's handler, so both paths go through the same
			// checks.
			listViewItems.DoubleClick += new EventHandler(buttonOpen_Click);
			buttonOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOpen.Location = new Point(352, 344);
			buttonOpen.Text = "填写(&O)";
			buttonOpen.Click += new EventHandler(buttonOpen_Click);
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(433, 344);
			buttonCancel.Text = "取消(&C)";
			// Enter opens the selected item.
			AcceptButton = buttonOpen;
			CancelButton = buttonCancel;
			ClientSize = new Size(520, 380);
			Controls.AddRange(new Control[] { labelTitle, listViewItems, buttonOpen, buttonCancel });
			MinimizeBox = false;
			Name = "FormNewZenmetor";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(FormNewZenmetor_Load);
			ResumeLayout(false);
		}

		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private void FormNewZenmetor_Load(object sender, EventArgs e)
		{
			Text = SSSX ? "填写涉税事项" : "填写申报表";
			labelTitle.Text = "[" + Account.AccountName + "] " + Account.SBNY.ToString("yyyy年M月") + (SSSX ? "可办理的涉税事项：" : "应申报的项目：");
			// The catalog version for the account's SWJGDM is used only to look up an item's name
			// when its row has no SBXMMC.
			string version = manager.GetVersion(Account.SWJGDM);
			ArrayList rows = Account.GetValidZenmetorSetRowList(SSSX);
			foreach(ZenmetorSetRow row in rows)
			{
				string name = row.SBXMMC != null && row.SBXMMC.Length > 0 ? row.SBXMMC : ZenmetorSetRow.GetSbxmmc(version, row.SBXMDM);
				// A non-empty Status is shown as it is; otherwise the item shows 已填写 when
				// IsZenmetorTX is true for its code, else 可填写. A row with an empty Status whose
				// item is already filled therefore shows 已填写 but can still be opened.
				string status = row.Status != null && row.Status.Length > 0 ? row.Status : (Account.IsZenmetorTX(row.SBXMDM) ? "已填写" : "可填写");
				ListViewItem item = new ListViewItem(new string[] { row.SBXMDM, name, status });
				item.Tag = row;
				// Only items with a Status are greyed; 已填写 items keep the normal colour.
				if(row.Status != null && row.Status.Length > 0)
					item.ForeColor = SystemColors.GrayText;
				listViewItems.Items.Add(item);
			}
			// The first item is preselected so Enter works right away; when the list is empty, the
			// title gets a hint instead.
			if(listViewItems.Items.Count > 0)
				listViewItems.Items[0].Selected = true;
			else
				labelTitle.Text += "没有。请在“帐户>申报项目设置”中选择要申报的项目。";
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			if(listViewItems.SelectedItems.Count == 0)
				return;
			ZenmetorSetRow row = (ZenmetorSetRow)listViewItems.SelectedItems[0].Tag;
			// For a blocked item, a message is built from its name column and its Status, and
			// nothing is opened.
			if(row.Status != null && row.Status.Length > 0)
			{
				MessageBox.Show(this, "[" + listViewItems.SelectedItems[0].SubItems[1].Text + "]" + row.Status + "！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// If either check fails, the method returns: CheckRepetition returning false or
			// CheckVersion returning an empty version keeps this dialog open.
			if(!ReportSendCheck.CheckRepetition(this, row.SBXMDM))
				return;
			string version = ReportSendCheck.CheckVersion(this, row);
			if(version.Length == 0)
				return;
			// Owner is saved before Hide, so the opener receives this dialog's owner rather than
			// the hidden dialog.
			IWin32Window owner = Owner;
			Hide();
			// DialogResult OK ends this dialog's modal loop once the handler returns.
			DialogResult = DialogResult.OK;
			ReportOpen.Show(owner, version, row.SBXMDM, ReportSaveEventHandler, GetPassEventHandler, GetSignEventHandler, SendReportEventHandler);
		}
	}
}
