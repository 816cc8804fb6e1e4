/*
 * Builds the layout: header labels in panel1 at the top, the grid in panel2 filling the middle,
 * and the signature label in panel3 at the bottom. The grid's five columns bind to dt's field
 * names. textEdit is shared by three columns, comboxEdit offers only the three non-parent types,
 * and numEdit shows ratios with N2. The handlers for new rows, opening editors, cell changes and
 * validation are wired here.
 */
namespace Declarations.GroupMemberForms {
    partial class GroupMemberInfoControl {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // ZenmetorData and the rows of dt are cleared on every Dispose call, whatever the
            // disposing flag; components are disposed only when disposing is true.
            this.ZenmetorData = null;
            this.dt.Clear();
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colXH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colNSRMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNSRSBH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQYLX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colCGBL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.numEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.panelContent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEdit)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panel2);
            this.panelContent.Controls.Add(this.panel3);
            this.panelContent.Controls.Add(this.panel1);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(640, 726);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(60, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(520, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "企 业 集 团 成 员 构 成 信 息 采 集 表";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "以下内容为本企业集团在";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(232, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "年";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "填表日期：";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(96, 88);
            this.label5.Name = "label5";
            this.label5.TabIndex = 4;
            this.label5.Text = "label5";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 23);
            this.label6.TabIndex = 5;
            this.label6.Text = "企业集团名称：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(128, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 17);
            this.label7.TabIndex = 6;
            this.label7.Text = "label7";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lblYear);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 136);
            this.panel1.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(312, 60);
            this.label10.Name = "label10";
            this.label10.TabIndex = 9;
            this.label10.Text = "的情况";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(256, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 17);
            this.label9.TabIndex = 8;
            this.label9.Text = "上半年";
            // 
            // lblYear
            // 
            this.lblYear.Location = new System.Drawing.Point(176, 60);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(48, 23);
            this.lblYear.TabIndex = 7;
            this.lblYear.Text = "label9";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 136);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 510);
            this.panel2.TabIndex = 9;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.textEdit,
            this.numEdit,
            this.comboxEdit});
            this.gridControl1.Size = new System.Drawing.Size(640, 510);
            this.gridControl1.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.InactiveBorder, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnFilterButton", new DevExpress.Utils.ViewStyleEx("ColumnFilterButton", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlDark, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.TabIndex = 11;
            this.gridControl1.Text = "gridControl1";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colXH,
            this.colNSRMC,
            this.colNSRSBH,
            this.colQYLX,
            this.colCGBL});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsHint.ShowColumnHeaderHints = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsNavigation.AutoMoveRowFocus = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowNewItemRow = true;
            this.gridView1.InitNewRow += new DevExpress.Data.InitNewRowEventHandler(this.gridView1_InitNewRow);
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // colXH
            // 
            this.colXH.Caption = "序号";
            this.colXH.ColumnEdit = this.textEdit;
            this.colXH.FieldName = "XH";
            this.colXH.HeaderStyleName = "Style1";
            this.colXH.Name = "colXH";
            this.colXH.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(42));
            this.colXH.StyleName = "Style2";
            this.colXH.VisibleIndex = 0;
            this.colXH.Width = 54;
            // 
            // textEdit
            // 
            this.textEdit.AutoHeight = false;
            this.textEdit.Name = "textEdit";
            this.textEdit.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText);
            this.textEdit.Leave += new System.EventHandler(this.textEdit_Leave);
            this.textEdit.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit_Validating);
            // 
            // colNSRMC
            // 
            this.colNSRMC.Caption = "纳税人名称";
            this.colNSRMC.ColumnEdit = this.textEdit;
            this.colNSRMC.FieldName = "NSRMC";
            this.colNSRMC.HeaderStyleName = "Style1";
            this.colNSRMC.Name = "colNSRMC";
            this.colNSRMC.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(138));
            this.colNSRMC.VisibleIndex = 1;
            this.colNSRMC.Width = 250;
            // 
            // colNSRSBH
            // 
            this.colNSRSBH.Caption = "纳税人识别号";
            this.colNSRSBH.ColumnEdit = this.textEdit;
            this.colNSRSBH.FieldName = "NSRSBH";
            this.colNSRSBH.HeaderStyleName = "Style1";
            this.colNSRSBH.Name = "colNSRSBH";
            this.colNSRSBH.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(138));
            this.colNSRSBH.VisibleIndex = 2;
            this.colNSRSBH.Width = 121;
            // 
            // colQYLX
            // 
            this.colQYLX.Caption = "企业类型";
            this.colQYLX.ColumnEdit = this.comboxEdit;
            this.colQYLX.FieldName = "QYLX";
            this.colQYLX.HeaderStyleName = "Style1";
            this.colQYLX.Name = "colQYLX";
            this.colQYLX.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(138));
            this.colQYLX.VisibleIndex = 3;
            this.colQYLX.Width = 121;
            // 
            // comboxEdit
            // 
            this.comboxEdit.AutoHeight = false;
            this.comboxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboxEdit.Items.AddRange(new object[] {
            "子公司",
            "参股公司",
            "其他成员单位"});
            this.comboxEdit.Name = "comboxEdit";
            this.comboxEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboxEdit.SelectedValueChanged += new System.EventHandler(this.comboxEdit_SelectedValueChanged);
            this.comboxEdit.Leave += new System.EventHandler(this.comboxEdit_Leave);
            this.comboxEdit.Validating += new System.ComponentModel.CancelEventHandler(this.comboxEdit_Validating);
            // 
            // colCGBL
            // 
            this.colCGBL.Caption = "持股比例%";
            this.colCGBL.ColumnEdit = this.numEdit;
            this.colCGBL.FieldName = "CGBL";
            this.colCGBL.HeaderStyleName = "Style1";
            this.colCGBL.Name = "colCGBL";
            this.colCGBL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(138));
            this.colCGBL.VisibleIndex = 4;
            this.colCGBL.Width = 80;
            // 
            // numEdit
            // 
            this.numEdit.AutoHeight = false;
            this.numEdit.DisplayFormat.FormatString = "{0:N2}";
            this.numEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numEdit.Name = "numEdit";
            this.numEdit.Validating += new System.ComponentModel.CancelEventHandler(this.numEdit_Validating);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.labelCASignContent);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 646);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(640, 80);
            this.panel3.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 80);
            this.label8.TabIndex = 0;
            this.label8.Text = "电子签名串：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelCASignContent.Location = new System.Drawing.Point(144, 0);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(496, 80);
            this.labelCASignContent.TabIndex = 1;
            // 
            // GroupMemberInfoControl
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "GroupMemberInfoControl";
            this.Size = new System.Drawing.Size(664, 752);
            this.panelContent.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEdit)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colXH;
        private DevExpress.XtraGrid.Columns.GridColumn colNSRMC;
        private DevExpress.XtraGrid.Columns.GridColumn colNSRSBH;
        private DevExpress.XtraGrid.Columns.GridColumn colQYLX;
        private DevExpress.XtraGrid.Columns.GridColumn colCGBL;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit numEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboxEdit;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
    }
}
