/*
 * Lists accounts by filing and payment status for a chosen report month and account group, shows
 * them in a grid, and can print them or export them to a CSV file. Query empties the form's single
 * table, then LoadAccountData adds one row per account and tags it in QDLX with a list-type index.
 * The list-type combo decides which rows appear, through a DataViewManager row filter, and which
 * columns appear, through UpdateDateGridUI. Changing the month, group or list type only empties
 * the table, so rows come back only after another query. Column widths are shared state: a width
 * of 0 hides a column on screen and also drops it from the CSV export, which reads the filtered
 * view.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.IO;

using Bravotix.Qyd.Manager;

namespace Declarations.Statistics
{
	/// <summary>
	/// 申报情况清单列表对话框。
	/// </summary>
	public class FormSbqkList : System.Windows.Forms.Form
	{
		/// <summary>
		/// These constants must match the order of the comboBoxListType items. The selected index
		/// is compared with them, and it is stored in QDLX, which the row filter matches against.
		/// </summary>
		private const int sbcgIndex = 0;
		private const int sbsbIndex = 1;
		private const int kkcgIndex = 2;
		private const int kksbIndex = 3;
		private const int zzclIndex = 4;
		private const int yebzIndex = 5;
		private const int wsbIndex = 6;
		/// <summary>
		/// The only list whose rows carry tax amounts (XSE to GRSDS) rather than a status.
		/// LoadAccountData builds these rows only while this index is selected.
		/// </summary>
		private const int nsqkIndex = 7;

		private System.Windows.Forms.ComboBox comboBoxBsyf;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxGroup;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxListType;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolBarButton toolBarButtonQuery;
		private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
		private System.Windows.Forms.ToolBarButton toolBarButtonPrintPreview;
		private System.Windows.Forms.ToolBarButton toolBarButtonClose;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemPrintPreview;
		private System.Windows.Forms.MenuItem menuItemPageSetup;
		private System.Windows.Forms.Panel panelHead;
		private System.Windows.Forms.DataGrid dataGridList;
		private System.Data.DataSet dataSetList;
		private System.Data.DataTable dataTableList;
		private DataColumn dataColumnNsrnm;
		private DataColumn dataColumnNsrsbh;
		private DataColumn dataColumnNsrmc;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnNsrnm;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnNsrsbh;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnNsrmc;
		private DataColumn dataColumnQdlx;
		private System.ComponentModel.IContainer components;
		private DataColumn dataColumnZshj;
		private DataColumn dataColumnKkje;
		private DataColumn dataColumnKksj;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnZshj;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnKkje;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnKksj;
		private System.Data.DataColumn dataColumnXse;
		private System.Data.DataColumn dataColumnZzse;
		private System.Data.DataColumn dataColumnYye;
		private System.Data.DataColumn dataColumnYyse;
		private System.Data.DataColumn dataColumnGrsds;
		private System.Data.DataColumn dataColumnSehj;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnXse;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnZzse;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnYye;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnYyse;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnGrsds;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnSehj;

		/// <summary>
		/// Every use calls GetManagerInstance again, and the form keeps no reference of its own.
		/// </summary>
		private Bravotix.Qyd.Manager.Manager manager
		{
			get{ return Bravotix.Qyd.Manager.Manager.GetManagerInstance ();}
		}

		/// <summary>
		/// A single printing system serves both print and preview, so the A4 portrait settings from
		/// Load apply to both.
		/// </summary>
		private DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem ();
		
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ToolBarButton toolBarButtonExcel;
		private System.Windows.Forms.Button buttonQuery;
		/// <summary>
		/// The report month used for every per-account query and for the year test in
		/// LoadAccountData. It starts as the server date, time included, and is replaced by the
		/// parsed combo text when the month changes.
		/// </summary>
		private DateTime sbny;

		public FormSbqkList()
		{
			InitializeComponent();

			// SEHJ is computed by the table. For example, ZZSE 100 + YYSE 50 + GRSDS 20 gives 170.
			// On rows other than nsqkIndex rows those columns are null, so SEHJ is null too.
			dataColumnSehj.Expression = "ZZSE + YYSE + GRSDS";

			// This is set before the list-type handler is attached below, so the startup selection
			// neither clears the table nor rebinds the grid.
			comboBoxListType.SelectedIndex = 0;

			// 装载申报月份
			comboBoxBsyf.Items.Clear();
			// These strings replace the designer's placeholder item that was cleared above. The
			// month handler parses the selected item with "yyyy年M月", so each item must follow that
			// pattern.
			ArrayList alBsyf = manager.DataSetManager.DataTableToSendList.GetBaosyf (manager.ServerDate);
			foreach ( string s in alBsyf )
				comboBoxBsyf.Items.Add (s);
			
			sbny = manager.ServerDate;
			// This pattern must match the one ParseExact uses when the month changes, for example
			// "2010年3月".
			comboBoxBsyf.Text = sbny.ToString ("yyyy年M月");

			// Hooked up only after the Text is set, so the startup month does not clear the table
			// or run ParseExact.
			comboBoxBsyf.SelectedIndexChanged += new EventHandler(comboBoxBsyf_SelectedIndexChanged);

			// 装载组
			comboBoxGroup.DataSource = manager.DataSetManager.DataTableGroup;
			// With this ValueMember, SelectedValue is a group number, which LoadAccountData
			// compares against "AllGroups" or puts into its Select filter.
			comboBoxGroup.ValueMember = "组编号";
			comboBoxGroup.DisplayMember = "组名称";
			comboBoxGroup.SelectedValue = manager.CurrentGroup.GroupName;
			// The handler is attached only after DataSource and the first selection are set, so
			// binding the groups does not fire it.
			comboBoxGroup.SelectedValueChanged += new EventHandler (comboBoxGroup_SelectedValueChanged);
			// Runs once by hand so the row filter and column layout are set before the user
			// changes anything.
			comboBoxGroup_SelectedValueChanged (null, null);

			// The list-type handler has already run once through the call above, so from here on
			// it reacts only to user changes.
			comboBoxListType.SelectedIndexChanged += new EventHandler (comboBoxListType_SelectedIndexChanged);

			UpdateDateGridUI ();
		}

		/// <summary>
		/// 装载客户端正在使用的账户信息
		/// </summary>
		private void LoadAccountData()
		{
			// In every list but the tax list, each account whose status is handled gets a row
			// whatever list is selected. QDLX records which list the row belongs to, and the row
			// filter then hides the others. Rows are appended without clearing, so callers clear
			// the table first, as Query does.
			DataRow[] drAccounts;
			// The "AllGroups" value selects every account. Any other value filters by group
			// number.
			if ( "AllGroups" == comboBoxGroup.SelectedValue as string )
				drAccounts = this.manager.DataSetManager.DataTablAccount.Select ();
			else
			{
				// Single quotes are doubled so a group number containing ' still parses in the
				// Select expression.
				string strExpression = "组编号='"+comboBoxGroup.SelectedValue.ToString().Replace ("'", "''")+"'";
				drAccounts = this.manager.DataSetManager.DataTablAccount.Select (strExpression);
			}

			foreach ( DataRow dr in drAccounts )
			{
				// The year test uses the selected report month, not the current date, so months
				// before 2010 still list these accounts.
				string strDzbszhh = dr ["Dzbszhh"] as string;
				// 网络创业税务所20100130停止申报所
				if ( this.sbny.Year >= 2010 && strDzbszhh.StartsWith ("310225") )
				{
					continue;
				}
				Account oAccount = this.manager.GetAccountByDzbszhh (strDzbszhh);

				// NewRow only creates the row. It joins the table in the branches below, so a row
				// built for an unhandled status is dropped.
				DataRow dr1 = this.dataTableList.NewRow ();

				// 缴款人代码
				if ( oAccount.DJ_NSRXX07 != null )
				{
					dr1["NSRNM"] = oAccount.DJ_NSRXX07.NSRNM;
					dr1["NSRSBH"] = oAccount.DJ_NSRXX07.NSRSBM;
					dr1["NSRMC"] = oAccount.DJ_NSRXX07.NSRMC;
				}
				else
				{
					dr1["NSRNM"] = oAccount.DJ_NSRXX.NSRNM;
					dr1["NSRSBH"] = oAccount.DJ_NSRXX.NSRSBM;
					dr1["NSRMC"] = oAccount.DJ_NSRXX.NSRMC;
				}

				// 如果是纳税申报情况
				if ( this.comboBoxListType.SelectedIndex == nsqkIndex )
				{
					decimal xse, zzse, yye, yyse, grsds;
					// ref arguments must be definitely assigned, so all five start at 0.
					xse = zzse = yye = yyse = grsds = 0;
					// The method fills the five amounts by ref for the report month. Any amount it
					// leaves alone is stored as 0, not null.
					oAccount.GetXSEAndYYE (sbny, ref xse, ref zzse, ref yye, ref yyse, ref grsds);
					dr1 ["XSE"] = xse;
					dr1 ["ZZSE"] = zzse;
					dr1 ["YYE"] = yye;
					dr1 ["YYSE"] = yyse;
					dr1 ["GRSDS"] = grsds;

					// QDLX has no DataType, so the int is stored as the string "7", which the
					// quoted row filter matches.
					dr1 ["QDLX"] = nsqkIndex;
					this.dataTableList.Rows.Add (dr1);
				}
				else // 其他清单
				{
					decimal kkje = 0;
					// MinValue stands for "no deduction time". KKSJ is then left null and the grid
					// shows it blank.
					DateTime kksj = DateTime.MinValue;
					// Each status maps to one list index. A status not handled here adds no row
					// for the account.
					switch (oAccount.GetSBQK(sbny))
					{
						case SBQKType.NORMAL_COMPLETE_SUCCESS: // 扣款成功
							dr1["QDLX"] = kkcgIndex;
							// ZSHJ is an untyped column, so the total is kept as a string. It is
							// shown and exported as text.
							dr1 ["ZSHJ"] = oAccount.GetZSHJ (sbny);
						{
							// Only this status fills KKJE and KKSJ. On other rows those cells stay
							// null.
							oAccount.GetKKJEAndKKSJ (sbny, ref kkje, ref kksj);
							dr1 ["KKJE"] = kkje;
							if ( kksj != DateTime.MinValue )
								dr1 ["KKSJ"] = kksj.ToString ("G");
						}

							this.dataTableList.Rows.Add (dr1);

							break;
						case SBQKType.DQ_COMPLETE_SUCCESS: // 正在扣款
							// "In progress" rows get a ZSHJ value, but the zzclIndex layout hides
							// the ZSHJ column, so the total appears neither on screen nor in the
							// CSV.
							dr1["QDLX"] = zzclIndex;
							dr1 ["ZSHJ"] = oAccount.GetZSHJ (sbny);

							this.dataTableList.Rows.Add (dr1);
							break;
						case SBQKType.NOT_ENOUGH_SUCCESS: // 余额不足
							// Shortfall rows never fill KKJE or KKSJ, so the deduction columns
							// shown for this list stay blank.
							dr1["QDLX"] = yebzIndex;
							dr1 ["ZSHJ"] = oAccount.GetZSHJ (sbny);

							this.dataTableList.Rows.Add (dr1);
							break;
						case SBQKType.NOT_UPLOAD:
						// Not uploaded and uploaded-but-unprocessed both count as not filed.
						case SBQKType.UPLOAD_SUCCESS:
							// ZSHJ is not set here. The not-filed layout hides that column anyway.
							dr1["QDLX"] = wsbIndex;

							this.dataTableList.Rows.Add (dr1);
							break;
						case SBQKType.WKZ: // 未开账
							// A WKZ status counts as "filed successfully" (index 0). Through the
							// combined filter it also appears in the filed list together with the
							// paid, payment-failed and shortfall rows.
							dr1["QDLX"] = sbcgIndex;
							dr1 ["ZSHJ"] = oAccount.GetZSHJ (sbny);

							this.dataTableList.Rows.Add (dr1);
							break;
						case SBQKType.NORMAL_COMPLETE_FAILED: // 扣款失败
							dr1["QDLX"] = kksbIndex;
							dr1 ["ZSHJ"] = oAccount.GetZSHJ (sbny);

							this.dataTableList.Rows.Add (dr1);
							break;
						case SBQKType.FAILED_COMPLETE_SUCCESS: // 申报接收失败
							dr1["QDLX"] = sbsbIndex;
							dr1 ["ZSHJ"] = oAccount.GetZSHJ (sbny);

							this.dataTableList.Rows.Add (dr1);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Also called directly from the constructor with null arguments. Neither argument is read.
		/// </summary>
		private void comboBoxGroup_SelectedValueChanged (object sender, EventArgs e)
		{
			ClearQueryData ();

			// Changing group clears the rows and rebuilds the filter and layout.
			comboBoxListType_SelectedIndexChanged (null, null);
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns imageList1, which was created with the container, so it is released
			// here.
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// The column widths set here are only starting values. UpdateDateGridUI overwrites every
		/// column except NSRNM and NSRSBH each time the list type changes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSbqkList));
			this.comboBoxBsyf = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxGroup = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxListType = new System.Windows.Forms.ComboBox();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarButtonQuery = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrintPreview = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonExcel = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonClose = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemPrintPreview = new System.Windows.Forms.MenuItem();
			this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
			this.panelHead = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.dataGridList = new System.Windows.Forms.DataGrid();
			this.dataSetList = new System.Data.DataSet();
			this.dataTableList = new System.Data.DataTable();
			this.dataColumnNsrnm = new System.Data.DataColumn();
			this.dataColumnNsrsbh = new System.Data.DataColumn();
			this.dataColumnNsrmc = new System.Data.DataColumn();
			this.dataColumnQdlx = new System.Data.DataColumn();
			this.dataColumnZshj = new System.Data.DataColumn();
			this.dataColumnKkje = new System.Data.DataColumn();
			this.dataColumnKksj = new System.Data.DataColumn();
			this.dataColumnXse = new System.Data.DataColumn();
			this.dataColumnZzse = new System.Data.DataColumn();
			this.dataColumnYye = new System.Data.DataColumn();
			this.dataColumnYyse = new System.Data.DataColumn();
			this.dataColumnGrsds = new System.Data.DataColumn();
			this.dataColumnSehj = new System.Data.DataColumn();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnNsrnm = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnNsrsbh = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnNsrmc = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnZshj = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnKkje = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnKksj = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnXse = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnZzse = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnYye = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnYyse = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnGrsds = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnSehj = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
			this.buttonQuery = new System.Windows.Forms.Button();
			this.panelHead.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableList)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxBsyf
			// 
			this.comboBoxBsyf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBsyf.Items.AddRange(new object[] {
															  "2005年01月"});
			this.comboBoxBsyf.Location = new System.Drawing.Point(64, 8);
			this.comboBoxBsyf.Name = "comboBoxBsyf";
			this.comboBoxBsyf.Size = new System.Drawing.Size(104, 20);
			this.comboBoxBsyf.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "报送月份";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(184, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 23);
			this.label2.TabIndex = 3;
			this.label2.Text = "帐户组";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxGroup
			// 
			this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGroup.Items.AddRange(new object[] {
															   "(所有组)"});
			this.comboBoxGroup.Location = new System.Drawing.Point(232, 8);
			this.comboBoxGroup.Name = "comboBoxGroup";
			this.comboBoxGroup.Size = new System.Drawing.Size(112, 20);
			this.comboBoxGroup.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(352, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 23);
			this.label3.TabIndex = 4;
			this.label3.Text = "清单类型";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxListType
			// 
			this.comboBoxListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxListType.Items.AddRange(new object[] {
																  "申报成功户清单",
																  "申报失败户清单",
																  "扣款成功户清单",
																  "扣款失败户清单",
																  "正在处理户清单",
																  "余额不足户清单",
																  "未申报户清单",
																  "纳税申报情况"});
			this.comboBoxListType.Location = new System.Drawing.Point(408, 8);
			this.comboBoxListType.Name = "comboBoxListType";
			this.comboBoxListType.Size = new System.Drawing.Size(160, 20);
			this.comboBoxListType.TabIndex = 5;
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonQuery,
																					   this.toolBarButtonPrint,
																					   this.toolBarButtonPrintPreview,
																					   this.toolBarButtonExcel,
																					   this.toolBarButtonClose});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList1;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(714, 41);
			this.toolBar.TabIndex = 7;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarButtonQuery
			// 
			this.toolBarButtonQuery.ImageIndex = 0;
			this.toolBarButtonQuery.Text = "查询";
			this.toolBarButtonQuery.ToolTipText = "查询";
			// 
			// toolBarButtonPrint
			// 
			this.toolBarButtonPrint.ImageIndex = 1;
			this.toolBarButtonPrint.Text = "打印";
			this.toolBarButtonPrint.ToolTipText = "打印清单";
			// 
			// toolBarButtonPrintPreview
			// 
			this.toolBarButtonPrintPreview.ImageIndex = 2;
			this.toolBarButtonPrintPreview.Text = "预览";
			this.toolBarButtonPrintPreview.ToolTipText = "打印预览";
			// 
			// toolBarButtonExcel
			// 
			this.toolBarButtonExcel.ImageIndex = 5;
			this.toolBarButtonExcel.Text = "导出";
			this.toolBarButtonExcel.ToolTipText = "导出到Excel文件";
			// 
			// toolBarButtonClose
			// 
			this.toolBarButtonClose.ImageIndex = 3;
			this.toolBarButtonClose.Text = "关闭";
			this.toolBarButtonClose.ToolTipText = "关闭退出";
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItemPrintPreview,
																						this.menuItemPageSetup});
			// 
			// menuItemPrintPreview
			// 
			this.menuItemPrintPreview.Index = 0;
			this.menuItemPrintPreview.Text = "打印预览";
			// 
			// menuItemPageSetup
			// 
			this.menuItemPageSetup.Index = 1;
			this.menuItemPageSetup.Text = "页面设置";
			// 
			// panelHead
			// 
			this.panelHead.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
			this.panelHead.Controls.Add(this.buttonQuery);
			this.panelHead.Controls.Add(this.label5);
			this.panelHead.Controls.Add(this.label4);
			this.panelHead.Controls.Add(this.label3);
			this.panelHead.Controls.Add(this.label2);
			this.panelHead.Controls.Add(this.comboBoxGroup);
			this.panelHead.Controls.Add(this.label1);
			this.panelHead.Controls.Add(this.comboBoxListType);
			this.panelHead.Controls.Add(this.comboBoxBsyf);
			this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHead.Location = new System.Drawing.Point(0, 41);
			this.panelHead.Name = "panelHead";
			this.panelHead.Size = new System.Drawing.Size(714, 38);
			this.panelHead.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Black;
			this.label5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label5.Location = new System.Drawing.Point(0, 37);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(714, 1);
			this.label5.TabIndex = 7;
			this.label5.Text = "label5";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Black;
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(714, 1);
			this.label4.TabIndex = 6;
			this.label4.Text = "label4";
			// 
			// dataGridList
			// 
			this.dataGridList.BackgroundColor = System.Drawing.Color.White;
			this.dataGridList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridList.CaptionVisible = false;
			this.dataGridList.DataMember = "TableList";
			this.dataGridList.DataSource = this.dataSetList;
			this.dataGridList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridList.Location = new System.Drawing.Point(0, 79);
			this.dataGridList.Name = "dataGridList";
			this.dataGridList.ReadOnly = true;
			this.dataGridList.Size = new System.Drawing.Size(714, 420);
			this.dataGridList.TabIndex = 9;
			this.dataGridList.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									 this.dataGridTableStyle1});
			// 
			// dataSetList
			// 
			this.dataSetList.DataSetName = "NewDataSet";
			this.dataSetList.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSetList.Tables.AddRange(new System.Data.DataTable[] {
																			 this.dataTableList});
			// 
			// dataTableList
			// 
			this.dataTableList.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumnNsrnm,
																				 this.dataColumnNsrsbh,
																				 this.dataColumnNsrmc,
																				 this.dataColumnQdlx,
																				 this.dataColumnZshj,
																				 this.dataColumnKkje,
																				 this.dataColumnKksj,
																				 this.dataColumnXse,
																				 this.dataColumnZzse,
																				 this.dataColumnYye,
																				 this.dataColumnYyse,
																				 this.dataColumnGrsds,
																				 this.dataColumnSehj});
			this.dataTableList.TableName = "TableList";
			// 
			// dataColumnNsrnm
			// 
			this.dataColumnNsrnm.ColumnName = "NSRNM";
			// 
			// dataColumnNsrsbh
			// 
			this.dataColumnNsrsbh.AllowDBNull = false;
			this.dataColumnNsrsbh.ColumnName = "NSRSBH";
			// 
			// dataColumnNsrmc
			// 
			this.dataColumnNsrmc.ColumnName = "NSRMC";
			// 
			// dataColumnQdlx
			// 
			this.dataColumnQdlx.ColumnName = "QDLX";
			// 
			// dataColumnZshj
			// 
			this.dataColumnZshj.ColumnName = "ZSHJ";
			// 
			// dataColumnKkje
			// 
			this.dataColumnKkje.ColumnName = "KKJE";
			// 
			// dataColumnKksj
			// 
			this.dataColumnKksj.ColumnName = "KKSJ";
			// 
			// dataColumnXse
			// 
			this.dataColumnXse.ColumnName = "XSE";
			this.dataColumnXse.DataType = typeof(Decimal);
			// 
			// dataColumnZzse
			// 
			this.dataColumnZzse.ColumnName = "ZZSE";
			this.dataColumnZzse.DataType = typeof(Decimal);
			// 
			// dataColumnYye
			// 
			this.dataColumnYye.ColumnName = "YYE";
			this.dataColumnYye.DataType = typeof(Decimal);
			// 
			// dataColumnYyse
			// 
			this.dataColumnYyse.ColumnName = "YYSE";
			this.dataColumnYyse.DataType = typeof(Decimal);
			// 
			// dataColumnGrsds
			// 
			this.dataColumnGrsds.ColumnName = "GRSDS";
			this.dataColumnGrsds.DataType = typeof(Decimal);
			// 
			// dataColumnSehj
			// 
			this.dataColumnSehj.ColumnName = "SEHJ";
			this.dataColumnSehj.DataType = typeof(Decimal);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.dataGridTableStyle1.DataGrid = this.dataGridList;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												 this.dataGridTextBoxColumnNsrnm,
																												 this.dataGridTextBoxColumnNsrsbh,
																												 this.dataGridTextBoxColumnNsrmc,
																												 this.dataGridTextBoxColumnZshj,
																												 this.dataGridTextBoxColumnKkje,
																												 this.dataGridTextBoxColumnKksj,
																												 this.dataGridTextBoxColumnXse,
																												 this.dataGridTextBoxColumnZzse,
																												 this.dataGridTextBoxColumnYye,
																												 this.dataGridTextBoxColumnYyse,
																												 this.dataGridTextBoxColumnGrsds,
																												 this.dataGridTextBoxColumnSehj});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "TableList";
			this.dataGridTableStyle1.RowHeadersVisible = false;
			// 
			// dataGridTextBoxColumnNsrnm
			// 
			this.dataGridTextBoxColumnNsrnm.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumnNsrnm.Format = "";
			this.dataGridTextBoxColumnNsrnm.FormatInfo = null;
			this.dataGridTextBoxColumnNsrnm.HeaderText = "纳税人代码";
			this.dataGridTextBoxColumnNsrnm.MappingName = "NSRNM";
			this.dataGridTextBoxColumnNsrnm.Width = 120;
			// 
			// dataGridTextBoxColumnNsrsbh
			// 
			this.dataGridTextBoxColumnNsrsbh.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumnNsrsbh.Format = "";
			this.dataGridTextBoxColumnNsrsbh.FormatInfo = null;
			this.dataGridTextBoxColumnNsrsbh.HeaderText = "纳税人识别号";
			this.dataGridTextBoxColumnNsrsbh.MappingName = "NSRSBH";
			this.dataGridTextBoxColumnNsrsbh.Width = 120;
			// 
			// dataGridTextBoxColumnNsrmc
			// 
			this.dataGridTextBoxColumnNsrmc.Format = "";
			this.dataGridTextBoxColumnNsrmc.FormatInfo = null;
			this.dataGridTextBoxColumnNsrmc.HeaderText = "纳税人名称";
			this.dataGridTextBoxColumnNsrmc.MappingName = "NSRMC";
			this.dataGridTextBoxColumnNsrmc.Width = 150;
			// 
			// dataGridTextBoxColumnZshj
			// 
			this.dataGridTextBoxColumnZshj.Format = "";
			this.dataGridTextBoxColumnZshj.FormatInfo = null;
			this.dataGridTextBoxColumnZshj.HeaderText = "主税合计";
			this.dataGridTextBoxColumnZshj.MappingName = "ZSHJ";
			this.dataGridTextBoxColumnZshj.NullText = "";
			this.dataGridTextBoxColumnZshj.Width = 75;
			// 
			// dataGridTextBoxColumnKkje
			// 
			this.dataGridTextBoxColumnKkje.Format = "";
			this.dataGridTextBoxColumnKkje.FormatInfo = null;
			this.dataGridTextBoxColumnKkje.HeaderText = "扣款金额";
			this.dataGridTextBoxColumnKkje.MappingName = "KKJE";
			this.dataGridTextBoxColumnKkje.NullText = "";
			this.dataGridTextBoxColumnKkje.Width = 75;
			// 
			// dataGridTextBoxColumnKksj
			// 
			this.dataGridTextBoxColumnKksj.Format = "";
			this.dataGridTextBoxColumnKksj.FormatInfo = null;
			this.dataGridTextBoxColumnKksj.HeaderText = "扣款时间";
			this.dataGridTextBoxColumnKksj.MappingName = "KKSJ";
			this.dataGridTextBoxColumnKksj.NullText = "";
			this.dataGridTextBoxColumnKksj.Width = 75;
			// 
			// dataGridTextBoxColumnXse
			// 
			this.dataGridTextBoxColumnXse.Format = "";
			this.dataGridTextBoxColumnXse.FormatInfo = null;
			this.dataGridTextBoxColumnXse.HeaderText = "销售额";
			this.dataGridTextBoxColumnXse.MappingName = "XSE";
			this.dataGridTextBoxColumnXse.NullText = "";
			this.dataGridTextBoxColumnXse.Width = 75;
			// 
			// dataGridTextBoxColumnZzse
			// 
			this.dataGridTextBoxColumnZzse.Format = "";
			this.dataGridTextBoxColumnZzse.FormatInfo = null;
			this.dataGridTextBoxColumnZzse.HeaderText = "增值税额";
			this.dataGridTextBoxColumnZzse.MappingName = "ZZSE";
			this.dataGridTextBoxColumnZzse.NullText = "";
			this.dataGridTextBoxColumnZzse.Width = 75;
			// 
			// dataGridTextBoxColumnYye
			// 
			this.dataGridTextBoxColumnYye.Format = "";
			this.dataGridTextBoxColumnYye.FormatInfo = null;
			this.dataGridTextBoxColumnYye.HeaderText = "营业额";
			this.dataGridTextBoxColumnYye.MappingName = "YYE";
			this.dataGridTextBoxColumnYye.NullText = "";
			this.dataGridTextBoxColumnYye.Width = 75;
			// 
			// dataGridTextBoxColumnYyse
			// 
			this.dataGridTextBoxColumnYyse.Format = "";
			this.dataGridTextBoxColumnYyse.FormatInfo = null;
			this.dataGridTextBoxColumnYyse.HeaderText = "营业税额";
			this.dataGridTextBoxColumnYyse.MappingName = "YYSE";
			this.dataGridTextBoxColumnYyse.NullText = "";
			this.dataGridTextBoxColumnYyse.Width = 75;
			// 
			// dataGridTextBoxColumnGrsds
			// 
			this.dataGridTextBoxColumnGrsds.Format = "";
			this.dataGridTextBoxColumnGrsds.FormatInfo = null;
			this.dataGridTextBoxColumnGrsds.HeaderText = "个人所得税";
			this.dataGridTextBoxColumnGrsds.MappingName = "GRSDS";
			this.dataGridTextBoxColumnGrsds.NullText = "";
			this.dataGridTextBoxColumnGrsds.Width = 75;
			// 
			// dataGridTextBoxColumnSehj
			// 
			this.dataGridTextBoxColumnSehj.Format = "";
			this.dataGridTextBoxColumnSehj.FormatInfo = null;
			this.dataGridTextBoxColumnSehj.HeaderText = "税额合计";
			this.dataGridTextBoxColumnSehj.MappingName = "SEHJ";
			this.dataGridTextBoxColumnSehj.NullText = "";
			this.dataGridTextBoxColumnSehj.Width = 75;
			// 
			// buttonQuery
			// 
			this.buttonQuery.BackColor = System.Drawing.SystemColors.Control;
			this.buttonQuery.Location = new System.Drawing.Point(576, 6);
			this.buttonQuery.Name = "buttonQuery";
			this.buttonQuery.TabIndex = 8;
			this.buttonQuery.Text = "查询(&Q)";
			this.buttonQuery.Click += new System.EventHandler(this.buttonQuery_Click);
			// 
			// FormSbqkList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(714, 499);
			this.Controls.Add(this.dataGridList);
			this.Controls.Add(this.panelHead);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSbqkList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "申报情况清单";
			this.Load += new System.EventHandler(this.FormSbqkList_Load);
			this.panelHead.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The close test is a separate if, but the later tests compare against other buttons, so
		/// nothing else runs once Close has been called.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if ( e.Button.Equals (this.toolBarButtonClose) )
				this.Close ();
			if ( e.Button.Equals (this.toolBarButtonPrint) )
			{
				// Each click builds a new DataGridLink over the shared printing system.
				// HeadContainer is set to the form itself.
				Bravotix.Qyd.Print.DataGridLink link = new Bravotix.Qyd.Print.DataGridLink (printingSystem, this.dataGridList);
				link.HeadContainer = this;
				link.CenterPage = false;
				link.Print ();
			}
			else if ( e.Button.Equals (this.toolBarButtonPrintPreview) )
			{
				Bravotix.Qyd.Print.DataGridLink link = new Bravotix.Qyd.Print.DataGridLink (printingSystem, this.dataGridList);
				link.HeadContainer = this;
				link.CenterPage = false;
				link.PrintPreview (this);
			}
			else if ( e.Button.Equals (this.toolBarButtonExcel) )
				ExportToExcel ();
			else if ( e.Button.Equals (toolBarButtonQuery) )
				Query ();
		}

		/// <summary>
		/// 清除查询结果
		/// </summary>
		private void ClearQueryData ()
		{
			// Only the rows are removed. Columns, filter and binding stay as they are.
			this.dataTableList.Rows.Clear ();
		}

		/// <summary>
		/// Clearing first means that running the query twice does not duplicate rows. The rows then
		/// show under whatever filter the list-type combo last set.
		/// </summary>
		private void Query ()
		{
			ClearQueryData ();

			LoadAccountData ();

			// Bound anew once the rows are in: Mono's read-only grid moves to the first row added
			// to its empty list before laying that row out, fails there (the data view swallows
			// the error) and shows no rows until it is bound again.
			object source = this.dataGridList.DataSource;
			this.dataGridList.SetDataBinding (null, this.dataGridList.DataMember);
			this.dataGridList.SetDataBinding (source, this.dataGridList.DataMember);
		}

		/// <summary>
		/// Nothing is written unless the user confirms the dialog. The finally block closes the
		/// writer even if a write throws partway through.
		/// </summary>
		private void ExportToExcel ()
		{
			SaveFileDialog sfd = new SaveFileDialog ();
			// The default name joins the group, the month and the list type shown in the combos.
			sfd.FileName = comboBoxGroup.Text+comboBoxBsyf.Text+comboBoxListType.Text+".csv";
			sfd.Filter = "Excel逗号分隔文件(*.csv)|*.csv";

			if ( sfd.ShowDialog (this) == DialogResult.OK )
			{
				StreamWriter sw = null;

				try
				{
					// GB2312 keeps the Chinese headers and names readable in Excel. An existing
					// file is overwritten.
					sw = new StreamWriter (sfd.FileName, false, Encoding.GetEncoding ("gb2312"));

					// The header and data loops skip the same columns, so each data line has as
					// many fields as the header line.
					for ( int i=0; i<this.dataGridTableStyle1.GridColumnStyles.Count; i++ )
					{
						// Columns with width 0 are hidden for the current list type, so the CSV
						// has the same columns as the screen.
						if ( dataGridTableStyle1.GridColumnStyles[i].Width <= 0 )
							continue;
						// The separator logic depends on column 0 (NSRNM) always being visible.
						if ( i > 0 )
							sw.Write (",");
						sw.Write (dataGridTableStyle1.GridColumnStyles[i].HeaderText);
					}
					sw.WriteLine ();
					CurrencyManager cm;
					DataView dv;
					// Reading through the CurrencyManager's DataView means the export holds only
					// the rows passing the current filter, in the grid's order, not the whole
					// table.
					cm = (CurrencyManager)this.BindingContext[dataGridList.DataSource, dataGridList.DataMember];
					// The grid is bound through a DataViewManager, so the list behind the
					// CurrencyManager is a DataView of TableList that already has the current row
					// filter applied.
					dv = (DataView)cm.List;
					for ( int i=0; i<dv.Count; i++ )
					{
						for ( int j=0; j<this.dataGridTableStyle1.GridColumnStyles.Count; j++ )
						{
							if ( dataGridTableStyle1.GridColumnStyles[j].Width == 0 )
								continue;
							if ( j > 0 )
								sw.Write (",");
							// Null cells hold DBNull, which Convert.ToString turns into an empty
							// field. Decimals are written in the current culture's number format.
							sw.Write (Convert.ToString (dv[i][dataGridTableStyle1.GridColumnStyles[j].MappingName]));
						}
						sw.WriteLine ();
					}
				}
				finally
				{
					if ( sw != null )
						sw.Close ();
				}
			}
		}

		/// <summary>
		/// Parsing uses the current culture because the provider is null. For example, "2010年3月"
		/// gives 1 March 2010. Rows are only cleared here, so the new month takes effect at the
		/// next query.
		/// </summary>
		private void comboBoxBsyf_SelectedIndexChanged (object sender, EventArgs e)
		{
			//清除屏幕上的查询结果，以免被误解
			sbny = DateTime.ParseExact (this.comboBoxBsyf.Text, "yyyy年M月", null);

			ClearQueryData ();
		}

		/// <summary>
		/// 刷新界面
		/// </summary>
		void UpdateDateGridUI ()
		{
			// Width 0 hides a column in the grid. The export uses the same widths, so they also
			// decide the CSV columns.
			switch ( this.comboBoxListType.SelectedIndex )
			{
				// A SelectedIndex of -1 matches no case, and the widths are then left as they
				// were. NSRNM and NSRSBH keep their width of 120 in every layout.
				case sbcgIndex: // 申报成功
				case sbsbIndex: // 申报失败
					this.dataGridTextBoxColumnZshj.Width = 75;
					this.dataGridTextBoxColumnKkje.Width = 0;
					this.dataGridTextBoxColumnKksj.Width = 0;
					this.dataGridTextBoxColumnXse.Width = 0;
					this.dataGridTextBoxColumnZzse.Width = 0;
					this.dataGridTextBoxColumnYye.Width = 0;
					this.dataGridTextBoxColumnYyse.Width = 0;
					this.dataGridTextBoxColumnGrsds.Width = 0;
					this.dataGridTextBoxColumnSehj.Width = 0;
					break;
				// Both lists share this layout, but only paid rows fill KKJE and KKSJ. For the
				// shortfall list these two columns show blank.
				case kkcgIndex: // 扣款成功
				case yebzIndex: // 余额不足
					this.dataGridTextBoxColumnZshj.Width = 75;
					this.dataGridTextBoxColumnKkje.Width = 75;
					this.dataGridTextBoxColumnKksj.Width = 75;
					this.dataGridTextBoxColumnXse.Width = 0;
					this.dataGridTextBoxColumnZzse.Width = 0;
					this.dataGridTextBoxColumnYye.Width = 0;
					this.dataGridTextBoxColumnYyse.Width = 0;
					this.dataGridTextBoxColumnGrsds.Width = 0;
					this.dataGridTextBoxColumnSehj.Width = 0;
					break;
				case kksbIndex: // 扣款失败
					this.dataGridTextBoxColumnZshj.Width = 75;
					this.dataGridTextBoxColumnKkje.Width = 0;
					this.dataGridTextBoxColumnKksj.Width = 0;
					this.dataGridTextBoxColumnXse.Width = 0;
					this.dataGridTextBoxColumnZzse.Width = 0;
					this.dataGridTextBoxColumnYye.Width = 0;
					this.dataGridTextBoxColumnYyse.Width = 0;
					this.dataGridTextBoxColumnGrsds.Width = 0;
					this.dataGridTextBoxColumnSehj.Width = 0;
					break;
				// Only the three identity columns stay visible, and NSRMC takes the freed width.
				case zzclIndex: // 正在处理
				case wsbIndex:  // 未申报
					this.dataGridTextBoxColumnZshj.Width = 0;
					this.dataGridTextBoxColumnKkje.Width = 0;
					this.dataGridTextBoxColumnKksj.Width = 0;
					this.dataGridTextBoxColumnXse.Width = 0;
					this.dataGridTextBoxColumnZzse.Width = 0;
					this.dataGridTextBoxColumnYye.Width = 0;
					this.dataGridTextBoxColumnYyse.Width = 0;
					this.dataGridTextBoxColumnGrsds.Width = 0;
					this.dataGridTextBoxColumnSehj.Width = 0;
					break;
				case nsqkIndex:
					this.dataGridTextBoxColumnZshj.Width = 0;
					this.dataGridTextBoxColumnKkje.Width = 0;
					this.dataGridTextBoxColumnKksj.Width = 0;
					this.dataGridTextBoxColumnXse.Width = 75;
					this.dataGridTextBoxColumnZzse.Width = 75;
					this.dataGridTextBoxColumnYye.Width = 75;
					this.dataGridTextBoxColumnYyse.Width = 75;
					this.dataGridTextBoxColumnGrsds.Width = 75;
					this.dataGridTextBoxColumnSehj.Width = 75;
					break;
			}

			// NSRMC takes whatever width is left, with a floor of 100. For example, for the filed
			// list with a 17-pixel scroll bar: 714 − 120 − 120 − 75 − 17 = 382. For the tax list:
			// 714 − 240 − 450 − 17 = 7, which rises to 100.
			int width = this.dataGridList.Width -	this.dataGridTextBoxColumnNsrsbh.Width -
													this.dataGridTextBoxColumnNsrnm.Width -
													this.dataGridTextBoxColumnZshj.Width -
													this.dataGridTextBoxColumnKkje.Width -
													this.dataGridTextBoxColumnKksj.Width -
													this.dataGridTextBoxColumnXse.Width -
													this.dataGridTextBoxColumnZzse.Width -
													this.dataGridTextBoxColumnYye.Width -
													this.dataGridTextBoxColumnYyse.Width -
													this.dataGridTextBoxColumnGrsds.Width -
													this.dataGridTextBoxColumnSehj.Width -
													SystemInformation.VerticalScrollBarWidth;
			if ( width < 100 ) width = 100;
			this.dataGridTextBoxColumnNsrmc.Width = width;
		}

		/// <summary>
		/// Also called directly by the group handler with null arguments. Every change clears the
		/// rows, so data from the previous list type is never shown under the new filter.
		/// </summary>
		private void comboBoxListType_SelectedIndexChanged (object sender, EventArgs e)
		{
			ClearQueryData ();

			// A new view manager is built on every change so that only the current filter applies.
			DataViewManager dvm = new DataViewManager (this.dataSetList);
			string strRowFilter;

			// The filed list also takes in rows later found paid, failed at payment, or short of
			// funds, since each of those was filed first. In-progress rows (zzclIndex) are not
			// included.
			if ( this.comboBoxListType.SelectedIndex == 0 /* 申报成功 */ )
			{
				// QDLX has no DataType, so it holds strings and the indexes are quoted. For
				// example, picking index 3 gives the filter "QDLX = '3'".
				strRowFilter = "QDLX = '" + sbcgIndex.ToString ()
										+  "' or QDLX = '" + kkcgIndex.ToString ()
										+  "' or QDLX = '" + kksbIndex.ToString ()
										+  "' or QDLX = '" + yebzIndex.ToString () + "'";
			}
			else
				strRowFilter = "QDLX = '"
							 + this.comboBoxListType.SelectedIndex.ToString ()
							 + "'";
			// The filter is set on this new manager's settings for TableList. A DataView later
			// taken from the binding starts with this filter.
			dvm.DataViewSettings["TableList"].RowFilter = strRowFilter;

			// Binds by table name so dataGridTableStyle1 (MappingName "TableList") still applies.
			this.dataGridList.SetDataBinding (dvm, this.dataSetList.Tables["TableList"].TableName);

			UpdateDateGridUI ();
		}

		/// <summary>
		/// These page settings are applied once, when the form loads, and every later print or
		/// preview from the shared printing system inherits them.
		/// </summary>
		private void FormSbqkList_Load (object sender, EventArgs e)
		{
			// 设置打印纸型
			printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			printingSystem.PageSettings.Landscape = false;
		}

		/// <summary>
		/// Runs the same path as the toolbar's query button.
		/// </summary>
		private void buttonQuery_Click (object sender, EventArgs e)
		{
			Query ();
		}
	}
}
