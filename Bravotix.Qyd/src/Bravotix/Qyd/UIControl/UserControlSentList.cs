/*
 * Shows an account's sent items in two linked grids: an upper list bound to DataTableSentList and
 * a lower detail list bound to DataTableSBMXList, both taken from the manager's shared data set.
 * LoadAccountData must run first, because it binds both grids, sets the column mappings and
 * measures the title text. UpdateList then filters the upper grid by account and by month or year.
 * Each change of the upper grid's selected row goes through SelectSentRow, which refilters the
 * lower grid by that row's SBXH. Context menus delete a sent row or copy a detail row to the
 * outbox, and a double-click or a click on an HZQK link fills public fields and then raises an
 * event so the host can read them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.WinControls;

namespace Bravotix.Qyd.UIControl
{
	public class UserControlSentList : System.Windows.Forms.UserControl,IAccountControl
	{
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.ContextMenu contextMenuSBMX;
		private System.Windows.Forms.MenuItem menuItemDeleteSent;
		private System.Windows.Forms.MenuItem menuItemMoveToSend;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnSBNY;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnFCSJ;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnSIZE;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnSBXH;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnSBXMDM;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSBXMMC;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnLB;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnXGSJ;
		private Bravotix.Qyd.WinControls.UserControlMailList dataGridSent;
		private Bravotix.Qyd.WinControls.UserControlMailList dataGridSBMX;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSE;
		/// <summary>
		/// Filled by dataGridSBMX_DoubleClick just before OnBrowseZenmetor is raised; it is empty
		/// when no received row matches or when its FILENAME is not a string.
		/// </summary>
		public string HZWJM=string.Empty;
		/// <summary>
		/// Set together with SBNY from the current detail row and the current sent row on
		/// double-click, so that handlers of OnBrowseZenmetor can read them.
		/// </summary>
		public string SBXMDM,SBCS;
		public DateTime SBNY;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSEHJ;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnSBSZ;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnCX;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnHZQK;
		/// <summary>
		/// Rewritten on each mouse move over a cell of the HZQK column and read by handlers of
		/// OnNavigateToReceived after the click.
		/// </summary>
		public string HZHM;
		private Bravotix.Qyd.UIControl.ControlTitlePanel panelTitle;
		private Font titleFont;
		private SolidBrush titleBrush;
		/// <summary>
		/// One shared brush whose colour is rewritten for every link cell in
		/// dataGridTextBoxColumnHZQK_SetCellFormat.
		/// </summary>
		SolidBrush linkBrush=new SolidBrush(Color.Blue);
		/// <summary>
		/// The title texts and their measured sizes are computed by LoadAccountData and only drawn
		/// by panelTitle_Paint; before the first load the strings are empty and maxWidth stays 20.
		/// </summary>
		string phone=string.Empty,company=string.Empty;
		SizeF size1,size2;
		float maxWidth=20;

		public UserControlSentList()
		{			
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Selection changes and navigation both end in dataGridSent_OnSelectRowChanged, which
			// refilters the detail grid; the delete event reaches Delete.
			dataGridSent.OnSelectRowChanged+=new EventHandler(dataGridSent_OnSelectRowChanged);
			dataGridSent.OnDeleteRow+=new EventHandler(dataGridSent_OnDeleteRow);
			dataGridSent.OnNavigateRow+=new EventHandler(dataGridSent_OnNavigateRow);
			dataGridSBMX.MouseDown+=new MouseEventHandler(dataGridSBMX_MouseDown);
			// SBXMMC and SE share one handler, which picks the alignment from e.Column.
			dataGridTextBoxColumnSBXMMC.SetCellFormat+=new Bravotix.Qyd.UIControl.FormatCellEventHandler(dataGridTextBoxColumnSBXMMC_SetCellFormat);
			dataGridTextBoxColumnSE.SetCellFormat+=new Bravotix.Qyd.UIControl.FormatCellEventHandler(dataGridTextBoxColumnSBXMMC_SetCellFormat);
			dataGridTextBoxColumnHZQK.SetCellFormat+=new  FormatCellEventHandler(dataGridTextBoxColumnHZQK_SetCellFormat);
			dataGridTextBoxColumnSEHJ.SetCellFormat+=new FormatCellEventHandler(dataGridTextBoxColumnSEHJ_SetCellFormat);
			// HZQK alignment and width are set here, after InitializeComponent, which gave that
			// column only its header.
			dataGridTextBoxColumnHZQK.Alignment=HorizontalAlignment.Center;
			dataGridTextBoxColumnHZQK.Width=60;

			// MouseMove decides whether the pointer is over a link and MouseUp acts on that
			// decision; the form cursor carries the result between them.
			dataGridSent.MouseMove+=new MouseEventHandler(dataGridSent_MouseMove);
			dataGridSent.MouseUp+=new MouseEventHandler(dataGridSent_MouseUp);
			panelTitle.Paint+=new PaintEventHandler(panelTitle_Paint);
			titleFont=new Font(this.Font.FontFamily.Name,20,FontStyle.Bold,GraphicsUnit.Point);
			titleBrush=new SolidBrush(Color.FromArgb(43,76,102));
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTitle = new ControlTitlePanel();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItemDeleteSent = new System.Windows.Forms.MenuItem();
			this.contextMenuSBMX = new System.Windows.Forms.ContextMenu();
			this.menuItemMoveToSend = new System.Windows.Forms.MenuItem();
			this.dataGridSent = new Bravotix.Qyd.WinControls.UserControlMailList();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnSBXH = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnSBNY = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnSEHJ = new DataGridFormattableTextBoxColumn(2);
			this.dataGridTextBoxColumnFCSJ = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnSIZE = new DataGridNoActiveCellColumn();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.dataGridSBMX = new Bravotix.Qyd.WinControls.UserControlMailList();
			this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnSBXMDM = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnSBXMMC = new DataGridFormattableTextBoxColumn(1);
			this.dataGridTextBoxColumnSE = new DataGridFormattableTextBoxColumn(2);
			this.dataGridTextBoxColumnLB = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnXGSJ = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnSBSZ = new DataGridNoActiveCellColumn();
			this.dataGridTextBoxColumnHZQK = new DataGridFormattableTextBoxColumn(4);
			this.dataGridTextBoxColumnCX = new DataGridNoActiveCellColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridSent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridSBMX)).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemDeleteSent});
			// 
			// menuItemDeleteSent
			// 
			this.menuItemDeleteSent.Index = 0;
			this.menuItemDeleteSent.Text = "删除";
			this.menuItemDeleteSent.Click += new System.EventHandler(this.menuItemDeleteSent_Click);
			// 
			// contextMenuSBMX
			// 
			this.contextMenuSBMX.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemMoveToSend});
			// 
			// menuItemMoveToSend
			// 
			this.menuItemMoveToSend.Index = 0;
			this.menuItemMoveToSend.Text = "复制到发件箱";
			this.menuItemMoveToSend.Click += new System.EventHandler(this.menuItemMoveToSend_Click);
			// 
			// dataGridSent
			// 
			this.dataGridSent.AllowNavigation = false;
			this.dataGridSent.BackgroundColor = System.Drawing.Color.White;
			this.dataGridSent.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridSent.CaptionVisible = false;
			this.dataGridSent.DataMember = "";
			this.dataGridSent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridSent.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridSent.Location = new System.Drawing.Point(0, 0);
			this.dataGridSent.Name = "dataGridSent";
			this.dataGridSent.ReadOnly = true;
			this.dataGridSent.SelectedRowIndex = -1;
			this.dataGridSent.Size = new System.Drawing.Size(400, 141);
			this.dataGridSent.TabIndex = 0;
			this.dataGridSent.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									 this.dataGridTableStyle1});
			this.dataGridSent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid1_MouseDown);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.LightCyan;
			this.dataGridTableStyle1.DataGrid = this.dataGridSent;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												 this.dataGridTextBoxColumnSBXH,
																												 this.dataGridTextBoxColumnSBNY,
																												 this.dataGridTextBoxColumnSEHJ,
																												 this.dataGridTextBoxColumnFCSJ,
																												 this.dataGridTextBoxColumnSBSZ,
																												 this.dataGridTextBoxColumnHZQK});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "";
			this.dataGridTableStyle1.RowHeadersVisible = false;
			// 
			// dataGridTextBoxColumnSBXH
			// 
			this.dataGridTextBoxColumnSBXH.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumnSBXH.Format = "";
			this.dataGridTextBoxColumnSBXH.FormatInfo = null;
			this.dataGridTextBoxColumnSBXH.HeaderText = "申报号码";
			this.dataGridTextBoxColumnSBXH.MappingName = "";
			this.dataGridTextBoxColumnSBXH.Width = 75;
			// 
			// dataGridTextBoxColumnHZQK
			// 
			this.dataGridTextBoxColumnHZQK.HeaderText = "回执情况";
			// 
			// dataGridTextBoxColumnSBNY
			// 
			this.dataGridTextBoxColumnSBNY.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumnSBNY.Format = "y";
			this.dataGridTextBoxColumnSBNY.FormatInfo = null;
			this.dataGridTextBoxColumnSBNY.HeaderText = "报送月份";
			this.dataGridTextBoxColumnSBNY.MappingName = "";
			this.dataGridTextBoxColumnSBNY.Width = 75;
			// 
			// dataGridTextBoxColumnSEHJ
			// 
			this.dataGridTextBoxColumnSEHJ.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumnSEHJ.Format = "n";
			this.dataGridTextBoxColumnSEHJ.FormatInfo = null;
			this.dataGridTextBoxColumnSEHJ.HeaderText = "主税税额合计";
			this.dataGridTextBoxColumnSEHJ.MappingName = "";
			this.dataGridTextBoxColumnSEHJ.Width = 75;
			// 
			// dataGridTextBoxColumnFCSJ
			// 
			this.dataGridTextBoxColumnFCSJ.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumnFCSJ.Format = "";
			this.dataGridTextBoxColumnFCSJ.FormatInfo = null;
			this.dataGridTextBoxColumnFCSJ.HeaderText = "发出时间";
			this.dataGridTextBoxColumnFCSJ.MappingName = "";
			this.dataGridTextBoxColumnFCSJ.Width = 75;
			// 
			// dataGridTextBoxColumnSIZE
			// 
			this.dataGridTextBoxColumnSIZE.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumnSIZE.Format = "";
			this.dataGridTextBoxColumnSIZE.FormatInfo = null;
			this.dataGridTextBoxColumnSIZE.HeaderText = "大小";
			this.dataGridTextBoxColumnSIZE.MappingName = "";
			this.dataGridTextBoxColumnSIZE.Width = 75;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 141);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(400, 3);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// dataGridSBMX
			// 
			this.dataGridSBMX.BackgroundColor = System.Drawing.Color.White;
			this.dataGridSBMX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridSBMX.CaptionVisible = false;
			this.dataGridSBMX.DataMember = "";
			this.dataGridSBMX.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataGridSBMX.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridSBMX.Location = new System.Drawing.Point(0, 144);
			this.dataGridSBMX.Name = "dataGridSBMX";
			this.dataGridSBMX.ReadOnly = true;
			this.dataGridSBMX.SelectedRowIndex = -1;
			this.dataGridSBMX.Size = new System.Drawing.Size(400, 112);
			this.dataGridSBMX.TabIndex = 2;
			this.dataGridSBMX.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									 this.dataGridTableStyle2});
			this.dataGridSBMX.DoubleClick += new System.EventHandler(this.dataGridSBMX_DoubleClick);
			// 
			// dataGridTableStyle2
			// 
			this.dataGridTableStyle2.DataGrid = this.dataGridSBMX;
			this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumnSBXMDM,
																												  this.dataGridTextBoxColumnSBXMMC,
																												  this.dataGridTextBoxColumnSE,
																												  this.dataGridTextBoxColumnLB,
																												  this.dataGridTextBoxColumnXGSJ,
																												  this.dataGridTextBoxColumnCX});
			this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle2.MappingName = "";
			this.dataGridTableStyle2.RowHeadersVisible = false;
			// 
			// dataGridTextBoxColumnSBXMDM
			// 
			this.dataGridTextBoxColumnSBXMDM.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumnSBXMDM.Format = "";
			this.dataGridTextBoxColumnSBXMDM.FormatInfo = null;
			this.dataGridTextBoxColumnSBXMDM.HeaderText = "代码";
			this.dataGridTextBoxColumnSBXMDM.MappingName = "";
			this.dataGridTextBoxColumnSBXMDM.Width = 75;
			// 
			// dataGridTextBoxColumnSBXMMC
			// 
			this.dataGridTextBoxColumnSBXMMC.Format = "";
			this.dataGridTextBoxColumnSBXMMC.FormatInfo = null;
			this.dataGridTextBoxColumnSBXMMC.HeaderText = "申报表(涉税事项)名称";
			this.dataGridTextBoxColumnSBXMMC.MappingName = "";
			this.dataGridTextBoxColumnSBXMMC.Width = 75;
			this.dataGridTextBoxColumnSBXMMC.Alignment=HorizontalAlignment.Center;
			// 
			// dataGridTextBoxColumnSE
			// 
			this.dataGridTextBoxColumnSE.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumnSE.Format = "n";
			this.dataGridTextBoxColumnSE.FormatInfo = null;
			this.dataGridTextBoxColumnSE.HeaderText = "主税税额";
			this.dataGridTextBoxColumnSE.MappingName = "";
			this.dataGridTextBoxColumnSE.Width = 75;
			// 
			// dataGridTextBoxColumnLB
			// 
			this.dataGridTextBoxColumnLB.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumnLB.Format = "";
			this.dataGridTextBoxColumnLB.FormatInfo = null;
			this.dataGridTextBoxColumnLB.HeaderText = "类别";
			this.dataGridTextBoxColumnLB.MappingName = "";
			this.dataGridTextBoxColumnLB.NullText = "";
			this.dataGridTextBoxColumnLB.Width = 75;
			// 
			// dataGridTextBoxColumnCX
			// 
			this.dataGridTextBoxColumnCX.Alignment = HorizontalAlignment.Center;
			this.dataGridTextBoxColumnCX.HeaderText="";
			this.dataGridTextBoxColumnCX.NullText="";
			this.dataGridTextBoxColumnCX.MappingName="";
			this.dataGridTextBoxColumnCX.Width=60;
			// 
			// dataGridTextBoxColumnXGSJ
			// 
			this.dataGridTextBoxColumnXGSJ.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumnXGSJ.Format = "";
			this.dataGridTextBoxColumnXGSJ.FormatInfo = null;
			this.dataGridTextBoxColumnXGSJ.HeaderText = "填表时间";
			this.dataGridTextBoxColumnXGSJ.MappingName = "";
			this.dataGridTextBoxColumnXGSJ.Width = 75;
			// 
			// dataGridTextBoxColumnSBSZ
			// 
			this.dataGridTextBoxColumnSBSZ.Format = "";
			this.dataGridTextBoxColumnSBSZ.FormatInfo = null;
			this.dataGridTextBoxColumnSBSZ.HeaderText = "申报税种";
			this.dataGridTextBoxColumnSBSZ.MappingName = "";
			this.dataGridTextBoxColumnSBSZ.NullText = "";
			this.dataGridTextBoxColumnSBSZ.Alignment=HorizontalAlignment.Center;
			this.dataGridTextBoxColumnSBSZ.Width = 75;
			// 
			// panelTitle
			// 
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(368, 48);
			// 
			// UserControlSentList
			// 
			this.Controls.Add(this.dataGridSent);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.dataGridSBMX);
			this.Controls.Add(this.panelTitle);
			this.Name = "UserControlSentList";
			this.Size = new System.Drawing.Size(400, 256);
			this.Resize += new System.EventHandler(this.UserControlSentList_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dataGridSent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridSBMX)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Read through the manager on every access, so a change of the current account is seen at
		/// once; it may be null, and only LoadAccountData checks for that.
		/// </summary>
		Account Account
		{
			get
			{
				return Manager.Manager.GetManagerInstance().CurrentAccount;
			}
		}
		public void LoadAccountData()
		{
			if(Account==null) return;
			phone="咨询服务热线电话：";
			company="服务公司：";
			// Without a WZ row the two labels keep only their prefixes.
			if(Account.WZ!=null)
			{
				phone+=Account.WZ.RXDH;
				company+=Account.WZ.WZMC;
			}
			// Both texts are measured with the control's font; maxWidth is the wider width plus
			// 16, so widths 180 and 140 give 196.
			size1=Graphics.FromHwnd(this.Handle).MeasureString(phone,this.Font);
			size2=Graphics.FromHwnd(this.Handle).MeasureString(company,this.Font);
			maxWidth=(size1.Width>size2.Width?size1.Width:size2.Width)+16;
			// Under Mono a grid that shows a DataViewManager's rows shows none once its DataSource
			// is set back to the data set, and UpdateList and SelectSentRow bind both grids to
			// their filtered views anyway, so the data set is bound only on the first load.
			if(dataGridSent.DataSource==null)
			{
				dataGridSent.DataSource=DataSetManager;
				dataGridSent.DataMember="DataTableSentList";
			}
			// Table style and column MappingName values are set on every load and must match the
			// table and column names of the bound data, or the grid does not apply these styles.
			this.dataGridTableStyle1.MappingName="DataTableSentList";
			if(dataGridSBMX.DataSource==null)
			{
				dataGridSBMX.DataSource=DataSetManager;
				dataGridSBMX.DataMember="DataTableSBMXList";
			}
			this.dataGridTableStyle2.MappingName="DataTableSBMXList";
			this.dataGridTextBoxColumnSBNY.MappingName="SBNY";
			this.dataGridTextBoxColumnSBSZ.MappingName="SBSZ";
			this.dataGridTextBoxColumnFCSJ.MappingName="FSSJ";
			this.dataGridTextBoxColumnSBXH.MappingName="SBXH";
			// SEHJ in the upper grid and SE in the lower grid both show the SE column of their own
			// tables.
			this.dataGridTextBoxColumnSEHJ.MappingName="SE";
			this.dataGridTextBoxColumnLB.MappingName="LB";
			this.dataGridTextBoxColumnSBXMDM.MappingName="SBXMDM";
			this.dataGridTextBoxColumnSBXMMC.MappingName="SBXMMC";
			this.dataGridTextBoxColumnXGSJ.MappingName="XGSJ";
			this.dataGridTextBoxColumnSE.MappingName="SE";
			this.dataGridTextBoxColumnHZQK.MappingName="HZQK";
			this.dataGridTextBoxColumnCX.MappingName="CX";
		}
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted RowFilter or Select
		/// literal, so a'b becomes a''b; null yields an empty string.
		/// </summary>
		private static string FilterValue(string value)
		{
			return value==null?string.Empty:value.Replace("'","''");
		}
		/// <summary>
		/// 按申报年月把申报列表过滤出来
		/// </summary>
		/// <param name="sbny"></param>
		public void UpdateList(DateTime sbny)
		{
			// Rows are always limited to the current account; DateTime.MinValue skips the month
			// condition and shows all of that account's sent rows.
			string filter="Dzbszhh='"+FilterValue(Account.Dzbszhh)+"'";
			if(sbny!=DateTime.MinValue)	filter+=" AND "+StaticLib.GetMonthFilterString("SBNY",sbny);
			// A new DataViewManager on each call keeps this filter and sort off the data set's
			// default views; SBXH DESC puts the larger SBXH strings first.
			System.Data.DataViewManager dvm=new DataViewManager(DataSetManager);
			dvm.DataViewSettings["DataTableSentList"].RowFilter=filter;
			dvm.DataViewSettings["DataTableSentList"].Sort="SBXH DESC";
			dataGridSent.SetDataBinding(dvm,"DataTableSentList");
			// Rebinding changes the rows shown, so RefreshSentList syncs the detail grid again,
			// and the resize recomputes the stretch widths because the row count can toggle the
			// vertical scroll bar.
			RefreshSentList();
			UserControlSentList_Resize(null,null);
		}

		public void UpdateList(string year)
		{
			// Same steps as the month overload, but the year condition is always applied.
			string filter="Dzbszhh='"+FilterValue(Account.Dzbszhh)+"' AND "+StaticLib.GetYearFilterString("SBNY",year);
			DataViewManager dvm=new DataViewManager(DataSetManager);
			dvm.DataViewSettings["DataTableSentList"].RowFilter=filter;
			dvm.DataViewSettings["DataTableSentList"].Sort="SBXH DESC";
			dataGridSent.SetDataBinding(dvm,"DataTableSentList");
			RefreshSentList();
			UserControlSentList_Resize(null,null);
		}
		public System.Data.DataSet DataSetManager
		{
			get{return Bravotix.Qyd.Manager.Manager.GetManagerInstance().DataSetManager;}
		}
        private Bravotix.Qyd.Manager.Manager manager
        {
            get
            {
                return (Bravotix.Qyd.Manager.Manager.GetManagerInstance());
            }
        }
		/// <summary>
		/// Same path as the context menu item; the grid's OnDeleteRow event also comes here.
		/// </summary>
		public void Delete()
		{
			menuItemDeleteSent_Click( null, null);
		}
		private void menuItemDeleteSent_Click(object sender, System.EventArgs e)
		{
            // DataMember stays empty until LoadAccountData binds the grid, so before then nothing
            // is deleted.
            if (dataGridSent.DataMember == string.Empty)
            {
                return;
            }
            // In shared mode the account must first be switched to this machine; a refusal shows a
            // message and stops.
            if (manager.ShareModel &&
				(!manager.ProxyManager.SwitchAccount(System.Environment.MachineName,Account.Dzbszhh,"删除已发件")))
			{
				MessageBox.Show(this,"该帐户正被其他用户打开！",System.Windows.Forms.Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			BindingManagerBase bmb=dataGridSent.BindingContext[dataGridSent.DataSource,dataGridSent.DataMember];
			// cRow counts the rows in the filtered view, and DeleteSentRow receives true when the
			// row being deleted is the only one shown.
			int cRow=bmb.Count;
			string sbxh=((DataRowView)bmb.Current).Row["SBXH"] as string;
			// The default button is No, so pressing Enter keeps the row.
			if(MessageBox.Show(this,"是否删除已发件？",System.Windows.Forms.Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
			{
                // After the delete the partition file is written, both grids rebind, and
                // RefreshSentList selects again and refilters the detail grid.
                Account.DeleteSentRow(sbxh, cRow == 1);
				Account.SerializePartitionFile();
				this.RefreshDataBinding();
				this.RefreshSentList();
			}
		}
		public void RefreshSentList()
		{
			// The selection handler is called directly, so the detail grid follows even when
			// RefreshSelect raises no selection event.
			dataGridSent.RefreshSelect();
			dataGridSent_OnSelectRowChanged(null,null);
		}
		public event System.EventHandler OnBrowseZenmetor;
		public event System.EventHandler OnCopySent2ToSend;
		/// <summary>
		/// Copies the current detail row into the outbox under the SBNY and SBCS of the current
		/// sent row.
		/// </summary>
		private void menuItemMoveToSend_Click(object sender, System.EventArgs e)
		{
			BindingManagerBase bmb=dataGridSent.BindingContext[dataGridSent.DataSource,dataGridSent.DataMember];
			string sbcs=((DataRowView)bmb.Current).Row["SBCS"] as string;
			DateTime sbny=(DateTime)((DataRowView)bmb.Current).Row["SBNY"];
			BindingManagerBase bmbSBMX=dataGridSBMX.BindingContext[dataGridSBMX.DataSource,dataGridSBMX.DataMember];
			DataRow dr=((DataRowView)bmbSBMX.Current).Row;
			string sbxmdm=dr["SBXMDM"] as string;
			// The account must have a set row for the item's SBXMDM; otherwise an error names the
			// item by SBXMMC and nothing is copied.
			if(Account.GetZenmetorSetRow(sbxmdm)==null)
			{
				MessageBox.Show(this,"申报项目中未选择["+dr["SBXMMC"]+"]！",System.Windows.Forms.Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			ZenmetorSetRow sbsr=ZenmetorSetRow.GetZenmetorSetRow(manager.GetVersion(Account.SWJGDM),sbxmdm);
            //外网申报表不验证是否可以申报
            if (!ZenmetorSetRow.IsFB(sbxmdm))
            {
                #region 检查可否再次申报
                // The state check applies only when JZCFSB is set: SBQK 受理成功 or 入库成功 shows one
                // message, 处理中 shows another, and any other state passes silently.
                bool wnsbb = sbsr.JZCFSB;
                SBQKType sbqk = Account.GetSBQK(sbxmdm);
                bool isMessageBox = false;
                if (wnsbb)
                {
                    switch (sbqk)
                    {
                        case SBQKType.受理成功:
                        case SBQKType.入库成功:
                            MessageBox.Show(this, "[" + sbsr.SBXMMC + "]已申报成功，如需再次申报请到主管税务机关征收服务厅办理。", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isMessageBox = true;  //已经弹出消息窗口标志
                            break;
                        case SBQKType.处理中:
                            MessageBox.Show(this, "[" + sbsr.SBXMMC + "]已发送成功，正等待处理，如需再次申报请到主管税务机关征收服务厅办理。", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isMessageBox = true;  //已经弹出消息窗口标志
                            break;
                    }
                }
                // For accounts where IsTestAccount or IsPeiXunAccount is true, the message is
                // still shown but the copy goes ahead.
                if (isMessageBox && (!Account.IsTestAccount)&&(!Account.IsPeiXunAccount))   //不是测试帐户
                {
                    return;
                }
                #endregion
            }
            // The copy is saved to the partition file before OnCopySent2ToSend tells the host.
            Account.CopySBMXRowToToSend( sbny, sbcs,dr,FindForm());
            this.Account.SerializePartitionFile();
			if(this.OnCopySent2ToSend!=null) this.OnCopySent2ToSend(sender,e);
		}
		private void UserControlSentList_Resize(object sender, System.EventArgs e)
		{
			// The detail grid gets 40% of the control height, so 256 gives 102; each other column
			// gets a fixed width, and one column in each grid absorbs the rest.
			this.dataGridSBMX.Height=(int)(this.Height*0.4);
			this.dataGridTextBoxColumnLB.Width=60;
			this.dataGridTextBoxColumnSBXMDM.Width=60;
			this.dataGridTextBoxColumnXGSJ.Width=150;
			this.dataGridTextBoxColumnSE.Width=100;
			this.dataGridTextBoxColumnSBXMMC.Width=0;
			this.dataGridTextBoxColumnCX.Width=60;
			// For an 800-pixel detail grid without a scroll bar this leaves 800-60-60-150-60-100 =
			// 370 for SBXMMC; at 400 pixels the result of -30 is raised to the minimum of 100.
			int width=dataGridSBMX.Width-dataGridTextBoxColumnLB.Width-dataGridTextBoxColumnSBXMDM.Width
				-dataGridTextBoxColumnXGSJ.Width-dataGridTextBoxColumnCX.Width-dataGridTextBoxColumnSE.Width;
			if(dataGridSBMX.VerticalScrollBarVisible) 
				width-=SystemInformation.VerticalScrollBarWidth;
			if(width<100) width=100;
			dataGridTextBoxColumnSBXMMC.Width=width;
			// This 100 is replaced by 130 two lines below.
			dataGridTextBoxColumnSEHJ.Width=100;
			this.dataGridTextBoxColumnFCSJ.Width=120;
			this.dataGridTextBoxColumnSEHJ.Width=130;
			this.dataGridTextBoxColumnSBXH.Width=120;
			this.dataGridTextBoxColumnSBSZ.Width=0;
			// SBNY keeps its designer width of 75, so the fixed columns take 130+75+120+60+120 =
			// 505 and an 800-pixel grid leaves 295 for SBSZ.
			width=dataGridSent.Width-dataGridTextBoxColumnSEHJ.Width-dataGridTextBoxColumnSBNY.Width-
				dataGridTextBoxColumnFCSJ.Width-dataGridTextBoxColumnHZQK.Width-dataGridTextBoxColumnSBXH.Width;
			if(dataGridSent.VerticalScrollBarVisible) 
				width-=SystemInformation.VerticalScrollBarWidth;	
			if(width<100) width=100;
			dataGridTextBoxColumnSBSZ.Width=width;
		}
		/// <summary>
		/// Binds the lower grid to a new view filtered on the account and on the SBXH of the sent
		/// row at rowindex.
		/// </summary>
		void SelectSentRow(int rowindex)
		{
			string sbxh;
			// -1 means no selection; the empty SBXH then leaves only detail rows whose SBXH is
			// empty.
			if(rowindex!=-1)
			{		 										
				// The row is read from the binding manager's current item, not by rowindex, so the
				// selection and the current position must point at the same row.
				BindingManagerBase bmb=dataGridSent.BindingContext[dataGridSent.DataSource,dataGridSent.DataMember];
				sbxh=((DataRowView)bmb.Current).Row["SBXH"] as string;
			}
			else
				sbxh=string.Empty;
			string filter="Dzbszhh='"+FilterValue(Account.Dzbszhh)+"' AND SBXH='"+FilterValue(sbxh)+"'";
			dataGridSent.SelectedRowIndex=rowindex;
			System.Data.DataViewManager dvm=new DataViewManager(DataSetManager);
			dvm.DataViewSettings["DataTableSBMXList"].RowFilter=filter;
			dataGridSBMX.SetDataBinding(dvm,"DataTableSBMXList");
		}

		/// <summary>
		/// Also called directly with null arguments from RefreshSentList and ScrollToSBXH; neither
		/// argument is used.
		/// </summary>
		private void dataGridSent_OnSelectRowChanged(object sender, System.EventArgs e)
		{
			SelectSentRow(dataGridSent.SelectedRowIndex);
			dataGridSBMX.RefreshSelect();
		}
		private void dataGridSBMX_DoubleClick(object sender, System.EventArgs e)
		{
			// Ignores the click when no row is selected or when it lands on the column header.
			if(dataGridSBMX.SelectedRowIndex==-1) return;
			DataGrid.HitTestInfo hts=dataGridSBMX.HitTest(dataGridSBMX.PointToClient(Cursor.Position));
			if(hts.Type==DataGrid.HitTestType.ColumnHeader) return;
			BindingManagerBase bmb=dataGridSBMX.BindingContext[dataGridSBMX.DataSource,dataGridSBMX.DataMember];
			// The public fields are filled before OnBrowseZenmetor fires, so its handlers can read
			// them.
			SBXMDM=((DataRowView)bmb.Current).Row["SBXMDM"] as string;
			BindingManagerBase bmb1=dataGridSent.BindingContext[dataGridSent.DataSource,dataGridSent.DataMember];
			SBCS=((DataRowView)bmb1.Current).Row["SBCS"] as string;
			SBNY=(DateTime)((DataRowView)bmb1.Current).Row["SBNY"];
			string sbxh=((DataRowView)bmb.Current).Row["SBXH"] as string;
			// Among the received rows with this SBXH, the first after sorting by FCRQ descending
			// supplies HZWJM.
			DataRow[] drs=Bravotix.Qyd.Manager.Manager.GetManagerInstance().DataSetManager.DataTableReceivedList.Select("SBXH='"+FilterValue(sbxh)+"'","FCRQ DESC");
			if(drs.Length>0 && drs[0]["FILENAME"] is string)
				HZWJM=drs[0]["FILENAME"] as string;
			else
				HZWJM=string.Empty;
			if(OnBrowseZenmetor!=null) OnBrowseZenmetor(sender,e);
		}

		private void dataGrid1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The menu is chosen on every right button press, so a right click with no selected
			// row shows no menu.
			if(e.Button==MouseButtons.Right)
			{
				if(dataGridSent.SelectedRowIndex==-1)
					dataGridSent.ContextMenu=null;
				else	
					dataGridSent.ContextMenu=contextMenu1;
			}		
		}
		public int Count
		{
			get
			{
				// The upper grid's own row count.
				return dataGridSent.Count;
			}
		}
		public void RefreshDataBinding()
		{
			dataGridSent.RefreshDataBinding();
			dataGridSBMX.RefreshDataBinding();
		}
		private void dataGridSent_OnDeleteRow(object sender, System.EventArgs e)
		{
			this.Delete();
		}

		private void dataGridSent_OnNavigateRow(object sender, System.EventArgs e)
		{
			this.dataGridSent_OnSelectRowChanged(sender,e);
		}

		private void dataGridSBMX_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same rule as dataGrid1_MouseDown, applied to the detail grid and its copy menu.
			if(e.Button==MouseButtons.Right)
			{
				if(dataGridSBMX.SelectedRowIndex==-1)
					dataGridSBMX.ContextMenu=null;
				else
					dataGridSBMX.ContextMenu=contextMenuSBMX;
			}
		}

		private void dataGridTextBoxColumnSBXMMC_SetCellFormat(object sender,DataGridFormatCellEventArgs e)
		{
            // The numbers tested match those passed to the column constructors: SBXMMC, built with
            // 1, is aligned near, and SE, built with 2, is aligned far.
            if (e.Column == 1)
                e.ContentAlignment = System.Drawing.StringAlignment.Near;
            else if (e.Column == 2)
                e.ContentAlignment = System.Drawing.StringAlignment.Far;
		}

		private void dataGridTextBoxColumnSEHJ_SetCellFormat(object sender,DataGridFormatCellEventArgs e)
		{
            // SEHJ was built with 2, so its cells are right aligned.
            if (e.Column == 2)
                e.ContentAlignment = System.Drawing.StringAlignment.Far;
		}

		private void dataGridTextBoxColumnHZQK_SetCellFormat(object sender,DataGridFormatCellEventArgs e)
		{
			// The cell's row is found by e.Row in the upper grid's current view; only a non-blank
			// HZHM turns the cell into an underlined link with custom drawing.
			CurrencyManager cm=(CurrencyManager)dataGridSent.BindingContext[dataGridSent.DataSource,dataGridSent.DataMember];
			if(cm.Count==0 ) return;
			DataView dv=(DataView)cm.List;
			string hzhm=dv[e.Row].Row["HZHM"] as string;
			if(hzhm==null || hzhm.Trim().Length==0) return;
			e.ShowAsLink=true;
			e.UseBaseClassDrawing=false;
			e.TextFont=new Font(this.Font.Name,this.Font.Size,FontStyle.Underline);
			// When the cell's back colour equals the selection colour the link is drawn yellow,
			// otherwise blue.
			if(((SolidBrush)e.BackBrush).Color==(this.dataGridTableStyle1).SelectionBackColor)
				linkBrush.Color=Color.Yellow;
			else
				linkBrush.Color=Color.Blue;
			e.ForeBrush=linkBrush;
			
		}
		/// <summary>
		/// 当鼠标放在已发件中的回执情况列上时变为Hand
		/// 并把回执回码保存到属性HZHM中
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridSent_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point p=new Point(e.X,e.Y);
			DataGrid.HitTestInfo hts=dataGridSent.HitTest(p);
			// Column 5 is HZQK, the sixth style in dataGridTableStyle1; any other spot, or a blank
			// HZHM, resets the form cursor to Default.
			if(hts.Type==DataGrid.HitTestType.Cell && hts.Column==5)
			{
				CurrencyManager cm=(CurrencyManager)dataGridSent.BindingContext[dataGridSent.DataSource,dataGridSent.DataMember];
				if(cm.Count==0 ) return;
				DataView dv=(DataView)cm.List;
				HZHM=dv[hts.Row].Row["HZHM"] as string;
				if(HZHM!=null && HZHM.Trim().Length!=0)
				{
					this.FindForm().Cursor=Cursors.Hand;
					return;
				}
			}
			this.FindForm().Cursor=Cursors.Default;
		}

		public void ScrollToSBXH(string sbxh)
		{
			// Searches the current view linearly for sbxh, and nothing moves when there is no
			// match; a match becomes the current position, is highlighted and scrolled into view,
			// and its detail rows are loaded.
			CurrencyManager cm=(CurrencyManager)dataGridSent.BindingContext[dataGridSent.DataSource,dataGridSent.DataMember];
			if(cm.Count==0 ) return;
			DataView dv=(DataView)cm.List;
			for(int i=0;i<cm.Count;i++)
			{
				string bssbxh=dv[i]["SBXH"] as string;
				if(sbxh!=bssbxh) continue;
				cm.Position=i;				
				dataGridSent.RefreshSelect();
				dataGridSent.ScrollToRow(i);
				dataGridSent_OnSelectRowChanged(null,null);
				break;
			}
		}
		public event System.EventHandler OnNavigateToReceived;
		private void dataGridSent_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A hand cursor means the last MouseMove was over a link with a non-blank HZHM, so the
			// event fires only for real links.
			if(this.FindForm().Cursor==Cursors.Hand)
			{
				if(OnNavigateToReceived!=null) OnNavigateToReceived(sender,e);
			}
		}

		private void panelTitle_Paint(object sender, PaintEventArgs e)
		{
			StringFormat f=new StringFormat();
			f.Alignment=StringAlignment.Near;
			// The icon and heading go at the left; the phone line sits at the bottom edge and the
			// company line just above it, both starting maxWidth plus the support image width plus
			// 36 pixels left of the right edge.
			e.Graphics.DrawImage(Resources.DataFolder,16,8,32,32);
			e.Graphics.DrawString("已发件",titleFont,titleBrush,new RectangleF(52,10,this.Width-36,48),f);
			e.Graphics.DrawString(phone,this.Font,titleBrush,panelTitle.Width-36-Resources.support.Width-maxWidth,
				panelTitle.Height-size2.Height-2);
			e.Graphics.DrawString(company,this.Font,titleBrush,panelTitle.Width-36-Resources.support.Width-maxWidth,
				panelTitle.Height-size2.Height-size1.Height-4);
		}
	}
}
