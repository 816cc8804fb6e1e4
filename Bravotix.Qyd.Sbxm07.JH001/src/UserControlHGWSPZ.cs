/*
 * A Windows Forms user control that edits a table of voucher rows (number, port code, port name,
 * issue date, amount, note) in a DevExpress grid bound to one DataTable, dt, which every load,
 * check, total and save reads. LoadZenmetorData fills dt from the base64 XML body of ZenmetorData.
 * LoadZenmetorControl must run after it: it sets the header labels, turns on ZenmetorControlLoaded
 * so that later cell edits set Modified, and then clears Modified. Edits are normalised in
 * gridView1_CellValueChanged and checked row by row in gridView1_ValidateRow, which passes its
 * message to gridView1_InvalidRowException through errorText, while Check re-tests the whole
 * table. Save writes the rows both as the XmlContent string and into a caller's SCHEMA object, and
 * ImportXml replaces dt with the records of an XML file that pass rules like those of
 * gridView1_ValidateRow, listing the rejected ones.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Print;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace Bravotix.Qyd.Sbxm07.JH001
{
	/// <summary>
	/// panelContent, ZenmetorData, ZenmetorControlLoaded and PageSetupKey are not declared in this
	/// class, so they come from UserControlSBXMBase, whose members are overridden below.
	/// </summary>
	public class UserControlHGWSPZ : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		//..............控件变量
		private System.Windows.Forms.Panel panelHead;
		/// <summary>
		/// Shows dt through gridView1. The print preview passes this same control to
		/// GridReportLink.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelQYMC;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnZYJKSHM;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnJKKADM;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnJKKAMC;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnTFRQ;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSKJE;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnBZ;
		private System.Windows.Forms.Panel panelFoot;
		/// <summary>
		/// A single editor instance shared by two columns: the voucher number and the port name.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditDecimal;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        /// <summary>
        /// MaxLength 4 matches the rule, checked in ValidateRow, Check and ImportXml, that a port
        /// code has exactly four characters.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditJKKADM;
        /// <summary>
        /// MaxLength 10 is the same limit that ImportXml enforces by cutting longer notes.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditBZ;
		/// <summary>
		/// The designer text is replaced in LoadZenmetorControl with the prefix plus the filing
		/// year and month.
		/// </summary>
		private System.Windows.Forms.Label labelSSQ;
		/// <summary>
		/// Stays null unless the designer adds components, which is why Dispose tests it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		//.................控件变量结束

		//自己写的类变量

        private DataTable dt = null;
        /// <summary>
        /// Empty until Save runs. Each Save rebuilds the whole document from the start rather than
        /// appending to an earlier one.
        /// </summary>
        public string XmlContent = "";
        /// <summary>
        /// Voucher number rule: 18 digits, one separator, "L", then 2 digits, so a match is always
        /// 22 characters long. The class [-|/] matches '-', '|' or '/'. The Substring calls in the
        /// row checks and the import rely on this length.
        /// </summary>
        private System.Text.RegularExpressions.Regex lr = new System.Text.RegularExpressions.Regex(@"^\d{18}[-|/]L\d{2}$");
        /// <summary>
        /// Reflects only the row validated most recently: true after it passes every test, false
        /// after its first failed test.
        /// </summary>
        public bool isCheck = true;
        /// <summary>
        /// Written by gridView1_ValidateRow just before it sets e.Valid to false, and read by
        /// gridView1_InvalidRowException when the grid reports that rejection.
        /// </summary>
        private string errorText = "";
        /// <summary>
        /// Backing field of Modified. It has no other reader or writer in this class.
        /// </summary>
        private bool bModify = false;

		/// <summary>
		/// The table is built after InitializeComponent, so the grid columns already exist when the
		/// data source is assigned.
		/// </summary>
		public UserControlHGWSPZ()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

            // The column names must equal the FieldName values of the six grid columns, or the
            // cells stay unbound. TFRQ is typed DateTime, which the casts in Save and
            // gridView1_ValidateRow rely on, and SKJE is typed decimal.
            dt = new DataTable();
            dt.Columns.Add("ZYJKSHM", typeof(string));//专用缴款书号码
            dt.Columns.Add("JKKADM", typeof(string));//进口口岸代码
            dt.Columns.Add("JKKAMC", typeof(string));//进口口岸名称
            dt.Columns.Add("TFRQ", typeof(DateTime));//填发日期
            dt.Columns.Add("SKJE", typeof(decimal));//税款金额
            dt.Columns.Add("BZ", typeof(string));//备注
            

            // Grid edits are written into dt's rows, so Save, Check, rowCount and TotalTaxAmount
            // read dt and not the grid.
            gridControl1.DataSource = dt;
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose and not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always reached, whatever the value of disposing.
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.panelHead = new System.Windows.Forms.Panel();
            this.labelSSQ = new System.Windows.Forms.Label();
            this.labelQYMC = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnZYJKSHM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnJKKADM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditJKKADM = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnJKKAMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTFRQ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumnSKJE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditDecimal = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnBZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditBZ = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panelFoot = new System.Windows.Forms.Panel();
            this.panelContent.SuspendLayout();
            this.panelHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditJKKADM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBZ)).BeginInit();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelFoot);
            this.panelContent.Controls.Add(this.gridControl1);
            this.panelContent.Controls.Add(this.panelHead);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(752, 638);
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.labelSSQ);
            this.panelHead.Controls.Add(this.labelQYMC);
            this.panelHead.Controls.Add(this.label2);
            this.panelHead.Controls.Add(this.label1);
            this.panelHead.Location = new System.Drawing.Point(3, 4);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(744, 84);
            this.panelHead.TabIndex = 0;
            // 
            // labelSSQ
            // 
            this.labelSSQ.Location = new System.Drawing.Point(296, 51);
            this.labelSSQ.Name = "labelSSQ";
            this.labelSSQ.Size = new System.Drawing.Size(176, 23);
            this.labelSSQ.TabIndex = 3;
            this.labelSSQ.Text = "所属期：";
            this.labelSSQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelQYMC
            // 
            this.labelQYMC.AutoSize = true;
            this.labelQYMC.ForeColor = System.Drawing.Color.Blue;
            this.labelQYMC.Location = new System.Drawing.Point(88, 54);
            this.labelQYMC.Name = "labelQYMC";
            this.labelQYMC.Size = new System.Drawing.Size(42, 17);
            this.labelQYMC.TabIndex = 2;
            this.labelQYMC.Text = "label3";
            this.labelQYMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "企业名称：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(264, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "海关完税凭证抵扣清单";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridControl1
            // 
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(5, 88);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEditDecimal,
            this.repositoryItemDateEdit1,
            this.repositoryItemTextEditJKKADM,
            this.repositoryItemTextEditBZ});
            this.gridControl1.Size = new System.Drawing.Size(739, 528);
            this.gridControl1.Styles.AddReplace("ColumnHead", new DevExpress.Utils.ViewStyleEx("ColumnHead", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.TabIndex = 1;
            this.gridControl1.Text = "gridControl1";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnZYJKSHM,
            this.gridColumnJKKADM,
            this.gridColumnJKKAMC,
            this.gridColumnTFRQ,
            this.gridColumnSKJE,
            this.gridColumnBZ});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowNewItemRow = true;
            this.gridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridView1_FocusedColumnChanged);
            this.gridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView1_InvalidRowException);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.SelectionChanged += new DevExpress.XtraGrid.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            // 
            // gridColumnZYJKSHM
            // 
            this.gridColumnZYJKSHM.Caption = "专用缴款书号码";
            this.gridColumnZYJKSHM.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnZYJKSHM.FieldName = "ZYJKSHM";
            this.gridColumnZYJKSHM.HeaderStyleName = "ColumnHead";
            this.gridColumnZYJKSHM.Name = "gridColumnZYJKSHM";
            this.gridColumnZYJKSHM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized)));
            this.gridColumnZYJKSHM.StyleName = "Style1";
            this.gridColumnZYJKSHM.SummaryItem.DisplayFormat = "总计";
            this.gridColumnZYJKSHM.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnZYJKSHM.VisibleIndex = 0;
            this.gridColumnZYJKSHM.Width = 158;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.UseFont, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText);
            this.repositoryItemTextEdit1.Leave += new System.EventHandler(this.repositoryItemTextEdit1_Leave);
            this.repositoryItemTextEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemTextEdit1_Validating);
            // 
            // gridColumnJKKADM
            // 
            this.gridColumnJKKADM.Caption = "进口口岸代码";
            this.gridColumnJKKADM.ColumnEdit = this.repositoryItemTextEditJKKADM;
            this.gridColumnJKKADM.FieldName = "JKKADM";
            this.gridColumnJKKADM.HeaderStyleName = "ColumnHead";
            this.gridColumnJKKADM.Name = "gridColumnJKKADM";
            this.gridColumnJKKADM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized)));
            this.gridColumnJKKADM.StyleName = "Style1";
            this.gridColumnJKKADM.VisibleIndex = 1;
            this.gridColumnJKKADM.Width = 95;
            // 
            // repositoryItemTextEditJKKADM
            // 
            this.repositoryItemTextEditJKKADM.AutoHeight = false;
            this.repositoryItemTextEditJKKADM.MaxLength = 4;
            this.repositoryItemTextEditJKKADM.Name = "repositoryItemTextEditJKKADM";
            this.repositoryItemTextEditJKKADM.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemTextEditJKKADM_Validating);
            // 
            // gridColumnJKKAMC
            // 
            this.gridColumnJKKAMC.Caption = "进口口岸名称";
            this.gridColumnJKKAMC.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnJKKAMC.FieldName = "JKKAMC";
            this.gridColumnJKKAMC.HeaderStyleName = "ColumnHead";
            this.gridColumnJKKAMC.Name = "gridColumnJKKAMC";
            this.gridColumnJKKAMC.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized)));
            this.gridColumnJKKAMC.StyleName = "Style1";
            this.gridColumnJKKAMC.VisibleIndex = 2;
            this.gridColumnJKKAMC.Width = 130;
            // 
            // gridColumnTFRQ
            // 
            this.gridColumnTFRQ.Caption = "填发日期";
            this.gridColumnTFRQ.ColumnEdit = this.repositoryItemDateEdit1;
            this.gridColumnTFRQ.FieldName = "TFRQ";
            this.gridColumnTFRQ.HeaderStyleName = "ColumnHead";
            this.gridColumnTFRQ.Name = "gridColumnTFRQ";
            this.gridColumnTFRQ.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized)));
            this.gridColumnTFRQ.StyleName = "Style1";
            this.gridColumnTFRQ.VisibleIndex = 3;
            this.gridColumnTFRQ.Width = 100;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemDateEdit1_Validating);
            // 
            // gridColumnSKJE
            // 
            this.gridColumnSKJE.Caption = "税款金额";
            this.gridColumnSKJE.ColumnEdit = this.repositoryItemTextEditDecimal;
            this.gridColumnSKJE.FieldName = "SKJE";
            this.gridColumnSKJE.HeaderStyleName = "ColumnHead";
            this.gridColumnSKJE.Name = "gridColumnSKJE";
            this.gridColumnSKJE.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized)));
            this.gridColumnSKJE.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumnSKJE.VisibleIndex = 4;
            this.gridColumnSKJE.Width = 90;
            // 
            // repositoryItemTextEditDecimal
            // 
            this.repositoryItemTextEditDecimal.AutoHeight = false;
            this.repositoryItemTextEditDecimal.DisplayFormat.FormatString = "#0.00";
            this.repositoryItemTextEditDecimal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEditDecimal.EditFormat.FormatString = "#0.00";
            this.repositoryItemTextEditDecimal.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEditDecimal.Name = "repositoryItemTextEditDecimal";
            // 
            // gridColumnBZ
            // 
            this.gridColumnBZ.Caption = "备注";
            this.gridColumnBZ.ColumnEdit = this.repositoryItemTextEditBZ;
            this.gridColumnBZ.FieldName = "BZ";
            this.gridColumnBZ.HeaderStyleName = "ColumnHead";
            this.gridColumnBZ.Name = "gridColumnBZ";
            this.gridColumnBZ.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized)));
            this.gridColumnBZ.StyleName = "Style1";
            this.gridColumnBZ.VisibleIndex = 5;
            this.gridColumnBZ.Width = 150;
            // 
            // repositoryItemTextEditBZ
            // 
            this.repositoryItemTextEditBZ.AutoHeight = false;
            this.repositoryItemTextEditBZ.MaxLength = 10;
            this.repositoryItemTextEditBZ.Name = "repositoryItemTextEditBZ";
            this.repositoryItemTextEditBZ.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.UseFont, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText);
            // 
            // panelFoot
            // 
            this.panelFoot.Location = new System.Drawing.Point(8, 624);
            this.panelFoot.Name = "panelFoot";
            this.panelFoot.Size = new System.Drawing.Size(739, 10);
            this.panelFoot.TabIndex = 2;
            // 
            // UserControlHGWSPZ
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlHGWSPZ";
            this.Size = new System.Drawing.Size(776, 664);
            this.panelContent.ResumeLayout(false);
            this.panelHead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditJKKADM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBZ)).EndInit();

		}
		#endregion
		
		#region 继承自UserControlSBXMBase的抽象方法，十分重要.
        /// <summary>
        /// 在其上的数据上载入到申报表上的控件上，用来初始化表的初值。首先载入数据，同时计算值。
        /// </summary>
        public override void LoadZenmetorData()
        {
            // Cleared first so that rows added during loading do not set Modified through
            // CellValueChanged.
            ZenmetorControlLoaded = false;

            // Repeated loads replace the rows instead of adding to them.
            dt.Rows.Clear();

            // Stays null when there is no body, so the copy loop below is skipped and the grid
            // shows no rows.
            SCHEMA xmlsch = null;
            // The as-cast gives null when ZenmetorData is not a DeclarationForm, and that also
            // leaves the table empty.
            DeclarationForm zenmetor = ZenmetorData as DeclarationForm;
            // An empty body leaves the table empty.
            if (zenmetor != null && zenmetor.Body != null && zenmetor.Body.BODY!= string.Empty)
            {
                // Convert.FromBase64String throws FormatException for text that is not valid
                // base64. Nothing here catches it, so it reaches the caller after the rows have
                // already been cleared.
                string bodybase64 = zenmetor.Body.BODY;
                byte[] bytes = Convert.FromBase64String(bodybase64);
                // The body is decoded with the machine's ANSI code page. "GBK" is renamed in the
                // text so that the XML declaration names GB2312 before the serializer reads it.
                string xmlstr = Encoding.Default.GetString(bytes);
                xmlstr = xmlstr.Replace("GBK", "GB2312");
                // Encodes the edited text back to bytes with the same code page it was decoded
                // with, because XmlSerializer reads from a stream.
                byte[] filebytes = Encoding.Default.GetBytes(xmlstr);
                System.IO.MemoryStream slitestream = new System.IO.MemoryStream(filebytes);
                // Deserialize throws InvalidOperationException on malformed XML, and this method
                // does not catch it.
                XmlSerializer deserializer = new XmlSerializer(typeof(SCHEMA));
                xmlsch = (SCHEMA)deserializer.Deserialize(slitestream);
            }

            // Each level is tested for null. A missing TAXPAYER or Records element gives an empty
            // table rather than an exception.
            if (xmlsch != null && xmlsch.TAXPAYER != null && xmlsch.TAXPAYER.Records != null)
            {
                for (int i = 0; i < xmlsch.TAXPAYER.Records.Length; i++)
                {
                    DataRow aRow = dt.NewRow();
                    // The XML attribute FPHM fills the ZYJKSHM column. Save writes the column back
                    // under the same attribute name.
                    aRow["ZYJKSHM"] = xmlsch.TAXPAYER.Records[i].FPHM;
                    // ParseExact throws unless the stored date is exactly yyyy-MM-dd.
                    aRow["TFRQ"] = DateTime.ParseExact(xmlsch.TAXPAYER.Records[i].TFRQ, "yyyy-MM-dd", null);
                    // A blank SE becomes 0 and unparseable text becomes -1, and either value is
                    // stored as the row's amount.
                    aRow["SKJE"] = objToDecimal(xmlsch.TAXPAYER.Records[i].SE);
                    aRow["JKKAMC"] = xmlsch.TAXPAYER.Records[i].JKKAMC;
                    aRow["JKKADM"] = xmlsch.TAXPAYER.Records[i].JKKADM;
                    aRow["BZ"] = xmlsch.TAXPAYER.Records[i].BZ;
                    dt.Rows.Add(aRow);
                }
            }
        }
        /// <summary>
        /// 载入申报表上的控件
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // Shows the taxpayer name from NsrBasicInfor in the header.
            labelQYMC.Text = NsrBasicInfor.Nsrmc;
            // Rows can be edited only when the current folder is BasicInfo. Otherwise the sheet is
            // view-only.
            gridView1.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.BasicInfo;

            // Set only after LoadZenmetorData has filled the rows. From here on,
            // gridView1_CellValueChanged sets Modified to true.
            ZenmetorControlLoaded = true;
            // Loading does not count as a change, so the sheet starts out unmodified.
            Modified = false;
            // The format prints the month without a leading zero and appends the year and month
            // characters given in the pattern.
            labelSSQ.Text = "所属期：" + NsrEnvironment.SBNY.ToString("yyyy年M月");
        }

        /// <summary>
        /// Returns 0 for null, DBNull or blank text, and -1 when the text cannot be parsed. Callers
        /// therefore read "&lt; 0" as "not a number". A real negative entry is also below zero.
        /// </summary>
        private decimal objToDecimal(object arg)
        {
            // Runs before any ToString call, so a null argument never reaches the parse.
            if (arg == System.DBNull.Value || arg == null)
                return 0;
            if (arg.ToString().Trim() == string.Empty)
                return 0;
            // -1 is the result returned for text that decimal.Parse rejects.
            decimal dec = -1;
            try
            {
                // Parses with the current culture. For example, "12.50" gives 12.50, "-5" gives
                // -5, and "abc" throws and leaves -1.
                dec = decimal.Parse(arg.ToString());
            }
            catch (Exception)
            {
            }
            return dec;
        }
        public void Delete()
        {
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter keeps the
            // rows.
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // Row handles are sorted and deleted from the highest down, so each deletion does not
            // shift the handles still waiting to be deleted.
            int[] rows = gridView1.GetSelectedRows();
            // When nothing is selected the loop does not run, but the grid is still wrapped in
            // BeginUpdate and EndUpdate.
            if (rows != null)
            {
                try
                {
                    // Repainting is held back until EndUpdate, which the finally block reaches
                    // even if a DeleteRow call throws.
                    gridView1.BeginUpdate();
                    // For example, selected handles {5, 2, 7} are sorted to {2, 5, 7} and deleted
                    // in the order 7, 5, 2.
                    Array.Sort(rows);
                    for (int i = rows.Length - 1; i >= 0; i--)
                        gridView1.DeleteRow(rows[i]);
                }
                finally
                {
                    gridView1.EndUpdate();
                }
            }
        }
        //行的总数
        public int rowCount()
        {
            // Counts the rows of the backing table, whatever the grid is currently showing.
            return dt.Rows.Count;
        }
        /// <summary>
        /// 保存数据，准备报送
        /// </summary>
        public override void Save(object sender)
        {
            // Commits any open cell edit into dt before it is read.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            // The XML is built by string concatenation. The SCHEMA start tag is left open here and
            // is closed when SSSQ is appended below.
            XmlContent = "<?xml version=\"1.0\" encoding=\"gb2312\"?><!DOCTYPE SCHEMA SYSTEM \"HGWSPZJK.dtd\"><SCHEMA NAME=\"HGWSPZ\" CHSNAME=\"海关完税凭证抵扣清单\" ";
            // The caller must pass a SCHEMA, because the next line dereferences it without a null
            // test. The same data is written twice: as the XmlContent string and into this object.
            SCHEMA xmlsch = sender as SCHEMA;
            // NAME and CHSNAME carry the same values that the hand-built header writes as
            // attributes.
            xmlsch.NAME = "HGWSPZ";
            xmlsch.CHSNAME = "海关完税凭证抵扣清单";
            // Uses the yyyyMM form, which is the form ImportXml parses, so an exported period
            // passes the import's period check.
            xmlsch.SSSQ = NsrEnvironment.SBNY.ToString("yyyyMM");
       
            // Closes the SCHEMA start tag that was opened on the header line.
            XmlContent += "SSSQ=\"" + NsrEnvironment.SBNY.ToString("yyyyMM") + "\">";
            // RECORDCOUNT is the full table row count and matches the number of Record elements
            // written below.
            XmlContent += "<TAXPAYER SWSBH=\"" + System.Security.SecurityElement.Escape(NsrBasicInfor.Nsrsbh) + "\" NSRMC=\"" + System.Security.SecurityElement.Escape(NsrBasicInfor.Nsrmc) + "\" SBRQ=\"" + NsrEnvironment.CurDate.ToString("yyyy-MM-dd") + "\" RECORDCOUNT=\"" + dt.Rows.Count + "\" CJLX=\"DKZK\" CJRDM=\"" + System.Security.SecurityElement.Escape(NsrBasicInfor.Nsrsbh) + "\" CJRMC=\"" + System.Security.SecurityElement.Escape(NsrBasicInfor.Nsrmc) + "\">";
            XmlContent += "<Records>";
            // An existing TAXPAYER object is kept, and each field set below overwrites its old
            // value.
            if (xmlsch.TAXPAYER == null)
                xmlsch.TAXPAYER = new TAXPAYER();
            xmlsch.TAXPAYER.SWSBH = NsrBasicInfor.Nsrsbh;
            xmlsch.TAXPAYER.NSRMC = NsrBasicInfor.Nsrmc;
            xmlsch.TAXPAYER.SBRQ = NsrEnvironment.CurDate.ToString("yyyy-MM-dd");
            xmlsch.TAXPAYER.RECORDCOUNT = dt.Rows.Count.ToString();
            // CJLK receives the same value that the string writes as the CJLX attribute.
            xmlsch.TAXPAYER.CJLK = "DKZK";
            xmlsch.TAXPAYER.CJRDM = NsrBasicInfor.Nsrsbh;
            xmlsch.TAXPAYER.CJRMC = NsrBasicInfor.Nsrmc;
            // One Record is created per table row, in the same order, so index i matches between
            // dt and Records.
            xmlsch.TAXPAYER.Records = new Record[dt.Rows.Count];
            // Collects the Record elements separately, and the whole run is appended after the
            // loop.
            string hgjhbmx = "";//明细
            // new Record[n] holds only nulls, so each slot must be filled before the field
            // assignments in the next loop.
            for (int j = 0; j < dt.Rows.Count; j++)//初始化
                xmlsch.TAXPAYER.Records[j] = new Record();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row must have a date. A DBNull TFRQ makes this cast throw. SE is written
                // through objToDecimal, so a blank amount is written as 0.
                hgjhbmx += "<Record FPHM=\"" + System.Security.SecurityElement.Escape(dt.Rows[i]["ZYJKSHM"].ToString()) + "\" TFRQ=\"" + ((DateTime)dt.Rows[i]["TFRQ"]).ToString("yyyy-MM-dd") + "\" SE=\"" + (objToDecimal(dt.Rows[i]["SKJE"])).ToString() + "\" JKKAMC=\"" + System.Security.SecurityElement.Escape(dt.Rows[i]["JKKAMC"].ToString()) + "\" JKKADM=\"" + System.Security.SecurityElement.Escape(dt.Rows[i]["JKKADM"].ToString()) + "\" BZ=\"" + System.Security.SecurityElement.Escape(dt.Rows[i]["BZ"].ToString()) + "\"/>";
                // The object keeps raw text. SecurityElement.Escape is applied only to the
                // hand-built string, because XmlSerializer escapes values itself when it writes
                // them.
                xmlsch.TAXPAYER.Records[i].FPHM = dt.Rows[i]["ZYJKSHM"].ToString();
                xmlsch.TAXPAYER.Records[i].JKKADM = dt.Rows[i]["JKKADM"].ToString();
                xmlsch.TAXPAYER.Records[i].JKKAMC = dt.Rows[i]["JKKAMC"].ToString();
                xmlsch.TAXPAYER.Records[i].TFRQ = ((DateTime)dt.Rows[i]["TFRQ"]).ToString("yyyy-MM-dd");
                // The decimal is turned into text with the current culture. For example, 12.35
                // becomes "12.35".
                xmlsch.TAXPAYER.Records[i].SE = (objToDecimal(dt.Rows[i]["SKJE"])).ToString();
                xmlsch.TAXPAYER.Records[i].BZ = dt.Rows[i]["BZ"].ToString();
             
            }
            // The records are placed between the Records tags opened earlier.
            XmlContent += hgjhbmx;
            // Closes the Records, TAXPAYER and SCHEMA elements in reverse order of opening.
            XmlContent += "</Records></TAXPAYER></SCHEMA>";
        }
		//打印预览
		public void PrintPreview()
		{
			// Each preview gets a new printing system, so page settings from an earlier call are
			// not carried over.
			PrintingSystem aPrintingSystem = new PrintingSystem();

            //读取存储在AccountDirectory目录下的,类型名称.pgs文件中的页面设置数据
            string filepath = NsrEnvironment.AccountDirectory;
            // Page settings are keyed by the type name, while Print uses PageSetupKey.
            FormZenmetorPageSetup fpd = new FormZenmetorPageSetup(GetType().Name, filepath);
            // Applies the stored page settings to the printing system passed by reference, before
            // the link is attached to it.
            fpd.ZenmetorPageSetup(ref aPrintingSystem);
           
            // Prints the grid's rows, with panelHead above and panelFoot below them.
            GridReportLink aLink = new GridReportLink(aPrintingSystem, gridControl1);
            aLink.UserControlSBXM = this;
            aLink.HeadContainer = panelHead;
            aLink.FootContainer = panelFoot;

			// Passes this control as the owner of the preview window.
			aLink.PrintPreview(this);
		}
		//直接打印
		public void Print()
		{
			// Unlike PrintPreview, the page settings are looked up by the base-class key
			// PageSetupKey.
			string key=PageSetupKey;
			//dataGrid由于使用的是自绘制，因而需要使用下面的特别设计的打印方法
			PrintingSystem aPrintingSystem = new PrintingSystem();

			//读取存储在AccountDirectory目录下的,类型名称.pgs文件中的页面设置数据
			string filepath = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup fpd = new FormZenmetorPageSetup(key, filepath);
			fpd.ZenmetorPageSetup(ref aPrintingSystem);

			// Prints the control's drawn surface rather than the grid's rows.
			ContainerPrintLink aLink = new ContainerPrintLink(aPrintingSystem);
			// Prints the whole control surface, 4 pixels wider than the control itself.
			aLink.DrawAreaSize =  new Size(Width+4,Height);
			aLink.Container = this;
			aLink.ContainerTopLeft = new Point(0,0);
			// Sends the output straight to the printer, with no preview.
			aLink.Print();
		}
		#endregion

		#region 覆盖基类的属性
		/// <summary>
		/// The returned text is fixed and is the same string as the header label and CHSNAME in
		/// Save.
		/// </summary>
		public override string Title
		{
			get
			{
				return "海关完税凭证抵扣清单";
			}
		}
		#endregion

		#region 实现自己的接口
		#region 表格中的值
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Edits made while data is loading (ZenmetorControlLoaded false) do not mark the sheet as
            // modified.
            Modified = ZenmetorControlLoaded;
            // Only amount cells are rounded. The other columns pass through unchanged.
            if (e.Column == gridColumnSKJE)
            {
                // A cleared cell reads as 0 here, and text the parser rejects reads as -1, which
                // is then written back.
                decimal dec = objToDecimal(gridView1.GetRowCellValue(e.RowHandle, gridColumnSKJE));
                // Rounds to two places through the display format. For example, 12.3456 is stored
                // as 12.35.
                decimal dd = objToDecimal(dec.ToString("#0.00"));
                // The handler is detached while the rounded value is written back, so the write
                // does not raise this event again and recurse.
                gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                // Writes back the rounded decimal rather than the text, so the column keeps the
                // decimal type.
                gridView1.SetRowCellValue(e.RowHandle, gridColumnSKJE, dd);
                gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            }
            if (e.Column == gridColumnZYJKSHM)//"专用缴款书号码"
            {
                // Trims the voucher number and makes it upper case. ToDBC then turns full-width
                // characters into ASCII, so "－" typed in a Chinese input mode can still match the
                // regex.
                string s = gridView1.GetRowCellValue(e.RowHandle, gridColumnZYJKSHM).ToString().Trim().ToUpper();
                // For example, the full-width "３３０２" becomes "3302" before it is written back.
                string s2 = ToDBC(s);
                
                // Uses the same detach and reattach pattern as the amount branch, so the
                // write-back does not re-enter this handler.
                gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                gridView1.SetRowCellValue(e.RowHandle, gridColumnZYJKSHM, s2);
                gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);

            }
        }
		#endregion

        /// <summary>
        /// 检查是否正确
        /// </summary>
        /// <returns></returns>
        public bool Check()
        {
            // Commits pending edits so the checks below see what is on screen.
            gridView1.UpdateCurrentRow();
            gridView1.CloseEditor();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Not trimmed, so a number with leading or trailing spaces fails the anchored
                // regex.
                string s = dt.Rows[i]["ZYJKSHM"].ToString();
                // Any row whose voucher number fails the format fails the whole check, including
                // blank ones.
                if (!lr.IsMatch(s))
                    return false;
            }
            // Runs only when every number has passed the format loop above.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Blank numbers are not compared for duplicates.
                if (dt.Rows[i]["ZYJKSHM"].ToString().Trim() != string.Empty)
                {
                    string sn = dt.Rows[i]["ZYJKSHM"].ToString().Trim();
                    // Compares against every earlier row, so it costs O(n²) comparisons and stops
                    // at the first duplicate.
                    for (int j = 0; j < i; j++)
                        if (sn == dt.Rows[j]["ZYJKSHM"].ToString())
                            return false;
                }
                // For example, "3302" passes, "33A2" parses as -1 and fails, and "330" fails the
                // length test.
                string s = dt.Rows[i]["JKKADM"].ToString();
                // The port code must have exactly 4 characters and parse as a number (objToDecimal
                // gives -1 otherwise).
                if (s.Length != 4 || objToDecimal(s) < 0)
                    return false;
                // A missing port name fails the whole check.
                s = dt.Rows[i]["JKKAMC"].ToString();
                if (s.Trim() == string.Empty)
                    return false;
                // A DBNull date converts to an empty string, so an empty cell fails here.
                s = dt.Rows[i]["TFRQ"].ToString();
                if (s.Trim() == string.Empty)
                    return false;
            }
            // Reached only when every row passes both loops. An empty table also returns true.
            return true;
        }
        /// <summary>
        /// Stops at the first row whose issue date is empty and shows that row's 1-based number in
        /// the message. It returns true when no date is empty.
        /// </summary>
        private bool CheckSSQ()
        {
            string s = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                s = dt.Rows[i]["TFRQ"].ToString();
                if (s.Trim() == string.Empty)
                {
                    // This message is shown when the date is empty.
                    MessageBox.Show("第" + (i + 1) + "行填发日期的年月（YYYYMM）必须<=报表所属时期（SSSQ）的年月（YYYYMM）", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }
        #region 事件处理
        /// <summary>
        /// Sets the same hint text on both the status bar panel's Text and its ToolTipText.
        /// </summary>
        private void gridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            // Status bar help follows the focused column. Any other column shows the generic hint.
            if (e.FocusedColumn == this.gridColumnZYJKSHM)
                CustomsVoucherForm.Instance.StatusBarPanel.Text = CustomsVoucherForm.Instance.StatusBarPanel.ToolTipText = "格式为： XXXXXXXXXXXXXXXXXX-LXX .其中\"X\"为0~9的数字，横杠\"-\"可以为\"-、/\"";
            else if (e.FocusedColumn == this.gridColumnJKKADM)
                CustomsVoucherForm.Instance.StatusBarPanel.Text = CustomsVoucherForm.Instance.StatusBarPanel.ToolTipText = "四位数字，如：3302";
            else
                CustomsVoucherForm.Instance.StatusBarPanel.Text = CustomsVoucherForm.Instance.StatusBarPanel.ToolTipText = "(提示)";
        }

        private void gridView1_SelectionChanged(object sender, DevExpress.XtraGrid.SelectionChangedEventArgs e)
        {

        }

        private void repositoryItemTextEdit1_Leave(object sender, EventArgs e)
        {

        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

        }
        /// <summary>
        /// Converts full-width characters to half-width. 12288 (U+3000) becomes a normal space, and
        /// U+FF01 to U+FF5E are shifted down by 65248 onto '!' to '~'. All other characters are
        /// left unchanged.
        /// </summary>
        public string ToDBC(string input)
        {
            // Works on a copy of the characters, so the string passed in is not changed.
            char[] inputChars = input.ToCharArray();
            // For example, the full-width '－' (65293) becomes '-' (45), so "３３０２－" becomes
            // "3302-".
            for (int i = 0; i < inputChars.Length; i++)
                if (inputChars[i] == 12288)
                { inputChars[i] = ' '; }
                else if (inputChars[i] > 65280 && inputChars[i] < 65375)
                { inputChars[i] = (char)(inputChars[i] - 65248); }

            // Returns a new string even when no character changed.
            return new string(inputChars);
        }

        /// <summary>
        /// The grid raises this when it leaves an edited row. The order of the tests decides which
        /// message the user sees, because only the first failure is reported.
        /// </summary>
        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Reset on every validation so that callers see the result for the latest row only.
            isCheck = true;

             // Read and trimmed once, and reused by the prefix test and the "0000" test further
             // down.
             string str2 = gridView1.GetRowCellValue(e.RowHandle, gridColumnJKKADM).ToString().Trim();
             if ((objToDecimal(str2) < 0 || str2.Length != 4))
             {
                 // Row checks stop at the first failure. errorText carries its message to
                 // gridView1_InvalidRowException.
                 errorText = "进口口岸代码格式错误！\n进口口岸代码格式规定为：XXXX\n其中‘X’为0-9的数字\n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }

             // For example, "330220991000000001-L01" passes the regex and every digit test below
             // when the port code is "3302".
             string s = gridView1.GetRowCellValue(e.RowHandle, gridColumnZYJKSHM).ToString().Trim();
             if (!lr.IsMatch(s))
             {
                 errorText = "“专用缴款书号码”格式为： XXXXXXXXXXXXXXXXXX-LXX .其中\"X\"为0~9的数字，横杠\"-\"可以为\"-、/\"\n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             // Reads the same cell a second time with the same trimming, so s2 always equals s.
             string s2 = gridView1.GetRowCellValue(e.RowHandle, gridColumnZYJKSHM).ToString().Trim();
             // Safe only because the regex test above has already passed and guaranteed 22
             // characters.
             if (s.Substring(0, 4) == new string('0', 4))
             {
                 errorText = "“专用缴款书号码”第1－4位不能全为0 \n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             // Positions 10 to 18 (Substring(9, 9)) are the last nine of the 18 leading digits.
             if (s.Substring(9, 9) == new string('0', 9))
             {
                 errorText = "“专用缴款书号码”第10－18位不能全为0 \n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             // The number is compared with the trimmed port code, so the first four digits must
             // equal the port code exactly.
             if (s2.Substring(0, 4) != str2)
             {
                 errorText = "专用缴款书号码前四位须与进口口岸代码一致 \n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             // Digits 5 and 6 must be "20". For example, "3302 2023 1 ..." passes this check and
             // the next one.
             if (s2.Substring(4, 2) != "20")
             {
                 errorText = "专用缴款书号码5~8位数字应为20开头的年份 \n点[是]修改，点[否]放弃当前修改";
                 // This branch also pops up the raw voucher number before the row error dialog.
                 MessageBox.Show(s);
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             // Index 8 is the ninth character of the number.
             if (s2.Substring(8, 1) != "1")
             {
                 errorText = "第9位数字进出口标志应为“1” \n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
          
             // This check is needed because objToDecimal("0000") returns 0, which the earlier "<
             // 0" test lets through.
             if (str2.Length == 4 && objToDecimal(str2) == 0)
             {
                 // For example, "0000" reaches this test because objToDecimal returns 0, which is
                 // not below zero.
                 errorText = "进口口岸代码不能为“0000” \n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             // An empty date cell holds DBNull, which converts to an empty string and is caught
             // here.
             if (gridView1.GetRowCellValue(e.RowHandle, gridColumnTFRQ).ToString().Trim() == string.Empty)
             {
                 errorText = "填发日期不能为空 \n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             // The cast is safe here because the empty check above has already rejected a null
             // date.
             DateTime dt= (DateTime)gridView1.GetRowCellValue(e.RowHandle, gridColumnTFRQ);
             // Only year and month are compared, so any day inside the filing month passes.
             if (dt.Year > NsrEnvironment.SBNY.Year || (dt.Year == NsrEnvironment.SBNY.Year && dt.Month > NsrEnvironment.SBNY.Month))
             {
                 // For example, with a filing month of March, a date in April of the same year
                 // fails, and any date in March or earlier passes.
                 errorText = "填发日期的年月（YYYYMM）必须<=报表所属时期（SSSQ）的年月（YYYYMM） \n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             // TimeSpan.Days truncates, so a gap of 180 days and some hours still passes and 181
             // whole days fails.
             if ((NsrEnvironment.CurDate - dt).Days > 180)
             {
                 // A date later than CurDate gives a negative Days value, which passes this test.
                 errorText = "“缴款书报送日期”减去“填发日期”应小于等于180天 \n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             // Like the date, a missing name shows as an empty string after ToString.
             if (gridView1.GetRowCellValue(e.RowHandle, gridColumnJKKAMC).ToString().Trim() == string.Empty)
             {
                 errorText = "进口口岸名称不能为空 \n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             if (gridView1.GetRowCellValue(e.RowHandle, gridColumnSKJE).ToString().Trim() == string.Empty)
             {
                 errorText = "税款金额不能为空 \n点[是]修改，点[否]放弃当前修改";
                 e.Valid = false;
                 isCheck = false;
                 return;
             }
             else
             {
                 // Read a second time for parsing, after the test above has shown it is not blank.
                 string _sb = gridView1.GetRowCellValue(e.RowHandle, gridColumnSKJE).ToString().Trim();
                 // Zero and unparseable amounts (-1) are both rejected.
                 if (objToDecimal(_sb) <= 0)
                 {
                     errorText = "税款金额必须大于零 \n点[是]修改，点[否]放弃当前修改";
                     e.Valid = false;
                     isCheck = false;
                     return;
                 }
             }
        }
        /// <summary>
        /// Runs after gridView1_ValidateRow sets e.Valid to false, so errorText holds that row's
        /// message.
        /// </summary>
        private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // Shows the message that gridView1_ValidateRow stored for the row it rejected.
            e.WindowCaption = "错误";
            e.ErrorText = errorText;
  
        }
        /// <summary>
        /// 取得税款金额合计
        /// </summary>
        /// <returns></returns>
        public decimal TotalTaxAmount()
        {
            // For example, an empty table returns 0.
            decimal zje = 0;
            decimal d;
            // Blank amounts add 0 to the total.
            foreach (DataRow dr in dt.Rows)
            {
                // Unparseable amounts count as -1 in the total. For example, rows of 10.00 and
                // 5.50 give 15.50.
                d = objToDecimal(dr["SKJE"].ToString().Trim());
                zje += d;
            }
            return zje;
        }
        private void repositoryItemTextEditJKKADM_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void repositoryItemTextEdit1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }
        private void repositoryItemDateEdit1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }


        #endregion

        #endregion
        #region 导入
        /// <summary>
        /// 从XML文件中导入数据
        /// </summary>
        /// <param name="filename"></param>
        public void ImportXml(string filename)
        {
            // Asks before overwriting, but only when the sheet already has rows.
            if (dt.Rows.Count > 0)
            {
                // Choosing Cancel returns before anything is read, so the existing rows are kept.
                if (MessageBox.Show("是否要覆盖申报表中的内容", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    return;
            }
            // Tested only after the overwrite prompt, so a missing file is reported after the user
            // has already agreed to overwrite.
            if (!System.IO.File.Exists(filename))
            {
                Bravotix.Qyd.Util.StaticLib.PromptMsg("文件不存在");
                return;
            }

            SCHEMA xmlsch = null;
            // Reads the file with the machine's ANSI code page, the same one used to decode the
            // stored body.
            using (StreamReader sr = new StreamReader(filename, Encoding.Default))
            {
                string xmlstr = sr.ReadToEnd();
                // Same encoding rename as in LoadZenmetorData, so the deserializer accepts the file.
                xmlstr = xmlstr.Replace("GBK", "GB2312");
                byte[] filebytes = Encoding.Default.GetBytes(xmlstr);
                MemoryStream slitestream = new System.IO.MemoryStream(filebytes);
                XmlSerializer deserializer = new XmlSerializer(typeof(SCHEMA));
               // Errors from deserialization are not caught here. When one is thrown, dt has not
               // been cleared yet.
               xmlsch = (SCHEMA)deserializer.Deserialize(slitestream);
            }

            // When the file has no records, nothing happens at all: no message, and the table is
            // left unchanged.
            if (xmlsch != null && xmlsch.TAXPAYER != null && xmlsch.TAXPAYER.Records != null && xmlsch.TAXPAYER.Records.Length > 0)
            {
                // Files with no records skip all of these checks.
                if (xmlsch.TAXPAYER.SWSBH != NsrBasicInfor.Nsrsbh)
                {
                    // An exact, case-sensitive comparison. Nothing is imported on a mismatch.
                    MessageBox.Show("XML文件中的税务申报号与报表中税务申报号不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A blank SSSQ skips the period check. A different period only asks for
                // confirmation. An unparseable one stops the import.
                if (xmlsch.SSSQ.Trim() != string.Empty)
                {
                    DateTime sssq;
                    try
                    {
                        // ParseExact fails unless SSSQ is exactly six digits in yyyyMM form, and
                        // that failure leads to the catch below.
                        sssq = DateTime.ParseExact(xmlsch.SSSQ, "yyyyMM", null);
                        if (sssq.Year != NsrEnvironment.SBNY.Year || sssq.Month != NsrEnvironment.SBNY.Month)
                            if (MessageBox.Show("数据文件“所属时期(SSSQ)”与当前所属时期不同，是否继续导入？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                return;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("所属时期格式不正确，不能导入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Existing rows are removed only after the file has been read and has passed the
                // number and period checks.
                dt.Rows.Clear();

                // Row errors are keyed by 1-based row number. The Contains guards keep only the
                // first error for each row.
                Hashtable ht = new Hashtable();
                // Holds one line per rejected record, with its 1-based number (HC) and message
                // (NR), for FormErrorShow.
                DataTable dt2 = new DataTable();
                dt2.Columns.Add("HC", typeof(string));
                dt2.Columns.Add("NR", typeof(string));
                // Starts true and turns false the first time any record lacks a date, a name or an
                // amount. It is never set back to true, so later records no longer take the silent
                // skip below.
                bool b = true;
                for (int i = 0; i < xmlsch.TAXPAYER.Records.Length; i++)
                {                 
                    // The substring checks below run only after the regex has guaranteed 22
                    // characters.
                    if (!lr.IsMatch(xmlsch.TAXPAYER.Records[i].FPHM))
                        ht.Add(i+1," “专用缴款书号码”格式为： XXXXXXXXXXXXXXXXXX-LXX .其中\"X\"为0~9的数字，横杠\"-\"可以为\"-、/\"");
                    else
                    {                      
                        // Only the first failing test records a message for the record, so the
                        // order of these tests decides what is reported.
                        if (xmlsch.TAXPAYER.Records[i].FPHM.Substring(0, 4) == new string('0', 4))
                            if(!ht.Contains(i+1))
                                ht.Add(i + 1, "“专用缴款书号码”第1－4位不能全为0");
                        if (xmlsch.TAXPAYER.Records[i].FPHM.Substring(9, 9) == new string('0', 9))
                            if (!ht.Contains(i + 1)) 
                                ht.Add(i + 1, "“专用缴款书号码”第10－18位不能全为0");
                        // Characters 5 and 6 of the number must be "20", the same test as in
                        // gridView1_ValidateRow.
                        if (xmlsch.TAXPAYER.Records[i].FPHM.Substring(4, 2) != "20")
                            if (!ht.Contains(i + 1))
                                ht.Add(i + 1, "专用缴款书号码5~8位数字应为20开头的年份");
                        // The ninth character must be "1".
                        if (xmlsch.TAXPAYER.Records[i].FPHM.Substring(8, 1) != "1")
                            if (!ht.Contains(i + 1))
                                ht.Add(i + 1, "第9位数字进出口标志应为“1”");
                        // The prefix-to-port comparison runs only when the port code has 4
                        // characters. Other lengths are reported by the next check.
                        if (xmlsch.TAXPAYER.Records[i].JKKADM.Length == 4 &&xmlsch.TAXPAYER.Records[i].FPHM.Substring(0, 4) != xmlsch.TAXPAYER.Records[i].JKKADM)
                            if (!ht.Contains(i + 1))
                                ht.Add(i + 1, "专用缴款书号码前四位须与进口口岸代码一致");
                    }
                    // For example, "33A2" parses as -1 and fails, and "330" fails the length test.
                    if ((objToDecimal(xmlsch.TAXPAYER.Records[i].JKKADM) < 0 || xmlsch.TAXPAYER.Records[i].JKKADM.Length != 4))
                         if (!ht.Contains(i + 1))
                             ht.Add(i + 1, "进口口岸代码格式错误！\n进口口岸代码格式规定为：XXXX\n其中‘X’为0-9的数字");

                    // Compared as text, because "0000" parses as 0 and passes the test above.
                    if (xmlsch.TAXPAYER.Records[i].JKKADM == new string('0', 4))
                        if (!ht.Contains(i + 1))
                            ht.Add(i + 1, "进口口岸代码不能为“0000”");

                    // An empty date is an error, and it also clears the b flag.
                    if (xmlsch.TAXPAYER.Records[i].TFRQ.Trim() == string.Empty)
                    {
                        if (!ht.Contains(i + 1))
                            ht.Add(i+1, "填发日期不能为空");

                        b = false;
                    }
                    else
                    {
                        // If parsing fails, this default value is never used for the checks,
                        // because the catch records a format error instead.
                        DateTime dtm = DateTime.Now;
                        try
                        {
                            // Dates must be exactly yyyy-MM-dd. Any other form is caught and
                            // reported as a bad date format.
                            dtm = DateTime.ParseExact(xmlsch.TAXPAYER.Records[i].TFRQ, "yyyy-MM-dd", null);
                            // The same year-and-month limit against SBNY that
                            // gridView1_ValidateRow applies.
                            if (dtm.Year > NsrEnvironment.SBNY.Year || (dtm.Year == NsrEnvironment.SBNY.Year && dtm.Month > NsrEnvironment.SBNY.Month))
                                if (!ht.Contains(i + 1))
                                    ht.Add(i + 1, "填发日期的年月（YYYYMM）必须<=报表所属时期（SSSQ）的年月（YYYYMM）");
                            // The same 180-day limit against CurDate, in whole days, as in
                            // gridView1_ValidateRow.
                            if ((NsrEnvironment.CurDate - dtm).Days > 180)
                                if (!ht.Contains(i + 1))
                                    ht.Add(i + 1, "“缴款书报送日期”减去“填发日期”应小于等于180天");
                        }
                        catch (Exception)
                        {
                            // A date that cannot be parsed records a format error, so the record
                            // is not imported.
                            if (!ht.Contains(i + 1))
                                ht.Add(i + 1, "填发日期格式不正确");
                        }
                    }
                    // Blank names are errors, and they also clear the b flag.
                    if (xmlsch.TAXPAYER.Records[i].JKKAMC.Trim() == string.Empty)
                    {
                        if (!ht.Contains(i + 1))
                            ht.Add(i + 1, "进口口岸名称不能为空");
                        b = false;
                    }
                    // Blank amounts are errors, and they also clear the b flag.
                    if (xmlsch.TAXPAYER.Records[i].SE.Trim() == string.Empty)
                    {
                        if (!ht.Contains(i + 1))
                            ht.Add(i + 1, "税款金额不能为空");
                        b = false;
                    }
                    else
                    {
                        // Zero and unparseable amounts (-1) are both rejected, as in
                        // gridView1_ValidateRow.
                        if (objToDecimal(xmlsch.TAXPAYER.Records[i].SE) <= 0)
                            if (!ht.Contains(i + 1))
                                ht.Add(i + 1, "税款金额必须大于零");
                    }
                    // The row's error is copied into dt2 for the error dialog shown after the
                    // loop.
                    if (ht.Count > 0)
                    {
                        // Only this record's entry is copied, so errors from earlier records are
                        // not added to dt2 again.
                        if (ht.Contains(i + 1))
                        {
                            // Row numbers count from 1, matching the keys in ht.
                            int t = i + 1;
                            DataRow aRow = dt2.NewRow();
                            aRow["HC"] = t.ToString();
                            aRow["NR"] = ht[i + 1];
                            dt2.Rows.Add(aRow);
                        }
                    }          
                    // A record with no number and no port code is skipped silently while b is
                    // still true.
                    if (xmlsch.TAXPAYER.Records[i].FPHM.Trim() == string.Empty && xmlsch.TAXPAYER.Records[i].JKKADM.Trim() == string.Empty &&  b!=false)
                        continue;

                    // Records that have any error are not imported. Only clean rows reach the
                    // table.
                    if (ht.Contains(i + 1))
                        continue;

                    // Only records with no entry in ht reach this point, so the date is known to
                    // parse.
                    DataRow row = dt.NewRow();
                    row["ZYJKSHM"] = xmlsch.TAXPAYER.Records[i].FPHM;
                    row["TFRQ"] = DateTime.ParseExact(xmlsch.TAXPAYER.Records[i].TFRQ, "yyyy-MM-dd", null);
                    // A valid amount is greater than zero here, so the stored value is the parsed
                    // amount.
                    row["SKJE"] = objToDecimal(xmlsch.TAXPAYER.Records[i].SE);
                    row["JKKAMC"] = xmlsch.TAXPAYER.Records[i].JKKAMC;
                    row["JKKADM"] = xmlsch.TAXPAYER.Records[i].JKKADM;
                    // The note is cut to 10 characters to match the editor's MaxLength of 10.
                    if (xmlsch.TAXPAYER.Records[i].BZ.Length > 10)
                        row["BZ"] = xmlsch.TAXPAYER.Records[i].BZ.Substring(0, 10);
                    else
                        row["BZ"] = xmlsch.TAXPAYER.Records[i].BZ;
                    // Rows are added in file order, with rejected and skipped records left out.
                    dt.Rows.Add(row);                  
                }
                // If any row was rejected, the error list is shown instead of the success message,
                // even though the clean rows were imported.
                if (dt2.Rows.Count > 0)
                {
                    // Shown modally, so the method returns only after the user closes the error
                    // list.
                    FormErrorShow ff = new FormErrorShow();
                    ff.SetDataSource(dt2);
                    ff.ShowDialog();
                }
                else
                MessageBox.Show("导入成功");
            }          
        }
		#endregion
        /// <summary>
        /// 从excel文件中导入数据
        /// </summary>
        /// <param name="fileName"></param>
        public void ImportExcel(string fileName)
        {

        }
        /// <summary>
        /// Plain flag. The grid handler sets it only after LoadZenmetorControl has run.
        /// </summary>
        public bool Modified
        {
            get
            {
                return bModify;
            }
            set
            {
                bModify = value;
            }
        }

		/// <summary>
		/// Returns a fixed point and does not depend on the control's size.
		/// </summary>
		public override Point CALocation
		{
			get
			{
				return new Point(16,48);
			}
		}
        /// <summary>
        /// Returns a fixed key string, used by the base class.
        /// </summary>
        protected override string XSLKey
        {
            get
            {
                return "JH001";
            }
        }

        /// <summary>
        /// Returns a fixed version string.
        /// </summary>
        protected override string XslVersion
        {
            get
            {
                return "1.0";
            }
        }

	}
}
