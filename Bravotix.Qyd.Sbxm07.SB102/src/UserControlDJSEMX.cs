/*
 * Shows and edits the deductible-tax detail page of an SB102 return as a grid bound to dataTable1,
 * whose columns are XH, KJDWNSRSBH, SSJKPZH, JSJE, SE and JKRQ. LoadZenmetorData copies the DJSEMX
 * rows of the loaded SB102 into dataTable1, and Save rebuilds DJSEMX from it. LoadZenmetorControl
 * fills the header labels and makes the grid editable only outside any folder. Editing, deleting
 * and importing rows keep XH numbered and call TrigZenmetorChangedEvent. Sum totals the SE column,
 * and Check validates the rows one at a time.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.SB102
{
	using Bravotix.Qyd.Data.Zenmetor07.SB102;

	/// <summary>
	/// Derives from UserControlSBXMBase, which provides panelContent and the hooks overridden
	/// below: the signature label and item, the XSL key and version, and the page setup key.
	/// </summary>
	public class UserControlDJSEMX : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		private System.Windows.Forms.Label labelNSRMC;
		private System.Windows.Forms.Label labelSKSSQ;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelTitle;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		/// <summary>
		/// dataSet1 only holds dataTable1 and sets its zh-CN locale; the grid binds to dataTable1
		/// directly.
		/// </summary>
		private System.Data.DataSet dataSet1;
		/// <summary>
		/// dataTable1 is the one store of the page's rows. JSJE and SE are decimal columns with
		/// default 0, and JKRQ is a DateTime column with no default, so it starts as DBNull.
		/// </summary>
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Label labelCASignTitle;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Caps typed identifier and voucher numbers at 20 characters. Check and ImportExcel count
		/// bytes in the default encoding instead, so under a double-byte code page 12 Chinese
		/// characters (24 bytes) pass this editor but fail those checks.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXH;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSE;
		/// <summary>
		/// Shows and edits JSJE and SE with the "#0.00" format, so an entered 5 displays as 5.00.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlDJSEMX()
		{
			//该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		private static UserControlDJSEMX instance = null;
		public static UserControlDJSEMX Instance
		{
			get
			{
				// The instance is created lazily on first use. Assigning any value through the
				// setter only drops the cached control, so the next get builds a new one.
				if(instance == null) instance = new UserControlDJSEMX();
				return instance;
			}
			set
			{
				instance = null;
			}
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
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.labelSKSSQ = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnXH = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit20 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnSE = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dataSet1 = new System.Data.DataSet();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.label1);
			this.panelContent.Controls.Add(this.labelCASignContent);
			this.panelContent.Controls.Add(this.labelCASignTitle);
			this.panelContent.Controls.Add(this.gridControl1);
			this.panelContent.Controls.Add(this.labelNSRMC);
			this.panelContent.Controls.Add(this.labelSKSSQ);
			this.panelContent.Controls.Add(this.label2);
			this.panelContent.Controls.Add(this.labelTitle);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(744, 678);
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.Location = new System.Drawing.Point(8, 96);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(688, 17);
			this.labelNSRMC.TabIndex = 258;
			this.labelNSRMC.Text = "纳税人名称:（公章）";
			this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSKSSQ
			// 
			this.labelSKSSQ.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSKSSQ.Location = new System.Drawing.Point(0, 62);
			this.labelSKSSQ.Name = "labelSKSSQ";
			this.labelSKSSQ.Size = new System.Drawing.Size(744, 23);
			this.labelSKSSQ.TabIndex = 257;
			this.labelSKSSQ.Text = "税款所属时间:";
			this.labelSKSSQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(0, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(744, 22);
			this.label2.TabIndex = 256;
			this.label2.Text = "（本期抵减税额明细）";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(744, 40);
			this.labelTitle.TabIndex = 255;
			this.labelTitle.Text = "本期可抵减税额明细表";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// gridControl1
			// 
			this.gridControl1.DataSource = this.dataTable1;
			// 
			// gridControl1.EmbeddedNavigator
			// 
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(8, 120);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.repositoryItemTextEdit20,
																												 this.repositoryItemTextEdit1});
			this.gridControl1.Size = new System.Drawing.Size(728, 432);
			this.gridControl1.Styles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyleEx("HeaderPanel", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Gainsboro, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.TabIndex = 259;
			this.gridControl1.Text = "gridControl1";
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn1,
																			  this.dataColumn2,
																			  this.dataColumn3,
																			  this.dataColumn4,
																			  this.dataColumn5,
																			  this.dataColumn6});
			this.dataTable1.TableName = "Table1";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "XH";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "KJDWNSRSBH";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "SSJKPZH";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "JSJE";
			this.dataColumn4.DataType = typeof(decimal);
			this.dataColumn4.DefaultValue = ((decimal)(0));
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "SE";
			this.dataColumn5.DataType = typeof(decimal);
			this.dataColumn5.DefaultValue = ((decimal)(0));
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "JKRQ";
			this.dataColumn6.DataType = typeof(System.DateTime);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.gridColumnXH,
																							 this.gridColumn2,
																							 this.gridColumn3,
																							 this.gridColumn4,
																							 this.gridColumnSE,
																							 this.gridColumn6});
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowNewItemRow = true;
			this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
			// 
			// gridColumnXH
			// 
			this.gridColumnXH.Caption = "栏次";
			this.gridColumnXH.FieldName = "XH";
			this.gridColumnXH.Name = "gridColumnXH";
			this.gridColumnXH.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly | DevExpress.XtraGrid.Columns.ColumnOptions.NonEditable)));
			this.gridColumnXH.StyleName = "Style1";
			this.gridColumnXH.SummaryItem.DisplayFormat = "合计";
			this.gridColumnXH.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.gridColumnXH.VisibleIndex = 0;
			this.gridColumnXH.Width = 80;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "已缴单位纳税人识别号";
			this.gridColumn2.ColumnEdit = this.repositoryItemTextEdit20;
			this.gridColumn2.FieldName = "KJDWNSRSBH";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)));
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 169;
			// 
			// repositoryItemTextEdit20
			// 
			this.repositoryItemTextEdit20.AutoHeight = false;
			this.repositoryItemTextEdit20.MaxLength = 20;
			this.repositoryItemTextEdit20.Name = "repositoryItemTextEdit20";
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "税收缴款凭证号";
			this.gridColumn3.ColumnEdit = this.repositoryItemTextEdit20;
			this.gridColumn3.FieldName = "SSJKPZH";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)));
			this.gridColumn3.VisibleIndex = 2;
			this.gridColumn3.Width = 166;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "计税金额";
			this.gridColumn4.ColumnEdit = this.repositoryItemTextEdit1;
			this.gridColumn4.FieldName = "JSJE";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)));
			this.gridColumn4.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumn4.VisibleIndex = 3;
			this.gridColumn4.Width = 98;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.DisplayFormat.FormatString = "#0.00";
			this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit1.EditFormat.FormatString = "#0.00";
			this.repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// gridColumnSE
			// 
			this.gridColumnSE.Caption = "税额";
			this.gridColumnSE.ColumnEdit = this.repositoryItemTextEdit1;
			this.gridColumnSE.FieldName = "SE";
			this.gridColumnSE.Name = "gridColumnSE";
			this.gridColumnSE.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)));
			this.gridColumnSE.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumnSE.VisibleIndex = 4;
			this.gridColumnSE.Width = 98;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "缴款日期";
			this.gridColumn6.FieldName = "JKRQ";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)));
			this.gridColumn6.VisibleIndex = 5;
			this.gridColumn6.Width = 103;
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dataTable1});
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(144, 552);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(592, 48);
			this.labelCASignContent.TabIndex = 2096;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(8, 552);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(136, 48);
			this.labelCASignTitle.TabIndex = 2095;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 616);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(728, 48);
			this.label1.TabIndex = 2097;
			this.label1.Text = "填表说明：1、本表填列按照税法规定允许抵减应纳增值税的缴款书信息。2、应按缴款书逐票填写。3、税额合计栏作为减项填入主表第28栏“分次预缴税额”。";
			// 
			// UserControlDJSEMX
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlDJSEMX";
			this.Size = new System.Drawing.Size(768, 704);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Hands the base class labelCASignContent as the box that displays the signature string.
		/// </summary>
		protected override System.Windows.Forms.Label caLabel
		{
			get	{return this.labelCASignContent;}
		}

		public override Point CALocation
		{
			get{return new Point(16,48);}
		}

		/// <summary>
		/// "FB110" is the key for this page: Save writes it as FBDM, ZenmetorCASignItem matches it
		/// against BDID, and PageSetupKey appends it.
		/// </summary>
		protected override string XSLKey
		{
			get	{return "FB110";}
		}

		protected override string XslVersion
		{
			get	{return "1.0" ;}
		}

		protected override Bravotix.Qyd.Data.CASignItem ZenmetorCASignItem
		{
			get
			{
				// Each link of the chain is tested for null before the signature list is searched,
				// so a return with no signature data yields null instead of throwing.
				if((this.ZenmetorData is SB102) && (this.ZenmetorData as SB102).CASign != null && (this.ZenmetorData as SB102).CASign.BDList != null && (this.ZenmetorData as SB102).CASign.BDList.Length > 0)
				{
					// The signature item is picked by matching its BDID to XSLKey. The result is
					// null when no item matches or there is no signature list.
					foreach(CASignItem asi in (this.ZenmetorData as SB102).CASign.BDList)
						if(asi.BDID == this.XSLKey) return asi;
					return null;
				}
				else 
					return null;
			}
		}

		protected override System.Windows.Forms.Control caRefreshControl
		{
			get{return this.label2;}
		}
	
		/// <summary>
		/// Rows are cleared first so that a reload replaces the grid instead of appending to it.
		/// JSJE and SE go through decimal.Parse, which throws on empty or non-numeric text; Save
		/// always writes them as numbers.
		/// </summary>
		public override void LoadZenmetorData()
		{
			this.dataTable1.Rows.Clear();
			SB102 zenmetor = this.ZenmetorData as SB102;
			// When the data is not an SB102 or has no DJSEMX part, the grid stays empty.
			if (zenmetor != null && zenmetor.Body.DJSEMX != null) 
			{
				for(int i=0; i < zenmetor.Body.DJSEMX.DataRows.Length; i++)
				{
					DataRow dr = this.dataTable1.NewRow();
					dr["XH"] = zenmetor.Body.DJSEMX.DataRows[i].XH;
					dr["KJDWNSRSBH"] = zenmetor.Body.DJSEMX.DataRows[i].KJDWNSRSBH;
					dr["SSJKPZH"] = zenmetor.Body.DJSEMX.DataRows[i].SSJKPZH;
					dr["JSJE"] = decimal.Parse(zenmetor.Body.DJSEMX.DataRows[i].JSJE);
					dr["SE"] = decimal.Parse(zenmetor.Body.DJSEMX.DataRows[i].SE);
					// Only an 8-character yyyyMMdd value is parsed. An empty or other-length date
					// loads as DBNull, which Check then reports as missing.
					if(zenmetor.Body.DJSEMX.DataRows[i].JKRQ != null && zenmetor.Body.DJSEMX.DataRows[i].JKRQ.Length == 8)
						dr["JKRQ"] = DateTime.ParseExact(zenmetor.Body.DJSEMX.DataRows[i].JKRQ,"yyyyMMdd",null);
					this.dataTable1.Rows.Add(dr);
				}
			}
		}

		public override void LoadZenmetorControl() 
		{
			// The base call runs before the labels are filled.
			base.LoadZenmetorControl();
            // A form in the send folder shows the taxpayer name saved in its own head, while other
            // forms show the current environment name.
            if (NsrEnvironment.CurFolder == FolderType.send)
                this.labelNSRMC.Text = "纳税人名称：（公章） " + (this.ZenmetorData as SB102).Head.NSRMC;
            else
                this.labelNSRMC.Text = "纳税人名称：（公章） " + NsrEnvironment.Nsrmc;
			// The "yyyy年M月d日" format drops leading zeros from the month and the day.
			this.labelSKSSQ.Text = "税款所属时间： " + this.SSQS.ToString("yyyy年M月d日")  + " 至 " + this.SSQZ.ToString("yyyy年M月d日");
			// Rows can be edited only when the form is not in a folder; send and other folders are
			// read-only.
			this.gridView1.OptionsBehavior.Editable = (NsrEnvironment.CurFolder == FolderType.none);
		}

		public override string Title
		{
			get{return "本期可抵减税额明细表";}
		}

		/// <summary>
		/// Commits the value still in the open cell editor, and then the current row, into
		/// dataTable1. Without this step, Save, Sum and Check could miss the value the user typed
		/// last.
		/// </summary>
		public override void PostEditor()
		{
			this.gridView1.PostEditor();
			this.gridView1.UpdateCurrentRow();
		}

		/// <summary>
		/// Replaces the whole DJSEMX part with a new object built only from dataTable1, using the
		/// DJSEMX types from the SB101 namespace; sender must be the SB102 being saved.
		/// </summary>
		public override void Save(object sender)
		{
			SB102 zenmetor = sender as SB102;
			zenmetor.Body.DJSEMX = new Bravotix.Qyd.Data.Zenmetor07.SB101.DJSEMX();
			zenmetor.Body.DJSEMX.DataHead = new Bravotix.Qyd.Data.Zenmetor07.SB101.FBDataHead();
			zenmetor.Body.DJSEMX.DataHead.FBDM = this.XSLKey;
			zenmetor.Body.DJSEMX.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			// QSRQ and JZRQ come from SSQS and SSQZ, and TBRQ from the current date, all as
			// 8-character yyyyMMdd text.
			zenmetor.Body.DJSEMX.DataHead.QSRQ = this.SSQS.ToString("yyyyMMdd");	
			zenmetor.Body.DJSEMX.DataHead.JZRQ = this.SSQZ.ToString("yyyyMMdd");	
			zenmetor.Body.DJSEMX.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			zenmetor.Body.DJSEMX.DataRows = new Bravotix.Qyd.Data.Zenmetor07.SB101.DJSEMXRow[this.dataTable1.Rows.Count];
			for(int i=0; i < this.dataTable1.Rows.Count; i++)
			{
				zenmetor.Body.DJSEMX.DataRows[i] = new Bravotix.Qyd.Data.Zenmetor07.SB101.DJSEMXRow();
				// The saved line number is always rebuilt from the table position, starting at 1,
				// and the XH cell values are ignored.
				zenmetor.Body.DJSEMX.DataRows[i].XH = (i+1).ToString();
				zenmetor.Body.DJSEMX.DataRows[i].KJDWNSRSBH = this.dataTable1.Rows[i]["KJDWNSRSBH"] == DBNull.Value ? string.Empty : this.dataTable1.Rows[i]["KJDWNSRSBH"] as string;
				zenmetor.Body.DJSEMX.DataRows[i].SSJKPZH = this.dataTable1.Rows[i]["SSJKPZH"] == DBNull.Value ? string.Empty : this.dataTable1.Rows[i]["SSJKPZH"] as string;
				// DataTable defaults make JSJE and SE 0 rather than DBNull, so ToString always
				// gives a number. LoadZenmetorData relies on this when it calls decimal.Parse on them.
				zenmetor.Body.DJSEMX.DataRows[i].JSJE = this.dataTable1.Rows[i]["JSJE"].ToString();
				zenmetor.Body.DJSEMX.DataRows[i].SE = this.dataTable1.Rows[i]["SE"].ToString();
				// An empty date is written as an empty string, which LoadZenmetorData reads back
				// as DBNull.
				zenmetor.Body.DJSEMX.DataRows[i].JKRQ = this.dataTable1.Rows[i]["JKRQ"] == DBNull.Value ? string.Empty : ((DateTime)this.dataTable1.Rows[i]["JKRQ"]).ToString("yyyyMMdd");
			}
		}

		/// <summary>
		/// Appends "FB110" to the current SBXMDM, so each return type keeps its own page setup for
		/// this page.
		/// </summary>
		public override string PageSetupKey
		{
			get{return NsrEnvironment.SBXMDM + this.XSLKey;}
		}

		/// <summary>
		/// Asks before deleting, with No as the default button. After a Yes, XH is renumbered and
		/// the change event is raised even when no row was selected.
		/// </summary>
		public void Delete()
		{
			if(MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
			int[] rows = this.gridView1.GetSelectedRows();
			if(rows != null)
			{
				try
				{
					this.gridView1.BeginUpdate();
					// The row handles are sorted and deleted from last to first, so each delete
					// does not shift the handles still waiting to be deleted.
					Array.Sort(rows);
					// Example: with selected handles {3, 1}, sorting gives {1, 3}; handle 3 is
					// deleted first, so handle 1 still points at the same row.
					for(int i = rows.Length-1; i>=0; i--)
						this.gridView1.DeleteRow(rows[i]);
				}
				finally
				{
					this.gridView1.EndUpdate();
				}
			}
			this.CalculateXH();
			this.TrigZenmetorChangedEvent();
		}

		/// <summary>
		/// Numbers the data rows 1, 2, 3 in grid order and skips the new-item row. For example,
		/// deleting the second of three rows leaves rows numbered 1 and 2. The XH writes raise
		/// CellValueChanged for XH, which skips the fill-in branch there.
		/// </summary>
		private void CalculateXH()
		{
			int xh = 1;
			for(int i=0; i < this.gridView1.DataRowCount; i++)
				if(!this.gridView1.IsNewItemRow(i))
					this.gridView1.SetRowCellValue(i,this.gridColumnXH,(xh++).ToString());
		}

		private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// If a row has no line number when another of its cells changes, as with a newly
			// entered row, XH is set to the current DataRowCount.
			if(e.Column.FieldName != "XH") 
			{
				object objCurXH = this.gridView1.GetRowCellValue(e.RowHandle, this.gridColumnXH);
				if(objCurXH == null || objCurXH == DBNull.Value || (objCurXH as string).Length == 0)
					this.gridView1.SetRowCellValue(e.RowHandle, this.gridColumnXH, (this.gridView1.DataRowCount).ToString());
			}
			// Among cell edits, only changes to the tax amount raise the change event, because the Sum value depends
			// only on that column.
			if(e.Column.FieldName == "SE") this.TrigZenmetorChangedEvent();
		}

		/// <summary>
		/// Adds SE over all data rows except the new-item row. The cast expects a decimal in every
		/// row, which the column default of 0 gives to new rows.
		/// </summary>
		public decimal Sum
		{
			get
			{
				decimal sum = 0;
				for(int i=0; i < this.gridView1.DataRowCount; i++)
					if(!this.gridView1.IsNewItemRow(i))
						sum += (decimal)this.gridView1.GetRowCellValue(i, this.gridColumnSE);
				return sum;
			}
		}


		/// <summary>
		/// The file is read only when FormImport closes with OK.
		/// </summary>
		public void Import()
		{
			FormImport f = new FormImport();
			f.Title = this.Title;
			f.Message = "可抵减明细表电子导入模板填写要求";
			if(f.ShowDialog() == DialogResult.OK) ImportExcel(f.FileName);
		}

		private void ImportExcel(string fileName)
		{
			// The import goes ahead only after the user confirms overwriting the current rows; No
			// is the default.
			if(MessageBox.Show("导入操作将覆盖现有数据，是否继续？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
			ArrayList errList = new ArrayList();
			// IMEX=1 makes the driver return mixed-type columns as text. The code depends on this
			// because it reads cells with "as string", and a cell read as a number would come back
			// null.
			string StrConn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + @";;Extended Properties=""Excel 8.0;HDR=NO;IMEX=1"";Persist Security Info=False;";
			OleDbConnection conn = new OleDbConnection(StrConn);
			conn.Open();

			// The existing rows are cleared before the sheet is read. If the import fails or every
			// row has errors, the grid is left empty.
			this.dataTable1.Rows.Clear();
			DataSet ds = new DataSet();

			// index supplies the XH of each accepted row, starting at 1.
			int index = 1;
			try
			{
				// The schema table lists the workbook's sheets. Each name is bracketed in the
				// SELECT, with any "]" doubled to escape it.
				System.Data.DataTable dt = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
				foreach(DataRow drSheet in dt.Rows)
				{
					OleDbDataAdapter adapter = new OleDbDataAdapter();
					adapter.SelectCommand = new OleDbCommand("SELECT * FROM [" + drSheet["TABLE_NAME"].ToString().Replace("]", "]]") +"]", conn);
					// The sheet is filled into ds as "Table", the first table, which ds.Tables[0]
					// reads below.
					adapter.Fill(ds,"Table");
					// Row 0 is skipped because HDR=NO returns the header line as data; later rows
					// start at index 1, so the error label i+1 is the sheet row number.
					for(int i=1; i < ds.Tables[0].Rows.Count; i++)
					{
						bool blnIsEmpty = true;
						// A row counts as blank, and is skipped silently, only when the first four
						// cells are all DBNull; the date cell is not looked at.
						for(int j=0;j<4;j++)
						{
							object o = ds.Tables[0].Rows[i][j];
							if(o!=DBNull.Value) 
							{
								blnIsEmpty = false;
								break;
							}
						}
						if(blnIsEmpty) continue;
						DataRow dr = ds.Tables[0].Rows[i];
						string strError = string.Empty;

						// Sheet columns 0 to 4 hold, in order, the identifier, the voucher number,
						// the taxable amount, the tax and the payment date.
						string kjdwnsrsbh = dr[0] as string;
						// The 20-byte limit on the identifier matches the limit that Check applies
						// to rows in the grid.
						if(kjdwnsrsbh == null || kjdwnsrsbh.Length == 0) strError = "无效已缴单位纳税人识别号";
						else if(System.Text.Encoding.Default.GetByteCount(kjdwnsrsbh) > 20) strError = "已缴单位纳税人识别号最长20位";
						if(strError.Length == 0)
						{
							string ssjkpzh = dr[1] as string;
							if(ssjkpzh == null || ssjkpzh.Length == 0) strError = "无效税收缴款凭证号";
							else if(System.Text.Encoding.Default.GetByteCount(ssjkpzh) > 20) strError = "税收缴款凭证号最长20位";
														
							if(strError.Length == 0)
							{
								string jsje = dr[2] as string;
								decimal jsjeValue = 0;
								try 
								{
									// An empty amount cell is accepted and stays 0; only text that
									// fails decimal.Parse records an error.
									if(jsje != null && jsje.Length > 0) jsjeValue = decimal.Parse(jsje);
								}
								catch { strError += "计税金额应为数值型"; }
								if(strError.Length==0)
								{
									string se = dr[3] as string;
									decimal seValue = 0;
									try
									{
										if(se != null && se.Length > 0) seValue = decimal.Parse(se);
									}
									catch {strError += "税额应为数值型"; }
									// The date must be yyyy-MM-dd text, since a 10-character value
									// is parsed with exactly that format.
									string tbrqString = dr[4] as string;
									object tbrqValue = null;
									// A date cell whose text is not exactly 10 characters long is
									// left empty without an error, and the row is still accepted.
									if(tbrqString != null && tbrqString.Length == 10)
									{
										try
										{											
											tbrqValue = DateTime.ParseExact(tbrqString, "yyyy-MM-dd", null);
										}
										catch {strError += "缴款日期格式不正确"; }
									}
									if(strError.Length==0)
									{
										// The line number index only counts rows that pass
										// validation, so rows that fail leave no gap in the
										// numbering. Values are in column order XH, KJDWNSRSBH,
										// SSJKPZH, JSJE, SE, JKRQ.
										this.dataTable1.Rows.Add(new object[]{index++, kjdwnsrsbh, ssjkpzh, jsjeValue, seValue, tbrqValue});
									}
								}
							}
						}

						// A failing row is logged with its sheet row number. For example, the
						// fifth sheet row (i = 4) is logged as "序号：5".
						if(strError.Length>0) errList.Add(new System.Collections.DictionaryEntry("序号：" + (i+1), "错误信息：" + strError));
					}
					// Only the first sheet listed by the schema table is imported; the loop stops
					// after one pass.
					break;
				}
			}
			finally
			{
				conn.Close();
			}
			// Both branches raise the change event, because the grid was cleared and refilled in
			// either case. With errors, FormImportResult lists them in place of the success
			// message.
			if(errList.Count == 0)
			{
				this.TrigZenmetorChangedEvent();
				MessageBox.Show(this, "导入成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				this.TrigZenmetorChangedEvent();
				FormImportResult f = new FormImportResult();
				f.ErrorList = errList;
				f.ShowDialog(this);
			}
		}

		/// <summary>
		/// Checks rows in grid order and shows a message for the first problem it finds. The
		/// amounts are not checked; the identifier, the voucher number and the date are required.
		/// </summary>
		public bool Check()
		{
			// The row number shown in the messages is the grid position i+1, and the new-item row
			// is skipped.
			for(int i=0; i < gridView1.DataRowCount; i++)
			{
				if(gridView1.IsNewItemRow(i))
				{
					continue;
				}
				object val = this.gridView1.GetRowCellValue(i, this.gridView1.Columns["KJDWNSRSBH"]);
		
				if(val == null || val == DBNull.Value || (val as string).Length == 0)
				{ 
					MessageBox.Show("本期可抵减税额明细表第" + (i+1).ToString() + "行的已缴单位纳税人识别号未填写，请检查。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false; 
				}
				// Length is measured in bytes in the default encoding, so multi-byte characters
				// count more than once toward the 20 limit.
				if(System.Text.Encoding.Default.GetByteCount(val as string) > 20)
				{
					MessageBox.Show("本期可抵减税额明细表第" + (i+1).ToString() + "行的已缴单位纳税人识别号超过20位，请检查。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false; 
				}

				val = this.gridView1.GetRowCellValue(i, this.gridView1.Columns["SSJKPZH"]);
		
				if(val == null || val == DBNull.Value || (val as string).Length == 0)
				{ 
					MessageBox.Show("本期可抵减税额明细表第" + (i+1).ToString() + "行的税收缴款凭证号未填写，请检查。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false; 
				}
				if(System.Text.Encoding.Default.GetByteCount(val as string) > 20)
				{
					MessageBox.Show("本期可抵减税额明细表第" + (i+1).ToString() + "行的税收缴款凭证号超过20位，请检查。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false; 
				}

				val = this.gridView1.GetRowCellValue(i, this.gridView1.Columns["JKRQ"]);
		
				// The date is only required here; any date value is accepted.
				if(val == null || val == DBNull.Value)
				{ 
					MessageBox.Show("本期可抵减税额明细表第" + (i+1).ToString() + "行的缴款日期未填写，请检查。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false; 
				}
			}
			// Reached only when every data row has both texts within 20 bytes and has a date; an
			// empty grid passes.
			return true;
		}
	}
}
