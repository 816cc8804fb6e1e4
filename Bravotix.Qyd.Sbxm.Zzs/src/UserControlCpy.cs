/*
 * Shows and edits a banded grid of per-grade stock quantities and amounts bound to TableCpy in
 * datasetZzsFb, and converts it to and from a TypeCpyBody for filing. The host must set
 * Environment before Load, because Load, LoadDm, GetCPY and SetCPY all read curEnv. LoadDm fills
 * the DM_YPXH code table from an XML file, and that table backs both the lookup editor and
 * GetYpxh. GetCPY reads TableCpy rows by field name into TypeCpyMx string fields, while SetCPY
 * runs the reverse path, converting strings with StaticLib.ToDecimal and rebuilding the grade
 * text. Rows are entered and edited through FormZZSCpyInput dialogs opened by AddRecordCpy or a
 * double-click, and bModified records that the data changed.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors; 
using DevExpress.XtraGrid.Columns; 
using DevExpress.XtraPrinting;
using DevExpress.Utils; 
using DevExpress.XtraGrid; 
using DevExpress.XtraGrid.Views.Grid; 
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls; 
using Bravotix.Qyd.Sbxm.Zzs.Data; 
using Bravotix.Qyd;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util; 
using Bravotix.Qyd.Data; 
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Data.Zenmetor.Zzs;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Sbxm.Zzs
{
	/// <summary>
	/// This is the refined-oil purchase, sale and stock schedule. TableCpy holds one row per fuel
	/// grade, and the grade text begins with its three-digit code.
	/// </summary>
	public class UserControlCpy : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds TableCpy, the grid's data source; GetCPY, SetCPY and IsEmpty read or write its
		/// rows directly rather than going through the view.
		/// </summary>
		private DatasetZzsFb datasetZzsFb;
		/// <summary>
		/// Holds DM_YPXH, the grade code table that LoadDm fills; the lookup editor is bound to it
		/// and GetYpxh searches it by key.
		/// </summary>
		private DatasetDM datasetDM;
		private System.Windows.Forms.Label labelSbssq;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label labelNsrmc;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label46;
		/// <summary>
		/// Serves as the page header in both print paths, and Load recolours the labels inside it.
		/// </summary>
		private System.Windows.Forms.Panel panelHead;
		private System.Windows.Forms.Label labelComment;
		/// <summary>
		/// Shared by PrintPreview, Print and PageSetup, so the A4 landscape default set in Load and
		/// any later page setup apply to both outputs.
		/// </summary>
		private DevExpress.XtraPrinting.PrintingSystem printingSystem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private DevExpress.XtraGrid.GridControl gridControlCpy;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridViewFb;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnYpxh;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn10;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand20;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand21;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand22;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand23;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand24;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand25;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand26;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn14;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand27;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand28;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand29;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand30;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand31;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand32;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand33;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn18;
		/// <summary>
		/// Bound to DM_YPXH with YPXHDM as the value and YPXHMC as the display text; the grade
		/// column edits with repositoryItemComboBox1 instead, and this editor is handed to the
		/// input dialog.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditYpxh;
		/// <summary>
		/// Editor of the grade column; its items use the "code name" form whose first three
		/// characters GetCPY keeps as the grade code.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only; all data loading waits for the Load event.
		/// </summary>
		public UserControlCpy()
		{ 	
		  	//This call is required by the Windows.Forms Designer.
			InitializeComponent(); 
		}
		 
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns printingSystem, because that object was created with the container,
			// so disposing the container releases the printing system as well.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			this.panelHead = new System.Windows.Forms.Panel();
			this.labelSbssq = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.labelNsrmc = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.labelComment = new System.Windows.Forms.Label();
			this.datasetZzsFb = new Bravotix.Qyd.Sbxm.Zzs.Data.DatasetZzsFb();
			this.datasetDM = new Bravotix.Qyd.Sbxm.Zzs.Data.DatasetDM();
			this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.gridControlCpy = new DevExpress.XtraGrid.GridControl();
			this.bandedGridViewFb = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumnYpxh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand19 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand20 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand21 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand22 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand23 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand24 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand25 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand26 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand27 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand28 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand29 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand30 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand31 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand32 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand33 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn18 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemLookUpEditYpxh = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelHead.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.datasetZzsFb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datasetDM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlCpy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridViewFb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditYpxh)).BeginInit();
			this.SuspendLayout();
			// 
			// panelHead
			// 
			this.panelHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelHead.Controls.Add(this.labelSbssq);
			this.panelHead.Controls.Add(this.label54);
			this.panelHead.Controls.Add(this.labelNsrmc);
			this.panelHead.Controls.Add(this.label50);
			this.panelHead.Controls.Add(this.label47);
			this.panelHead.Controls.Add(this.label46);
			this.panelHead.Location = new System.Drawing.Point(27, 16);
			this.panelHead.Name = "panelHead";
			this.panelHead.Size = new System.Drawing.Size(749, 80);
			this.panelHead.TabIndex = 46;
			// 
			// labelSbssq
			// 
			this.labelSbssq.BackColor = System.Drawing.SystemColors.Info;
			this.labelSbssq.Location = new System.Drawing.Point(416, 29);
			this.labelSbssq.Name = "labelSbssq";
			this.labelSbssq.Size = new System.Drawing.Size(96, 27);
			this.labelSbssq.TabIndex = 51;
			this.labelSbssq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label54
			// 
			this.label54.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label54.Location = new System.Drawing.Point(664, 56);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(80, 16);
			this.label54.TabIndex = 50;
			this.label54.Text = "单位：吨、元";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelNsrmc
			// 
			this.labelNsrmc.BackColor = System.Drawing.SystemColors.Info;
			this.labelNsrmc.Location = new System.Drawing.Point(128, 57);
			this.labelNsrmc.Name = "labelNsrmc";
			this.labelNsrmc.Size = new System.Drawing.Size(320, 16);
			this.labelNsrmc.TabIndex = 49;
			this.labelNsrmc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(8, 57);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(120, 16);
			this.label50.TabIndex = 48;
			this.label50.Text = "单位名称（印章）：";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label47
			// 
			this.label47.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label47.Location = new System.Drawing.Point(336, 33);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(80, 19);
			this.label47.TabIndex = 47;
			this.label47.Text = "税款所属期";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label46
			// 
			this.label46.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label46.Location = new System.Drawing.Point(302, 8);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(208, 23);
			this.label46.TabIndex = 46;
			this.label46.Text = "成品油购销存情况明细表";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelComment
			// 
			this.labelComment.Location = new System.Drawing.Point(16, 8);
			this.labelComment.Name = "labelComment";
			this.labelComment.Size = new System.Drawing.Size(384, 16);
			this.labelComment.TabIndex = 44;
			this.labelComment.Text = "注：本表逻辑关系式为：15=1+5-9-11；16=2+6-12；17=3+7-10-13。";
			this.labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// datasetZzsFb
			// 
			this.datasetZzsFb.DataSetName = "DatasetZzsFb";
			this.datasetZzsFb.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// datasetDM
			// 
			this.datasetDM.DataSetName = "DatasetDM";
			this.datasetDM.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.panelHead);
			this.panel1.Location = new System.Drawing.Point(16, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 560);
			this.panel1.TabIndex = 48;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.labelComment);
			this.panel3.Location = new System.Drawing.Point(33, 518);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(448, 32);
			this.panel3.TabIndex = 49;
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.Controls.Add(this.gridControlCpy);
			this.panel2.Location = new System.Drawing.Point(27, 96);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(749, 416);
			this.panel2.TabIndex = 48;
			// 
			// gridControlCpy
			// 
			this.gridControlCpy.DataMember = "TableCpy";
			this.gridControlCpy.DataSource = this.datasetZzsFb;
			this.gridControlCpy.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gridControlCpy.EmbeddedNavigator
			// 
			this.gridControlCpy.EmbeddedNavigator.Name = "";
			this.gridControlCpy.Location = new System.Drawing.Point(0, 0);
			this.gridControlCpy.MainView = this.bandedGridViewFb;
			this.gridControlCpy.Name = "gridControlCpy";
			this.gridControlCpy.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												   this.repositoryItemLookUpEditYpxh,
																												   this.repositoryItemComboBox1});
			this.gridControlCpy.Size = new System.Drawing.Size(749, 416);
			this.gridControlCpy.Styles.AddReplace("StyleDataReadonlyRight", new DevExpress.Utils.ViewStyleEx("StyleDataReadonlyRight", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.InactiveBorder, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("Empty", new DevExpress.Utils.ViewStyleEx("Empty", "Grid", "", true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.Window, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("Row", new DevExpress.Utils.ViewStyleEx("Row", "Grid", "", DevExpress.Utils.StyleOptions.StyleEnabled, false, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("StyleRowTitle", new DevExpress.Utils.ViewStyleEx("StyleRowTitle", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("StyleDataEditCenterMust", new DevExpress.Utils.ViewStyleEx("StyleDataEditCenterMust", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightCyan, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("StyleDataEditCenter", new DevExpress.Utils.ViewStyleEx("StyleDataEditCenter", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("StyleReadOnlyCell", new DevExpress.Utils.ViewStyleEx("StyleReadOnlyCell", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.InactiveBorder, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("StyleDataEditRightMust", new DevExpress.Utils.ViewStyleEx("StyleDataEditRightMust", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightCyan, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyleEx("HeaderPanel", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("StyleDataEditLeftMust", new DevExpress.Utils.ViewStyleEx("StyleDataEditLeftMust", "", System.Drawing.Color.LightCyan, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("OddRow", new DevExpress.Utils.ViewStyleEx("OddRow", "Grid", "", DevExpress.Utils.StyleOptions.UseBackColor, false, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.NavajoWhite, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal));
			this.gridControlCpy.Styles.AddReplace("StyleDataReadonlyCenter", new DevExpress.Utils.ViewStyleEx("StyleDataReadonlyCenter", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.InactiveBorder, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("StyleColTitle", new DevExpress.Utils.ViewStyleEx("StyleColTitle", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("StyleDataReadonlyLeft", new DevExpress.Utils.ViewStyleEx("StyleDataReadonlyLeft", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.InactiveBorder, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("SelectedRow", new DevExpress.Utils.ViewStyleEx("SelectedRow", "Grid", "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor) 
				| DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseImage))), true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Highlight, System.Drawing.SystemColors.HighlightText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("StyleRowTitleRight", new DevExpress.Utils.ViewStyleEx("StyleRowTitleRight", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("StyleDataEditRight", new DevExpress.Utils.ViewStyleEx("StyleDataEditRight", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.Styles.AddReplace("FocusedRow", new DevExpress.Utils.ViewStyleEx("FocusedRow", "Grid", "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor) 
				| DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseImage))), false, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Highlight, System.Drawing.SystemColors.HighlightText, System.Drawing.SystemColors.InactiveCaption, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlCpy.TabIndex = 44;
			this.gridControlCpy.Text = "gridControl1";
			this.gridControlCpy.DoubleClick += new System.EventHandler(this.gridControlCpy_DoubleClick);
			// 
			// bandedGridViewFb
			// 
			this.bandedGridViewFb.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																										this.gridBand1,
																										this.gridBand2,
																										this.gridBand9,
																										this.gridBand16,
																										this.gridBand27});
			this.bandedGridViewFb.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
																												   this.bandedGridColumnYpxh,
																												   this.bandedGridColumn1,
																												   this.bandedGridColumn2,
																												   this.bandedGridColumn3,
																												   this.bandedGridColumn4,
																												   this.bandedGridColumn5,
																												   this.bandedGridColumn6,
																												   this.bandedGridColumn7,
																												   this.bandedGridColumn8,
																												   this.bandedGridColumn9,
																												   this.bandedGridColumn10,
																												   this.bandedGridColumn11,
																												   this.bandedGridColumn12,
																												   this.bandedGridColumn13,
																												   this.bandedGridColumn14,
																												   this.bandedGridColumn15,
																												   this.bandedGridColumn16,
																												   this.bandedGridColumn17,
																												   this.bandedGridColumn18});
			this.bandedGridViewFb.Name = "bandedGridViewFb";
			this.bandedGridViewFb.OptionsBehavior.Editable = false;
			this.bandedGridViewFb.OptionsNavigation.EnterMoveNextColumn = true;
			this.bandedGridViewFb.OptionsView.ColumnAutoWidth = false;
			this.bandedGridViewFb.OptionsView.ShowDetailButtons = false;
			this.bandedGridViewFb.OptionsView.ShowFilterPanel = false;
			this.bandedGridViewFb.OptionsView.ShowFooter = true;
			this.bandedGridViewFb.OptionsView.ShowGroupedColumns = false;
			this.bandedGridViewFb.OptionsView.ShowGroupPanel = false;
			this.bandedGridViewFb.OptionsView.ShowNewItemRow = true;
			this.bandedGridViewFb.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridViewFb_CellValueChanged);
			this.bandedGridViewFb.DoubleClick += new System.EventHandler(this.bandedGridViewFb_DoubleClick);
			// 
			// gridBand1
			// 
			this.gridBand1.Caption = "油品型号";
			this.gridBand1.Columns.Add(this.bandedGridColumnYpxh);
			this.gridBand1.HeaderStyleName = "StyleColTitle";
			this.gridBand1.Name = "gridBand1";
			this.gridBand1.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand1.Width = 105;
			// 
			// bandedGridColumnYpxh
			// 
			this.bandedGridColumnYpxh.ColumnEdit = this.repositoryItemComboBox1;
			this.bandedGridColumnYpxh.FieldName = "油品型号";
			this.bandedGridColumnYpxh.Name = "bandedGridColumnYpxh";
			this.bandedGridColumnYpxh.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumnYpxh.SummaryItem.DisplayFormat = "合计";
			this.bandedGridColumnYpxh.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumnYpxh.Visible = true;
			this.bandedGridColumnYpxh.Width = 105;
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.AutoHeight = false;
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.repositoryItemComboBox1.Items.AddRange(new object[] {
																		 "--请选择--",
																		 "101 汽油90#",
																		 "102 汽油93#",
																		 "103 汽油95#",
																		 "104 汽油97#",
																		 "199 汽油其它",
																		 "201 柴油+5#",
																		 "202 柴油0#",
																		 "203 柴油-10#",
																		 "204 柴油-20#",
																		 "205 柴油-35#",
																		 "299 柴油其它"});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			// 
			// gridBand2
			// 
			this.gridBand2.Caption = "期初库存";
			this.gridBand2.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									 this.gridBand3,
																									 this.gridBand6});
			this.gridBand2.HeaderStyleName = "StyleColTitle";
			this.gridBand2.Name = "gridBand2";
			this.gridBand2.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand2.Width = 303;
			// 
			// gridBand3
			// 
			this.gridBand3.Caption = "数量";
			this.gridBand3.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									 this.gridBand4,
																									 this.gridBand5});
			this.gridBand3.HeaderStyleName = "StyleColTitle";
			this.gridBand3.Name = "gridBand3";
			this.gridBand3.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand3.Width = 156;
			// 
			// gridBand4
			// 
			this.gridBand4.Caption = "自购";
			this.gridBand4.Columns.Add(this.bandedGridColumn1);
			this.gridBand4.HeaderStyleName = "StyleColTitle";
			this.gridBand4.Name = "gridBand4";
			this.gridBand4.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand4.RowCount = 2;
			this.gridBand4.Width = 64;
			// 
			// bandedGridColumn1
			// 
			this.bandedGridColumn1.Caption = "1";
			this.bandedGridColumn1.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn1.FieldName = "第1列";
			this.bandedGridColumn1.Name = "bandedGridColumn1";
			this.bandedGridColumn1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn1.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn1.Visible = true;
			this.bandedGridColumn1.Width = 64;
			// 
			// gridBand5
			// 
			this.gridBand5.Caption = "代储";
			this.gridBand5.Columns.Add(this.bandedGridColumn2);
			this.gridBand5.HeaderStyleName = "StyleColTitle";
			this.gridBand5.Name = "gridBand5";
			this.gridBand5.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand5.RowCount = 2;
			this.gridBand5.Width = 92;
			// 
			// bandedGridColumn2
			// 
			this.bandedGridColumn2.Caption = "2";
			this.bandedGridColumn2.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn2.FieldName = "第2列";
			this.bandedGridColumn2.Name = "bandedGridColumn2";
			this.bandedGridColumn2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn2.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn2.Visible = true;
			this.bandedGridColumn2.Width = 92;
			// 
			// gridBand6
			// 
			this.gridBand6.Caption = "金额";
			this.gridBand6.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									 this.gridBand7,
																									 this.gridBand8});
			this.gridBand6.HeaderStyleName = "StyleColTitle";
			this.gridBand6.Name = "gridBand6";
			this.gridBand6.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand6.Width = 147;
			// 
			// gridBand7
			// 
			this.gridBand7.Caption = "自购";
			this.gridBand7.Columns.Add(this.bandedGridColumn3);
			this.gridBand7.HeaderStyleName = "StyleColTitle";
			this.gridBand7.Name = "gridBand7";
			this.gridBand7.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand7.RowCount = 2;
			this.gridBand7.Width = 69;
			// 
			// bandedGridColumn3
			// 
			this.bandedGridColumn3.Caption = "3";
			this.bandedGridColumn3.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn3.FieldName = "第3列";
			this.bandedGridColumn3.Name = "bandedGridColumn3";
			this.bandedGridColumn3.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn3.SummaryItem.DisplayFormat = "{0:c2}";
			this.bandedGridColumn3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn3.Visible = true;
			this.bandedGridColumn3.Width = 69;
			// 
			// gridBand8
			// 
			this.gridBand8.Caption = "代储";
			this.gridBand8.Columns.Add(this.bandedGridColumn4);
			this.gridBand8.HeaderStyleName = "StyleColTitle";
			this.gridBand8.Name = "gridBand8";
			this.gridBand8.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand8.RowCount = 2;
			this.gridBand8.Width = 78;
			// 
			// bandedGridColumn4
			// 
			this.bandedGridColumn4.Caption = "4";
			this.bandedGridColumn4.DisplayFormat.FormatString = "--";
			this.bandedGridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.bandedGridColumn4.FieldName = "第4列";
			this.bandedGridColumn4.Name = "bandedGridColumn4";
			this.bandedGridColumn4.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly | DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn4.StyleName = "StyleDataReadonlyCenter";
			this.bandedGridColumn4.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn4.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn4.Visible = true;
			this.bandedGridColumn4.Width = 78;
			// 
			// gridBand9
			// 
			this.gridBand9.Caption = "本期入库";
			this.gridBand9.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									 this.gridBand10,
																									 this.gridBand13});
			this.gridBand9.HeaderStyleName = "StyleColTitle";
			this.gridBand9.Name = "gridBand9";
			this.gridBand9.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand9.Width = 278;
			// 
			// gridBand10
			// 
			this.gridBand10.Caption = "数量";
			this.gridBand10.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand11,
																									  this.gridBand12});
			this.gridBand10.HeaderStyleName = "StyleColTitle";
			this.gridBand10.Name = "gridBand10";
			this.gridBand10.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand10.Width = 146;
			// 
			// gridBand11
			// 
			this.gridBand11.Caption = "自购";
			this.gridBand11.Columns.Add(this.bandedGridColumn5);
			this.gridBand11.HeaderStyleName = "StyleColTitle";
			this.gridBand11.Name = "gridBand11";
			this.gridBand11.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand11.RowCount = 2;
			this.gridBand11.Width = 60;
			// 
			// bandedGridColumn5
			// 
			this.bandedGridColumn5.Caption = "5";
			this.bandedGridColumn5.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn5.FieldName = "第5列";
			this.bandedGridColumn5.Name = "bandedGridColumn5";
			this.bandedGridColumn5.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn5.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn5.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn5.Visible = true;
			this.bandedGridColumn5.Width = 60;
			// 
			// gridBand12
			// 
			this.gridBand12.Caption = "代储";
			this.gridBand12.Columns.Add(this.bandedGridColumn6);
			this.gridBand12.HeaderStyleName = "StyleColTitle";
			this.gridBand12.Name = "gridBand12";
			this.gridBand12.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand12.RowCount = 2;
			this.gridBand12.Width = 86;
			// 
			// bandedGridColumn6
			// 
			this.bandedGridColumn6.Caption = "6";
			this.bandedGridColumn6.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn6.FieldName = "第6列";
			this.bandedGridColumn6.Name = "bandedGridColumn6";
			this.bandedGridColumn6.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn6.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn6.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn6.Visible = true;
			this.bandedGridColumn6.Width = 86;
			// 
			// gridBand13
			// 
			this.gridBand13.Caption = "金额";
			this.gridBand13.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand14,
																									  this.gridBand15});
			this.gridBand13.HeaderStyleName = "StyleColTitle";
			this.gridBand13.Name = "gridBand13";
			this.gridBand13.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand13.Width = 132;
			// 
			// gridBand14
			// 
			this.gridBand14.Caption = "自购";
			this.gridBand14.Columns.Add(this.bandedGridColumn7);
			this.gridBand14.HeaderStyleName = "StyleColTitle";
			this.gridBand14.Name = "gridBand14";
			this.gridBand14.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand14.RowCount = 2;
			this.gridBand14.Width = 59;
			// 
			// bandedGridColumn7
			// 
			this.bandedGridColumn7.Caption = "7";
			this.bandedGridColumn7.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn7.FieldName = "第7列";
			this.bandedGridColumn7.Name = "bandedGridColumn7";
			this.bandedGridColumn7.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn7.SummaryItem.DisplayFormat = "{0:c2}";
			this.bandedGridColumn7.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn7.Visible = true;
			this.bandedGridColumn7.Width = 59;
			// 
			// gridBand15
			// 
			this.gridBand15.Caption = "代储";
			this.gridBand15.Columns.Add(this.bandedGridColumn8);
			this.gridBand15.HeaderStyleName = "StyleColTitle";
			this.gridBand15.Name = "gridBand15";
			this.gridBand15.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand15.RowCount = 2;
			this.gridBand15.Width = 73;
			// 
			// bandedGridColumn8
			// 
			this.bandedGridColumn8.Caption = "8";
			this.bandedGridColumn8.FieldName = "第8列";
			this.bandedGridColumn8.Name = "bandedGridColumn8";
			this.bandedGridColumn8.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly | DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn8.StyleName = "StyleDataReadonlyCenter";
			this.bandedGridColumn8.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn8.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn8.Visible = true;
			this.bandedGridColumn8.Width = 73;
			// 
			// gridBand16
			// 
			this.gridBand16.Caption = "本期出库";
			this.gridBand16.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand17,
																									  this.gridBand20});
			this.gridBand16.HeaderStyleName = "StyleColTitle";
			this.gridBand16.Name = "gridBand16";
			this.gridBand16.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand16.Width = 342;
			// 
			// gridBand17
			// 
			this.gridBand17.Caption = "应税部分";
			this.gridBand17.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand18,
																									  this.gridBand19});
			this.gridBand17.HeaderStyleName = "StyleColTitle";
			this.gridBand17.Name = "gridBand17";
			this.gridBand17.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand17.Width = 101;
			// 
			// gridBand18
			// 
			this.gridBand18.Caption = "数量";
			this.gridBand18.Columns.Add(this.bandedGridColumn9);
			this.gridBand18.HeaderStyleName = "StyleColTitle";
			this.gridBand18.Name = "gridBand18";
			this.gridBand18.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand18.RowCount = 2;
			this.gridBand18.Width = 41;
			// 
			// bandedGridColumn9
			// 
			this.bandedGridColumn9.Caption = "9";
			this.bandedGridColumn9.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn9.FieldName = "第9列";
			this.bandedGridColumn9.Name = "bandedGridColumn9";
			this.bandedGridColumn9.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn9.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn9.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn9.Visible = true;
			this.bandedGridColumn9.Width = 41;
			// 
			// gridBand19
			// 
			this.gridBand19.Caption = "金额";
			this.gridBand19.Columns.Add(this.bandedGridColumn10);
			this.gridBand19.HeaderStyleName = "StyleColTitle";
			this.gridBand19.Name = "gridBand19";
			this.gridBand19.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand19.RowCount = 2;
			this.gridBand19.Width = 60;
			// 
			// bandedGridColumn10
			// 
			this.bandedGridColumn10.Caption = "10";
			this.bandedGridColumn10.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn10.FieldName = "第10列";
			this.bandedGridColumn10.Name = "bandedGridColumn10";
			this.bandedGridColumn10.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn10.SummaryItem.DisplayFormat = "{0:c2}";
			this.bandedGridColumn10.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn10.Visible = true;
			this.bandedGridColumn10.Width = 60;
			// 
			// gridBand20
			// 
			this.gridBand20.Caption = "非应税部分";
			this.gridBand20.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand21,
																									  this.gridBand24});
			this.gridBand20.HeaderStyleName = "StyleColTitle";
			this.gridBand20.Name = "gridBand20";
			this.gridBand20.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand20.Width = 241;
			// 
			// gridBand21
			// 
			this.gridBand21.Caption = "数量";
			this.gridBand21.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand22,
																									  this.gridBand23});
			this.gridBand21.HeaderStyleName = "StyleColTitle";
			this.gridBand21.Name = "gridBand21";
			this.gridBand21.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand21.Width = 105;
			// 
			// gridBand22
			// 
			this.gridBand22.Caption = "自用";
			this.gridBand22.Columns.Add(this.bandedGridColumn11);
			this.gridBand22.HeaderStyleName = "StyleColTitle";
			this.gridBand22.Name = "gridBand22";
			this.gridBand22.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand22.Width = 46;
			// 
			// bandedGridColumn11
			// 
			this.bandedGridColumn11.Caption = "11";
			this.bandedGridColumn11.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn11.FieldName = "第11列";
			this.bandedGridColumn11.Name = "bandedGridColumn11";
			this.bandedGridColumn11.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn11.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn11.Visible = true;
			this.bandedGridColumn11.Width = 46;
			// 
			// gridBand23
			// 
			this.gridBand23.Caption = "代储";
			this.gridBand23.Columns.Add(this.bandedGridColumn12);
			this.gridBand23.HeaderStyleName = "StyleColTitle";
			this.gridBand23.Name = "gridBand23";
			this.gridBand23.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand23.Width = 59;
			// 
			// bandedGridColumn12
			// 
			this.bandedGridColumn12.Caption = "12";
			this.bandedGridColumn12.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn12.FieldName = "第12列";
			this.bandedGridColumn12.Name = "bandedGridColumn12";
			this.bandedGridColumn12.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn12.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn12.SummaryItem.FieldName = "第11列";
			this.bandedGridColumn12.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn12.Visible = true;
			this.bandedGridColumn12.Width = 59;
			// 
			// gridBand24
			// 
			this.gridBand24.Caption = "金额";
			this.gridBand24.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand25,
																									  this.gridBand26});
			this.gridBand24.HeaderStyleName = "StyleColTitle";
			this.gridBand24.Name = "gridBand24";
			this.gridBand24.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand24.Width = 136;
			// 
			// gridBand25
			// 
			this.gridBand25.Caption = "自用";
			this.gridBand25.Columns.Add(this.bandedGridColumn13);
			this.gridBand25.HeaderStyleName = "StyleColTitle";
			this.gridBand25.Name = "gridBand25";
			this.gridBand25.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand25.Width = 50;
			// 
			// bandedGridColumn13
			// 
			this.bandedGridColumn13.Caption = "13";
			this.bandedGridColumn13.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn13.FieldName = "第13列";
			this.bandedGridColumn13.Name = "bandedGridColumn13";
			this.bandedGridColumn13.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn13.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn13.Visible = true;
			this.bandedGridColumn13.Width = 50;
			// 
			// gridBand26
			// 
			this.gridBand26.Caption = "代储";
			this.gridBand26.Columns.Add(this.bandedGridColumn14);
			this.gridBand26.HeaderStyleName = "StyleColTitle";
			this.gridBand26.Name = "gridBand26";
			this.gridBand26.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand26.Width = 86;
			// 
			// bandedGridColumn14
			// 
			this.bandedGridColumn14.Caption = "14";
			this.bandedGridColumn14.FieldName = "第14列";
			this.bandedGridColumn14.Name = "bandedGridColumn14";
			this.bandedGridColumn14.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly | DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn14.StyleName = "StyleDataReadonlyCenter";
			this.bandedGridColumn14.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn14.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.bandedGridColumn14.Visible = true;
			this.bandedGridColumn14.Width = 86;
			// 
			// gridBand27
			// 
			this.gridBand27.Caption = "期末库存";
			this.gridBand27.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand28,
																									  this.gridBand31});
			this.gridBand27.HeaderStyleName = "StyleColTitle";
			this.gridBand27.Name = "gridBand27";
			this.gridBand27.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand27.Width = 267;
			// 
			// gridBand28
			// 
			this.gridBand28.Caption = "数量";
			this.gridBand28.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand29,
																									  this.gridBand30});
			this.gridBand28.HeaderStyleName = "StyleColTitle";
			this.gridBand28.Name = "gridBand28";
			this.gridBand28.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand28.Width = 145;
			// 
			// gridBand29
			// 
			this.gridBand29.Caption = "自购";
			this.gridBand29.Columns.Add(this.bandedGridColumn15);
			this.gridBand29.HeaderStyleName = "StyleColTitle";
			this.gridBand29.Name = "gridBand29";
			this.gridBand29.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand29.RowCount = 2;
			this.gridBand29.Width = 63;
			// 
			// bandedGridColumn15
			// 
			this.bandedGridColumn15.Caption = "15";
			this.bandedGridColumn15.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn15.FieldName = "第15列";
			this.bandedGridColumn15.Name = "bandedGridColumn15";
			this.bandedGridColumn15.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn15.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn15.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn15.Visible = true;
			this.bandedGridColumn15.Width = 63;
			// 
			// gridBand30
			// 
			this.gridBand30.Caption = "代储";
			this.gridBand30.Columns.Add(this.bandedGridColumn16);
			this.gridBand30.HeaderStyleName = "StyleColTitle";
			this.gridBand30.Name = "gridBand30";
			this.gridBand30.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand30.RowCount = 2;
			this.gridBand30.Width = 82;
			// 
			// bandedGridColumn16
			// 
			this.bandedGridColumn16.Caption = "16";
			this.bandedGridColumn16.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn16.FieldName = "第16列";
			this.bandedGridColumn16.Name = "bandedGridColumn16";
			this.bandedGridColumn16.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn16.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn16.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn16.Visible = true;
			this.bandedGridColumn16.Width = 82;
			// 
			// gridBand31
			// 
			this.gridBand31.Caption = "金额";
			this.gridBand31.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand32,
																									  this.gridBand33});
			this.gridBand31.HeaderStyleName = "StyleColTitle";
			this.gridBand31.Name = "gridBand31";
			this.gridBand31.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand31.Width = 122;
			// 
			// gridBand32
			// 
			this.gridBand32.Caption = "自购";
			this.gridBand32.Columns.Add(this.bandedGridColumn17);
			this.gridBand32.HeaderStyleName = "StyleColTitle";
			this.gridBand32.Name = "gridBand32";
			this.gridBand32.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand32.RowCount = 2;
			this.gridBand32.Width = 47;
			// 
			// bandedGridColumn17
			// 
			this.bandedGridColumn17.Caption = "17";
			this.bandedGridColumn17.DisplayFormat.FormatString = "#,##0.#0";
			this.bandedGridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn17.FieldName = "第17列";
			this.bandedGridColumn17.Name = "bandedGridColumn17";
			this.bandedGridColumn17.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.AllowEdit | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn17.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn17.Visible = true;
			this.bandedGridColumn17.Width = 47;
			// 
			// gridBand33
			// 
			this.gridBand33.Caption = "代储";
			this.gridBand33.Columns.Add(this.bandedGridColumn18);
			this.gridBand33.HeaderStyleName = "StyleColTitle";
			this.gridBand33.Name = "gridBand33";
			this.gridBand33.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)(((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.AllowSize | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RowSize) 
				| DevExpress.XtraGrid.Views.BandedGrid.BandOptions.StyleEnabled)));
			this.gridBand33.RowCount = 2;
			this.gridBand33.Width = 75;
			// 
			// bandedGridColumn18
			// 
			this.bandedGridColumn18.Caption = "18";
			this.bandedGridColumn18.DisplayFormat.FormatString = "--";
			this.bandedGridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.bandedGridColumn18.FieldName = "第18列";
			this.bandedGridColumn18.Name = "bandedGridColumn18";
			this.bandedGridColumn18.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly | DevExpress.XtraGrid.Columns.ColumnOptions.Fixed)));
			this.bandedGridColumn18.StyleName = "StyleDataReadonlyCenter";
			this.bandedGridColumn18.SummaryItem.DisplayFormat = "——";
			this.bandedGridColumn18.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn18.Visible = true;
			// 
			// repositoryItemLookUpEditYpxh
			// 
			this.repositoryItemLookUpEditYpxh.AutoHeight = false;
			this.repositoryItemLookUpEditYpxh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown),
																													  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.repositoryItemLookUpEditYpxh.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																														  new DevExpress.XtraEditors.Controls.LookUpColumnInfo("YPXHDM", "代码", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
																														  new DevExpress.XtraEditors.Controls.LookUpColumnInfo("YPXHMC", "名称", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEditYpxh.DataSource = this.datasetDM.DM_YPXH;
			this.repositoryItemLookUpEditYpxh.DisplayMember = "YPXHMC";
			this.repositoryItemLookUpEditYpxh.Name = "repositoryItemLookUpEditYpxh";
			this.repositoryItemLookUpEditYpxh.NullString = "[空]";
			this.repositoryItemLookUpEditYpxh.ValueMember = "YPXHDM";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Gray;
			this.pictureBox1.Location = new System.Drawing.Point(24, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(800, 560);
			this.pictureBox1.TabIndex = 49;
			this.pictureBox1.TabStop = false;
			// 
			// UserControlCpy
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pictureBox1);
			this.Name = "UserControlCpy";
			this.Size = new System.Drawing.Size(824, 576);
			this.Load += new System.EventHandler(this.UserControlCpy_Load);
			this.SizeChanged += new System.EventHandler(this.UserControlCpy_SizeChanged);
			this.MouseEnter += new System.EventHandler(this.UserControlCpy_MouseEnter);
			this.panelHead.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.datasetZzsFb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datasetDM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlCpy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridViewFb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditYpxh)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//是否已经更新数据
		private bool bModified=false;

		//环境参数
		private NsrEnvironment curEnv;
		/// <summary>
		/// Supplies the taxpayer name, filing month, folder type and code-file directory; the same
		/// object is also handed on to each input dialog.
		/// </summary>
		[Description("环境参数")]
		public NsrEnvironment Environment
		{
			get { return curEnv; }
			set { curEnv = value; }
		}

        /// <summary>
        /// The host can read and clear this flag; the control itself only sets it to true, in
        /// CellValueChanged and after ChangeRowValue.
        /// </summary>
        public bool Modified
		{
			get { return bModified; }
			set { bModified = value; }
		}

		//显示树
		private bool bShowTree;
		/// <summary>
		/// Write-only; only the MouseEnter handler reads the stored value.
		/// </summary>
		[Description("显示树")]
		public bool ShowTree
		{
			set { bShowTree = value; }
		}
		/// <summary>
		/// Set by the host; this control only changes its Width.
		/// </summary>
		public Panel PanelTree;

		//表头背景色
		private Image imgGround;
		/// <summary>
		/// Load applies this image once when it is not null, so setting it after Load changes
		/// nothing on screen.
		/// </summary>
		public Image imgGroundColor
		{
			get { return imgGround; }
			set { imgGround = value; }
		}
		private Color colGround;
		/// <summary>
		/// Load applies this colour to panel1, panel3, labelComment and the label children; if it
		/// is never set, the value stays Color.Empty.
		/// </summary>
		public Color colorGround
		{
			get { return colGround; }
			set { colGround = value; }
		} 
		private void UserControlCpy_SizeChanged(object sender, System.EventArgs e)
		{
			gridControlCpy.Width = Width - 10;
			// The grid keeps 170 pixels for the header and footer. For example, at 824×576 the
			// grid becomes 814×406.
			gridControlCpy.Height = Height - 120 - 50;
		}

		private void UserControlCpy_Load(object sender, System.EventArgs e)
		{
			//加载主键表数据
			LoadDm();
			
			// curEnv must be assigned through Environment before the control loads, or this line
			// throws.
			labelNsrmc.Text = curEnv.Nsrmc;

			// The tax period shown is the month before the filing month: March shows February, and
			// January shows December of the previous year.
			DateTime lastDt = curEnv.SBNY.AddMonths(-1);
			// The yyyy年MM月 pattern drops the day and pads the month to two digits, so month 2
			// shows as 02.
			labelSbssq.Text = lastDt.ToString("yyyy年MM月");

			//< 默认A4纸
			printingSystem.PageSettings.PaperKind = PaperKind.A4;
			//> 默认水平
			printingSystem.PageSettings.Landscape=true;
						
			//背景图片
			if (imgGround != null) this.BackgroundImage = imgGround;
			
			panel1.BackColor = colorGround;
			for (int i=0; i< panel1.Controls.Count ; i++)
			{
				// Every child control name must be at least five characters long, or Substring
				// throws. Only controls whose names start with "label" are recoloured, so renaming
				// a label drops it from this loop.
				string typeControl=panel1.Controls[i].Name.ToString().Substring(0,5).Trim();
				string typeLabel="label";
				if (typeControl.Equals(typeLabel))
				{
					panel1.Controls[i].BackColor = colorGround;
				}
			}
			// The header uses the same name test, so labelSbssq and labelNsrmc also match, and
			// their Info background is replaced by colorGround.
			for (int i=0; i< panelHead.Controls.Count ; i++)
			{
				string typeControl=panelHead.Controls[i].Name.ToString().Substring(0,5).Trim();
				string typeLabel="label";
				if (typeControl.Equals(typeLabel))
				{
					panelHead.Controls[i].BackColor = colorGround;
				}
			}
			// These two are set directly because panel3's name starts with "panel" and
			// labelComment sits inside panel3, which neither loop visits.
			panel3.BackColor = colorGround;
			labelComment.BackColor = colorGround;

			//行焦点矩形框样式
			bandedGridViewFb.FocusRectStyle=DrawFocusRectStyle.RowFocus;
 		}

		#region 打印和预览
		//打印预览
		public void PrintPreview()
		{
			// Preview puts panel3 below the grid, while Print uses labelComment alone.
			GridReportLink link=new GridReportLink(printingSystem,gridControlCpy);
			link.HeadContainer=panelHead;
			link.FootContainer=panel3;

			// A new link is built on each call, so the header and footer show the current label
			// text.
			link.PrintPreview(this);
		}

		//打印
		public void Print()
		{
			GridReportLink link=new GridReportLink(printingSystem,gridControlCpy);
			link.HeadContainer=panelHead;
			link.FootContainer=labelComment;

			// Prints at once with printingSystem's current page settings, and no preview is shown.
			link.Print();
		}

		//页面设置
		public void PageSetup()
		{
			// Settings chosen here stay on printingSystem and apply to later Print and
			// PrintPreview calls.
			printingSystem.PageSetup();
		}
		#endregion 打印和预览

		//删除记录
		public void DeleteRow()
		{
			// The success message appears whenever DeleteRow returns without an exception; an
			// exception is reported to the user and not rethrown.
			try
			{
				bandedGridViewFb.DeleteRow(bandedGridViewFb.FocusedRowHandle);
				StaticLib.WarningMsg("删除数据成功！");				
			}
			catch(Exception e)
			{
				StaticLib.ErrMsg("删除数据失败！\n"+e.Message);
			}
		}

		//是否空表
		public  bool IsEmpty()
		{
			bool bIsEmpty=false;
			// Only rows in TableCpy are counted, so the grid's new-item row does not stop the
			// table from counting as empty.
			int recordCount=datasetZzsFb.TableCpy.Rows.Count; //记录总数

			if (recordCount==0)
				bIsEmpty=true;

			return bIsEmpty;
		}

		#region Set|Get 表单数据
		/// <summary>
		/// 获取Cpy数据
		/// </summary>
		public TypeCpyBody GetCPY()
		{
			// Rows are read in TableCpy order, and that order becomes the row order of the filed
			// body.
			int rowCount=datasetZzsFb.TableCpy.Rows.Count;
			try
			{
				//如果没有记录
				if (rowCount==0)
				{
					TypeCpyBody TypeCpyBodyNull=new TypeCpyBody();

					TypeCpyBodyNull.DataHead=new TypeCpyHead();
					TypeCpyBodyNull.DataHead.NSRMC=curEnv.Nsrmc;
					// The period is the month before SBNY. AddMonths keeps the day and clamps it
					// to the shorter month, so a 31st becomes the 30th or the end of February.
					TypeCpyBodyNull.DataHead.SKSSQ=curEnv.SBNY.AddMonths(-1).ToString("yyyyMMdd");
					
					// An empty table still produces one detail row, with grade "101" and every
					// amount "0", so the filed body never has zero rows.
					TypeCpyBodyNull.DataRows=new TypeCpyMx[1];
					TypeCpyBodyNull.DataRows[0]=new TypeCpyMx();
					TypeCpyBodyNull.DataRows[0].XH="1";

					TypeCpyBodyNull.DataRows[0].YPXH="101";

					TypeCpyBodyNull.DataRows[0].QCKCSL_ZG="0";
					TypeCpyBodyNull.DataRows[0].QCKCJE_ZG="0";
					TypeCpyBodyNull.DataRows[0].QCKCSL_DC="0";
					TypeCpyBodyNull.DataRows[0].QCKCJE_DC="0";

					TypeCpyBodyNull.DataRows[0].BQRKSL_ZG="0";
					TypeCpyBodyNull.DataRows[0].BQRKJE_ZG="0";
					TypeCpyBodyNull.DataRows[0].BQRKSL_DC="0";
					TypeCpyBodyNull.DataRows[0].BQRKJE_DC="0";

					TypeCpyBodyNull.DataRows[0].BQCKYSSL="0";
					TypeCpyBodyNull.DataRows[0].BQCKYSJE="0";
					TypeCpyBodyNull.DataRows[0].BQCKFYSSL_ZY="0";
					TypeCpyBodyNull.DataRows[0].BQCKFYSJE_ZY="0";
					TypeCpyBodyNull.DataRows[0].BQCKFYSSL_DC="0";
					TypeCpyBodyNull.DataRows[0].BQCKFYSJE_DC="0";
					
					TypeCpyBodyNull.DataRows[0].QMKCSL_ZG="0";
					TypeCpyBodyNull.DataRows[0].QMKCJE_ZG="0";
					TypeCpyBodyNull.DataRows[0].QMKCSL_DC="0";
					TypeCpyBodyNull.DataRows[0].QMKCJE_DC="0";

					return TypeCpyBodyNull;
				}
			
				//如果有记录
				TypeCpyBody TypeCpyBody=new TypeCpyBody();
			
				TypeCpyBody.DataHead=new TypeCpyHead();
				TypeCpyBody.DataHead.NSRMC=curEnv.Nsrmc;
				TypeCpyBody.DataHead.SKSSQ=curEnv.SBNY.AddMonths(-1).ToString("yyyyMMdd");

				// One TypeCpyMx is created per table row, at the same index.
				TypeCpyBody.DataRows=new TypeCpyMx[rowCount];

				for (int row=0;row<rowCount;row++)
				{
					// XH numbers the rows from 1 in table order, so the third row gets "3".
					int xhNumber=row+1;
					TypeCpyBody.DataRows[row]=new TypeCpyMx();
					TypeCpyBody.DataRows[row].XH=xhNumber.ToString();
					
					// The first three characters are taken as the grade code, which matches the
					// "101 汽油90#" text that GetYpxh and the combo box produce. A value shorter
					// than three characters throws, and the catch below then returns null instead
					// of a body.
					TypeCpyBody.DataRows[row].YPXH=datasetZzsFb.TableCpy.Rows[row]["油品型号"].ToString().Substring(0,3);
					// Grid columns do not follow field order. Column 2 is the 代储 quantity and
					// column 3 is the 自购 amount, and the same holds for 5/6/7 and 15/16/17.
					TypeCpyBody.DataRows[row].QCKCSL_ZG=datasetZzsFb.TableCpy.Rows[row]["第1列"].ToString();
					// Values are copied with ToString, so a DBNull cell becomes an empty string
					// and a decimal keeps its own formatting, unlike the empty-table branch, which
					// sends "0" for every field.
					TypeCpyBody.DataRows[row].QCKCSL_DC=datasetZzsFb.TableCpy.Rows[row]["第2列"].ToString();
					TypeCpyBody.DataRows[row].QCKCJE_ZG=datasetZzsFb.TableCpy.Rows[row]["第3列"].ToString();

					TypeCpyBody.DataRows[row].BQRKSL_ZG=datasetZzsFb.TableCpy.Rows[row]["第5列"].ToString();
					TypeCpyBody.DataRows[row].BQRKSL_DC=datasetZzsFb.TableCpy.Rows[row]["第6列"].ToString();
					TypeCpyBody.DataRows[row].BQRKJE_ZG=datasetZzsFb.TableCpy.Rows[row]["第7列"].ToString();
		
					TypeCpyBody.DataRows[row].BQCKYSSL=datasetZzsFb.TableCpy.Rows[row]["第9列"].ToString();
					TypeCpyBody.DataRows[row].BQCKYSJE=datasetZzsFb.TableCpy.Rows[row]["第10列"].ToString();
					TypeCpyBody.DataRows[row].BQCKFYSSL_ZY=datasetZzsFb.TableCpy.Rows[row]["第11列"].ToString();
					TypeCpyBody.DataRows[row].BQCKFYSSL_DC=datasetZzsFb.TableCpy.Rows[row]["第12列"].ToString();
					TypeCpyBody.DataRows[row].BQCKFYSJE_ZY=datasetZzsFb.TableCpy.Rows[row]["第13列"].ToString();
					
					// Closing stock is copied as entered, not recomputed. The footnote requires
					// 15=1+5-9-11; for example, 10 + 4 - 3 - 1 = 10.
					TypeCpyBody.DataRows[row].QMKCSL_ZG=datasetZzsFb.TableCpy.Rows[row]["第15列"].ToString();
					TypeCpyBody.DataRows[row].QMKCSL_DC=datasetZzsFb.TableCpy.Rows[row]["第16列"].ToString();
					TypeCpyBody.DataRows[row].QMKCJE_ZG=datasetZzsFb.TableCpy.Rows[row]["第17列"].ToString();

					// The 代储 amount fields are always sent as "0". The matching grid columns 4, 8,
					// 14 and 18 are read-only and are never read here.
					TypeCpyBody.DataRows[row].QCKCJE_DC="0";
					TypeCpyBody.DataRows[row].BQRKJE_DC="0";
					TypeCpyBody.DataRows[row].BQCKFYSJE_DC="0";
					TypeCpyBody.DataRows[row].QMKCJE_DC="0";
				}

				return TypeCpyBody;
			}
			catch(Exception e)
			{
				// The error is shown to the user and swallowed, so callers receive null and must
				// check for it.
				MessageBox.Show(e.Message);
				return null;
			}
		}

		/// <summary>
		/// 设置cpy数据
		/// </summary>
		public void SetCPY(TypeCpyBody cpy)
		{
			// If the body or head is missing, the grid is left unchanged.
			if ((cpy.DataRows == null)||(cpy.DataHead == null))
				return;

			//< 危险操作：如果是当前文件路径的情况
			if (curEnv.CurFolder==FolderType.SetFolder)
			{
				// In SetFolder mode the header labels are overwritten from the body, and SKSSQ is
				// shown as its raw yyyyMMdd text rather than Load's 年月 form; in any other mode the
				// labels keep the values set in Load.
				labelNsrmc.Text = cpy.DataHead.NSRMC;
				labelSbssq.Text = cpy.DataHead.SKSSQ;					
			}
			//>

			int rowCount = bandedGridViewFb.RowCount;
			// All rows except one are deleted before the incoming rows are appended.
			while (bandedGridViewFb.RowCount > 1)
				bandedGridViewFb.DeleteRow(0);

			// Incoming rows are appended after the one row the delete loop leaves. Each entry and
			// its YPXH must be non-null, because both are dereferenced.
			for(int row = 0; row<cpy.DataRows.Length; row++)
			{
				// NewRow creates a detached row that reaches the grid only through Rows.Add at the
				// end of the iteration.
				DataRow dataRow = datasetZzsFb.TableCpy.NewRow();

				// GetYpxh rebuilds the "code name" text so that GetCPY can cut the code back out.
				// An unknown code leaves foundRow null, and GetYpxh then returns the code alone.
				string valStr=GetYpxh(cpy.DataRows[row].YPXH.ToString());
				dataRow["油品型号"]=valStr;
				// Columns 4, 8, 14 and 18 and the *_DC amount fields are never read, so a round
				// trip through SetCPY and GetCPY sends those amounts as "0".
				dataRow["第1列"]= StaticLib.ToDecimal(cpy.DataRows[row].QCKCSL_ZG);
				dataRow["第2列"]= StaticLib.ToDecimal(cpy.DataRows[row].QCKCSL_DC);
				dataRow["第3列"]= StaticLib.ToDecimal(cpy.DataRows[row].QCKCJE_ZG);
				
				dataRow["第5列"]= StaticLib.ToDecimal(cpy.DataRows[row].BQRKSL_ZG);
				dataRow["第6列"]= StaticLib.ToDecimal(cpy.DataRows[row].BQRKSL_DC);
				dataRow["第7列"]= StaticLib.ToDecimal(cpy.DataRows[row].BQRKJE_ZG);

				dataRow["第9列"]= StaticLib.ToDecimal(cpy.DataRows[row].BQCKYSSL);
				dataRow["第10列"]= StaticLib.ToDecimal(cpy.DataRows[row].BQCKYSJE);
				dataRow["第11列"]= StaticLib.ToDecimal(cpy.DataRows[row].BQCKFYSSL_ZY);
				dataRow["第12列"]= StaticLib.ToDecimal(cpy.DataRows[row].BQCKFYSSL_DC);
				dataRow["第13列"]= StaticLib.ToDecimal(cpy.DataRows[row].BQCKFYSJE_ZY);
				
				dataRow["第15列"]= StaticLib.ToDecimal(cpy.DataRows[row].QMKCSL_ZG);
				dataRow["第16列"]= StaticLib.ToDecimal(cpy.DataRows[row].QMKCSL_DC);
				dataRow["第17列"]= StaticLib.ToDecimal(cpy.DataRows[row].QMKCJE_ZG);

				// SetCPY itself never sets bModified, so loading a body does not mark the schedule
				// as changed.
				datasetZzsFb.TableCpy.Rows.Add(dataRow);		
			}
		}
		#endregion Set|Get 表单数据

		#region 加载小代码集
		public void LoadDm()
		{
			// The dataset is cleared first so that a repeated load does not add duplicate keys.
			datasetDM.Clear();
			// Only the first file that matches is used. When none is found, the code table stays
			// empty after the warning.
			string []files=Directory.GetFiles(curEnv.HedsjDirectory,"*DM_SB_YPXH*.xml");
			// When a file is found, xmlobj is replaced by the deserialised object returned through
			// the out parameter.
			DM_SB_YPXH xmlobj=new DM_SB_YPXH();
			if (0==files.Length)
				StaticLib.WarningMsg("系统找不到税种项目核定信息文件");
			else
			{
				DM_SB_YPXH.DeSerial(files[0],out xmlobj);
				for(int i=0;i<xmlobj.Row.Length;i++)
				{
					DataRow xmDataRow=datasetDM.DM_YPXH.NewRow();
					// Codes and names are stored as strings, which matches the string key that
					// GetYpxh passes to Rows.Find.
					xmDataRow["YPXHDM"]=xmlobj.Row[i].YPXHDM.ToString();
					xmDataRow["YPXHMC"]=xmlobj.Row[i].YPXHMC.ToString();
					datasetDM.DM_YPXH.Rows.Add(xmDataRow);
				}
			}
		}
		#endregion 加载小代码集
			
		private void bandedGridViewFb_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Any cell edit marks the schedule as changed.
			bModified = true;
		}

		#region 插入与修改记录

		/// <summary>
		/// 增加方法
		/// </summary>
		public bool AddRecordCpy()
		{
		    // The dialog receives the grid, the view and the lookup editor rather than a row.
		    // Unlike ChangeRowValue, this method does not set Modified after the dialog closes.
		    FormZZSCpyInput ff=new FormZZSCpyInput("Input"); 
			DataRow dataCurRow=bandedGridViewFb.GetDataRow(bandedGridViewFb.FocusedRowHandle);
			ff.InitData(gridControlCpy,bandedGridViewFb,repositoryItemLookUpEditYpxh); 
			ff.Environment=curEnv;
			ff.ShowDialog();
            // This returns true whatever happens in the dialog.
            return true;
		}
		#endregion 插入与修改记录

		#region GetValueAndGetText Of Grid

		//获取主键表文本
		private string GetYpxh(string strYpxh)
		{
			// Rows.Find looks up by the primary key of DM_YPXH. That table is filled only by
			// LoadDm, so if no code file was found, every lookup comes back null.
			DataRow foundRow = datasetDM.DM_YPXH.Rows.Find(strYpxh);
			// An unmatched code is returned unchanged, so "999" stays "999", and GetCPY later
			// still takes its first three characters.
			if (foundRow == null)
				return strYpxh;
			// For code "101" and a found name N, the result is "101 N", separated by a single
			// space.
			string strYpxhNew=strYpxh+" "+((DatasetDM.DM_YPXHRow)(foundRow)).YPXHMC.ToString();
			return strYpxhNew;
		}

		#endregion GetValueAndGetText Of Grid

		//初始化数据
		public void iniData()
		{
			// Reduces the grid to a single row with the same loop SetCPY starts with, and leaves
			// the header labels and bModified unchanged.
			int rowCount = bandedGridViewFb.RowCount;
			while (bandedGridViewFb.RowCount > 1)
				bandedGridViewFb.DeleteRow(0);		
		}

		#region ProcessCmdKey
		//键盘事件响应: Del=删除一条记录
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
		{
			//< 键盘事件响应: Del=删除一条记录
			if ((int)keyData == (int)Keys.Delete && bandedGridViewFb.RowCount > 1)  
			{
				// keyData equals Keys.Delete only when no modifier is held, so Shift+Delete is not
				// caught here. After a delete, the key still goes to the base class.
				try
				{
					bandedGridViewFb.DeleteRow(bandedGridViewFb.FocusedRowHandle);
					StaticLib.WarningMsg("删除数据成功！");
				}
				catch(Exception e)
				{
					StaticLib.ErrMsg("删除数据失败！\n"+e.Message);
				}
			}
			//>

			return base.ProcessCmdKey (ref msg,keyData);
		}
		#endregion ProcessCmdKey

	
	
		private void bandedGridViewFb_DoubleClick(object sender, EventArgs e)
		{
		
		}

		private void gridControlCpy_DoubleClick(object sender, EventArgs e)
		{
			// The mouse position is converted to the grid's client coordinates so that CalcHitInfo
			// can tell whether the double-click landed on a row.
			GridControl grid =sender as GridControl;
			Point pt = grid.PointToClient(Control.MousePosition);
			DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo hitInfo = bandedGridViewFb.CalcHitInfo(pt);
			// The focused row decides the action: a row with a grade opens the Modify dialog, and
			// an empty row such as the new-item row opens Input.
			if(hitInfo.InRow)
				if (bandedGridViewFb.GetRowCellValue(bandedGridViewFb.FocusedRowHandle,bandedGridViewFb.Columns.ColumnByName("bandedGridColumnYpxh"))!= null)
					ChangeRowValue();
				else
					AddRecordCpy();
		}

		private void ChangeRowValue()
		{
		  	// Same setup as AddRecordCpy, except that the dialog is constructed in "Modify" mode.
		  	FormZZSCpyInput ff=new FormZZSCpyInput("Modify"); 
		  	DataRow dataCurRow=bandedGridViewFb.GetDataRow(bandedGridViewFb.FocusedRowHandle);
			ff.InitData(gridControlCpy,bandedGridViewFb,repositoryItemLookUpEditYpxh); 
			ff.Environment=curEnv;
			ff.ShowDialog();
			// Modified is set once the dialog closes, whether or not anything was changed.
			Modified=true;
		}

		private void UserControlCpy_MouseEnter(object sender, EventArgs e)
		{
			// When the tree is hidden, entering this control shrinks PanelTree to 24 pixels.
			// PanelTree must be assigned before then.
			if(!bShowTree)
				PanelTree.Width=24;
		}
	}
}
