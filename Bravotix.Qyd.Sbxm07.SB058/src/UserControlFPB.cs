/*
 * A single shared control edits an allocation form with one head-office row and a grid of branch
 * rows. The head-office row is held in text and edit boxes, and the branch rows sit in a banded
 * grid bound to dataTable1. LoadZenmetorData fills the grid from the return's DataRows starting at
 * index 1, and LoadZenmetorControl fills the head-office boxes from index 0. Save writes both back
 * in that same layout, turning the ratio from a percent into a fraction. Edits to the three
 * factors recompute the row total in the grid or the head-office total box, and change events are
 * raised only after loading and only in the draft folder. Printing draws panelContent and the
 * signature image through a new PrintingSystem, while CreateArea hands each print area to the
 * grid's own print code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraEditors;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB058 {
	public partial class UserControlFPB : Data.UserControlSBXMBase, IPrintable {
		private DevExpress.XtraGrid.GridControl gridControl1;
		/// <summary>
		/// Main grid view with five bands, left to right: branch number, branch name, the three
		/// factor columns plus their total under one caption, the ratio, and the allocated amount.
		/// </summary>
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// Backs the grid through the table named Table1. NSRSBM and JGMC keep the default string
		/// type, and the other six columns are decimal.
		/// </summary>
		private System.Data.DataSet dataSet1;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Windows.Forms.Panel panelFoot;
		private System.Windows.Forms.Label labelLeft;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		/// <summary>
		/// Shared editor for the money columns, assigned in the constructor; it shows two decimals
		/// with thousands separators and edits without separators.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditNumeric;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Label labelCASignTitle;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxJGMC;
		private System.Windows.Forms.TextBox textBoxNSRSBM;
		private Forms.EditBox editBoxFPSE;
		private System.Windows.Forms.Label label13;
		private Forms.EditBox editBoxHJ;
		private Forms.EditBox editBoxZCZE;
		private Forms.EditBox editBoxGZZE;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label3;
		private Forms.EditBox editBoxSRZE;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label labelNSRMC;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelSSQ;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label8;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
		/// <summary>
		/// Backing field of Instance; once created, the same control is handed out on every later
		/// request.
		/// </summary>
		private static UserControlFPB instance;
		public string ZFZJGBZ;
		/// <summary>
		/// Replaced with a new PrintingSystem on every PrintPreview or Print call.
		/// </summary>
		private PrintingSystem printingSystem;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Private, so the control is reached only through Instance. After the designer code runs,
		/// it points the money columns at the shared numeric editor, hooks row validation, and
		/// subscribes control_Validated to the edit boxes. The three factor boxes thus get two
		/// Validated handlers: the total recompute from the designer, which runs first, and the
		/// change notification added here.
		/// </summary>
		private UserControlFPB() {
			InitializeComponent();
			bandedGridColumn4.ColumnEdit = this.repositoryItemTextEditNumeric;
			bandedGridColumn5.ColumnEdit = this.repositoryItemTextEditNumeric;
			bandedGridColumn6.ColumnEdit = this.repositoryItemTextEditNumeric;
			bandedGridColumn8.ColumnEdit = this.repositoryItemTextEditNumeric;
			// With this format, 1234.5 is shown as 1,234.50 and 0 as 0.00.
			bandedGridColumn4.DisplayFormat.FormatString = "#,##0.00";
			bandedGridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			bandedGridColumn5.DisplayFormat.FormatString = "#,##0.00";
			bandedGridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			bandedGridColumn6.DisplayFormat.FormatString = "#,##0.00";
			bandedGridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			bandedGridColumn8.DisplayFormat.FormatString = "#,##0.00";
			bandedGridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			// Footer sums use the n2 standard format, with group separators and two decimals.
			bandedGridColumn4.SummaryItem.DisplayFormat = "{0:n2}";
			bandedGridColumn5.SummaryItem.DisplayFormat = "{0:n2}";
			bandedGridColumn6.SummaryItem.DisplayFormat = "{0:n2}";
			bandedGridColumn8.SummaryItem.DisplayFormat = "{0:n2}";
			editBoxFPSE.DecimalFormat = "#,##0.00";
			editBoxZCZE.DecimalFormat = "#,##0.00";
			editBoxGZZE.DecimalFormat = "#,##0.00";
			editBoxSRZE.DecimalFormat = "#,##0.00";
			bandedGridColumn3.ColumnEdit = this.repositoryItemTextEditNumeric;
			bandedGridColumn3.DisplayFormat.FormatString = "#,##0.00";
			bandedGridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			bandedGridColumn3.SummaryItem.DisplayFormat = "{0:n2}";
			textBoxJGMC.MaxLength = 33;
			this.bandedGridView1.ValidateRow += new ValidateRowEventHandler(bandedGridView1_ValidateRow);
			this.bandedGridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(bandedGridView1_InvalidRowException);
			// Only direct children of panelContent are visited. All five EditBox fields sit there,
			// including the read-only editBoxHJ, which control_Validated then ignores.
			foreach (Control ctrl in this.panelContent.Controls) {
				if (ctrl is Forms.EditBox) {
					ctrl.Validated += new EventHandler(control_Validated);
				}
			}
		}

		/// <summary>
		/// Lazy single instance that is not thread-safe; it must be reached only from the UI
		/// thread.
		/// </summary>
		public static UserControlFPB Instance {
			get {
				if (instance == null)
					instance = new UserControlFPB();
				return instance;
			}
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemTextEditNumeric = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label60 = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label67 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.panelFoot = new System.Windows.Forms.Panel();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.labelLeft = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxJGMC = new System.Windows.Forms.TextBox();
			this.textBoxNSRSBM = new System.Windows.Forms.TextBox();
			this.editBoxFPSE = new Forms.EditBox();
			this.label13 = new System.Windows.Forms.Label();
			this.editBoxHJ = new Forms.EditBox();
			this.editBoxZCZE = new Forms.EditBox();
			this.editBoxGZZE = new Forms.EditBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.editBoxSRZE = new Forms.EditBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelSSQ = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNumeric)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panelFoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.label2);
			this.panelContent.Controls.Add(this.textBoxJGMC);
			this.panelContent.Controls.Add(this.textBoxNSRSBM);
			this.panelContent.Controls.Add(this.editBoxFPSE);
			this.panelContent.Controls.Add(this.label13);
			this.panelContent.Controls.Add(this.editBoxHJ);
			this.panelContent.Controls.Add(this.editBoxZCZE);
			this.panelContent.Controls.Add(this.editBoxGZZE);
			this.panelContent.Controls.Add(this.label10);
			this.panelContent.Controls.Add(this.label11);
			this.panelContent.Controls.Add(this.label3);
			this.panelContent.Controls.Add(this.editBoxSRZE);
			this.panelContent.Controls.Add(this.label9);
			this.panelContent.Controls.Add(this.label7);
			this.panelContent.Controls.Add(this.label6);
			this.panelContent.Controls.Add(this.labelNSRMC);
			this.panelContent.Controls.Add(this.label5);
			this.panelContent.Controls.Add(this.label4);
			this.panelContent.Controls.Add(this.labelSSQ);
			this.panelContent.Controls.Add(this.label1);
			this.panelContent.Controls.Add(this.label8);
			this.panelContent.Controls.Add(this.gridControl1);
			this.panelContent.Controls.Add(this.panelFoot);
			this.panelContent.Controls.Add(this.labelLeft);
			this.panelContent.DockPadding.Left = 8;
			this.panelContent.DockPadding.Right = 16;
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(976, 598);
			// 
			// gridControl1
			// 
			this.gridControl1.DataMember = "Table1";
			this.gridControl1.DataSource = this.dataSet1;
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(56, 173);
			this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridControl1.LookAndFeel.UseWindowsXPTheme = false;
			this.gridControl1.MainView = this.bandedGridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.repositoryItemTextEdit1,
																												 this.repositoryItemTextEdit2,
																												 this.repositoryItemTextEdit4});
			this.gridControl1.Size = new System.Drawing.Size(904, 249);
			this.gridControl1.Styles.AddReplace("ColumnHeaderStyle", new DevExpress.Utils.ViewStyleEx("ColumnHeaderStyle", "", "", ((DevExpress.Utils.StyleOptions)(((((DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment)), false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("BandPanel", new DevExpress.Utils.ViewStyleEx("BandPanel", "Grid", "", ((DevExpress.Utils.StyleOptions)((((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor) 
				| DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseImage) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment)), true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.TabIndex = 27;
			this.gridControl1.Text = "gridControl1";
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dataTable1});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn1,
																			  this.dataColumn2,
																			  this.dataColumn3,
																			  this.dataColumn4,
																			  this.dataColumn5,
																			  this.dataColumn6,
																			  this.dataColumn7,
																			  this.dataColumn8});
			this.dataTable1.TableName = "Table1";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "NSRSBM";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "JGMC";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "SRZE";
			this.dataColumn3.DataType = typeof(decimal);
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "GZZE";
			this.dataColumn4.DataType = typeof(decimal);
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "ZCZE";
			this.dataColumn5.DataType = typeof(decimal);
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "HJ";
			this.dataColumn6.DataType = typeof(decimal);
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "FPBL";
			this.dataColumn7.DataType = typeof(decimal);
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "FPSE";
			this.dataColumn8.DataType = typeof(decimal);
			// 
			// bandedGridView1
			// 
			this.bandedGridView1.BandPanelRowHeight = 23;
			this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									   this.gridBand1,
																									   this.gridBand2,
																									   this.gridBand3,
																									   this.gridBand4,
																									   this.gridBand5});
			this.bandedGridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.bandedGridView1.ColumnPanelRowHeight = 23;
			this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
																												 this.bandedGridColumn1,
																												 this.bandedGridColumn2,
																												 this.bandedGridColumn3,
																												 this.bandedGridColumn4,
																												 this.bandedGridColumn5,
																												 this.bandedGridColumn6,
																												 this.bandedGridColumn7,
																												 this.bandedGridColumn8});
			this.bandedGridView1.FooterPanelHeight = 23;
			this.bandedGridView1.IndicatorWidth = 48;
			this.bandedGridView1.Name = "bandedGridView1";
			this.bandedGridView1.OptionsMenu.EnableColumnMenu = false;
			this.bandedGridView1.OptionsMenu.EnableFooterMenu = false;
			this.bandedGridView1.OptionsPrint.UsePrintStyles = true;
			this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
			this.bandedGridView1.OptionsView.ShowFooter = true;
			this.bandedGridView1.OptionsView.ShowGroupedColumns = false;
			this.bandedGridView1.OptionsView.ShowGroupPanel = false;
			this.bandedGridView1.OptionsView.ShowIndicator = false;
			this.bandedGridView1.OptionsView.ShowNewItemRow = true;
			this.bandedGridView1.RowHeight = 23;
			this.bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
			this.bandedGridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.bandedGridView1_CustomDrawRowIndicator);
			// 
			// gridBand1
			// 
			this.gridBand1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
																											this.bandedGridColumn1});
			this.gridBand1.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand1.Name = "gridBand1";
			this.gridBand1.Width = 128;
			// 
			// bandedGridColumn1
			// 
			this.bandedGridColumn1.Caption = "纳税人识别号";
			this.bandedGridColumn1.ColumnEdit = this.repositoryItemTextEdit1;
			this.bandedGridColumn1.FieldName = "NSRSBM";
			this.bandedGridColumn1.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn1.Name = "bandedGridColumn1";
			this.bandedGridColumn1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanIncrementalSearch) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonEditable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.bandedGridColumn1.StyleName = "Style1";
			this.bandedGridColumn1.Visible = true;
			this.bandedGridColumn1.Width = 128;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.MaxLength = 20;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// gridBand2
			// 
			this.gridBand2.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
																											this.bandedGridColumn2});
			this.gridBand2.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand2.Name = "gridBand2";
			this.gridBand2.Width = 152;
			// 
			// bandedGridColumn2
			// 
			this.bandedGridColumn2.Caption = "分支机构名称";
			this.bandedGridColumn2.ColumnEdit = this.repositoryItemTextEdit2;
			this.bandedGridColumn2.FieldName = "JGMC";
			this.bandedGridColumn2.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn2.Name = "bandedGridColumn2";
			this.bandedGridColumn2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanIncrementalSearch) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonEditable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.bandedGridColumn2.SummaryItem.DisplayFormat = "合计";
			this.bandedGridColumn2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.bandedGridColumn2.Visible = true;
			this.bandedGridColumn2.Width = 152;
			// 
			// repositoryItemTextEdit2
			// 
			this.repositoryItemTextEdit2.AutoHeight = false;
			this.repositoryItemTextEdit2.MaxLength = 33;
			this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
			// 
			// gridBand3
			// 
			this.gridBand3.Caption = "三项因素";
			this.gridBand3.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
																											this.bandedGridColumn3,
																											this.bandedGridColumn4,
																											this.bandedGridColumn5,
																											this.bandedGridColumn6});
			this.gridBand3.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand3.Name = "gridBand3";
			this.gridBand3.Width = 416;
			// 
			// bandedGridColumn3
			// 
			this.bandedGridColumn3.Caption = "收入总额";
			this.bandedGridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn3.FieldName = "SRZE";
			this.bandedGridColumn3.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn3.Name = "bandedGridColumn3";
			this.bandedGridColumn3.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanIncrementalSearch) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonEditable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.bandedGridColumn3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn3.Visible = true;
			this.bandedGridColumn3.Width = 104;
			// 
			// bandedGridColumn4
			// 
			this.bandedGridColumn4.Caption = "工资总额";
			this.bandedGridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn4.FieldName = "GZZE";
			this.bandedGridColumn4.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn4.Name = "bandedGridColumn4";
			this.bandedGridColumn4.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanIncrementalSearch) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonEditable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.bandedGridColumn4.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn4.Visible = true;
			this.bandedGridColumn4.Width = 104;
			// 
			// bandedGridColumn5
			// 
			this.bandedGridColumn5.Caption = "资产总额";
			this.bandedGridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn5.FieldName = "ZCZE";
			this.bandedGridColumn5.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn5.Name = "bandedGridColumn5";
			this.bandedGridColumn5.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanIncrementalSearch) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonEditable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.bandedGridColumn5.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn5.Visible = true;
			this.bandedGridColumn5.Width = 104;
			// 
			// bandedGridColumn6
			// 
			this.bandedGridColumn6.Caption = "合计";
			this.bandedGridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn6.FieldName = "HJ";
			this.bandedGridColumn6.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn6.Name = "bandedGridColumn6";
			this.bandedGridColumn6.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanIncrementalSearch) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonEditable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.bandedGridColumn6.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn6.Visible = true;
			this.bandedGridColumn6.Width = 104;
			// 
			// gridBand4
			// 
			this.gridBand4.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
																											this.bandedGridColumn7});
			this.gridBand4.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand4.Name = "gridBand4";
			this.gridBand4.Width = 104;
			// 
			// bandedGridColumn7
			// 
			this.bandedGridColumn7.Caption = "分配比例(%)";
			this.bandedGridColumn7.ColumnEdit = this.repositoryItemTextEdit4;
			this.bandedGridColumn7.DisplayFormat.FormatString = "#,##0.0000";
			this.bandedGridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn7.FieldName = "FPBL";
			this.bandedGridColumn7.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn7.Name = "bandedGridColumn7";
			this.bandedGridColumn7.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanIncrementalSearch) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonEditable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.bandedGridColumn7.SummaryItem.DisplayFormat = "{0:n4}";
			this.bandedGridColumn7.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn7.Visible = true;
			this.bandedGridColumn7.Width = 104;
			// 
			// repositoryItemTextEdit4
			// 
			this.repositoryItemTextEdit4.AutoHeight = false;
			this.repositoryItemTextEdit4.DisplayFormat.FormatString = "#,##0.0000";
			this.repositoryItemTextEdit4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit4.EditFormat.FormatString = "#0.0000";
			this.repositoryItemTextEdit4.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
			// 
			// gridBand5
			// 
			this.gridBand5.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
																											this.bandedGridColumn8});
			this.gridBand5.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand5.Name = "gridBand5";
			this.gridBand5.Width = 102;
			// 
			// bandedGridColumn8
			// 
			this.bandedGridColumn8.Caption = "分配税额";
			this.bandedGridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn8.FieldName = "FPSE";
			this.bandedGridColumn8.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn8.Name = "bandedGridColumn8";
			this.bandedGridColumn8.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanIncrementalSearch) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonEditable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.bandedGridColumn8.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn8.Visible = true;
			this.bandedGridColumn8.Width = 102;
			// 
			// repositoryItemTextEditNumeric
			// 
			this.repositoryItemTextEditNumeric.AutoHeight = false;
			this.repositoryItemTextEditNumeric.DisplayFormat.FormatString = "#,##0.00";
			this.repositoryItemTextEditNumeric.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEditNumeric.EditFormat.FormatString = "#0.00";
			this.repositoryItemTextEditNumeric.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEditNumeric.Name = "repositoryItemTextEditNumeric";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.label60,
																				 this.label59,
																				 this.label58});
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(328, 104);
			this.panel2.TabIndex = 53;
			// 
			// label60
			// 
			this.label60.Location = new System.Drawing.Point(16, 72);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(184, 23);
			this.label60.TabIndex = 2;
			this.label60.Text = "填表日期：     年  月  日";
			this.label60.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label59
			// 
			this.label59.Location = new System.Drawing.Point(16, 40);
			this.label59.Name = "label59";
			this.label59.TabIndex = 1;
			this.label59.Text = "会计主管：";
			// 
			// label58
			// 
			this.label58.Location = new System.Drawing.Point(16, 8);
			this.label58.Name = "label58";
			this.label58.TabIndex = 0;
			this.label58.Text = "纳税人公章：";
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.label67,
																				 this.label66,
																				 this.label65});
			this.panel4.Location = new System.Drawing.Point(328, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(624, 104);
			this.panel4.TabIndex = 55;
			// 
			// label67
			// 
			this.label67.Location = new System.Drawing.Point(8, 72);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(216, 23);
			this.label67.TabIndex = 2;
			this.label67.Text = "受理日期：    年  月  日";
			this.label67.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label66
			// 
			this.label66.Location = new System.Drawing.Point(8, 40);
			this.label66.Name = "label66";
			this.label66.TabIndex = 1;
			this.label66.Text = "受理人：";
			// 
			// label65
			// 
			this.label65.Location = new System.Drawing.Point(8, 8);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(200, 23);
			this.label65.TabIndex = 0;
			this.label65.Text = "主管税务机关受理专用章：";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(792, 152);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(152, 23);
			this.label14.TabIndex = 92;
			this.label14.Text = "国家税务总局监制";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelFoot
			// 
			this.panelFoot.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.labelCASignContent,
																					this.labelCASignTitle,
																					this.panel2,
																					this.panel4,
																					this.label14});
			this.panelFoot.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFoot.Location = new System.Drawing.Point(8, 422);
			this.panelFoot.Name = "panelFoot";
			this.panelFoot.Size = new System.Drawing.Size(952, 176);
			this.panelFoot.TabIndex = 93;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Location = new System.Drawing.Point(72, 104);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(880, 40);
			this.labelCASignContent.TabIndex = 131;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Location = new System.Drawing.Point(0, 104);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(72, 40);
			this.labelCASignTitle.TabIndex = 130;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelLeft
			// 
			this.labelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelLeft.Location = new System.Drawing.Point(8, 173);
			this.labelLeft.Name = "labelLeft";
			this.labelLeft.Size = new System.Drawing.Size(48, 249);
			this.labelLeft.TabIndex = 94;
			this.labelLeft.Text = "分支机构情况";
			this.labelLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Location = new System.Drawing.Point(184, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 46);
			this.label2.TabIndex = 103;
			this.label2.Text = "总机构名称";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxJGMC
			// 
			this.textBoxJGMC.AutoSize = false;
			this.textBoxJGMC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxJGMC.Location = new System.Drawing.Point(184, 150);
			this.textBoxJGMC.MaxLength = 33;
			this.textBoxJGMC.Name = "textBoxJGMC";
			this.textBoxJGMC.Size = new System.Drawing.Size(152, 23);
			this.textBoxJGMC.TabIndex = 96;
			this.textBoxJGMC.Text = "";
			// 
			// textBoxNSRSBM
			// 
			this.textBoxNSRSBM.AutoSize = false;
			this.textBoxNSRSBM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxNSRSBM.Location = new System.Drawing.Point(56, 150);
			this.textBoxNSRSBM.MaxLength = 20;
			this.textBoxNSRSBM.Name = "textBoxNSRSBM";
			this.textBoxNSRSBM.Size = new System.Drawing.Size(128, 23);
			this.textBoxNSRSBM.TabIndex = 95;
			this.textBoxNSRSBM.Text = "";
			// 
			// editBoxFPSE
			// 
			this.editBoxFPSE.AutoSize = false;
			this.editBoxFPSE.DecimalFormat = "#,##0.00";
			this.editBoxFPSE.IsModified = false;
			this.editBoxFPSE.Location = new System.Drawing.Point(752, 150);
			this.editBoxFPSE.Name = "editBoxFPSE";
			this.editBoxFPSE.Size = new System.Drawing.Size(208, 23);
			this.editBoxFPSE.TabIndex = 115;
			// 
			// label13
			// 
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label13.Location = new System.Drawing.Point(752, 104);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(208, 46);
			this.label13.TabIndex = 114;
			this.label13.Text = "分支机构分摊的所得税额";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxHJ
			// 
			this.editBoxHJ.AutoSize = false;
			this.editBoxHJ.IsModified = false;
			this.editBoxHJ.Location = new System.Drawing.Point(648, 150);
			this.editBoxHJ.Name = "editBoxHJ";
			this.editBoxHJ.ReadOnly = true;
			this.editBoxHJ.Size = new System.Drawing.Size(104, 23);
			this.editBoxHJ.TabIndex = 110;
			// 
			// editBoxZCZE
			// 
			this.editBoxZCZE.AutoSize = false;
			this.editBoxZCZE.DecimalFormat = "#,##0.00";
			this.editBoxZCZE.IsModified = false;
			this.editBoxZCZE.Location = new System.Drawing.Point(544, 150);
			this.editBoxZCZE.Name = "editBoxZCZE";
			this.editBoxZCZE.Size = new System.Drawing.Size(104, 23);
			this.editBoxZCZE.TabIndex = 99;
			this.editBoxZCZE.Validated += new System.EventHandler(this.editBoxSRZE_Validated);
			// 
			// editBoxGZZE
			// 
			this.editBoxGZZE.AutoSize = false;
			this.editBoxGZZE.DecimalFormat = "#,##0.00";
			this.editBoxGZZE.IsModified = false;
			this.editBoxGZZE.Location = new System.Drawing.Point(440, 150);
			this.editBoxGZZE.Name = "editBoxGZZE";
			this.editBoxGZZE.Size = new System.Drawing.Size(104, 23);
			this.editBoxGZZE.TabIndex = 98;
			this.editBoxGZZE.Validated += new System.EventHandler(this.editBoxSRZE_Validated);
			// 
			// label10
			// 
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label10.Location = new System.Drawing.Point(648, 127);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(104, 23);
			this.label10.TabIndex = 108;
			this.label10.Text = "合计";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label11.Location = new System.Drawing.Point(544, 127);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(104, 23);
			this.label11.TabIndex = 107;
			this.label11.Text = "资产总额";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Location = new System.Drawing.Point(336, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(416, 23);
			this.label3.TabIndex = 111;
			this.label3.Text = "三项因素";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxSRZE
			// 
			this.editBoxSRZE.AutoSize = false;
			this.editBoxSRZE.DecimalFormat = "#,##0.00";
			this.editBoxSRZE.IsModified = false;
			this.editBoxSRZE.Location = new System.Drawing.Point(336, 150);
			this.editBoxSRZE.Name = "editBoxSRZE";
			this.editBoxSRZE.Size = new System.Drawing.Size(104, 23);
			this.editBoxSRZE.TabIndex = 97;
			this.editBoxSRZE.Validated += new System.EventHandler(this.editBoxSRZE_Validated);
			// 
			// label9
			// 
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label9.Location = new System.Drawing.Point(440, 127);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(104, 23);
			this.label9.TabIndex = 106;
			this.label9.Text = "工资总额";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label7.Location = new System.Drawing.Point(56, 104);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(128, 46);
			this.label7.TabIndex = 109;
			this.label7.Text = "纳税人识别号";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label6.Location = new System.Drawing.Point(8, 104);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 69);
			this.label6.TabIndex = 100;
			this.label6.Text = "总机构情况";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.ForeColor = System.Drawing.Color.Navy;
			this.labelNSRMC.Location = new System.Drawing.Point(128, 80);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(384, 16);
			this.labelNSRMC.TabIndex = 105;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(728, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(224, 16);
			this.label5.TabIndex = 104;
			this.label5.Text = "金额单位：人民币元（列至角分）";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 16);
			this.label4.TabIndex = 102;
			this.label4.Text = "分配比例有效期：";
			// 
			// labelSSQ
			// 
			this.labelSSQ.Location = new System.Drawing.Point(0, 48);
			this.labelSSQ.Name = "labelSSQ";
			this.labelSSQ.Size = new System.Drawing.Size(952, 23);
			this.labelSSQ.TabIndex = 113;
			this.labelSSQ.Text = "税款所属期间";
			this.labelSSQ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(952, 48);
			this.label1.TabIndex = 112;
			this.label1.Text = "中华人民共和国企业所得税汇总纳税分支机构分配表";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label8
			// 
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label8.Location = new System.Drawing.Point(336, 127);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(104, 23);
			this.label8.TabIndex = 101;
			this.label8.Text = "收入总额";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// UserControlFPB
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlFPB";
			this.Size = new System.Drawing.Size(1000, 624);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNumeric)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panelFoot.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override string Title {
			get {
				return "汇总纳税分支机构分配表";
			}
		}
		/// <summary>
		/// Starts false; LoadZenmetorControl sets Modified back to false after filling the fields.
		/// </summary>
		private bool modified = false;
		public bool Modified {
			get { return modified; }
			// Setting Modified to true hides the CA signature and disables its label, because a
			// signed return that has been edited no longer matches its signature. Setting it to
			// false leaves them as they are.
			set {
				modified = value;
				if (value) {
					HideCA();
					DisableCALabel();
				}
			}
		}
		/// <summary>
		/// Selected rows are deleted from the highest index down, so earlier deletions do not shift
		/// the handles still waiting to be deleted. BeginUpdate/EndUpdate wrap the loop so the grid
		/// redraws once, even if a deletion throws.
		/// </summary>
		public void Delete() {
			int[] rows = this.bandedGridView1.GetSelectedRows();
			if (rows != null) {
				// The default button is Button2 (No), so pressing Enter cancels the deletion. The
				// prompt appears whenever rows is non-null, without a check on its length.
				if (MessageBox.Show("是否删除选定行？", Application.ProductName, 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					return;
				try {
					this.bandedGridView1.BeginUpdate();
					// GetSelectedRows does not promise any order, so the handles are sorted before
					// the loop runs in reverse.
					Array.Sort( rows );
					for( int i = rows.Length - 1; i >= 0; i-- ) {
						this.bandedGridView1.DeleteRow( rows[i] );
					}
				} finally {
					this.bandedGridView1.EndUpdate();
				}
			}
		}
		/// <summary>
		/// The head-office number and name must not be blank or whitespace. Branch number and name
		/// must not be null or empty, but a branch value made only of spaces passes.
		/// </summary>
		public bool Check() {
			if (textBoxNSRSBM.Text.Trim().Length == 0) {
				MessageBox.Show(this, "总机构纳税人识别号不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxNSRSBM.Focus();
				return false;
			}
			if (textBoxJGMC.Text.Trim().Length == 0) {
				MessageBox.Show(this, "总机构名称不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxJGMC.Focus();
				return false;
			}
			// Only rows already committed to dataTable1 are checked, so an uncommitted new-item
			// row in the grid is not part of this loop.
			foreach (System.Data.DataRow row in this.dataTable1.Rows) {
				// A value that is not a string becomes null through "as", and reading .Length on
				// it would throw; this column is untyped, so it normally holds strings.
				if (row["NSRSBM"] == DBNull.Value || (row["NSRSBM"] as string).Length == 0 ||row["JGMC"] == DBNull.Value || (row["JGMC"] as string).Length == 0) {
					// Stops at the first bad row without focusing it, and the message names both
					// columns whichever one was empty.
					MessageBox.Show(this, "分支机构纳税人识别号、分支机构名称不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 生成申报表
		/// </summary>
		public override void Save(object sender)
		{
			// Pending grid edits are committed first so a value still being typed in a cell
			// reaches dataTable1 before it is read.
			bandedGridView1.PostEditor();
			// UpdateCurrentRow ends the focused row's edit, so its values are in dataTable1 when
			// the loop below reads them.
			bandedGridView1.UpdateCurrentRow();
			// This assumes the caller passes a QysdsydnssbA; any other sender leaves zenmetor null and
			// the next line throws.
			Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA zenmetor = sender as Data.Zenmetor07.SB056.QysdsydnssbA;
			// Each Save replaces DataFPB as a whole, so branch rows deleted in the grid are not
			// carried over from an earlier save.
			zenmetor.Body.DataFPB = new Data.Zenmetor07.SB056.FPB();
			zenmetor.Body.DataFPB.DataHead = new Data.Zenmetor07.SB056.QysdsydnssbABodyDataRowsDataHead();
			// FB058 is the same code XSLKey returns, which ZenmetorCASignItem uses to find this
			// form's signature entry.
			zenmetor.Body.DataFPB.DataHead.FBDM = "FB058";
			zenmetor.Body.DataFPB.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			zenmetor.Body.DataFPB.DataHead.SKSSQ = "";
			zenmetor.Body.DataFPB.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// The array gets one slot more than the branch rows, because slot 0 is always the head
			// office and branch i goes to slot i. Three branches give an array of length 4.
			zenmetor.Body.DataFPB.DataRows = new Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbABodyDataRowsFPBRow[this.dataTable1.Rows.Count+1];
			zenmetor.Body.DataFPB.DataRows[0]= new Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbABodyDataRowsFPBRow();
			zenmetor.Body.DataFPB.DataRows[0].NSRSBM = this.textBoxNSRSBM.Text;
			zenmetor.Body.DataFPB.DataRows[0].JGMC = this.textBoxJGMC.Text;
			// StaticLib.DecimalToString turns the box values into the strings the return stores,
			// and StaticLib.ToDecimal reverses it when LoadZenmetorControl reads them back.
			zenmetor.Body.DataFPB.DataRows[0].ZCZE = StaticLib.DecimalToString( editBoxZCZE.Value );
			zenmetor.Body.DataFPB.DataRows[0].SRZE = StaticLib.DecimalToString(editBoxSRZE.Value);
			zenmetor.Body.DataFPB.DataRows[0].GZZE = StaticLib.DecimalToString(editBoxGZZE.Value);
			zenmetor.Body.DataFPB.DataRows[0].FPBL = "0";
			zenmetor.Body.DataFPB.DataRows[0].FPSE = StaticLib.DecimalToString(editBoxFPSE.Value);
			zenmetor.Body.DataFPB.DataRows[0].SXHJ = StaticLib.DecimalToString(editBoxHJ.Value);
			// ZFJGBZ marks the row as head office ("0") or branch ("1", set in the loop below).
			// The head office always gets "0" for its allocation ratio.
			zenmetor.Body.DataFPB.DataRows[0].ZFJGBZ = "0";
			// i runs from 1 to Rows.Count inclusive and reads table row i-1. With an empty table
			// the loop does not run and the array holds only the head-office row.
			for(int i = 1; i <= this.dataTable1.Rows.Count; i++)
			{
				System.Data.DataRow row = this.dataTable1.Rows[i-1];
				zenmetor.Body.DataFPB.DataRows[i] = new Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbABodyDataRowsFPBRow();
				// DBNull is not a string, so an empty NSRSBM cell is written as null here, while
				// an empty JGMC cell below is written as an empty string.
				zenmetor.Body.DataFPB.DataRows[i].NSRSBM = row["NSRSBM"] as string;
				// FPBL is kept in the grid as a percent (0 to 100) but saved as a fraction, so it
				// is divided by 100 here and multiplied by 100 again in LoadZenmetorData. For example,
				// 12.5 in the grid is saved as "0.125". A null or zero ratio is written as "0".
				zenmetor.Body.DataFPB.DataRows[i].FPBL = (row["FPBL"] is decimal && (decimal)row["FPBL"] != 0) ? ((decimal)row["FPBL"] / 100).ToString("#0.#####0") : "0";
				zenmetor.Body.DataFPB.DataRows[i].FPSE = StaticLib.DecimalToString(row["FPSE"]);
				zenmetor.Body.DataFPB.DataRows[i].GZZE = StaticLib.DecimalToString(row["GZZE"]);
				zenmetor.Body.DataFPB.DataRows[i].JGMC = (row["JGMC"] == DBNull.Value) ? string.Empty : row["JGMC"] as string;
				zenmetor.Body.DataFPB.DataRows[i].SRZE = StaticLib.DecimalToString(row["SRZE"]);
				zenmetor.Body.DataFPB.DataRows[i].ZCZE = StaticLib.DecimalToString(row["ZCZE"]);
				zenmetor.Body.DataFPB.DataRows[i].SXHJ = StaticLib.DecimalToString(row["HJ"]);
				zenmetor.Body.DataFPB.DataRows[i].ZFJGBZ = "1";
			}
		}
		/// <summary>
		/// Fills only the head-office controls after the base load; the branch rows come from
		/// LoadZenmetorData, which clears ZenmetorControlLoaded that this method sets back to true
		/// at the end.
		/// </summary>
		public override void LoadZenmetorControl() {
			base.LoadZenmetorControl();
			labelSSQ.Text = "税款所属期间： " + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
			// With no FPB data the head-office fields are reset to empty and zero. Otherwise row 0
			// is read, which assumes DataRows has at least one entry.
			if (zenmetor == null || zenmetor.Body == null || zenmetor.Body.DataFPB == null || zenmetor.Body.DataFPB.DataRows == null) {
				this.textBoxNSRSBM.Text = string.Empty;
				this.textBoxJGMC.Text = string.Empty;
				this.editBoxZCZE.Value = 0;
				this.editBoxGZZE.Value = 0;
				this.editBoxSRZE.Value = 0;
				this.editBoxHJ.Value = 0;
				this.editBoxFPSE.Value = 0;
			}
			else {
				textBoxNSRSBM.Text = zenmetor.Body.DataFPB.DataRows[0].NSRSBM;
				textBoxJGMC.Text = zenmetor.Body.DataFPB.DataRows[0].JGMC;
				editBoxZCZE.Value = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[0].ZCZE);
				editBoxGZZE.Value = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[0].GZZE);
				editBoxSRZE.Value = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[0].SRZE);
				editBoxHJ.Value = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[0].SXHJ);
				editBoxFPSE.Value = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[0].FPSE);

			}
			// Modified is reset after the fields are filled, and ZenmetorControlLoaded is set last, so
			// loading does not count as a user change.
			this.Modified = false;
			ZenmetorControlLoaded = true;
		}
		/// <summary>
		/// Builds a fresh PrintingSystem, draws the form into a detail union rectangle and shows
		/// the preview modally over this control. Print repeats the same steps and differs only in
		/// ending with PrintDlg, so a change to layout or scale must be made in both.
		/// </summary>
		public void PrintPreview() {
			printingSystem = new PrintingSystem();

			string dirPath = NsrEnvironment.AccountDirectory;
			// The saved page setup is looked up by the current return code within the account
			// directory.
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup frmPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(NsrEnvironment.SBXMDM, dirPath);
			
			// A saved page setup for this return type is applied if one exists. Otherwise
			// landscape with 1 mm side margins is used.
			frmPageSetup.ZenmetorPageSetup(ref printingSystem);
			if(!frmPageSetup.ExistConfig)
			{
				printingSystem.PageSettings.LeftMargin = printingSystem.PageSettings.RightMargin = 1;
				printingSystem.PageSettings.Landscape = true;
			}			
			// Millimetre units let the scale factor below turn screen pixels into millimetres: the
			// 976-pixel-wide panelContent becomes about 279 mm, which suits the landscape default.
			printingSystem.Graph.PageUnit = GraphicsUnit.Millimeter;
			printingSystem.Begin();
			printingSystem.Graph.Modifier = BrickModifier.Detail;
			printingSystem.Graph.BeginUnionRect();
			{
				Print.BasicFun basicFun = new Bravotix.Qyd.Print.BasicFun();
				// 0.285714 scales the screen layout onto the page in millimetres; it must match
				// the factor passed to DrawCAImage so the signature image stays in line with the
				// form.
				basicFun.DrawContainerControls(this.panelContent, new Point(0, 0), printingSystem, (float)0.285714);
				this.DrawCAImage(printingSystem.Graph, 0.285714F);
			}
			printingSystem.End();
			((Form)printingSystem.PreviewForm).ShowDialog(this);
		}
		/// <summary>
		/// Same drawing as PrintPreview, but the finished document goes to the print dialog instead
		/// of the preview form.
		/// </summary>
		public void Print() {
			printingSystem = new PrintingSystem();
			string dirPath = NsrEnvironment.AccountDirectory;
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup frmPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(NsrEnvironment.SBXMDM, dirPath);
			frmPageSetup.ZenmetorPageSetup(ref printingSystem);
			if(!frmPageSetup.ExistConfig)
			{
				printingSystem.PageSettings.LeftMargin = printingSystem.PageSettings.RightMargin = 1;
				printingSystem.PageSettings.Landscape = true;
			}	
			printingSystem.Graph.PageUnit = GraphicsUnit.Millimeter;
			printingSystem.Begin();
			printingSystem.Graph.Modifier = BrickModifier.Detail;
			printingSystem.Graph.BeginUnionRect();
			{
				Print.BasicFun basicFun = new Bravotix.Qyd.Print.BasicFun();
				basicFun.DrawContainerControls(this.panelContent, new Point(0, 0), printingSystem, (float)0.285714);
				this.DrawCAImage(printingSystem.Graph, 0.285714F);
			}
			printingSystem.End();
			printingSystem.PrintDlg();
		}

		#region ZenmetorData 和 ZenmetorControl 的数据交换
		/// <summary>
		/// Typed view of ZenmetorData. It is null when the data is missing or of another type, and
		/// both load methods treat that as having no FPB data.
		/// </summary>
		private Data.Zenmetor07.SB056.QysdsydnssbA zenmetor {
			get { return ZenmetorData as Data.Zenmetor07.SB056.QysdsydnssbA; }
		}

		/// <summary>
		/// Rebuilds dataTable1 from the return, always clearing the rows already in the grid first,
		/// so loading twice does not duplicate branches.
		/// </summary>
		public override void LoadZenmetorData() {
			// Clearing ZenmetorControlLoaded before the rows are refilled stops CellValueChanged from
			// raising change events during the load.
			this.ZenmetorControlLoaded = false;
			this.dataTable1.Rows.Clear();
			if (zenmetor == null || zenmetor.Body == null || zenmetor.Body.DataFPB == null || zenmetor.Body.DataFPB.DataRows == null) {
				LoadBranches();
				return;
			}
			// Index 0 holds the head-office row, which LoadZenmetorControl reads into the text boxes,
			// so branch rows start at 1. This must mirror the layout written by Save.
			for(int i = 1; i < zenmetor.Body.DataFPB.DataRows.Length; i++)
			{
				// NewRow leaves DBNull in any column not set, and all eight columns are set below.
				System.Data.DataRow row = this.dataTable1.NewRow();
				row["NSRSBM"] = zenmetor.Body.DataFPB.DataRows[i].NSRSBM;
				row["JGMC"] = zenmetor.Body.DataFPB.DataRows[i].JGMC;
				// The saved ratio is a fraction; it is multiplied by 100 so the grid shows and
				// checks a percent. For example, "0.125" loads as 12.5.
				row["FPBL"] = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[i].FPBL) * 100;
				// Money fields go through StaticLib.ToDecimal, the counterpart of the
				// DecimalToString calls in Save.
				row["FPSE"] = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[i].FPSE);
				row["GZZE"] = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[i].GZZE);
				row["SRZE"] = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[i].SRZE);
				row["ZCZE"] = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[i].ZCZE);
				row["HJ"] = StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[i].SXHJ);
				dataTable1.Rows.Add(row);
			}
			
		}
		#endregion

		/// <summary>
		/// A change to any of the three factors recomputes HJ for that row as GZZE + SRZE + ZCZE. A
		/// cell that is not a decimal, such as DBNull in a new row, counts as 0. For example, 100 +
		/// 200 + 300 gives HJ 600.
		/// </summary>
		private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e) {
			if (e.Column.FieldName == "GZZE" || e.Column.FieldName == "SRZE" || e.Column.FieldName == "ZCZE") {
				decimal value = 0;
				object objTmp = this.bandedGridView1.GetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["GZZE"]);
				if (objTmp is decimal)
					value += (decimal)objTmp;
				objTmp = this.bandedGridView1.GetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["SRZE"]);
				if (objTmp is decimal)
					value += (decimal)objTmp;
				objTmp = this.bandedGridView1.GetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["ZCZE"]);
				if (objTmp is decimal)
					value += (decimal)objTmp;
				// Setting HJ raises this event again for the HJ column. The field-name check above
				// stops that from recomputing, but it still reaches the change notification below.
				this.bandedGridView1.SetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["HJ"], value);
			}
			// The change is reported only after loading has finished and only while the return is
			// in the draft folder, so filling the grid during load does not mark the return
			// changed.
			if (ZenmetorControlLoaded && NsrEnvironment.CurFolder == FolderType.cfDraft)
				TrigZenmetorChangedEvent();
		}

		/// <summary>
		/// Only a decimal FPBL is range-checked, so an empty ratio passes. The bounds 0 and 100 are
		/// both allowed.
		/// </summary>
		private void bandedGridView1_ValidateRow(object sender, ValidateRowEventArgs e) {
			object fplbValue = bandedGridView1.GetRowCellValue(e.RowHandle, bandedGridView1.Columns["FPBL"]);
			if (fplbValue is decimal  && ((decimal) fplbValue > 100 || (decimal) fplbValue < 0)) {
				// For example, a ratio of 100.5 or -1 marks the row invalid, and the grid then
				// raises InvalidRowException, whose prompt is replaced below.
				e.Valid = false;
				bandedGridView1.SetColumnError(bandedGridView1.Columns["FPBL"], "分配比例只可输入0~100的数据");
			}
		}

		/// <summary>
		/// This only replaces the caption and text of the grid's own invalid-row prompt; whether
		/// the row is kept is decided by the grid.
		/// </summary>
		private void bandedGridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e) {
			e.WindowCaption = "错误";
			e.ErrorText = "分配比例只可输入0~100的数据\r\n\r\n是否需要修改该数值？";
		}

		/// <summary>
		/// The head-office total is recomputed only when one of the three factor boxes loses focus
		/// after validation. editBoxHJ is read-only and is never edited directly.
		/// </summary>
		private void editBoxSRZE_Validated(object sender, EventArgs e) {
			// With GZZE 100, SRZE 200 and ZCZE 300, the total box shows 600.
			editBoxHJ.Value = editBoxGZZE.Value + editBoxSRZE.Value + editBoxZCZE.Value;
		}

		#region IPrintable 成员
		/// <summary>
		/// These empty members, and the ones returning false or null, only satisfy IPrintable: the
		/// control offers no help, no property editor and no change tracking through this
		/// interface.
		/// </summary>
		public void RejectChanges() {
		}

		public void ShowHelp() {
		}

		public bool HasPropertyEditor() {
			return false;
		}

		public bool SupportsHelp() {
			return false;
		}

		public UserControl PropertyEditorControl {
			get {
				return null;
			}
		}

		public void AcceptChanges() {
		}

		/// <summary>
		/// Stored by Initialize so CreateArea can pass it on to the grid's print code.
		/// </summary>
		private IPrintingSystem pst;
		public void Initialize(IPrintingSystem ps, ILink link) {
			this.pst = ps;
		}

		/// <summary>
		/// Only the Detail area also draws the form controls, scaled by the page's client width and
		/// height over panelContent's size. Every area, Detail included, then goes to the grid.
		/// </summary>
		public void CreateArea(string areaName, IBrickGraphics graph) {
			switch (areaName) {
				case "Detail":
					Bravotix.Qyd.Print.ZenmetorPrintLink.PrintControl(
						graph as BrickGraphics,
						(graph as BrickGraphics).ClientPageSize.Width / this.panelContent.Width,
						(graph as BrickGraphics).ClientPageSize.Height / this.panelContent.Height,
						this.labelLeft);
					break;
			}
			// Each requested area is handed to the grid's non-public CreatePrintArea through
			// reflection so the grid prints its own part. This depends on that member keeping its
			// name and signature in the DevExpress version in use.
			this.bandedGridView1.GetType().InvokeMember("CreatePrintArea",
					System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
					null, this.bandedGridView1, new object[] { pst, areaName, graph });
		}

		private void bandedGridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e) {
		}
		#endregion

		/// <summary>
		/// Change events are raised only in the draft folder, and only for editable edit boxes the
		/// user actually modified. The read-only total box is skipped.
		/// </summary>
		private void control_Validated(object sender, EventArgs e) {
			if (NsrEnvironment.CurFolder == FolderType.cfDraft)
				if (sender is Forms.EditBox) {
					if (!(sender as Forms.EditBox).ReadOnly)
						if ((sender as Forms.EditBox).IsModified)
							TrigZenmetorChangedEvent();
				}
		}

		#region CA信息
		/// <summary>
		/// The footer label that shows the signature text next to the title label.
		/// </summary>
		protected override System.Windows.Forms.Label caLabel {
			get {
				return this.labelCASignContent;
			}
		}

		public override System.Drawing.Point CALocation {
			get {
				return new Point(16 ,8);
			}
		}

		/// <summary>
		/// Matches the FBDM code written by Save. ZenmetorCASignItem compares each entry's BDID
		/// against it.
		/// </summary>
		protected override string XSLKey {
			get {
				return "FB058";
			}
		}

		/// <summary>
		/// Returns the signature entry whose BDID equals "FB058", or null when the return has no
		/// signature list or no entry matches.
		/// </summary>
		protected override CASignItem ZenmetorCASignItem {
			get {
				if (this.ZenmetorData is Data.Zenmetor07.SB056.QysdsydnssbA) {
					if ((this.ZenmetorData as Data.Zenmetor07.SB056.QysdsydnssbA).CASign != null && (this.ZenmetorData as Data.Zenmetor07.SB056.QysdsydnssbA).CASign.BDList != null && (this.ZenmetorData as Data.Zenmetor07.SB056.QysdsydnssbA).CASign.BDList.Length > 0) {
						foreach (CASignItem item in (this.ZenmetorData as Data.Zenmetor07.SB056.QysdsydnssbA).CASign.BDList) {
							if (item != null && item.BDID == this.XSLKey)
								return item;
						}
					}
					else
						return null;
				}
				return null;
			}
		}

		protected override System.Windows.Forms.Control caRefreshControl {
			get {
				return this.label8;
			}
		}
		#endregion
	}
}
