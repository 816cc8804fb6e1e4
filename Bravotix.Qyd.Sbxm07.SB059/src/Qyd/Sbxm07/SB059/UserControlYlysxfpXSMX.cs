/*
 * Shows and edits the cigarette sales detail rows of the SB059 consumption-tax form in a
 * DevExpress grid bound to the in-memory table TableXSMX. A header panel holds taxpayer labels and
 * a footer panel holds the electronic signature. LoadZenmetorData copies the body rows of the
 * XfsYanSB held in ZenmetorData into the table, LoadZenmetorControl fills the header labels and
 * sets the enabled state, and Save writes the table back into a passed XfsYanSB. Rows can also
 * come from an Excel sheet through ImportExcel, which checks each non-blank row and recomputes the
 * sales amount. Grid edits recompute XSE, shorten long text and validate rows before commit;
 * edits, imports and deletes set Modified, which hides the signature display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Data.Zenmetor07.SB059;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.AppForms;

namespace Bravotix.Qyd.Sbxm07.SB059
{
	public class UserControlYlysxfpXSMX : UserControlSBXMBase
	{
		#region ControlDefine
		private DevExpress.XtraGrid.GridControl gridControl1;
		private System.Data.DataSet dataSet1;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label labelSSRQ;
		private System.Windows.Forms.Label labelTBRQ;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label labelNSRMC;
		private System.Windows.Forms.Label labelNSRSBH;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Panel panelFoot;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataTable dataTableZSPM;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Label labelCASignTitle;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Windows.Forms.Label labelNSRNM;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private System.Data.DataColumn dataColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPMDM;
		/// <summary>
		/// Bound to MXXH but given no VisibleIndex in InitializeComponent; CalculateXH and
		/// gridView1_ValidateRow write row numbers into it.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnMXXH;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataTable dataTablePZLB;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		/// <summary>
		/// Backs the grid, which binds to it through DataMember "TableXSMX", its TableName. MXXH,
		/// ZYPH, BZGG and BZ are untyped, so they hold strings and the integers written into MXXH
		/// are stored as text. CL, XL, JSJG and XSE hold decimals.
		/// </summary>
		private System.Data.DataTable dataTableXSMX;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCL;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXL;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnJSJG;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXSE;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnJYPH;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnBZGG;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnBZ;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;


		#endregion

		/// <summary>
		/// One shared instance is kept; the constructor is private, so all callers reuse the same
		/// grid and data.
		/// </summary>
		private static UserControlYlysxfpXSMX instance;

		/// <summary>
		/// Creates the control on the first read and returns the same object after that. Because
		/// the constructor wires the grid and table events, they are wired only once.
		/// </summary>
		public static UserControlYlysxfpXSMX Instance
		{
			get
			{
				if ( instance == null )
					instance = new UserControlYlysxfpXSMX();

				return instance;
			}
		}

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Backing flag of Modified. It starts false, is set to true through the setter by edits,
		/// imports and deletes, and is cleared by Save.
		/// </summary>
		private bool isModified = false;

		/// <summary>
		/// Message chosen by gridView1_ValidateRow for the last failed row.
		/// gridView1_InvalidRowException only reads it, so it relies on the grid raising
		/// ValidateRow first for the same row.
		/// </summary>
		private string rowErrorText = string.Empty;

		/// <summary>
		/// The handlers are attached after InitializeComponent because gridView1 and dataTableXSMX
		/// are created there; subscribing earlier would reference null fields.
		/// </summary>
		private UserControlYlysxfpXSMX()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			this.Load += new EventHandler(UserControlYlysxfpXSMX_Load);

			// Every row change in the table calls RefreshSummaryLine, including the rows added by
			// LoadZenmetorData and ImportExcel.
			dataTableXSMX.RowChanged += new System.Data.DataRowChangeEventHandler(this.dataTableXSMX_RowChanged);
			this.gridView1.ShowingEditor += new CancelEventHandler(gridView1_ShowingEditor);
			//在用户更改了当前行后、未通过验证时显示自定义错误消息
			this.gridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView1_InvalidRowException);
			//验证修改的数据
			this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
			this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTableXSMX = new System.Data.DataTable();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataTableZSPM = new System.Data.DataTable();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataTablePZLB = new System.Data.DataTable();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnJYPH = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnBZGG = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnCL = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnXL = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnJSJG = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnXSE = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnBZ = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnMXXH = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.label30 = new System.Windows.Forms.Label();
			this.labelSSRQ = new System.Windows.Forms.Label();
			this.labelTBRQ = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.labelNSRNM = new System.Windows.Forms.Label();
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.labelNSRSBH = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.panelFoot = new System.Windows.Forms.Panel();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.gridColumnPMDM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableXSMX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePZLB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
			this.panelHeader.SuspendLayout();
			this.panelFoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.panelHeader);
			this.panelContent.Controls.Add(this.gridControl1);
			this.panelContent.Controls.Add(this.panelFoot);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(848, 518);
			// 
			// gridControl1
			// 
			this.gridControl1.DataMember = "TableXSMX";
			this.gridControl1.DataSource = this.dataSet1;
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(16, 144);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												  this.repositoryItemDateEdit1,
																												  this.repositoryItemTextEdit1,
																												  this.repositoryItemLookUpEdit1,
																												  this.repositoryItemLookUpEdit2,
																												  this.repositoryItemTextEdit2,
																												  this.repositoryItemTextEdit3,
																												  this.repositoryItemTextEdit4,
																												  this.repositoryItemTextEdit5,
																												  this.repositoryItemTextEdit6,
																												  this.repositoryItemTextEdit7,
																												  this.repositoryItemTextEdit8});
			this.gridControl1.Size = new System.Drawing.Size(816, 304);
			this.gridControl1.Styles.AddReplace("ColumnStyle", new DevExpress.Utils.ViewStyleEx("ColumnStyle", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnHeaderStyle", new DevExpress.Utils.ViewStyleEx("ColumnHeaderStyle", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnStyle1", new DevExpress.Utils.ViewStyleEx("ColumnStyle1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.TabIndex = 1;
			this.gridControl1.Text = "gridControl1";
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dataTableXSMX,
																		  this.dataTableZSPM,
																		  this.dataTablePZLB
			});
			// 
			// dataTableXSMX
			// 
			this.dataTableXSMX.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn18,
																				 this.dataColumn1,
																				 this.dataColumn2,
																				 this.dataColumn3,
																				 this.dataColumn4,
																				 this.dataColumn5,
																				 this.dataColumn6,
																				 this.dataColumn7
			});
			this.dataTableXSMX.TableName = "TableXSMX";
			this.dataColumn18.ColumnName = "MXXH";
			this.dataColumn1.ColumnName = "ZYPH";
			this.dataColumn2.ColumnName = "BZGG";
			this.dataColumn3.ColumnName = "CL";
			this.dataColumn3.DataType = typeof(System.Decimal);
			this.dataColumn4.Caption = "XL";
			this.dataColumn4.ColumnName = "XL";
			this.dataColumn4.DataType = typeof(System.Decimal);
			this.dataColumn5.ColumnName = "JSJG";
			this.dataColumn5.DataType = typeof(System.Decimal);
			this.dataColumn6.ColumnName = "XSE";
			this.dataColumn6.DataType = typeof(System.Decimal);
			this.dataColumn7.ColumnName = "BZ";
			// 
			// dataTableZSPM
			// 
			this.dataTableZSPM.Columns.AddRange(new System.Data.DataColumn[] {
																				this.dataColumn12,
																				this.dataColumn13,
																				this.dataColumn16,
																				this.dataColumn17,
																				this.dataColumn19});
			this.dataTableZSPM.TableName = "TableZSPM";
			this.dataColumn12.AllowDBNull = false;
			this.dataColumn12.ColumnName = "ZSPMDM";
			this.dataColumn13.ColumnName = "ZSPMMC";
			this.dataColumn16.ColumnName = "ZSXMDM";
			this.dataColumn17.ColumnName = "ZSXMMC";
			this.dataColumn19.ColumnName = "SL";
			// 
			// dataTablePZLB
			// 
			this.dataTablePZLB.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn14,
																				 this.dataColumn15
			});
			this.dataTablePZLB.TableName = "TablePZLB";
			this.dataColumn14.AllowDBNull = false;
			this.dataColumn14.ColumnName = "PZLBDM";
			this.dataColumn15.ColumnName = "PZLB";
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.gridColumnJYPH,
																							 this.gridColumnBZGG,
																							 this.gridColumnCL,
																							 this.gridColumnXL,
																							 this.gridColumnJSJG,
																							 this.gridColumnXSE,
																							 this.gridColumnBZ,
																							 this.gridColumnMXXH
																						 });
			this.gridView1.ColumnPanelRowHeight = 26;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsPrint.PrintFooter = false;
			this.gridView1.OptionsPrint.PrintGroupFooter = false;
			this.gridView1.OptionsView.ColumnAutoWidth = false;
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowNewItemRow = true;
			// 
			// gridColumnJYPH
			// 
			this.gridColumnJYPH.Caption = "卷烟牌号";
			this.gridColumnJYPH.ColumnEdit = this.repositoryItemTextEdit5;
			this.gridColumnJYPH.FieldName = "ZYPH";
			this.gridColumnJYPH.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnJYPH.ImageAlignment = System.Drawing.StringAlignment.Center;
			this.gridColumnJYPH.Name = "gridColumnJYPH";
			this.gridColumnJYPH.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowEditor)
			| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonColumn)));
			this.gridColumnJYPH.StyleName = "ColumnStyle";
			this.gridColumnJYPH.SummaryItem.DisplayFormat = "合计";
			this.gridColumnJYPH.SummaryItem.FieldName = "YsxfpMC";
			this.gridColumnJYPH.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnJYPH.VisibleIndex = 0;
			this.gridColumnJYPH.Width = 114;
			// 
			// repositoryItemTextEdit5
			// 
			this.repositoryItemTextEdit5.AutoHeight = false;
			this.repositoryItemTextEdit5.MaxLength = 50;
			this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
			// 
			// gridColumnBZGG
			// 
			this.gridColumnBZGG.Caption = "烟支包装规格";
			this.gridColumnBZGG.ColumnEdit = this.repositoryItemTextEdit6;
			this.gridColumnBZGG.FieldName = "BZGG";
			this.gridColumnBZGG.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnBZGG.Name = "gridColumnBZGG";
			this.gridColumnBZGG.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowEditor)
			| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonColumn)));
			this.gridColumnBZGG.StyleName = "ColumnStyle";
			this.gridColumnBZGG.SummaryItem.DisplayFormat = "————";
			this.gridColumnBZGG.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnBZGG.VisibleIndex = 1;
			this.gridColumnBZGG.Width = 95;
			// 
			// repositoryItemTextEdit6
			// 
			this.repositoryItemTextEdit6.AutoHeight = false;
			this.repositoryItemTextEdit6.MaxLength = 50;
			this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
			// 
			// gridColumnCL
			// 
			this.gridColumnCL.Caption = "产量";
			this.gridColumnCL.ColumnEdit = this.repositoryItemTextEdit2;
			this.gridColumnCL.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnCL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnCL.FieldName = "CL";
			this.gridColumnCL.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnCL.Name = "gridColumnCL";
			this.gridColumnCL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonColumn)));
			this.gridColumnCL.StyleName = "ColumnStyle1";
			this.gridColumnCL.SummaryItem.DisplayFormat = "{0:n2}";
			this.gridColumnCL.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumnCL.VisibleIndex = 2;
			this.gridColumnCL.Width = 81;
			// 
			// repositoryItemTextEdit2
			// 
			this.repositoryItemTextEdit2.AutoHeight = false;
			this.repositoryItemTextEdit2.EditFormat.FormatString = "####0.#0";
			this.repositoryItemTextEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit2.MaskData.Blank = "0";
			this.repositoryItemTextEdit2.MaxLength = 21;
			this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
			this.repositoryItemTextEdit2.NullText = "0";
			// 
			// gridColumnXL
			// 
			this.gridColumnXL.Caption = "销量";
			this.gridColumnXL.ColumnEdit = this.repositoryItemTextEdit3;
			this.gridColumnXL.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnXL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnXL.FieldName = "XL";
			this.gridColumnXL.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnXL.Name = "gridColumnXL";
			this.gridColumnXL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowEditor)
			| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonColumn)));
			this.gridColumnXL.StyleName = "ColumnStyle1";
			this.gridColumnXL.SummaryItem.DisplayFormat = "{0:n2}";
			this.gridColumnXL.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumnXL.VisibleIndex = 3;
			this.gridColumnXL.Width = 110;
			// 
			// repositoryItemTextEdit3
			// 
			this.repositoryItemTextEdit3.AutoHeight = false;
			this.repositoryItemTextEdit3.EditFormat.FormatString = "####0.#0";
			this.repositoryItemTextEdit3.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit3.MaxLength = 21;
			this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
			this.repositoryItemTextEdit3.NullText = "0";
			// 
			// gridColumnJSJG
			// 
			this.gridColumnJSJG.Caption = "消费税计税价格";
			this.gridColumnJSJG.ColumnEdit = this.repositoryItemTextEdit4;
			this.gridColumnJSJG.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnJSJG.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnJSJG.FieldName = "JSJG";
			this.gridColumnJSJG.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnJSJG.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumnJSJG.Name = "gridColumnJSJG";
			this.gridColumnJSJG.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonColumn)));
			this.gridColumnJSJG.StyleName = "ColumnStyle1";
			this.gridColumnJSJG.SummaryItem.DisplayFormat = "————";
			this.gridColumnJSJG.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnJSJG.VisibleIndex = 4;
			this.gridColumnJSJG.Width = 96;
			// 
			// repositoryItemTextEdit4
			// 
			this.repositoryItemTextEdit4.AutoHeight = false;
			this.repositoryItemTextEdit4.EditFormat.FormatString = "####0.#0";
			this.repositoryItemTextEdit4.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit4.MaxLength = 21;
			this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
			this.repositoryItemTextEdit4.NullText = "0";
			// 
			// gridColumnXSE
			// 
			this.gridColumnXSE.Caption = "销售额";
			this.gridColumnXSE.ColumnEdit = this.repositoryItemTextEdit7;
			this.gridColumnXSE.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnXSE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnXSE.FieldName = "XSE";
			this.gridColumnXSE.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnXSE.Name = "gridColumnXSE";
			this.gridColumnXSE.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)
			| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonColumn)));
			this.gridColumnXSE.StyleName = "ColumnStyle1";
			this.gridColumnXSE.SummaryItem.DisplayFormat = "————";
			this.gridColumnXSE.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnXSE.VisibleIndex = 5;
			this.gridColumnXSE.Width = 91;
			// 
			// repositoryItemTextEdit7
			// 
			this.repositoryItemTextEdit7.AutoHeight = false;
			this.repositoryItemTextEdit7.EditFormat.FormatString = "###0.#0";
			this.repositoryItemTextEdit7.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
			// 
			// gridColumnBZ
			// 
			this.gridColumnBZ.Caption = "备注";
			this.gridColumnBZ.ColumnEdit = this.repositoryItemTextEdit8;
			this.gridColumnBZ.FieldName = "BZ";
			this.gridColumnBZ.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnBZ.Name = "gridColumnBZ";
			this.gridColumnBZ.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved)
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonColumn)));
			this.gridColumnBZ.StyleName = "ColumnStyle";
			this.gridColumnBZ.SummaryItem.DisplayFormat = "————";
			this.gridColumnBZ.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnBZ.VisibleIndex = 6;
			this.gridColumnBZ.Width = 212;
			// 
			// repositoryItemTextEdit8
			// 
			this.repositoryItemTextEdit8.AutoHeight = false;
			this.repositoryItemTextEdit8.MaxLength = 50;
			this.repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
			// 
			// gridColumnMXXH
			// 
			this.gridColumnMXXH.Caption = "gridColumn4";
			this.gridColumnMXXH.FieldName = "MXXH";
			this.gridColumnMXXH.Name = "gridColumnMXXH";
			// 
			// repositoryItemDateEdit1
			// 
			this.repositoryItemDateEdit1.AutoHeight = false;
			this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit1.MaskData.EditMask = "9999年99月00日";
			this.repositoryItemDateEdit1.MaskData.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
			this.repositoryItemDateEdit1.ShowClear = false;
			this.repositoryItemDateEdit1.ShowToday = false;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.MaxLength = 10;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";

			// 
			// repositoryItemLookUpEdit1
			// 
			this.repositoryItemLookUpEdit1.AutoHeight = false;
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																													   new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZSPMMC", "", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEdit1.DataSource = this.dataTableZSPM;
			this.repositoryItemLookUpEdit1.DisplayMember = "ZSPMMC";
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.repositoryItemLookUpEdit1.NullString = "";
			this.repositoryItemLookUpEdit1.ValueMember = "ZSPMDM";
			// 
			// repositoryItemLookUpEdit2
			// 
			this.repositoryItemLookUpEdit2.AutoHeight = false;
			this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																													   new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PZLB")});
			this.repositoryItemLookUpEdit2.DataSource = this.dataTablePZLB;
			this.repositoryItemLookUpEdit2.DisplayMember = "PZLB";
			this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
			this.repositoryItemLookUpEdit2.NullString = "";
			this.repositoryItemLookUpEdit2.ValueMember = "PZLBDM";
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.label30);
			this.panelHeader.Controls.Add(this.labelSSRQ);
			this.panelHeader.Controls.Add(this.labelTBRQ);
			this.panelHeader.Controls.Add(this.label29);
			this.panelHeader.Controls.Add(this.labelNSRNM);
			this.panelHeader.Controls.Add(this.labelNSRMC);
			this.panelHeader.Controls.Add(this.labelNSRSBH);
			this.panelHeader.Controls.Add(this.label4);
			this.panelHeader.Controls.Add(this.label3);
			this.panelHeader.Controls.Add(this.labelTitle);
			this.panelHeader.Location = new System.Drawing.Point(16, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(816, 128);
			this.panelHeader.TabIndex = 2;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(256, 56);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(96, 16);
			this.label30.TabIndex = 139;
			this.label30.Text = "税款所属期：";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// labelSSRQ
			// 
			this.labelSSRQ.ForeColor = System.Drawing.Color.Black;
			this.labelSSRQ.Location = new System.Drawing.Point(352, 56);
			this.labelSSRQ.Name = "labelSSRQ";
			this.labelSSRQ.Size = new System.Drawing.Size(256, 16);
			this.labelSSRQ.TabIndex = 140;
			this.labelSSRQ.Text = "2008年03月01日 至 2008年05月31日";
			this.labelSSRQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// labelTBRQ
			// 
			this.labelTBRQ.ForeColor = System.Drawing.Color.Black;
			this.labelTBRQ.Location = new System.Drawing.Point(72, 104);
			this.labelTBRQ.Name = "labelTBRQ";
			this.labelTBRQ.Size = new System.Drawing.Size(176, 16);
			this.labelTBRQ.TabIndex = 138;

			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(8, 104);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(72, 16);
			this.label29.TabIndex = 137;
			this.label29.Text = "填表日期：";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// labelNSRNM
			// 
			this.labelNSRNM.ForeColor = System.Drawing.Color.Black;
			this.labelNSRNM.Location = new System.Drawing.Point(584, 104);
			this.labelNSRNM.Name = "labelNSRNM";
			this.labelNSRNM.Size = new System.Drawing.Size(192, 16);
			this.labelNSRNM.TabIndex = 136;
			this.labelNSRNM.Text = "单位：万支、元、元/条（200支）";
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.ForeColor = System.Drawing.Color.Black;
			this.labelNSRMC.Location = new System.Drawing.Point(128, 80);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(360, 16);
			this.labelNSRMC.TabIndex = 134;
			this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			// 
			// labelNSRSBH
			// 
			this.labelNSRSBH.ForeColor = System.Drawing.Color.Black;
			this.labelNSRSBH.Location = new System.Drawing.Point(672, 80);
			this.labelNSRSBH.Name = "labelNSRSBH";
			this.labelNSRSBH.Size = new System.Drawing.Size(112, 16);
			this.labelNSRSBH.TabIndex = 133;
			this.labelNSRSBH.Text = "310103123456789-1";
			this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.TabIndex = 132;
			this.label4.Text = "纳税人名称(公章)：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(576, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 131;
			this.label3.Text = "纳税人识别号：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(816, 40);
			this.labelTitle.TabIndex = 129;
			this.labelTitle.Text = "卷烟销售明细表";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// panelFoot
			// 
			this.panelFoot.Controls.Add(this.labelCASignContent);
			this.panelFoot.Controls.Add(this.labelCASignTitle);
			this.panelFoot.Location = new System.Drawing.Point(16, 454);
			this.panelFoot.Name = "panelFoot";
			this.panelFoot.Size = new System.Drawing.Size(816, 48);
			this.panelFoot.TabIndex = 0;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(188, 0);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(628, 48);
			this.labelCASignContent.TabIndex = 2088;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(0, 0);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(188, 48);
			this.labelCASignTitle.TabIndex = 0;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// gridColumnPMDM
			// 
			this.gridColumnPMDM.Caption = "gridColumn3";
			this.gridColumnPMDM.FieldName = "ZSPMDM";
			this.gridColumnPMDM.Name = "gridColumnPMDM";
			this.gridColumnPMDM.VisibleIndex = 10;
			// 
			// UserControlYlysxfpXSMX
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlYlysxfpXSMX";
			this.Size = new System.Drawing.Size(872, 544);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableXSMX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePZLB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelFoot.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region DataDefine
		/// <summary>
		/// Reading has a side effect: focus moves to label29 and away from the grid before the flag
		/// is returned, so calling the getter while a cell is being edited ends that edit.
		/// </summary>
		public bool Modified
		{
			get 
			{ 
				//用于检查是否需要保存,当金额栏中有焦点需要保存时更新数据
				label29.Focus();
				return isModified;	
			}
			// Setting false, as Save does, only stores the flag; the signature display is changed
			// only when true is set.
			set 
			{
				isModified = value;

				// Any edit invalidates an existing electronic signature, so the signature display
				// is hidden and disabled.
				if ( value )
				{
					//只要修改了表格中的数据，就隐藏CA控件
					HideCA();

					DisableCALabel();
				}
				
			}
		}
		#endregion

		#region Property
		/// <summary>
		/// Fixed text, the same as labelTitle shows.
		/// </summary>
		public override string Title
		{
			get
			{
				return "卷烟销售明细表";
			}
		}

		#endregion

		#region Private Property

		private DM_DJ_JCPZZL dm_dj_jcpzzl = null;

		public DM_DJ_JCPZZL DM_DJ_JCPZZL
		{
			get
			{
				if ( dm_dj_jcpzzl == null )
				{
					// The result is cached after the first successful deserialization. When no
					// file name is found, null is returned and the lookup is retried on the next
					// access.
					string hedsjFileName = this.GetHedsjFileName( NsrEnvironment.HedsjDirectory, "DM1_DJ_JCPZZL" );

					if ( hedsjFileName == null || hedsjFileName == string.Empty )
						return null;

					dm_dj_jcpzzl = StaticLib.DeSerialize( hedsjFileName, typeof( DM_DJ_JCPZZL ) ) as DM_DJ_JCPZZL;
				}

				return dm_dj_jcpzzl;
			}
		}

		/// <summary>
		/// Null whenever ZenmetorData is null or is not an XfsYanSB. LoadZenmetorData checks for
		/// that; LoadZenmetorControl needs it non-null when the current folder is not sb.
		/// </summary>
		private XfsYanSB sb059
		{
			get
			{
				return this.ZenmetorData as XfsYanSB;
			}
		}
		#endregion

		#region Overrides method
		/// <summary>
		/// 加载申报表界面数据
		/// </summary>
		public override void LoadZenmetorControl()
		{
			// Base loading runs first. Then SetDisabledMode receives true for every folder except
			// sb, so only the sb folder leaves the grid editable.
			base.LoadZenmetorControl ();

			this.SetDisabledMode ( NsrEnvironment.CurFolder != FolderType.sb );
			this.labelNSRMC.Text = NsrBasicInfor.Nsrmc;
			this.labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
			// The displayed period always spans the whole year: 1 January of SSQS's year to 31
			// December of SSQZ's year.
			this.labelSSRQ.Text = SSQS.ToString("yyyy年")+"01月01日 至 " + SSQZ.ToString("yyyy年")+"12月31日";
			// In the sb folder the fill date is the environment's current date. Elsewhere it is
			// read from the first eight characters of the saved head's SBRQ as yyyyMMdd and shown
			// as yyyy年MM月dd日. Substring throws if SBRQ is shorter than eight characters, and
			// ParseExact throws if those characters are not a date in that form.
			if(NsrEnvironment.CurFolder == FolderType.sb)
				this.labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
			else
				this.labelTBRQ.Text = DateTime.ParseExact(this.sb059.Head.SBRQ.Substring(0,8),"yyyyMMdd",null).ToString("yyyy年MM月dd日");
		
			// Set last, so the flag becomes true only after all the labels above have been filled.
			this.ZenmetorControlLoaded = true;
		}
		#region 加载申报表数据
		/// <summary>
		/// 加载申报表数据
		/// </summary>
		public override void LoadZenmetorData()
		{
			// Marked as not loaded until LoadZenmetorControl runs again.
			this.ZenmetorControlLoaded = false;
			
			// Clearing first makes the table mirror only the current data; a reload never appends
			// to the old rows.
			this.dataTableXSMX.Rows.Clear();
			// When any part of the body chain is null, the grid is simply left empty.
			if(this.sb059 != null && this.sb059.Body != null && this.sb059.Body.DataJYB != null && this.sb059.Body.DataJYB.DataRows != null )
			{
				foreach(XfsYanSBBodyDataJYBDataRowsJYBRow row in this.sb059.Body.DataJYB.DataRows)
				{
					// Values are copied as saved, and MXXH is not renumbered. The decimal columns
					// convert the stored text of CL, XL, JSJG and XSE when it is assigned.
					DataRow dataRow = dataTableXSMX.NewRow();
					dataRow["MXXH"] = row.MXXH;
					dataRow["ZYPH"] = row.ZYPH;
					dataRow["BZGG"] = row.BZGG;
					dataRow["CL"]	= row.CL;
					dataRow["XL"]	= row.XL;
					dataRow["JSJG"] = row.JSJG;
					dataRow["XSE"]	= row.XSE;
					dataRow["BZ"]	= row.BZ;
					dataTableXSMX.Rows.Add( dataRow );
				}
			}
		}
		#endregion

		#endregion

		#region Control Event
		/// <summary>
		/// Replaces the whole table with rows from an Excel workbook. Rows come from the first
		/// listed table, and blank rows are skipped. Each remaining row is checked field by field;
		/// accepted rows are added, and rejected rows are collected for a report dialog. Afterwards
		/// the header is reloaded, DataChanged is raised and Modified is set.
		/// </summary>
		public void ImportExcel(string fileName)
		{ 
			ArrayList errorList = new ArrayList();
			// The table is cleared before the workbook is opened, so if opening fails the grid is
			// left empty.
			dataTableXSMX.Rows.Clear();

			// Jet 4.0 with Excel 8.0 reads .xls workbooks, and IMEX=1 returns mixed-type columns
			// as text. With the default header setting, the first sheet row supplies column names,
			// so data starts on the second sheet row.
			string strConn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";"+";Extended Properties=\"Excel 8.0;IMEX=1\";Persist Security Info=False;" ;
			OleDbConnection conn = new OleDbConnection(strConn);
			// The connection is opened outside the try block, so an exception from Open propagates
			// without reaching the finally.
			conn.Open();

			DataSet excelDataSet = new DataSet();

		
			try
			{   

				// The tables schema lists worksheets and named ranges. Indexing Rows[0] below
				// throws when the workbook lists none.
				DataTable schemaTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,null);
 
				// Only the first table in the workbook's schema listing is read; any other sheets
				// are ignored.
				string tableName = schemaTable.Rows[0]["TABLE_NAME"] as string;

				// The sheet name is placed inside brackets unchanged. The filled table is named
				// JCMX, and every later read goes through that name.
				OleDbDataAdapter dscmd=new OleDbDataAdapter("select * from [" + tableName + "]",conn);
				dscmd.Fill( excelDataSet,"JCMX" );

				int j = 0;

				// i walks every sheet row, while j advances only for non-blank rows.
				for(int i = 0; i < excelDataSet.Tables ["JCMX"].Rows.Count; i++)
				{
					// A row is blank only when every cell is DBNull. A cell holding an empty
					// string or a space counts as content.
					bool blank = true;

					foreach(object o in excelDataSet.Tables["JCMX"].Rows[i].ItemArray)
						if(o != DBNull.Value)
						{
								blank = false;
								break;
						}

					if ( blank == true )
						continue;

					string errorText = string.Empty;

					// rowno counts only non-blank sheet rows, so MXXH numbering and the row
					// numbers in error messages skip blank lines.
					int rowno = j++ ;
					// Cells are taken by position, not by header: 0 is the brand, 1 the packing
					// size, 2 CL, 3 XL and 4 JSJG.
					object ZYPH		= excelDataSet.Tables["JCMX"].Rows[i][0];
					object BZGG		= excelDataSet.Tables["JCMX"].Rows[i][1];
					object CL		= excelDataSet.Tables["JCMX"].Rows[i][2];
					object XL		= excelDataSet.Tables["JCMX"].Rows[i][3];
					object JSJG		= excelDataSet.Tables["JCMX"].Rows[i][4];
					// Remark is taken from sheet column 6; column 5 is never read, because XSE is
					// recomputed from XL and JSJG below.
					string BZ      = excelDataSet.Tables ["JCMX"].Rows[i][6] == DBNull.Value ? string.Empty : excelDataSet.Tables ["JCMX"].Rows[i][6].ToString() ;
					
					// Each check runs only while errorText is still empty, so a row reports only
					// its first failure. A DBNull brand gives an empty ToString and fails here.
					if ( errorText == string.Empty && ZYPH.ToString().Length == 0)
						errorText += "卷烟牌号不能为空";

					if ( errorText == string.Empty && ZYPH.ToString().Length > 50)
						errorText += "卷烟牌号长度最大为50位";
					
					if ( errorText == string.Empty && BZGG.ToString().Length == 0)
						errorText += "烟支包装规格不能为空";
					
					if ( errorText == string.Empty && BZGG.ToString().Length > 50)
						errorText += "烟支包装规格长度最大为50位";
				
					if ( errorText == string.Empty )
					{	
						try
						{
							// decimal.MinValue is only a placeholder, because a parse failure
							// jumps to the catch before any comparison. The default style of
							// decimal.Parse accepts a sign, group separators and a decimal point
							// but no exponent. An empty DBNull cell gives "" and also lands in the
							// catch.
							decimal ncl = decimal.MinValue;
					
							// Values in exponent form, such as "1.5E+3", need NumberStyles.Any to
							// parse (giving 1500); anything else uses the default number style.
							if( CL.ToString().IndexOf("E") > 0 )
								ncl = decimal.Parse(CL.ToString(), System.Globalization.NumberStyles.Any ); 
							else
								ncl = decimal.Parse(CL.ToString()); 

							// Zero and negative quantities are both rejected under the "cannot be
							// 0" message.
							if (  ncl <= (decimal) 0 )
								errorText += "产量不能为0";
							
							// The limit of 999999999999999999.99 matches the 21-character
							// MaxLength of the grid editors: 18 integer digits, a point and 2
							// decimals.
							if ( ncl > 999999999999999999.99m )
								errorText += "产量最大长度为21位";
							}
						catch
						{
							// Any exception from parsing, whether a format or an overflow error,
							// ends here with the numeric-type message.
							errorText += "产量应为数值型";
						}
					}
				
					if ( errorText == string.Empty )
					{	
						try
						{
							// XL uses the same parse and range rules as CL and is checked only
							// after CL has passed.
							decimal nxl = decimal.MinValue;
					
							if( XL.ToString().IndexOf("E") > 0 )
								nxl = decimal.Parse(XL.ToString(), System.Globalization.NumberStyles.Any ); 
							else
								nxl = decimal.Parse(XL.ToString()); 

							if (  nxl <= (decimal) 0 )
								errorText += "销量不能为0";
							
							if ( nxl > 999999999999999999.99m )
								errorText += "销量最大长度为21位";
						}
						catch
						{
							errorText += "销量应为数值型";
						}	
					}
				
					if ( errorText == string.Empty )
					{	
						try
						{
							// JSJG follows the same rules and is reached only when the brand,
							// size, CL and XL have all passed.
							decimal njsjg = decimal.MinValue;
					
							if( JSJG.ToString().IndexOf("E") > 0 )
								njsjg = decimal.Parse(JSJG.ToString(), System.Globalization.NumberStyles.Any ); 
							else
								njsjg = decimal.Parse(JSJG.ToString()); 

							if (  njsjg <= (decimal) 0 )
								errorText += "消费税计税价格不能为0";
							
							if ( njsjg > 999999999999999999.99m )
								errorText += "消费税计税价格最大长度为21位";
						}
						catch
						{
							errorText += "消费税计税价格应为数值型";
						}	
					}
				
					// Remark here is capped at 50 characters, while grid edits of BZ are cut at
					// 100.
					if ( errorText == string.Empty && BZ.Length > 50 )
						errorText += "备注长度最大为50位";

					// Only a row with no error text is added. Its decimals are parsed again rather
					// than reused from the checks above.
					if ( errorText == string.Empty )
					{
						DataRow dr		= dataTableXSMX.NewRow();
						// MXXH is the row's position among non-blank rows, and rejected rows are
						// counted too, so numbers can have gaps. For example, if non-blank rows 1
						// and 3 are valid and row 2 is rejected, the rows are numbered 1 and 3.
						dr["MXXH"]		= (object)(rowno + 1);
						dr["ZYPH"]		= ZYPH;
						dr["BZGG"]		= BZGG;
						// NumberStyles.Any accepts both plain and exponent forms, so the stored
						// values equal the ones that were checked.
						dr["CL"]		= decimal.Parse(CL.ToString(), System.Globalization.NumberStyles.Any);
						dr["XL"]		= decimal.Parse(XL.ToString(), System.Globalization.NumberStyles.Any);
						dr["JSJG"]		= decimal.Parse(JSJG.ToString(), System.Globalization.NumberStyles.Any);
						// XSE is XL (万支) times JSJG (元/条) times 50, e.g. 12.5 × 200 × 50 = 125000.
						dr["XSE"]		= (object)(decimal.Parse(XL.ToString(), System.Globalization.NumberStyles.Any) * decimal.Parse(JSJG.ToString(), System.Globalization.NumberStyles.Any) * 50);
						dr["BZ"]		= (object)BZ;
						dataTableXSMX.Rows.Add( dr );

					}
					else
					{
						// A rejected row keeps the original sheet row, paired with its numbered
						// reason, for display in FormImportResult.
						errorList.Add( new DictionaryEntry( excelDataSet.Tables["JCMX"].Rows[i], "序号：" + (rowno+1 ) + " 错误原因：" + errorText) );	
					}



				}
			}
			finally
			{
				// The connection is closed in finally even when reading or checking throws. The
				// exception still propagates and skips the rest of the method.
				conn.Close ();
			}
			// Reapplies the header labels and the enabled state after the import.
			LoadZenmetorControl();
			
			// Raised with a null sender and null args, so subscribers must not rely on either.
			if ( DataChanged != null )
				DataChanged(null,null);

			// There are three outcomes. With no errors and some rows, a success message is shown.
			// With no errors and no rows (an empty or all-blank sheet), a nothing-to-import
			// message is shown. With any error, the result form lists the rejected rows, and the
			// accepted rows stay in the grid.
			if ( errorList.Count == 0 )
				if ( dataTableXSMX.Rows.Count > 0 )
					MessageBox.Show ( this , "导入成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information );
				else
					MessageBox.Show ( this , "无可导入记录！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop );
			else
			{
				FormImportResult formImportResult = new FormImportResult();
				formImportResult.ErrorList = errorList;
				formImportResult.ShowDialog( this );
			}
			// Set even when nothing was imported, so the form is always treated as changed after
			// an import.
			Modified = true;
		}

		/// <summary>
		/// Returns an empty string when every data row is complete, and otherwise one fixed message
		/// that names neither the row nor the field. The editor is closed and the current row
		/// committed first, so values typed but not yet posted are checked too.
		/// </summary>
		public string ErrorCheck()
		{
			//关闭编辑器
			this.gridView1.CloseEditor();
			//修改当前行的值
			this.gridView1.UpdateCurrentRow();

			// A single row is checked on its own; when it has no data row, the grid is treated as
			// empty and passes.
			if ( gridView1.RowCount == 1 )
			{
				// GetDataRow gives null for a handle with no data row behind it, and that case
				// lets the single-row grid pass.
				DataRow dr = this.gridView1.GetDataRow( 0 );
				if ( dr == null )
					return "";
			
				// i counts failed fields, and only whether it is zero matters. Zero is recognised
				// by the text "0" or "0.00", which is how a decimal 0 and 0.00 print.
				int i = 0;
				if ( dr["ZYPH"] == DBNull.Value  || dr["ZYPH"].ToString() == "" )		i++;
				if ( dr["BZGG"] == DBNull.Value  || dr["BZGG"].ToString() == "" )		i++;
				if ( dr["CL"] == DBNull.Value  || dr["CL"].ToString() == "0" || dr["CL"].ToString() == "0.00" ) 
					i++;
				if ( dr["XL"] == DBNull.Value  || dr["XL"].ToString() == "0" || dr["XL"].ToString() == "0.00" ) 
																				i++;
				if ( dr["JSJG"] == DBNull.Value  || dr["JSJG"].ToString() == "0" || dr["JSJG"].ToString() == "0.00" ) 
																				i++;
				if ( dr["XSE"] == DBNull.Value  || dr["XSE"].ToString() == "0" || dr["XSE"].ToString() == "0.00" ) 
					i++;
				// For DBNull, ToString gives an empty string, so a missing remark passes.
				if ( dr["BZ"].ToString().Length > 50 )	i++;
				if ( i > 0 )
					return "卷烟销售明细数据不完整,不能保存！";
			}

			// RowCount does not count the new-item row, so the loop runs up to the last data row.
			for ( int j = 0 ; j < this.gridView1.RowCount ; j++ )
			{
				// Every data row must pass all seven tests, and the first failing row ends the
				// check.
				DataRow dr = this.gridView1.GetDataRow( j );
				
				int i = 0;
				if ( dr["ZYPH"] == DBNull.Value  || dr["ZYPH"].ToString() == "" )		i++;
				if ( dr["BZGG"] == DBNull.Value  || dr["BZGG"].ToString() == "" )		i++;
				if ( dr["CL"] == DBNull.Value  || dr["CL"].ToString() == "0" || dr["CL"].ToString() == "0.00" ) 
					i++;
				if ( dr["XL"] == DBNull.Value  || dr["XL"].ToString() == "0" || dr["XL"].ToString() == "0.00" ) 
					i++;
				if ( dr["JSJG"] == DBNull.Value  || dr["JSJG"].ToString() == "0" || dr["JSJG"].ToString() == "0.00" ) 
																				i++;
				if ( dr["XSE"] == DBNull.Value  || dr["XSE"].ToString() == "0" || dr["XSE"].ToString() == "0.00" ) 
					i++;
				if ( dr["BZ"].ToString().Length > 50 )	i++;
				if ( i > 0 )
					return "卷烟销售明细数据不完整,不能保存！";
			}

			return "";
		}
		
		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="sender"></param>
		public override void Save(object sender)
		{
			//关闭编辑器
			this.gridView1.CloseEditor();
			//修改当前行的值
			this.gridView1.UpdateCurrentRow();

			// sender must be an XfsYanSB with a non-null Body, because the rows are written into
			// that object rather than into a new one.
			XfsYanSB xfsyan = sender as XfsYanSB;

			// Detail rows are written only when the filing month is January; in every other month
			// DataJYB is cleared to null.
			if(NsrEnvironment.SBNY.Date.Month == 1)
			{
				ArrayList arrayList = new ArrayList();

				// Rows are written in table order with their stored MXXH. Nothing renumbers them
				// here, so the numbering comes from CalculateXH, ValidateRow or the import.
				foreach(DataRow row in this.dataTableXSMX.Rows)
				{
					XfsYanSBBodyDataJYBDataRowsJYBRow jybrow = new XfsYanSBBodyDataJYBDataRowsJYBRow();
					jybrow.MXXH = row["MXXH"].ToString();
					jybrow.ZYPH = row["ZYPH"].ToString();
					jybrow.BZGG = row["BZGG"].ToString();
					jybrow.CL	= ResultForSave(row["CL"].ToString());
					jybrow.XL	= ResultForSave(row["XL"].ToString());
					jybrow.JSJG = ResultForSave(row["JSJG"].ToString());
					jybrow.XSE  = ResultForSave(row["XSE"].ToString());
					jybrow.BZ   = row["BZ"].ToString();
					arrayList.Add(jybrow);
				}
				
				// A fresh DataJYB replaces any earlier one, so rows that are gone from the table
				// do not survive in the saved object.
				xfsyan.Body.DataJYB = new XfsYanSBBodyDataJYB();
				xfsyan.Body.DataJYB.DataHead = new XfsYanSBBodyDataJYBDataHead();
				// FB067 is also the XSLKey used to find this form's signature entry.
				xfsyan.Body.DataJYB.DataHead.FBDM = "FB067";
				// The taxpayer name comes from NsrEnvironment, not from the header label, and TBRQ
				// below is the current environment date.
				xfsyan.Body.DataJYB.DataHead.NSRMC = NsrEnvironment.Nsrmc;
				// A January filing covers the previous calendar year, e.g. filing in year N gives
				// SKSSQS N-1 0101 and SKSSQZ N-1 1231.
				xfsyan.Body.DataJYB.DataHead.SKSSQS = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy")+ "0101";
				xfsyan.Body.DataJYB.DataHead.SKSSQZ = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy")+ "1231";
				xfsyan.Body.DataJYB.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			
				// An empty table gives an empty array, not null.
				xfsyan.Body.DataJYB.DataRows = new XfsYanSBBodyDataJYBDataRowsJYBRow[arrayList.Count];

				arrayList.CopyTo(xfsyan.Body.DataJYB.DataRows);
			}
			else
				xfsyan.Body.DataJYB = null;

			Modified = false;
		}

		/// <summary>
		/// Raised after an import and after a confirmed delete, both times with null arguments.
		/// Cell edits do not raise it.
		/// </summary>
		public event EventHandler DataChanged;
		#endregion
		#region

		/// <summary>
		/// Converts a cell's text back into the string form stored in the saved rows.
		/// </summary>
		private string ResultForSave(string str_num)
		{
			decimal num =  StaticLib.ToDecimal( str_num );

			// Non-zero values are saved with two decimals and no grouping, e.g. 1234.5 →
			// "1234.50". Zero, including an empty cell as read by ToDecimal, is saved as "0".
			if(num != 0)
				return num.ToString("###0.#0");
			else
				return "0";
		}
		

		#endregion

		#region Common method
		/// <summary>
		/// Switches between read-only display (true) and editing (false). In both modes the four
		/// data labels in the header are recoloured by name.
		/// </summary>
		public void SetDisabledMode( bool disable )
		{
			if ( disable )
			{
				// When disabled, the grid and labels are greyed out, but the four data labels in
				// the header are then forced back to black so they stay readable.
				foreach( Control c in panelContent.Controls )
				{
					// Only direct children of panelContent are tested. Of those added in
					// InitializeComponent, the two panels are neither a grid nor a label, so only
					// gridControl1 is disabled and recoloured, and the labels inside the panels
					// keep their own state.
					if ( c is DevExpress.XtraGrid.GridControl || c is Label || c is LinkLabel)
					{
						c.Enabled = !disable;
						c.ForeColor = SbxmBase.InActiveTextBoxBackColor;
					}
				}

				foreach( Control c in panelHeader.Controls )
				{    
					if ( c is Label )
						if ( c.Name == "labelNSRMC" || c.Name ==  "labelNSRSBH" || c.Name ==  "labelSSRQ" || c.Name ==  "labelTBRQ" )
						{ 
							((c as Label) as Label).ForeColor = Color.Black;
						}
				}
			}
			else
			{
				foreach(Control c in panelContent.Controls )
				{
					if ( c is DevExpress.XtraGrid.GridControl || c is Label || c is LinkLabel)
					{
						c.Enabled = !disable;
					}
				}

				// In edit mode the same four labels take SbxmBase.TitleForColor instead of black.
				foreach( Control c1 in panelHeader.Controls )
				{    
					if ( c1 is Label )
						if (c1.Name == "labelNSRMC" || c1.Name ==  "labelNSRSBH" || c1.Name ==  "labelSSRQ" || c1.Name ==  "labelTBRQ" )
						{
							((c1 as Label) as Label).ForeColor = SbxmBase.TitleForColor;
						}
				}
			}
			
		}

		public Hashtable DataRows
		{
			get
			{
				Hashtable dict = new Hashtable();
				for ( int i = 0 ; i < this.gridView1.RowCount ; i++ )
				{
				
				}
				return dict;
			}
		}
		
		/// <summary>
		/// 计算明细序号
		/// </summary>
		private void CalculateXH()
		{
			// j starts at 1 and advances only on rows that get a number. For example, brands in
			// rows 0 and 2 with row 1 empty give MXXH 1 and 2.
			int j = 1;
			for ( int i = 0 ; i < this.gridView1.RowCount ; i++ )
			{
				// Rows whose brand (ZYPH) cell is null or empty get no number, and the rows after
				// them are not counted, so the numbers stay consecutive.
				string ZSPM = gridView1.GetRowCellValue( i, gridColumnJYPH ) as string;
				if(ZSPM == string.Empty || ZSPM == null)
					continue;						

				// Writing MXXH raises gridView1_CellValueChanged, which returns at once for that
				// field, so no XSE recomputation happens.
				gridView1.SetRowCellValue( i, this.gridColumnMXXH, (object)(j++));
				// Modified is set only when at least one row receives a number.
				Modified = true;
			}

			this.RefreshSummaryLine();
		}

		private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{	
			//序号自动改动时不重新计算
			if ( e.Column.FieldName == "MXXH" )
				return;

			// XSE is written through SetRowCellValue, which raises this handler again for XSE.
			// That pass matches no branch and only sets Modified.
			if(e.Column.FieldName == "XL" || e.Column.FieldName == "JSJG")
			{
				// The display text is parsed rather than the raw value. It is formatted as
				// "#,##0.#0", and the default decimal.Parse accepts the group separators, e.g.
				// "1,200.00" × "50.00" × 50 → 3000000.
				string xl   = this.gridView1.GetRowCellDisplayText( e.RowHandle, this.gridColumnXL );
				string jsjg = this.gridView1.GetRowCellDisplayText( e.RowHandle, this.gridColumnJSJG );
				// An empty cell counts as 0, so XSE becomes 0 until both XL and JSJG are filled.
				decimal topxl   = xl.Length <= 0 ? 0 : decimal.Parse(xl); 
				decimal topjsjg = jsjg.Length <= 0 ? 0 : decimal.Parse(jsjg);

				gridView1.SetRowCellValue( e.RowHandle, this.gridColumnXSE, (object)(topxl * topjsjg * 50));
			}

			// Setting the truncated value raises this handler again; the second pass sees the
			// shortened text and stops.
			if ( e.Column.FieldName == "ZYPH" || e.Column.FieldName == "BZGG" )
				if ( e.Value.ToString().Length > 50 )
					this.gridView1.SetRowCellValue( e.RowHandle, e.Column, (object) e.Value.ToString().Substring( 0 , 50 ) );

			// BZ is cut at 100 characters by the same re-entrant write that shortens the text
			// fields above.
			if ( e.Column.FieldName == "BZ" )
				if ( e.Value.ToString().Length > 100 )
					this.gridView1.SetRowCellValue( e.RowHandle, e.Column, (object) e.Value.ToString().Substring( 0 , 100 ) );

			Modified = true;
		}

		private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// 打印预览
		/// </summary>
		public void PrintPreview ()
		{
			// Page settings are looked up by this type's name together with the account directory.
			// The report link takes panelHeader as its head and panelFoot as its foot around
			// gridControl1.
			PrintingSystem ps = new PrintingSystem();
			string currentPageSetupKey = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup pageSetup = new FormZenmetorPageSetup(this.GetType().Name,currentPageSetupKey);
			pageSetup.ZenmetorPageSetup(ref ps);

			GridReportLink reportLink = new GridReportLink (ps, gridControl1);
			reportLink.UserControlSBXM = this;
			reportLink.HeadContainer = panelHeader;
			reportLink.FootContainer = panelFoot;

			reportLink.PrintPreview( this );
		}

		/// <summary>
		/// 直接打印
		/// </summary>
		public void Print ()
		{
			// Uses the same setup as PrintPreview but sends the report straight to the printer
			// without a preview.
			PrintingSystem ps = new PrintingSystem();
			string currentPageSetupKey = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup pageSetup = new FormZenmetorPageSetup(this.GetType().Name,currentPageSetupKey);
			pageSetup.ZenmetorPageSetup(ref ps);

			GridReportLink reportLink = new GridReportLink (ps, gridControl1);
			reportLink.UserControlSBXM = this;
			reportLink.HeadContainer = panelHeader;
			reportLink.FootContainer = panelFoot;

			reportLink.Print();
		}

		private void RefreshSummaryLine()
		{
		}
		#endregion
		#region Event handler
		private void UserControlYlysxfpXSMX_Load(object sender, System.EventArgs e)
		{
			RefreshSummaryLine();
		}

		private void dataTableXSMX_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
		{
			RefreshSummaryLine();
		}

		//删除行
		public void Delete()
		{
			// The default button is No, so pressing Enter keeps the rows.
			if( MessageBox.Show("是否删除选定行？", Application.ProductName, 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
				== DialogResult.Yes)
			{
				// The selected rows are sorted and then deleted from the highest handle down, so
				// earlier deletions do not shift the handles still waiting to be deleted.
				int[] rows = this.gridView1.GetSelectedRows ();

				if ( rows != null )
				{
					try
					{
						// BeginUpdate holds back repainting during the loop, and EndUpdate in
						// finally runs even if a delete throws.
						this.gridView1.BeginUpdate ();

						//所选行先排序，再反向删除，可以避免出现影响其它待删除行顺序的情况
						Array.Sort ( rows );

						for ( int i = rows.Length - 1;  i >= 0 ; i-- )
							this.gridView1.DeleteRow (rows[i]);
					}
					finally
					{
						this.gridView1.EndUpdate ();
					}
				}

				// Renumbering after a delete keeps MXXH consecutive.
				CalculateXH();
				// Renumbering, the event and the flag all follow confirmation, even when no row
				// was selected.
				if ( DataChanged != null )
					DataChanged(null,null);
				Modified = true;
			}
		}
		#endregion

		private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			// Fields are checked in column order, and the first failure wins; rowErrorText is then
			// shown by gridView1_InvalidRowException.
			object ZYPH = this.gridView1.GetRowCellValue( e.RowHandle, gridColumnJYPH );
			// Text fields fail when they are null or whitespace only. The numeric fields below
			// also fail on the text "0" or "0.00".
			if ( ZYPH == null || ZYPH.ToString().Trim().Length == 0 )
			{
				e.Valid = false;
				rowErrorText = "卷烟牌号不能为空！";
				return;
			}

			object BZGG = this.gridView1.GetRowCellValue( e.RowHandle, gridColumnBZGG );
			if ( BZGG == null || BZGG.ToString().Trim().Length == 0 )
			{
				e.Valid = false;
				rowErrorText = "烟支包装规格不能为空！";
				return;
			}

			object CL = this.gridView1.GetRowCellValue( e.RowHandle, gridColumnCL );
			// The check catches only zero written as "0" or "0.00"; negative values pass here.
			if ( CL == null || CL.ToString().Trim().Length == 0  || CL.ToString().Trim() == "0.00" || CL.ToString().Trim() == "0")
			{
				e.Valid = false;
				rowErrorText = "产量不能为空！";
				return;
			}

			object XL = this.gridView1.GetRowCellValue( e.RowHandle, gridColumnXL);
			if ( XL == null || XL.ToString().Trim().Length == 0  || XL.ToString().Trim() == "0.00" || XL.ToString().Trim() == "0")
			{
				e.Valid = false;
				rowErrorText = "销量不能为空！";
				return;
			}

			object JSJG = this.gridView1.GetRowCellValue( e.RowHandle, gridColumnJSJG);
			if ( JSJG == null || JSJG.ToString().Trim().Length == 0  || JSJG.ToString().Trim() == "0.00" || JSJG.ToString().Trim() == "0")
			{
				e.Valid = false;
				rowErrorText = "消费税计税价格不能为空！";
				return;
			}

			object XSE = this.gridView1.GetRowCellValue( e.RowHandle, gridColumnXSE);
			// XSE is normally filled by gridView1_CellValueChanged from XL and JSJG, so this check
			// fails while either of those is still empty.
			if ( XSE == null || XSE.ToString().Trim().Length == 0  || XSE.ToString().Trim() == "0.00" || XSE.ToString().Trim() == "0")
			{
				e.Valid = false;
				rowErrorText = "销售额不能为空！";
				return;
			}

			// A valid row gets MXXH equal to its row handle plus one (the new-item row, whose handle
			// is no position, the number after the table's rows), which replaces any earlier number.
			this.gridView1.SetRowCellValue( e.RowHandle, gridColumnMXXH, (object)(gridView1.IsNewItemRow( e.RowHandle ) ? dataTableXSMX.Rows.Count + 1 : e.RowHandle+1) );
			
		}

		/// <summary>
		/// The error text comes from the last failed validation, and the window caption is fixed.
		/// </summary>
		private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
		{
					e.WindowCaption = "错误";
					e.ErrorText = rowErrorText;
		}

		#region ICASign 成员

		/// <summary>
		/// Signature content is shown in the footer's bordered label next to its title label.
		/// </summary>
		protected override Label caLabel
		{
			get
			{
				return this.labelCASignContent;
			}

		}

		public override System.Drawing.Point CALocation
		{
			get
			{
				return new Point(10, 2);
			}
		}

		#endregion

		#region ICASign 成员

		/// <summary>
		/// Matches the FBDM that Save writes. ZenmetorCASignItem compares each entry's BDID against
		/// this key.
		/// </summary>
		protected override string XSLKey
		{
			get
			{
				return "FB067";
			}
		}

		protected override CASignItem ZenmetorCASignItem
		{
			get
			{
				// The form's signature is the BDList entry whose BDID equals XSLKey. The getter
				// returns null when there is no signature data or no matching entry.
				if ( this.ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB &&
					( this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB ).CASign != null && 
					( ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB ).CASign.BDList != null &&
					( ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB ).CASign.BDList.Length > 0 )
				{
					foreach ( CASignItem mark in ( ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB ).CASign.BDList )
					{
						if ( mark.BDID == XSLKey )
							return mark;
					}

					return null;
				}

				return null;
			}
		}

		#endregion

		#region IXmCASupport 成员

		/// <summary>
		/// Returns label30, the period caption in the header, as the control used for the signature
		/// refresh.
		/// </summary>
		protected override Control caRefreshControl
		{
			get
			{
				return label30;
			}
		}

		#endregion
	}
}
