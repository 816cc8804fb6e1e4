namespace Bravotix.Qyd.Sbxm07.SB101
{
	partial class UserControlDJSEMX
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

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
		private System.Data.DataSet dataSet1;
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
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnXH;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSE;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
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
			this.dataColumn5 = new System.Data.DataColumn();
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
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "SE";
			this.dataColumn5.DataType = typeof(decimal);
			this.dataColumn5.DefaultValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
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
			this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
			this.labelTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
			// 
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
			this.dataColumn4.DefaultValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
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
			this.gridColumnXH.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(552));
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
			this.gridColumn2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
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
			this.gridColumn3.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
			this.gridColumn3.VisibleIndex = 2;
			this.gridColumn3.Width = 166;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "计税金额";
			this.gridColumn4.ColumnEdit = this.repositoryItemTextEdit1;
			this.gridColumn4.FieldName = "JSJE";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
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
			this.gridColumnSE.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
			this.gridColumnSE.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumnSE.VisibleIndex = 4;
			this.gridColumnSE.Width = 98;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "缴款日期";
			this.gridColumn6.FieldName = "JKRQ";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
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
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(144, 552);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(592, 48);
			this.labelCASignContent.TabIndex = 2096;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
	}
}
