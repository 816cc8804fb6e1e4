/*
 * Shows the current account's received items in a grid, with a detail pane below a splitter and a
 * painted title panel above. LoadAccountData binds the grid through a DataViewManager over the
 * manager's shared DataSet, filtered to the account and sorted newest FCRQ first. Whenever the
 * selection moves, RefreshReceiveContent copies the current row's file, type, number and HTML into
 * the public HZ fields and pushes them into userControlHZ. An unread row becomes read either five
 * seconds after it is painted as selected, because the cell formatter arms the timer, or at once
 * on double-click. Both read paths, like deletion, first need SwitchAccount to succeed when share
 * mode is on, then save the partition file.
 */
namespace Bravotix.Qyd.UIControl 
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Bravotix.Qyd.Manager;
	using Bravotix.Qyd.WinControls;

	/// <summary>
	/// Summary description for UserControlReceivedList.
	/// </summary>
	public class UserControlReceivedList : System.Windows.Forms.UserControl, IAccountControl
	{
		private MenuItem menuItemDeleteReceivedItem;
		private const int hzhmColumnIndex = 1;
		/// <summary>
		/// The HZ fields hold the selected row's detail; RefreshReceiveContent fills them and
		/// RefreshRecievedRow copies them into userControlHZ.
		/// </summary>
		public string HZHTMLContent;
		public string HZFileName;
		public string HZLB;
		public string HZHM;

		private System.Windows.Forms.ContextMenu contextMenu1;
		private Bravotix.Qyd.WinControls.UserControlMailList dataGrid1;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnREAD;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnHZHM;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnLB;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSBNY;		
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnFCRQ;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSDSJ;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnERRCOUNT;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSBXH;
		private Bravotix.Qyd.UIControl.UserControlHZ userControlHZ;
		private System.Windows.Forms.Splitter split;
		private ControlTitlePanel panelTitle;
		private System.Windows.Forms.Timer timerNewMail;
		private System.ComponentModel.Container components = null;
		private SolidBrush errorBrush = new SolidBrush(Color.Red);
		private SolidBrush linkBrush = new SolidBrush(Color.Blue);
		/// <summary>
		/// Account number the grid was last bound for; LoadAccountData compares it with the current
		/// account to decide whether to rebind.
		/// </summary>
		private string dzbszhh = string.Empty;
		/// <summary>
		/// Row index last handled by MouseUp; -1 means none, and resetting it to -1 makes the next
		/// click reload the detail pane even on the same row.
		/// </summary>
		private int selectedRowIndex = -1;
		/// <summary>
		/// Set by MouseMove to the hovered SBXH cell's text, so OnNavigateToSentRow handlers can
		/// read it.
		/// </summary>
		public string SBXH;
		/// <summary>
		/// Title lines drawn by panelTitle_Paint, rebuilt in LoadAccount from the account's WZ
		/// data.
		/// </summary>
		private string phone = string.Empty;
		private string company = string.Empty;

		public UserControlReceivedList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Every column routes its per-cell formatting through FormatGridCells, which tells
			// columns apart by e.Column.
			this.dataGridTextBoxColumnREAD.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
			this.dataGridTextBoxColumnHZHM.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
			this.dataGridTextBoxColumnLB.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
			this.dataGridTextBoxColumnSBNY.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
			this.dataGridTextBoxColumnFCRQ.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
			this.dataGridTextBoxColumnSDSJ.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
			this.dataGridTextBoxColumnERRCOUNT.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
			this.dataGridTextBoxColumnSBXH.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
			this.dataGridTextBoxColumnREAD.Alignment = HorizontalAlignment.Center;
			this.dataGridTextBoxColumnHZHM.Alignment = HorizontalAlignment.Center;
			this.dataGridTextBoxColumnLB.Alignment = HorizontalAlignment.Center;
			this.dataGridTextBoxColumnSBNY.Alignment = HorizontalAlignment.Center;
			this.dataGridTextBoxColumnFCRQ.Alignment = HorizontalAlignment.Center;
			this.dataGridTextBoxColumnSDSJ.Alignment = HorizontalAlignment.Center;
			this.dataGridTextBoxColumnERRCOUNT.Alignment = HorizontalAlignment.Center;
			this.dataGridTextBoxColumnSBXH.Alignment = HorizontalAlignment.Center;
			// These widths override the designer's 75; HZHM is left out because
			// UserControlReceivedList_Resize gives it whatever width remains.
			this.dataGridTextBoxColumnREAD.Width = 60;
			this.dataGridTextBoxColumnFCRQ.Width = 130;
			this.dataGridTextBoxColumnLB.Width = 85;
			this.dataGridTextBoxColumnSDSJ.Width = 130;
			this.dataGridTextBoxColumnERRCOUNT.Width = 70;
			this.dataGridTextBoxColumnSBXH.Width = 100;

			this.dataGrid1.OnDeleteRow += new EventHandler(dataGrid1_OnDeleteRow);
			this.dataGrid1.OnNavigateRow += new EventHandler(dataGrid1_OnNavigateRow);
			this.dataGrid1.MouseMove += new MouseEventHandler(dataGrid1_MouseMove);
			this.dataGrid1.DoubleClick += new EventHandler(dataGrid1_DoubleClick);
			this.Resize += new EventHandler(UserControlReceivedList_Resize);
			// The timer starts disabled; FormatGridCells arms it when the selected row is unread
			// and each tick disables it again, so it acts as a one-shot 5-second delay.
			this.timerNewMail = new Timer();
			this.timerNewMail.Interval = 5000;
			this.timerNewMail.Enabled = false;
			this.timerNewMail.Tick += new EventHandler(timerNewMail_Tick);
			this.panelTitle.Paint +=new PaintEventHandler(panelTitle_Paint);
			// Title font and brush belong to this control and are released in Dispose.
			this.titleFont = new Font(this.Font.FontFamily.Name, 20, FontStyle.Bold, GraphicsUnit.Point);
			this.titleBrush = new SolidBrush(Color.FromArgb(43,76,102));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				this.titleFont.Dispose();
				this.titleBrush.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTitle = new Bravotix.Qyd.UIControl.ControlTitlePanel();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItemDeleteReceivedItem = new System.Windows.Forms.MenuItem();
			this.dataGrid1 = new Bravotix.Qyd.WinControls.UserControlMailList();
			this.split = new System.Windows.Forms.Splitter();
			this.userControlHZ = new Bravotix.Qyd.UIControl.UserControlHZ();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnREAD = new DataGridFormattableTextBoxColumn(0);
			this.dataGridTextBoxColumnHZHM = new DataGridFormattableTextBoxColumn(1);
			this.dataGridTextBoxColumnLB = new DataGridFormattableTextBoxColumn(2);
			this.dataGridTextBoxColumnSBNY = new DataGridFormattableTextBoxColumn(3);
			this.dataGridTextBoxColumnFCRQ = new DataGridFormattableTextBoxColumn(6);
			this.dataGridTextBoxColumnSDSJ = new DataGridFormattableTextBoxColumn(7);
			this.dataGridTextBoxColumnERRCOUNT = new DataGridFormattableTextBoxColumn(4);
			this.dataGridTextBoxColumnSBXH = new DataGridFormattableTextBoxColumn(8);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemDeleteReceivedItem});
			// 
			// menuItemDeleteReceivedItem
			// 
			this.menuItemDeleteReceivedItem.Index = 0;
			this.menuItemDeleteReceivedItem.Text = "删除";
			this.menuItemDeleteReceivedItem.Click += new System.EventHandler(this.menuItemDeleteReceivedItem_Click);
			// 
			// dataGrid1
			// 
			this.dataGrid1.BackgroundColor = System.Drawing.Color.White;
			this.dataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ReadOnly = true;
			this.dataGrid1.SelectedRowIndex = -1;
			this.dataGrid1.Size = new System.Drawing.Size(544, 248);
			this.dataGrid1.TabIndex = 0;
			this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								  this.dataGridTableStyle1});
			this.dataGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid1_MouseDown);
			this.dataGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGrid1_MouseUp);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.LightCyan;
			this.dataGridTableStyle1.DataGrid = this.dataGrid1;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumnREAD,
																												  this.dataGridTextBoxColumnHZHM,
																												  this.dataGridTextBoxColumnLB,
																												  this.dataGridTextBoxColumnSBNY,
																												  this.dataGridTextBoxColumnERRCOUNT,
																												  this.dataGridTextBoxColumnFCRQ,
																												  this.dataGridTextBoxColumnSDSJ,
																												  this.dataGridTextBoxColumnSBXH});
			this.dataGridTableStyle1.HeaderBackColor = System.Drawing.SystemColors.Control;
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "";
			this.dataGridTableStyle1.RowHeadersVisible = false;
			// 
			// dataGridTextBoxColumnREAD
			// 
			this.dataGridTextBoxColumnREAD.Format = "";
			this.dataGridTextBoxColumnREAD.FormatInfo = null;
			this.dataGridTextBoxColumnREAD.HeaderText = "已读";
			this.dataGridTextBoxColumnREAD.MappingName = "";
			this.dataGridTextBoxColumnREAD.NullText = "";
			this.dataGridTextBoxColumnREAD.Width = 75;
			// 
			// dataGridTextBoxColumnHZHM
			// 
			this.dataGridTextBoxColumnHZHM.Format = "";
			this.dataGridTextBoxColumnHZHM.FormatInfo = null;
			this.dataGridTextBoxColumnHZHM.HeaderText = "回执号码";
			this.dataGridTextBoxColumnHZHM.MappingName = "";
			this.dataGridTextBoxColumnHZHM.NullText = "";
			this.dataGridTextBoxColumnHZHM.Width = 75;
			// 
			// dataGridTextBoxColumnSBXH
			// 
			this.dataGridTextBoxColumnSBXH.NullText = "";
			this.dataGridTextBoxColumnSBXH.HeaderText = "申报号码";
			// 
			// dataGridTextBoxColumnLB
			// 
			this.dataGridTextBoxColumnLB.Format = "";
			this.dataGridTextBoxColumnLB.FormatInfo = null;
			this.dataGridTextBoxColumnLB.HeaderText = "回执类别";
			this.dataGridTextBoxColumnLB.MappingName = "";
			this.dataGridTextBoxColumnLB.NullText = "";
			this.dataGridTextBoxColumnLB.Width = 75;
			// 
			// dataGridTextBoxColumnSBNY
			// 
			this.dataGridTextBoxColumnSBNY.Format = "y";
			this.dataGridTextBoxColumnSBNY.FormatInfo = null;
			this.dataGridTextBoxColumnSBNY.HeaderText = "申报年月";
			this.dataGridTextBoxColumnSBNY.MappingName = "";
			this.dataGridTextBoxColumnSBNY.NullText = "";
			this.dataGridTextBoxColumnSBNY.Width = 75;
			// 
			// dataGridTextBoxColumnFCRQ
			// 
			this.dataGridTextBoxColumnFCRQ.Format = "";
			this.dataGridTextBoxColumnFCRQ.FormatInfo = null;
			this.dataGridTextBoxColumnFCRQ.HeaderText = "发出时间";
			this.dataGridTextBoxColumnFCRQ.MappingName = "";
			this.dataGridTextBoxColumnFCRQ.NullText = "";
			this.dataGridTextBoxColumnFCRQ.Width = 75;
			// 
			// dataGridTextBoxColumnSDSJ
			// 
			this.dataGridTextBoxColumnSDSJ.Format = "";
			this.dataGridTextBoxColumnSDSJ.FormatInfo = null;
			this.dataGridTextBoxColumnSDSJ.HeaderText = "收到时间";
			this.dataGridTextBoxColumnSDSJ.MappingName = "";
			this.dataGridTextBoxColumnSDSJ.NullText = "";
			this.dataGridTextBoxColumnSDSJ.Width = 75;
			// 
			// dataGridTextBoxColumnERRCOUNT
			// 
			this.dataGridTextBoxColumnERRCOUNT.Format = "";
			this.dataGridTextBoxColumnERRCOUNT.FormatInfo = null;
			this.dataGridTextBoxColumnERRCOUNT.HeaderText = "失败数";
			this.dataGridTextBoxColumnERRCOUNT.MappingName = "";
			this.dataGridTextBoxColumnERRCOUNT.NullText = "";
			this.dataGridTextBoxColumnERRCOUNT.Width = 75;
			// 
			// panelTitle
			// 
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(368, 48);
			// 
			// userControlHZ
			// 
			this.userControlHZ.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userControlHZ.Size = new System.Drawing.Size(581, 195);
			// 
			// split
			// 
			this.split.Dock = System.Windows.Forms.DockStyle.Top;
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Top;
			// 
			// UserControlReceivedList
			// 
			this.Controls.Add(this.userControlHZ);
			this.Controls.Add(this.split);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.panelTitle);
			this.Name = "UserControlReceivedList";
			this.Size = new System.Drawing.Size(544, 248);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public void Delete()
		{
			// Reuses the context-menu handler; null sender and args are fine because the handler
			// reads neither.
			menuItemDeleteReceivedItem_Click(null, null);
		}

		public void Print()
		{
			if (this.userControlHZ.WebBrowser != null && this.userControlHZ.WebBrowser.Document != null)
			{
				object o = null;
				this.userControlHZ.WebBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINTPREVIEW, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref o, ref o);
			}
		}

		private void menuItemDeleteReceivedItem_Click(object sender, System.EventArgs e)
		{
			// An empty DataMember means the grid is unbound, so there is no current row to delete.
			if (this.dataGrid1.DataMember == String.Empty)
				return;

			//是否共享模式
			if (manager.ShareModel && 
				!manager.ProxyManager.SwitchAccount(Environment.MachineName, this.account.Dzbszhh, "删除邮件"))
			{
				// Reached when share mode is on and SwitchAccount refuses this machine the
				// account; nothing is deleted.
				MessageBox.Show(this, "该帐户正被其他用户打开！", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			BindingManagerBase bmb = this.dataGrid1.BindingContext[this.dataGrid1.DataSource, this.dataGrid1.DataMember];

			// The key is read before the prompt, so it names the row that was current when the
			// command was given.
			string hzhm = ((DataRowView)bmb.Current).Row["HZHM"] as string;

			// Button2 makes No the default answer.
			if (MessageBox.Show(this, "是否删除邮件？", System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// After deleting: save, rebind, re-sync the grid's selection, and reload the
				// detail pane, which clears if no row remains.
				account.DeleteReceivedRow(hzhm);
				account.SerializePartitionFile();
				RefreshDataBinding();
				dataGrid1.RefreshSelect();
				RefreshReceiveContent();
			}
		}

		#region 属性
		/// <summary>
		/// Both look up the manager singleton on every access, so account reflects whichever
		/// account is current at the moment of the call.
		/// </summary>
		private Manager manager
		{
			get
			{
				return Manager.GetManagerInstance();
			}
		}

		private Account account
		{
			get
			{
				return Manager.GetManagerInstance().CurrentAccount;
			}
		}

		public DataSet DataSetManager
		{
			get 
			{
				return Manager.GetManagerInstance().DataSetManager;
			}
		}
		#endregion

		#region 方法
		public void DeActive()
		{
			if (this.timerNewMail.Enabled)
				this.timerNewMail.Enabled = false;	
		}

		public void Initialize()
		{
			// A DataGrid table style applies only when its MappingName equals the bound table's
			// name, so this must run before LoadAccount binds DataTableReceivedList.
			this.dataGridTableStyle1.MappingName = "DataTableReceivedList";
			this.dataGridTextBoxColumnREAD.MappingName = "READString";
			this.dataGridTextBoxColumnHZHM.MappingName = "HZHM";
			this.dataGridTextBoxColumnLB.MappingName = "HZLXMC";
			this.dataGridTextBoxColumnSBNY.MappingName = "SBNY";
			this.dataGridTextBoxColumnFCRQ.MappingName = "FCRQ";
			this.dataGridTextBoxColumnSDSJ.MappingName = "SDRQ";
			this.dataGridTextBoxColumnSBXH.MappingName = "SBXH";
			this.dataGridTextBoxColumnERRCOUNT.MappingName = "ERRCOUNTString";
		}

		public void UnInitialize()
		{
			// With DataMember empty, Delete and timer ticks do nothing and the next
			// LoadAccountData rebinds.
			this.dataGrid1.DataMember = String.Empty;
		}

		public void RefreshSelect()
		{
			this.dataGrid1.RefreshSelect();
			this.RefreshReceiveContent();
		}

		public void LoadAccountData()
		{
			// Switching accounts clears the binding so the block below rebinds with the new
			// account's filter; the same account keeps its binding and position.
			if (this.dzbszhh != this.account.Dzbszhh)
			{
				this.dataGrid1.DataMember = String.Empty;
				this.dzbszhh = this.account.Dzbszhh;
			}
			if (this.dataGrid1.DataMember == String.Empty)
			{
				this.LoadAccount();
			}
			this.dataGrid1.RefreshSelect();
			this.RefreshReceiveContent();
		}

		private void LoadAccount()
		{
			// Labels are rebuilt on every load so text from a previous account does not
			// accumulate; WZ details are appended only when present.
			this.phone = "咨询服务热线电话：";
			this.company = "服务公司：";
			if (this.account.WZ != null)
			{
				this.phone += this.account.WZ.RXDH;
				this.company += this.account.WZ.WZMC;
			}
			// maxWidth is the wider measured label plus 16 pixels, so panelTitle_Paint can start
			// both lines at one x; widths of 180 and 150 give 196.
			size1 = Graphics.FromHwnd(this.Handle).MeasureString(phone, this.Font);
			size2 = Graphics.FromHwnd(this.Handle).MeasureString(company, this.Font);
			maxWidth = size1.Width > size2.Width ? size1.Width : size2.Width;
			maxWidth += 16;
			
			// Reset so the first click after rebinding reloads the detail, and stop any pending
			// mark-as-read from the previous list.
			this.selectedRowIndex = -1;

			this.timerNewMail.Enabled = false;
			// Shows only this account's rows and excludes HZHL values '8' and '5'; the account
			// number is formatted straight into the filter text.
			const string rowFilter = "Dzbszhh='{0}' AND HZLX<>'8' AND HZLX<>'5'";
			string rowFilterName = String.Format(rowFilter, account.Dzbszhh);
			// A fresh DataViewManager per load keeps this filter and sort in its own view settings
			// rather than in the tables' default views.
			DataViewManager dataViewManager = new DataViewManager(this.DataSetManager);
			dataViewManager.DataViewSettings["DataTableReceivedList"].RowFilter = rowFilterName;
			dataViewManager.DataViewSettings["DataTableReceivedList"].Sort = "FCRQ DESC";
			this.dataGrid1.SetDataBinding(dataViewManager, "DataTableReceivedList");
			CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[this.dataGrid1.DataSource, this.dataGrid1.DataMember];
			// With no rows no selection event follows, so the HTML is cleared and pushed to the
			// detail pane here; the other HZ fields keep their earlier values.
			if (cm.Count == 0)
			{
				this.HZHTMLContent = String.Empty;
				this.RefreshRecievedRow();
			}
			// Re-size the HZHM column, since the new row count may show or hide the vertical
			// scrollbar.
			this.UserControlReceivedList_Resize(null, null);
		}

		private void RefreshRecievedRow()
		{
			// The account is handed over each time because the current account can change between
			// loads.
			this.userControlHZ.HZHTMLContent = HZHTMLContent;
			this.userControlHZ.HZLB = HZLB;
			this.userControlHZ.HZHM = HZHM;
			this.userControlHZ.Account = this.account;
			this.userControlHZ.HZFileName = this.HZFileName;
			this.userControlHZ.LoadHZ();
		}
		#endregion

		#region DataGrid
		private void dataGrid1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Right-click offers the delete menu only when a row is selected.
			if (e.Button == MouseButtons.Right)
			{
				if (this.dataGrid1.SelectedRowIndex == -1)
					this.dataGrid1.ContextMenu = null;
				else
					this.dataGrid1.ContextMenu = this.contextMenu1;
			}
		}

		#region 事件
		public event EventHandler OnNavigateToSentRow;
		#endregion 

		private void dataGrid1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Reload the detail only when the click moved the selection, avoiding repeated file
			// reads for clicks on the same row.
			if (this.selectedRowIndex != this.dataGrid1.SelectedRowIndex)
			{
				this.selectedRowIndex = this.dataGrid1.SelectedRowIndex;
				this.RefreshReceiveContent();
			}

			// A hand cursor means MouseMove found the pointer over a nonblank SBXH cell, so the
			// click is treated as a link.
			Control control = this.FindForm();
			if (control.Cursor == Cursors.Hand)
			{
				if (this.OnNavigateToSentRow != null)
					this.OnNavigateToSentRow(sender, e);
			}
		}

		public void RefreshReceiveContent()
		{
			// FILENAME is joined to the account's ReceivedDirectory, and GetHZHTMLDocument builds
			// the HTML from that path and the HZLX value.
			if (this.dataGrid1.SelectedRowIndex == -1)
				this.HZHTMLContent = this.HZFileName = this.HZLB = this.HZHM = String.Empty;
			else
			{
				BindingManagerBase bmb = this.dataGrid1.BindingContext[this.dataGrid1.DataSource, this.dataGrid1.DataMember];
				// Guards against a selected index left over while the binding has no rows or no
				// current position.
				if (bmb.Count > 0 && bmb.Position != -1)
				{
					string filename = ((DataRowView)bmb.Current).Row["FILENAME"] as string;
					HZLB = ((DataRowView)bmb.Current).Row["HZLX"] as string;
					HZFileName = System.IO.Path.Combine(this.account.ReceivedDirectory, filename);
					HZHTMLContent = this.account.GetHZHTMLDocument(HZFileName, HZLB);
					HZHM = ((DataRowView)bmb.Current).Row["HZHM"] as string;
				}
				else
					HZHTMLContent = HZFileName = HZLB = HZHM = String.Empty;
			}
			// The detail pane is refreshed in every branch, including the cleared ones.
			this.RefreshRecievedRow();
		}

		public void RefreshDataBinding()
		{
			this.dataGrid1.RefreshDataBinding();
			// Forget the handled row so the next MouseUp reloads the detail even at the same
			// index.
			this.selectedRowIndex = -1;
		}

		private void FormatGridCells(Object sender, DataGridFormatCellEventArgs e)
		{
			// Read state comes from grid column 0, the READString text, compared with a fixed
			// string.
			string sRead = this.dataGrid1[e.Row, 0] as string;
			bool bRead = sRead == "是";

			CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[this.dataGrid1.DataSource, this.dataGrid1.DataMember];
			// Cells can paint while the view is empty; there is then no row to look up.
			if (cm.Count == 0)
				return;
			DataView rows = cm.List as DataView;

			//发送过程中失败的行着色
			if (e.Column == 4)
			{
				// 4 is the number given to the ERRCOUNT column's constructor; the raw ErrCount
				// decides the flag, and the else branch below then paints the cell with the red
				// brush.
				int errCount = (int)rows[e.Row].Row["ErrCount"];
				if (errCount > 0)
					e.ErrorFlag = true;
			}

			//申报序号采用带下划线的蓝色样式
			if (e.Column == 8)
			{
				// 8 is the number given to the SBXH column's constructor. The shared linkBrush
				// turns yellow when the cell's background equals the selection colour and blue
				// otherwise, and that brush draws the underlined text.
				e.ShowAsLink = true;
				e.UseBaseClassDrawing = false;
				e.TextFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Underline);
				if (((SolidBrush)e.BackBrush).Color == dataGridTableStyle1.SelectionBackColor)
					linkBrush.Color = Color.Yellow;
				else
					linkBrush.Color = Color.Blue;
				e.ForeBrush = linkBrush;
			}
			else
			{
				if (e.ErrorFlag)
					e.ForeBrush = errorBrush;

				// Painting the selected row drives the timer: unread arms the 5-second countdown,
				// read stops it.
				if (!bRead)
				{
					e.UseBaseClassDrawing = false;
					e.TextFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
					if (e.Row == this.dataGrid1.SelectedRowIndex)
						this.timerNewMail.Enabled = true;
				}
				else
				{
					e.UseBaseClassDrawing = true;
					if (e.Row == this.dataGrid1.SelectedRowIndex)
						this.timerNewMail.Enabled = false;
				}
			}
		}
		#endregion DataGrid

		#region Timer
		public event EventHandler OnReceivedListChanged;

		private void timerNewMail_Tick(object sender, System.EventArgs e)
		{
			// Disable first so the tick runs once per arming, even when a check below returns
			// early.
			this.timerNewMail.Enabled = false;
			if (this.dataGrid1.DataMember == String.Empty)
				return;

			CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[this.dataGrid1.DataSource, this.dataGrid1.DataMember];
			if (cm.Count == 0)
				return;

			// No current row, or a row already read, means nothing to mark or save.
			if (cm.Position < 0)
				return;
			DataRow row = ((DataRowView)cm.Current).Row;
			bool bRead = (bool)(row["READ"]);
			if (bRead == true)
				return;

			//是否共享模式
			if (manager.ShareModel && 
				!manager.ProxyManager.SwitchAccount(Environment.MachineName, 
				this.account.Dzbszhh, "读取未读邮件"))
				return;

			// Mark read in the shared DataSet, repaint so the bold style goes, save, then tell
			// listeners the list changed.
			row["READ"] = true;
			this.dataGrid1.RefreshSelect();
			this.account.SerializePartitionFile();
			if (this.OnReceivedListChanged != null)
				this.OnReceivedListChanged(sender, e);
		}
		#endregion Timer

		private void UserControlReceivedList_Resize(object sender, System.EventArgs e)
		{
			// HZHM takes the width left after the scrollbar and the other seven columns, at least
			// 145. Those seven sum to 650, so a 900-pixel grid without scrollbar gives 250, while
			// 780 gives 130, raised to 145.
			int width = dataGrid1.Width;
			if (dataGrid1.VerticalScrollBarVisible)
				width -= System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
			width -= dataGridTextBoxColumnREAD.Width;
			width -= dataGridTextBoxColumnLB.Width;
			width -= dataGridTextBoxColumnSBNY.Width;
			width -= dataGridTextBoxColumnFCRQ.Width;
			width -= dataGridTextBoxColumnSDSJ.Width;
			width -= dataGridTextBoxColumnSBXH.Width;
			width -= dataGridTextBoxColumnERRCOUNT.Width;
			if (width > 145)
				this.dataGridTextBoxColumnHZHM.Width = width;
			else
				this.dataGridTextBoxColumnHZHM.Width = 145;
		}

		public int Count
		{
			get {return this.dataGrid1.Count;}
		}

		/// <summary>
		/// Grid delete requests go through the same confirm-and-delete path as the context menu.
		/// </summary>
		private void dataGrid1_OnDeleteRow(object sender, System.EventArgs e)
		{
			this.Delete();
		}

		private void dataGrid1_OnNavigateRow(object sender, System.EventArgs e)
		{
			this.RefreshReceiveContent();
		}

		private void dataGrid1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point pt = new Point(e.X, e.Y);
			DataGrid.HitTestInfo hit = this.dataGrid1.HitTest(pt);

			// Column 7 is SBXH's position in the table style counting from 0; a nonblank value
			// sets the hand cursor on the whole form, anything else resets it.
			if (hit.Type == DataGrid.HitTestType.Cell && hit.Column == 7)
			{
				SBXH = this.dataGrid1[hit.Row, hit.Column] as string;
				if (SBXH != null && SBXH.Trim().Length > 0)
				{
					this.FindForm().Cursor = System.Windows.Forms.Cursors.Hand;
					return;
				}
			}
			this.FindForm().Cursor = System.Windows.Forms.Cursors.Default;
		}

		public void ScrollToHZHM(string hzhm)
		{
			// Linear search of the filtered, sorted view; the first match becomes current, is
			// scrolled into view and loaded, and no match changes nothing.
			CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[this.dataGrid1.DataSource, this.dataGrid1.DataMember];
			if (cm.Count == 0)
				return;
			DataView rows = cm.List as DataView;

			for (int i=0; i<cm.Count; i++)
			{
				if (hzhm == (rows[i].Row["HZHM"] as string))
				{
					cm.Position = i;
					this.dataGrid1.RefreshSelect();
					this.dataGrid1.ScrollToRow(i);
					this.RefreshReceiveContent();
					break;
				}
			}
		}

		private void dataGrid1_DoubleClick(object sender, System.EventArgs e)
		{
			CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[this.dataGrid1.DataSource, this.dataGrid1.DataMember];
			if (cm.Count == 0)
				return;

			// Marks an unread current row read at once, with the timer's share-mode check, and
			// cancels the pending timer; read rows do nothing.
			bool bRead = (bool)(((DataRowView)cm.Current).Row["READ"]);
			if (!bRead)
			{
				//是否共享模式
				if (manager.ShareModel && 
					!manager.ProxyManager.SwitchAccount(Environment.MachineName, 
					this.account.Dzbszhh, "读取未读邮件"))
					return;

				((DataRowView)cm.Current).Row["READ"] = true;
				this.timerNewMail.Enabled = false;
				this.account.SerializePartitionFile();
				if (this.OnReceivedListChanged != null)
					this.OnReceivedListChanged(sender, e);
			}
		}

		#region 面板
		/// <summary>
		/// size1 and size2 are the measured phone and company lines, set in LoadAccount; until then
		/// they are zero and maxWidth is 20.
		/// </summary>
		private Font titleFont;
		private SolidBrush titleBrush;
		SizeF size1;
		SizeF size2;
		float maxWidth = 20;

		private void panelTitle_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			StringFormat formatLeftVerCenter = new StringFormat();
			formatLeftVerCenter.Alignment = StringAlignment.Near;
			// Both service lines start at panel width minus 36, minus the support image width,
			// minus maxWidth; the phone line sits at the bottom and the company line above it.
			e.Graphics.DrawImage(Bravotix.Qyd.UIControl.Resources.DataFolder, 16, 8, 32, 32);
			e.Graphics.DrawString("收件箱", this.titleFont, this.titleBrush, new Rectangle(52, 10, this.Width - 36, 48), formatLeftVerCenter);
			e.Graphics.DrawString(phone, this.Font, this.titleBrush, panelTitle.Width - 36 - Bravotix.Qyd.UIControl.Resources.support.Width - maxWidth, panelTitle.Height-size2.Height-2);
			e.Graphics.DrawString(company, this.Font, this.titleBrush, panelTitle.Width - 36 - Bravotix.Qyd.UIControl.Resources.support.Width - maxWidth, panelTitle.Height-size2.Height-size1.Height-4);
		}
		#endregion
	}
}
