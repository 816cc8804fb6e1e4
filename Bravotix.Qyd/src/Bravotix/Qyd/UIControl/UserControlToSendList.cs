/*
 * Implements the full outbox page for the current account, with a month picker, a read-only grid,
 * add, edit and delete. LoadAccountData fills the month combo and then calls UpdateSBNY.
 * UpdateSBNY binds the grid to a new DataViewManager filtered by GetFilter and sorted by SBXMDM.
 * UpdateToSendRows only refreshes an existing binding. Changing the combo writes account.SBNY and
 * rebinds. Delete removes the report's files, the table row, and the serialized partition file.
 * Every rebind or delete raises UpdateDeleteStatus, so the owner can update its delete command
 * using Count.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.WinControls;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 发件箱：当前帐户在申报年月（Account.SBNY，可在上方选择）已填写、还未发送的报表。
	/// 双击一行修改这份报表（OnEditZenmetor，SBXMDM 为它的代码），“填写申报表”填写新的报表（OnTianjbb），
	/// 删除（Delete 或 Delete 键）删去选中的报表和它的文件；行数变化时引发 UpdateDeleteStatus。
	/// </summary>
	public class UserControlToSendList : UserControl, IAccountControl
	{
		private ControlTitlePanel panelTitle;
		private Panel panelMonth;
		private Label labelMonth;
		private ComboBox comboBoxSBNY;
		private ControlMetroButton buttonTianjbb;
		private UserControlMailList dataGridToSend;
		private DataGridTableStyle dataGridTableStyle1;
		private DataGridNoActiveCellColumn dataGridTextBoxColumnSBXMDM;
		private DataGridNoActiveCellColumn dataGridTextBoxColumnSBXMMC;
		private DataGridNoActiveCellColumn dataGridTextBoxColumnSSQS;
		private DataGridNoActiveCellColumn dataGridTextBoxColumnSSQZ;
		private DataGridNoActiveCellColumn dataGridTextBoxColumnSE;
		private DataGridNoActiveCellColumn dataGridTextBoxColumnXGSJ;
		private ContextMenu contextMenu1;
		private MenuItem menuItemDelete;
		private Font titleFont;
		private SolidBrush titleBrush;

		/// <summary>要修改的报表的申报项目代码</summary>
		public string SBXMDM;

		public event EventHandler OnEditZenmetor;
		public event EventHandler OnTianjbb;
		public event EventHandler UpdateDeleteStatus;

		public UserControlToSendList()
		{
			InitializeComponent();
			dataGridToSend.OnDeleteRow += new EventHandler(dataGridToSend_OnDeleteRow);
			dataGridToSend.DoubleClick += new EventHandler(dataGridToSend_DoubleClick);
			dataGridToSend.MouseDown += new MouseEventHandler(dataGridToSend_MouseDown);
			panelTitle.Paint += new PaintEventHandler(panelTitle_Paint);
			Resize += new EventHandler(UserControlToSendList_Resize);
			// Created after InitializeComponent, so the control's inherited Font is available.
			// Disposed in Dispose with titleBrush.
			titleFont = new Font(Font.FontFamily.Name, 20, FontStyle.Bold, GraphicsUnit.Point);
			titleBrush = new SolidBrush(Color.FromArgb(43, 76, 102));
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				titleFont.Dispose();
				titleBrush.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panelTitle = new ControlTitlePanel();
			this.panelMonth = new Panel();
			this.labelMonth = new Label();
			this.comboBoxSBNY = new ComboBox();
			this.buttonTianjbb = new ControlMetroButton();
			this.dataGridToSend = new UserControlMailList();
			this.dataGridTableStyle1 = new DataGridTableStyle();
			this.dataGridTextBoxColumnSBXMDM = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnSBXMMC = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnSSQS = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnSSQZ = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnSE = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnXGSJ = new DataGridNoActiveCellColumn();
			this.contextMenu1 = new ContextMenu();
			this.menuItemDelete = new MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dataGridToSend)).BeginInit();
			this.panelMonth.SuspendLayout();
			this.SuspendLayout();
			this.panelTitle.Dock = DockStyle.Top;
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new Size(600, 48);
			this.labelMonth.Location = new Point(16, 10);
			this.labelMonth.Size = new Size(64, 20);
			this.labelMonth.Text = "申报年月";
			this.labelMonth.TextAlign = ContentAlignment.MiddleRight;
			this.comboBoxSBNY.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxSBNY.Location = new Point(84, 10);
			this.comboBoxSBNY.Size = new Size(120, 20);
			this.buttonTianjbb.Location = new Point(220, 4);
			this.buttonTianjbb.Text = "填写申报表";
			this.buttonTianjbb.Click += new EventHandler(buttonTianjbb_Click);
			this.panelMonth.BackColor = Color.White;
			this.panelMonth.Controls.Add(this.labelMonth);
			this.panelMonth.Controls.Add(this.comboBoxSBNY);
			this.panelMonth.Controls.Add(this.buttonTianjbb);
			this.panelMonth.Dock = DockStyle.Top;
			this.panelMonth.Height = 40;
			this.menuItemDelete.Index = 0;
			this.menuItemDelete.Text = "删除";
			this.menuItemDelete.Click += new EventHandler(menuItemDelete_Click);
			this.contextMenu1.MenuItems.AddRange(new MenuItem[] { this.menuItemDelete });
			this.dataGridToSend.BackgroundColor = Color.White;
			this.dataGridToSend.BorderStyle = BorderStyle.None;
			this.dataGridToSend.CaptionVisible = false;
			this.dataGridToSend.DataMember = "";
			this.dataGridToSend.Dock = DockStyle.Fill;
			this.dataGridToSend.HeaderForeColor = SystemColors.ControlText;
			this.dataGridToSend.Name = "dataGridToSend";
			this.dataGridToSend.ReadOnly = true;
			this.dataGridToSend.SelectedRowIndex = -1;
			this.dataGridToSend.TableStyles.AddRange(new DataGridTableStyle[] { this.dataGridTableStyle1 });
			this.dataGridTableStyle1.AlternatingBackColor = Color.LightCyan;
			this.dataGridTableStyle1.DataGrid = this.dataGridToSend;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
				this.dataGridTextBoxColumnSBXMDM, this.dataGridTextBoxColumnSBXMMC, this.dataGridTextBoxColumnSSQS,
				this.dataGridTextBoxColumnSSQZ, this.dataGridTextBoxColumnSE, this.dataGridTextBoxColumnXGSJ });
			this.dataGridTableStyle1.HeaderForeColor = SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "DataTableToSendList";
			this.dataGridTableStyle1.RowHeadersVisible = false;
			this.dataGridTextBoxColumnSBXMDM.HeaderText = "项目代码";
			this.dataGridTextBoxColumnSBXMDM.MappingName = "SBXMDM";
			this.dataGridTextBoxColumnSBXMDM.NullText = "";
			this.dataGridTextBoxColumnSBXMDM.Width = 70;
			this.dataGridTextBoxColumnSBXMMC.HeaderText = "申报项目";
			this.dataGridTextBoxColumnSBXMMC.MappingName = "SBXMMC";
			this.dataGridTextBoxColumnSBXMMC.NullText = "";
			this.dataGridTextBoxColumnSSQS.HeaderText = "所属期起";
			this.dataGridTextBoxColumnSSQS.MappingName = "SSQS";
			this.dataGridTextBoxColumnSSQS.NullText = "";
			this.dataGridTextBoxColumnSSQS.Width = 80;
			this.dataGridTextBoxColumnSSQZ.HeaderText = "所属期止";
			this.dataGridTextBoxColumnSSQZ.MappingName = "SSQZ";
			this.dataGridTextBoxColumnSSQZ.NullText = "";
			this.dataGridTextBoxColumnSSQZ.Width = 80;
			this.dataGridTextBoxColumnSE.Alignment = HorizontalAlignment.Right;
			this.dataGridTextBoxColumnSE.Format = "n";
			this.dataGridTextBoxColumnSE.HeaderText = "税额";
			this.dataGridTextBoxColumnSE.MappingName = "SE";
			this.dataGridTextBoxColumnSE.NullText = "";
			this.dataGridTextBoxColumnSE.Width = 100;
			this.dataGridTextBoxColumnXGSJ.HeaderText = "修改时间";
			this.dataGridTextBoxColumnXGSJ.MappingName = "XGSJ";
			this.dataGridTextBoxColumnXGSJ.NullText = "";
			this.dataGridTextBoxColumnXGSJ.Width = 140;
			this.BackColor = Color.White;
			this.Controls.Add(this.dataGridToSend);
			this.Controls.Add(this.panelMonth);
			this.Controls.Add(this.panelTitle);
			this.Name = "UserControlToSendList";
			this.Size = new Size(600, 400);
			((System.ComponentModel.ISupportInitialize)(this.dataGridToSend)).EndInit();
			this.panelMonth.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private Account account
		{
			get { return manager.CurrentAccount; }
		}

		/// <summary>发件箱显示的行：帐户 dzbszhh 在 sbny 那个月的报表</summary>
		public static string GetFilter(string dzbszhh, DateTime sbny)
		{
			return "Dzbszhh='" + (dzbszhh == null ? string.Empty : dzbszhh.Replace("'", "''")) + "' AND "
				+ StaticLib.GetMonthFilterString("SBNY", sbny);
		}

		/// <summary>显示的报表份数</summary>
		public int Count
		{
			get { return dataGridToSend.Count; }
		}

		public void LoadAccountData()
		{
			if(account == null)
				return;
			// The handler is detached while the combo is filled and its selection is set.
			// Otherwise selecting an item would write account.SBNY back and rebind once per
			// change.
			comboBoxSBNY.SelectedIndexChanged -= new EventHandler(comboBoxSBNY_SelectedIndexChanged);
			comboBoxSBNY.Items.Clear();
			ArrayList months = manager.DataSetManager.DataTableToSendList.GetBaosyf(manager.ServerDate);
			foreach(string month in months)
				comboBoxSBNY.Items.Add(month);
			string current = account.SBNY.ToString("yyyy年M月");
			// The account's month may not be among the months GetBaosyf returns, so it is added to
			// make sure it can be selected.
			if(comboBoxSBNY.Items.IndexOf(current) < 0)
				comboBoxSBNY.Items.Add(current);
			comboBoxSBNY.SelectedItem = current;
			comboBoxSBNY.SelectedIndexChanged += new EventHandler(comboBoxSBNY_SelectedIndexChanged);
			UpdateSBNY();
		}

		/// <summary>帐户的申报年月改变：按新的月份列出报表</summary>
		public void UpdateSBNY()
		{
			if(account == null)
				return;
			string current = account.SBNY.ToString("yyyy年M月");
			if(comboBoxSBNY.Items.IndexOf(current) < 0)
				comboBoxSBNY.Items.Add(current);
			// The selection is set only when it differs, with the handler detached, so UpdateSBNY
			// can be called from outside without feeding back into account.SBNY.
			if(!current.Equals(comboBoxSBNY.SelectedItem))
			{
				comboBoxSBNY.SelectedIndexChanged -= new EventHandler(comboBoxSBNY_SelectedIndexChanged);
				comboBoxSBNY.SelectedItem = current;
				comboBoxSBNY.SelectedIndexChanged += new EventHandler(comboBoxSBNY_SelectedIndexChanged);
			}
			// A new DataViewManager is built on each call. The filter and sort apply only to this
			// grid's binding and not to other views of the shared DataSet.
			DataViewManager dvm = new DataViewManager(manager.DataSetManager);
			dvm.DataViewSettings["DataTableToSendList"].RowFilter = GetFilter(account.Dzbszhh, account.SBNY);
			dvm.DataViewSettings["DataTableToSendList"].Sort = "SBXMDM";
			dataGridToSend.SetDataBinding(dvm, "DataTableToSendList");
			dataGridToSend.RefreshSelect();
			// Recomputes the SBXMMC width, because the new row count can show or hide the vertical
			// scrollbar.
			UserControlToSendList_Resize(null, null);
			RaiseUpdateDeleteStatus();
		}

		/// <summary>发件箱的行有增删：重读并选中当前行</summary>
		public void UpdateToSendRows()
		{
			// An empty DataMember means UpdateSBNY has never bound the grid, so there is nothing
			// to refresh yet.
			if(dataGridToSend.DataMember.Length == 0)
				return;
			RefreshDataBinding();
			RaiseUpdateDeleteStatus();
		}

		public void RefreshDataBinding()
		{
			dataGridToSend.RefreshDataBinding();
		}

		public void RefreshSelect()
		{
			dataGridToSend.RefreshSelect();
		}

		private void RaiseUpdateDeleteStatus()
		{
			if(UpdateDeleteStatus != null)
				UpdateDeleteStatus(this, EventArgs.Empty);
		}

		private DataRow CurrentRow
		{
			get
			{
				if(dataGridToSend.DataMember.Length == 0 || dataGridToSend.Count == 0)
					return null;
				// Asks for the CurrencyManager with the same DataSource and DataMember pair the
				// grid was bound with, so Position and Current follow the grid's selected row.
				CurrencyManager cm = (CurrencyManager)dataGridToSend.BindingContext[dataGridToSend.DataSource, dataGridToSend.DataMember];
				return cm.Position < 0 ? null : ((DataRowView)cm.Current).Row;
			}
		}

		/// <summary>删除选中的报表：它在发件箱中的文件和行</summary>
		public void Delete()
		{
			DataRow row = CurrentRow;
			if(row == null)
				return;
			// In share mode the account must first be switched to this machine. If another user
			// holds it, nothing is deleted.
			if(manager.ShareModel && !manager.ProxyManager.SwitchAccount(Environment.MachineName, account.Dzbszhh, "删除发件箱报表"))
			{
				MessageBox.Show(this, "该帐户正被其他用户打开！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// The code and month are read before the confirmation box, because they are needed
			// afterwards to locate the report's files.
			string sbxmdm = row["SBXMDM"] as string;
			DateTime sbny = (DateTime)row["SBNY"];
			// The second button, No, is the default, so pressing Enter does not delete.
			if(MessageBox.Show(this, "是否删除" + sbxmdm + " " + row["SBXMMC"] + "？", Application.ProductName,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;
			// A failure while deleting the files is only logged. The row is still removed below,
			// so the outbox drops the entry either way.
			try
			{
				SbxmBase sbxm = SbxmBase.GetSbxmBase(account.GetToSendZenmetorVersion(sbxmdm, sbny), sbxmdm);
				if(sbxm != null)
				{
					account.InitializeSbxmBase(sbxm, sbxmdm, FolderType.ToSend);
					sbxm.NsrEnvironment.SBNY = sbny;
					sbxm.DeleteToSendSbxm();
					// Left undisposed, as the opener leaves its forms: the pages are the part's shared instances.
				}
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("删除发件箱报表" + sbxmdm + "的文件：" + ex.ToString());
			}
			// The row is removed from the table itself, not the view, then the account state is
			// serialized, and the grid is refreshed. The refresh also raises UpdateDeleteStatus.
			row.Table.Rows.Remove(row);
			account.SerializePartitionFile();
			UpdateToSendRows();
		}

		private void menuItemDelete_Click(object sender, EventArgs e)
		{
			Delete();
		}

		private void dataGridToSend_OnDeleteRow(object sender, EventArgs e)
		{
			Delete();
		}

		private void dataGridToSend_MouseDown(object sender, MouseEventArgs e)
		{
			// The context menu is attached only when a row is selected, so right-clicking empty
			// grid space shows no Delete.
			if(e.Button == MouseButtons.Right)
				dataGridToSend.ContextMenu = dataGridToSend.SelectedRowIndex == -1 ? null : contextMenu1;
		}

		private void dataGridToSend_DoubleClick(object sender, EventArgs e)
		{
			DataRow row = CurrentRow;
			if(row == null)
				return;
			SBXMDM = row["SBXMDM"] as string;
			if(OnEditZenmetor != null)
				OnEditZenmetor(this, e);
		}

		private void buttonTianjbb_Click(object sender, EventArgs e)
		{
			if(OnTianjbb != null)
				OnTianjbb(sender, e);
		}

		private void comboBoxSBNY_SelectedIndexChanged(object sender, EventArgs e)
		{
			// 改变帐户的申报年月；帐户的 OnSBNYSelectChanged 使主窗口调用 UpdateSBNY
			DateTime sbny = DateTime.ParseExact(comboBoxSBNY.SelectedItem as string, "yyyy年M月", null);
			if(sbny != account.SBNY)
				account.SBNY = sbny;
			UpdateSBNY();
		}

		private void UserControlToSendList_Resize(object sender, EventArgs e)
		{
			// SBXMMC takes whatever width the other five columns leave, with a minimum of 150. For
			// example, a 600-pixel grid minus 70, 80, 80, 100 and 140 leaves 130, which is raised
			// to 150.
			int width = dataGridToSend.Width - dataGridTextBoxColumnSBXMDM.Width - dataGridTextBoxColumnSSQS.Width
				- dataGridTextBoxColumnSSQZ.Width - dataGridTextBoxColumnSE.Width - dataGridTextBoxColumnXGSJ.Width;
			if(dataGridToSend.VerticalScrollBarVisible)
				width -= SystemInformation.VerticalScrollBarWidth;
			dataGridTextBoxColumnSBXMMC.Width = width < 150 ? 150 : width;
		}

		private void panelTitle_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawImage(Resources.DataFolder, 16, 8, 32, 32);
			e.Graphics.DrawString("发件箱", titleFont, titleBrush, new RectangleF(52, 10, Width - 36, 48));
		}
	}
}
