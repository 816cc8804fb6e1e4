using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Excel;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;

using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.Grsds
{
	///<summary>纳税信息</summary>
	public partial class UserControlNSXX : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		/// <summary>
		/// ZJLXDMColumnName must be set before this runs; two columns take their names from it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlNSXX));
			this.dataColumn58 = new System.Data.DataColumn();
			this.dataColumn59 = new System.Data.DataColumn();
			this.dataColumn57 = new System.Data.DataColumn();
			this.statusBarPanelSDEHJ = new System.Windows.Forms.StatusBarPanel();
			this.dataColumn56 = new System.Data.DataColumn();
			this.dataColumn60 = new System.Data.DataColumn();
			this.dataColumn61 = new System.Data.DataColumn();
			this.TabKouC = new System.Data.DataTable();
			this.dataColumn62 = new System.Data.DataColumn();
			this.dataColumn50 = new System.Data.DataColumn();
			this.dataColumn43 = new System.Data.DataColumn();
			this.dataColumn42 = new System.Data.DataColumn();
			this.dataColumn49 = new System.Data.DataColumn();
			this.dataColumn51 = new System.Data.DataColumn();
			this.dataColumn54 = new System.Data.DataColumn();
			this.dataColumn55 = new System.Data.DataColumn();
			this.dataColumn46 = new System.Data.DataColumn();
			this.dataColumn52 = new System.Data.DataColumn();
			this.dataColumn53 = new System.Data.DataColumn();
			this.dataColumn23 = new System.Data.DataColumn();
			this.TabLiSBeiF = new System.Data.DataTable();
			this.dataColumn24 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.dataColumn26 = new System.Data.DataColumn();
			this.dataColumn27 = new System.Data.DataColumn();
			this.dataColumn29 = new System.Data.DataColumn();
			this.statusBarPanelHH = new System.Windows.Forms.StatusBarPanel();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn31 = new System.Data.DataColumn();
			this.dataColumn32 = new System.Data.DataColumn();
			this.TabNSXXBeiF = new System.Data.DataTable();
			this.dataColumn33 = new System.Data.DataColumn();
			this.dataColumn34 = new System.Data.DataColumn();
			this.dataColumn35 = new System.Data.DataColumn();
			this.dataColumn36 = new System.Data.DataColumn();
			this.dataColumn37 = new System.Data.DataColumn();
			this.dataColumn38 = new System.Data.DataColumn();
			this.dataColumn39 = new System.Data.DataColumn();
			this.dataColumn40 = new System.Data.DataColumn();
			this.dataColumn41 = new System.Data.DataColumn();
			this.dataColumn44 = new System.Data.DataColumn();
			this.dataColumn45 = new System.Data.DataColumn();
			this.dataColumn47 = new System.Data.DataColumn();
			this.dataColumn48 = new System.Data.DataColumn();
			this.dataColumn64 = new System.Data.DataColumn();
			this.dataColumn66 = new System.Data.DataColumn();
			this.dataColumn71 = new System.Data.DataColumn();
			this.dataColumn72 = new System.Data.DataColumn();
			this.dataColumn74 = new System.Data.DataColumn();
			this.TabShuiL = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataSetNaSXX = new System.Data.DataSet();
			this.TabNSXX = new System.Data.DataTable();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dataColumn30 = new System.Data.DataColumn();
			this.dataColumn63 = new System.Data.DataColumn();
			this.dataColumn65 = new System.Data.DataColumn();
			this.dataColumn69 = new System.Data.DataColumn();
			this.dataColumn70 = new System.Data.DataColumn();
			this.dataColumn73 = new System.Data.DataColumn();
			this.ColumnRmbsre = new System.Data.DataColumn();
			this.ColumnWbsre = new System.Data.DataColumn();
			this.ColumnDkWbse = new System.Data.DataColumn();
			this.dataColumn93 = new System.Data.DataColumn();
			this.dataColumn94 = new System.Data.DataColumn();

			this.TabLiS = new System.Data.DataTable();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn28 = new System.Data.DataColumn();
			this.TabNSXXTJ = new System.Data.DataTable();
			this.ColumnTJSDXM = new System.Data.DataColumn();
			this.ColumnTJSL = new System.Data.DataColumn();
			this.ColumnTJYNSSDE = new System.Data.DataColumn();
			this.ColumnTJYNSE = new System.Data.DataColumn();
			this.ColumnTJRC = new System.Data.DataColumn();
			this.ColumnTJSDXMDM = new System.Data.DataColumn();
			this.TabFZXX = new System.Data.DataTable();
			this.ColumnFZBC = new System.Data.DataColumn();
			this.ColumnFZBZ = new System.Data.DataColumn();
			this.ColumnFZDM = new System.Data.DataColumn();
			this.TableNZJ = new System.Data.DataTable();
			this.dataColumn67 = new System.Data.DataColumn();
			this.dataColumn68 = new System.Data.DataColumn();
			this.TabZGXX = new System.Data.DataTable();
			this.dataColumn75 = new System.Data.DataColumn();
			this.dataColumn76 = new System.Data.DataColumn();
			this.dataColumn77 = new System.Data.DataColumn();
			this.dataColumn78 = new System.Data.DataColumn();
			this.dataColumn79 = new System.Data.DataColumn();
			this.dataColumn80 = new System.Data.DataColumn();
			this.dataColumn81 = new System.Data.DataColumn();
			this.dataColumn82 = new System.Data.DataColumn();
			this.dataColumn83 = new System.Data.DataColumn();
			this.dataColumn84 = new System.Data.DataColumn();
			this.dataColumn85 = new System.Data.DataColumn();
			this.dataColumn86 = new System.Data.DataColumn();
			this.dataColumn87 = new System.Data.DataColumn();
			this.dataColumn88 = new System.Data.DataColumn();
			this.dataColumn89 = new System.Data.DataColumn();
			this.dataColumn90 = new System.Data.DataColumn();
			this.dataColumn91 = new System.Data.DataColumn();
			this.dataColumn92 = new System.Data.DataColumn();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.statusZhuangT = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelSEHJ = new System.Windows.Forms.StatusBarPanel();
			this.column4 = new System.Windows.Forms.ColumnHeader();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.listViewZhiGXX = new System.Windows.Forms.ListView();
			this.column1 = new System.Windows.Forms.ColumnHeader();
			this.column2 = new System.Windows.Forms.ColumnHeader();
			this.column3 = new System.Windows.Forms.ColumnHeader();
			this.column5 = new System.Windows.Forms.ColumnHeader();
			this.column6 = new System.Windows.Forms.ColumnHeader();
			this.column7 = new System.Windows.Forms.ColumnHeader();
			this.column8 = new System.Windows.Forms.ColumnHeader();
			this.column9 = new System.Windows.Forms.ColumnHeader();
			this.column10 = new System.Windows.Forms.ColumnHeader();
			this.column11 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuZGCZ = new System.Windows.Forms.ContextMenu();
			this.menuItemZGZJ = new System.Windows.Forms.MenuItem();
			this.menuItemNSXXTJ = new System.Windows.Forms.MenuItem();
			this.imageListFZTB = new System.Windows.Forms.ImageList(this.components);
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panelTS = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.linkLabelCalculate = new System.Windows.Forms.LinkLabel();
			this.linkLabelSave = new System.Windows.Forms.LinkLabel();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.linkLabelPLZJ = new System.Windows.Forms.LinkLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.linkLabelZG = new System.Windows.Forms.LinkLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.linkLabelZJ = new System.Windows.Forms.LinkLabel();
			this.listViewAll = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGroup = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.panelRootPrint = new System.Windows.Forms.Panel();
			this.label38 = new System.Windows.Forms.Label();
			this.labelHj = new System.Windows.Forms.Label();
			this.labelNSXXTJTS = new System.Windows.Forms.Label();
			this.panelHeadPrint = new System.Windows.Forms.Panel();
			this.labelTel = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.labelAddress = new System.Windows.Forms.Label();
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.labelTBRQ = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.labelAddress1 = new System.Windows.Forms.Label();
			this.labelNSRMC1 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.labelNSRBM = new System.Windows.Forms.Label();
			this.dataGridNSXX = new System.Windows.Forms.DataGrid();
			this.GridStyleNSXX = new System.Windows.Forms.DataGridTableStyle();
			this.GridColumnGH = new Bravotix.Qyd.Sbxm07.Grsds.GridColumnNS();
            this.GridColumnXM = new Bravotix.Qyd.Sbxm07.Grsds.GridColumnNS();
            this.GridColumnSDXM = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnHS = new System.Windows.Forms.DataGridBoolColumn();
			this.GridColumnSSQQ = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnSSQZ = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnRmbsre = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnWbsre = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnSRE = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnKCE = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnYNSSDE = new Bravotix.Qyd.Sbxm07.Grsds.GridColumnNS();
			this.GridColumnSL = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnSKE = new Bravotix.Qyd.Sbxm07.Grsds.GridColumnNS();
			this.GridColumnYJSE = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnWBDKSE = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnJMSE = new Bravotix.Qyd.Forms.GridColumn();
			this.GridColumnSJSE = new Bravotix.Qyd.Forms.GridColumn();
			this.dataGridTextBoxColumnQYNJJFSY = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnGRNJJFSY = new System.Windows.Forms.DataGridTextBoxColumn();
			this.panelHead = new System.Windows.Forms.Panel();
			this.labelBSYF = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelNSRDJH = new System.Windows.Forms.Label();
			this.GridColumnWbse = new Bravotix.Qyd.Forms.GridColumn();
			this.bColumn16 = new System.Data.DataColumn();
			this.bColumn17 = new System.Data.DataColumn();
			this.bColumn15 = new System.Data.DataColumn();
			this.bColumn12 = new System.Data.DataColumn();
			this.bColumn13 = new System.Data.DataColumn();
			this.bColumn14 = new System.Data.DataColumn();
			this.bColumn18 = new System.Data.DataColumn();
			this.bColumn2 = new System.Data.DataColumn();
			this.bColumn1 = new System.Data.DataColumn();
			this.bColumn3 = new System.Data.DataColumn();
			this.bColumn10 = new System.Data.DataColumn();
			this.bColumn9 = new System.Data.DataColumn();
			this.bColumn11 = new System.Data.DataColumn();
			this.bColumn8 = new System.Data.DataColumn();
			this.bColumn4 = new System.Data.DataColumn();
			this.dataSetWeiH = new System.Data.DataSet();
			this.TabZSPMDM = new System.Data.DataTable();
			this.columnSMDM = new System.Data.DataColumn();
			this.columnSX = new System.Data.DataColumn();
			this.columnXX = new System.Data.DataColumn();
			this.columnZSPMDM = new System.Data.DataColumn();
			this.columnZSPMMC = new System.Data.DataColumn();
			this.bColumn5 = new System.Data.DataColumn();
			this.bColumn7 = new System.Data.DataColumn();
			this.bColumn6 = new System.Data.DataColumn();
			this.contextMenuNSBJ = new System.Windows.Forms.ContextMenu();
			this.menuItemNSAdd = new System.Windows.Forms.MenuItem();
			this.menuItemNSCK = new System.Windows.Forms.MenuItem();
			this.menuItemNSDel = new System.Windows.Forms.MenuItem();
			this.panelCA = new System.Windows.Forms.Panel();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.dataColumn95 = new System.Data.DataColumn();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelSDEHJ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabKouC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabLiSBeiF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelHH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabNSXXBeiF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabShuiL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetNaSXX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabNSXX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabLiS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabNSXXTJ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabFZXX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TableNZJ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabZGXX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelSEHJ)).BeginInit();
			this.panelLeft.SuspendLayout();
			this.panelTS.SuspendLayout();
			this.panelRootPrint.SuspendLayout();
			this.panelHeadPrint.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridNSXX)).BeginInit();
			this.panelHead.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetWeiH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabZSPMDM)).BeginInit();
			this.panelCA.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.BackColor = System.Drawing.Color.White;
			this.panelContent.Controls.Add(this.panelRootPrint);
			this.panelContent.Controls.Add(this.labelNSXXTJTS);
			this.panelContent.Controls.Add(this.panelHeadPrint);
			this.panelContent.Controls.Add(this.dataGridNSXX);
			this.panelContent.Controls.Add(this.panelHead);
			this.panelContent.Controls.Add(this.panelCA);
			this.panelContent.Location = new System.Drawing.Point(137, 0);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(767, 520);
			this.panelContent.TabIndex = 32;
			// 
			// statusBarPanelSDEHJ
			// 
			this.statusBarPanelSDEHJ.Width = 150;
			// 
			// dataColumn58
			// 
			this.dataColumn58.ColumnName = "Column3";
			// 
			// dataColumn59
			// 
			this.dataColumn59.ColumnName = "Column4";
			// 
			// dataColumn57
			// 
			this.dataColumn57.ColumnName = "Column2";
			// 
			// dataColumn56
			// 
			this.dataColumn56.ColumnName = "Column1";
			// 
			// dataColumn60
			// 
			this.dataColumn60.ColumnName = "Column5";
			// 
			// dataColumn61
			// 
			this.dataColumn61.ColumnName = "Column6";
			// 
			// TabKouC
			// 
			this.TabKouC.Columns.AddRange(new System.Data.DataColumn[] {
                                                                           this.dataColumn56,
                                                                           this.dataColumn57,
                                                                           this.dataColumn58,
                                                                           this.dataColumn59,
                                                                           this.dataColumn60,
                                                                           this.dataColumn61,
                                                                           this.dataColumn62});
			this.TabKouC.TableName = "TabKouC";
			// 
			// dataColumn62
			// 
			this.dataColumn62.ColumnName = "Column7";
			// 
			// dataColumn50
			// 
			this.dataColumn50.ColumnName = "Column2";
			// 
			// dataColumn43
			// 
			this.dataColumn43.ColumnName = "Column13";
			// 
			// dataColumn42
			// 
			this.dataColumn42.ColumnName = "Column12";
			// 
			// dataColumn49
			// 
			this.dataColumn49.ColumnName = "ColumnSDXMDM";
			// 
			// dataColumn51
			// 
			this.dataColumn51.ColumnName = "Column3";
			// 
			// dataColumn54
			// 
			this.dataColumn54.ColumnName = "Column6";
			// 
			// dataColumn55
			// 
			this.dataColumn55.ColumnName = "Column7";
			// 
			// dataColumn46
			// 
			this.dataColumn46.ColumnName = "Column16";
			// 
			// dataColumn52
			// 
			this.dataColumn52.ColumnName = "Column4";
			// 
			// dataColumn53
			// 
			this.dataColumn53.ColumnName = "Column5";
			// 
			// dataColumn23
			// 
			this.dataColumn23.ColumnName = "Column1";
			// 
			// TabLiSBeiF
			// 
			this.TabLiSBeiF.Columns.AddRange(new System.Data.DataColumn[] {
                                                                              this.dataColumn23,
                                                                              this.dataColumn24,
                                                                              this.dataColumn25,
                                                                              this.dataColumn26,
                                                                              this.dataColumn27,
                                                                              this.dataColumn29});
			this.TabLiSBeiF.TableName = "TabLiSBeiF";
			// 
			// dataColumn24
			// 
			this.dataColumn24.ColumnName = "Column2";
			// 
			// dataColumn25
			// 
			this.dataColumn25.ColumnName = "Column3";
			this.dataColumn25.DataType = typeof(decimal);
			// 
			// dataColumn26
			// 
			this.dataColumn26.ColumnName = "Column4";
			this.dataColumn26.DataType = typeof(decimal);
			// 
			// dataColumn27
			// 
			this.dataColumn27.ColumnName = "Column5";
			this.dataColumn27.DataType = typeof(decimal);
			// 
			// dataColumn29
			// 
			this.dataColumn29.ColumnName = "Column6";
			this.dataColumn29.DataType = typeof(decimal);
			// 
			// statusBarPanelHH
			// 
			this.statusBarPanelHH.Text = "行号  0/0";
			this.statusBarPanelHH.ToolTipText = "显示总共行数和当前行号";
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "Column3";
			this.dataColumn18.DataType = typeof(decimal);
			// 
			// dataColumn31
			// 
			this.dataColumn31.ColumnName = "Column1";
			// 
			// dataColumn32
			// 
			this.dataColumn32.ColumnName = "Column2";
			// 
			// TabNSXXBeiF
			// 
			this.TabNSXXBeiF.Columns.AddRange(new System.Data.DataColumn[] {
                                                                               this.dataColumn31,
                                                                               this.dataColumn32,
                                                                               this.dataColumn33,
                                                                               this.dataColumn34,
                                                                               this.dataColumn35,
                                                                               this.dataColumn36,
                                                                               this.dataColumn37,
                                                                               this.dataColumn38,
                                                                               this.dataColumn39,
                                                                               this.dataColumn40,
                                                                               this.dataColumn41,
                                                                               this.dataColumn42,
                                                                               this.dataColumn43,
                                                                               this.dataColumn44,
                                                                               this.dataColumn45,
                                                                               this.dataColumn46,
                                                                               this.dataColumn47,
                                                                               this.dataColumn48,
                                                                               this.dataColumn64,
                                                                               this.dataColumn66,
                                                                               this.dataColumn71,
                                                                               this.dataColumn72,
                                                                               this.dataColumn74});
			this.TabNSXXBeiF.TableName = "TabNSXXBeiF";
			// 
			// dataColumn33
			// 
			this.dataColumn33.ColumnName = "Column3";
			// 
			// dataColumn34
			// 
			this.dataColumn34.ColumnName = "Column4";
			// 
			// dataColumn35
			// 
			this.dataColumn35.ColumnName = "Column5";
			// 
			// dataColumn36
			// 
			this.dataColumn36.ColumnName = "Column6";
			// 
			// dataColumn37
			// 
			this.dataColumn37.ColumnName = "Column7";
			// 
			// dataColumn38
			// 
			this.dataColumn38.ColumnName = "Column8";
			// 
			// dataColumn39
			// 
			this.dataColumn39.ColumnName = "Column9";
			// 
			// dataColumn40
			// 
			this.dataColumn40.ColumnName = "ColumnSL";
			// 
			// dataColumn41
			// 
			this.dataColumn41.ColumnName = "Column11";
			// 
			// dataColumn44
			// 
			this.dataColumn44.ColumnName = "Column14";
			// 
			// dataColumn45
			// 
			this.dataColumn45.ColumnName = "Column15";
			// 
			// dataColumn47
			// 
			this.dataColumn47.ColumnName = "Column17";
			// 
			// dataColumn48
			// 
			this.dataColumn48.ColumnName = "Column18";
			// 
			// dataColumn64
			// 
			this.dataColumn64.ColumnName = "Column19";
			// 
			// dataColumn66
			// 
			this.dataColumn66.ColumnName = "Column20";
			// 
			// dataColumn71
			// 
			this.dataColumn71.ColumnName = "Column21";
			// 
			// dataColumn72
			// 
			this.dataColumn72.ColumnName = "Column22";
			// 
			// dataColumn74
			// 
			this.dataColumn74.ColumnName = "Column23";
			// 
			// TabShuiL
			// 
			this.TabShuiL.Columns.AddRange(new System.Data.DataColumn[] {
                                                                            this.dataColumn49,
                                                                            this.dataColumn50,
                                                                            this.dataColumn51,
                                                                            this.dataColumn52,
                                                                            this.dataColumn53,
                                                                            this.dataColumn54,
                                                                            this.dataColumn55});
			this.TabShuiL.TableName = "TabShuiL";
			// 
			// dataColumn1
			// 
			this.dataColumn1.DefaultValue = "";
			this.dataColumn1.ColumnName = "ColumnGH";
			// 
			// dataColumn2
			// 
			this.dataColumn2.AllowDBNull = false;
			this.dataColumn2.DefaultValue = "";
			this.dataColumn2.ColumnName = "ColumnXM";
			// 
			// dataSetNaSXX
			// 
			this.dataSetNaSXX.DataSetName = "NewDataSet";
			this.dataSetNaSXX.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSetNaSXX.Tables.AddRange(new System.Data.DataTable[] {
                                                                              this.TabNSXX,
                                                                              this.TabLiS,
                                                                              this.TabLiSBeiF,
                                                                              this.TabNSXXBeiF,
                                                                              this.TabNSXXTJ,
                                                                              this.TabFZXX,
                                                                              this.TableNZJ,
                                                                              this.TabZGXX});
			// 
			// TabNSXX
			// 
			this.TabNSXX.CaseSensitive = false;
			this.TabNSXX.Columns.AddRange(new System.Data.DataColumn[] {
                                                                           this.dataColumn1,
                                                                           this.dataColumn2,
                                                                           this.dataColumn3,
                                                                           this.dataColumn4,
                                                                           this.dataColumn5,
                                                                           this.dataColumn6,
                                                                           this.dataColumn7,
                                                                           this.dataColumn8,
                                                                           this.dataColumn9,
                                                                           this.dataColumn10,
                                                                           this.dataColumn11,
                                                                           this.dataColumn12,
                                                                           this.dataColumn13,
                                                                           this.dataColumn14,
                                                                           this.dataColumn15,
                                                                           this.dataColumn21,
                                                                           this.dataColumn22,
                                                                           this.dataColumn30,
                                                                           this.dataColumn63,
                                                                           this.dataColumn65,
                                                                           this.dataColumn69,
                                                                           this.dataColumn70,
                                                                           this.dataColumn73,
                                                                           this.ColumnRmbsre,
                                                                           this.ColumnWbsre,
                                                                           this.ColumnDkWbse,
                                                                           this.dataColumn93,
                                                                           this.dataColumn94,
                                                                           this.dataColumn95});
			this.TabNSXX.TableName = "TabNSXX";
			// 
			// dataColumn3
			// 
			this.dataColumn3.MaxLength = 16;
			this.dataColumn3.DefaultValue = "月工资";
			this.dataColumn3.ColumnName = "ColumnSDXMMC";
			// 
			// dataColumn4
			// 
			this.dataColumn4.DefaultValue = true;
			this.dataColumn4.DataType = typeof(bool);
			this.dataColumn4.ColumnName = "ColumnHS";
			// 
			// dataColumn5
			// 
			this.dataColumn5.DataType = typeof(System.DateTime);
			this.dataColumn5.ColumnName = "ColumnSSQQ";
			// 
			// dataColumn6
			// 
			this.dataColumn6.DataType = typeof(System.DateTime);
			this.dataColumn6.ColumnName = "ColumnSSQZ";
			// 
			// dataColumn7
			// 
			this.dataColumn7.DefaultValue = ((short)(30));
			this.dataColumn7.DataType = typeof(System.Int16);
			this.dataColumn7.ColumnName = "ColumnTS";
			// 
			// dataColumn8
			// 
			this.dataColumn8.DefaultValue = new decimal(new int[] {
                                                                      0,
                                                                      0,
                                                                      0,
                                                                      0});
			this.dataColumn8.DataType = typeof(decimal);
			this.dataColumn8.ColumnName = "ColumnSRE";
			// 
			// dataColumn9
			// 
			this.dataColumn9.DefaultValue = new decimal(new int[] {
                                                                      0,
                                                                      0,
                                                                      0,
                                                                      0});
			this.dataColumn9.DataType = typeof(decimal);
			this.dataColumn9.ColumnName = "ColumnKCE";
			// 
			// dataColumn10
			// 
			this.dataColumn10.DefaultValue = new decimal(new int[] {
                                                                       0,
                                                                       0,
                                                                       0,
                                                                       0});
			this.dataColumn10.AllowDBNull = false;
			this.dataColumn10.DataType = typeof(decimal);
			this.dataColumn10.ColumnName = "ColumnYNSSDE";
			// 
			// dataColumn11
			// 
			this.dataColumn11.DefaultValue = new decimal(new int[] {
                                                                       0,
                                                                       0,
                                                                       0,
                                                                       0});
			this.dataColumn11.DataType = typeof(decimal);
			this.dataColumn11.ColumnName = "ColumnSL";
			// 
			// dataColumn12
			// 
			this.dataColumn12.DefaultValue = new decimal(new int[] {
                                                                       0,
                                                                       0,
                                                                       0,
                                                                       0});
			this.dataColumn12.DataType = typeof(decimal);
			this.dataColumn12.ColumnName = "ColumnSKE";
			// 
			// dataColumn13
			// 
			this.dataColumn13.DefaultValue = new decimal(new int[] {
                                                                       0,
                                                                       0,
                                                                       0,
                                                                       0});
			this.dataColumn13.DataType = typeof(decimal);
			this.dataColumn13.ColumnName = "ColumnYNSDSE";
			// 
			// dataColumn14
			// 
			this.dataColumn14.DefaultValue = "";
			this.dataColumn14.AllowDBNull = false;
			this.dataColumn14.ColumnName = "ColumnZJHM";
			// 
			// dataColumn15
			// 
			this.dataColumn15.DefaultValue = "010000";
			this.dataColumn15.ColumnName = "ColumnSDXMDM";
			// 
			// dataColumn21
			// 
			this.dataColumn21.DefaultValue = "1";
			this.dataColumn21.ColumnName = this.ZJLXDMColumnName;
			// 
			// dataColumn22
			// 
			this.dataColumn22.DefaultValue = "";
			this.dataColumn22.ColumnName = "ColumnNBSWDM";
			// 
			// dataColumn30
			// 
			this.dataColumn30.DefaultValue = ((short)(1));
			this.dataColumn30.DataType = typeof(System.Int16);
			this.dataColumn30.ColumnName = "ColumnRC";
			// 
			// dataColumn63
			// 
			this.dataColumn63.DefaultValue = "142";
			this.dataColumn63.ColumnName = "ColumnGJDQDM";
			// 
			// dataColumn65
			// 
			this.dataColumn65.DefaultValue = new decimal(new int[] {
                                                                       0,
                                                                       0,
                                                                       0,
                                                                       0});
			this.dataColumn65.DataType = typeof(decimal);
			this.dataColumn65.ColumnName = "ColumnLJYJE";
			// 
			// dataColumn69
			// 
			this.dataColumn69.DefaultValue = new decimal(new int[] {
                                                                       0,
                                                                       0,
                                                                       0,
                                                                       0});
			this.dataColumn69.DataType = typeof(decimal);
			this.dataColumn69.ColumnName = "ColumnJMSE";
			// 
			// dataColumn70
			// 
			this.dataColumn70.DefaultValue = new decimal(new int[] {
                                                                       0,
                                                                       0,
                                                                       0,
                                                                       0});
			this.dataColumn70.AllowDBNull = false;
			this.dataColumn70.DataType = typeof(decimal);
			this.dataColumn70.ColumnName = "ColumnSJSE";
			// 
			// dataColumn73
			// 
			this.dataColumn73.DefaultValue = "0";
			this.dataColumn73.ColumnName = "ColumnJMBZ";

            this.ColumnRmbsre.DefaultValue = new decimal(new int[] {
                                                                      0,
                                                                      0,
                                                                      0,
                                                                      0});
            this.ColumnRmbsre.DataType = typeof(decimal);
            this.ColumnRmbsre.ColumnName = "ColumnRmbsre";
            // 
            // ColumnWbsre
            // 
            this.ColumnWbsre.DefaultValue = new decimal(new int[] {
                                                                      0,
                                                                      0,
                                                                      0,
                                                                      0});
            this.ColumnWbsre.DataType = typeof(decimal);
            this.ColumnWbsre.ColumnName = "ColumnWbsre";
            //
            // ColumnDkWbse
            //
            this.ColumnDkWbse.DefaultValue = new decimal(new int[] {
                                                                      0,
                                                                      0,
                                                                      0,
                                                                      0});
            this.ColumnDkWbse.DataType = typeof(decimal);
            this.ColumnDkWbse.ColumnName = "ColumnDkWbse";

            this.dataColumn93.DefaultValue = new decimal(new int[] {
                                                                      0,
                                                                      0,
                                                                      0,
                                                                      0});
            this.dataColumn93.DataType = typeof(decimal);
            this.dataColumn93.ColumnName = "ColumnQYNJJFSY";

            this.dataColumn94.DefaultValue = new decimal(new int[] {
                                                                      0,
                                                                      0,
                                                                      0,
                                                                      0});
            this.dataColumn94.DataType = typeof(decimal);
            this.dataColumn94.ColumnName = "ColumnGRNJJFSY";


			// 
			// TabLiS
			// 
			this.TabLiS.Columns.AddRange(new System.Data.DataColumn[] {
                                                                          this.dataColumn16,
                                                                          this.dataColumn17,
                                                                          this.dataColumn18,
                                                                          this.dataColumn19,
                                                                          this.dataColumn20,
                                                                          this.dataColumn28});
			this.TabLiS.TableName = "TabLiS";
			// 
			// dataColumn16
			// 
			this.dataColumn16.ColumnName = "Column1";
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "Column2";
			// 
			// dataColumn19
			// 
			this.dataColumn19.DataType = typeof(decimal);
			this.dataColumn19.ColumnName = "Column4";
			// 
			// dataColumn20
			// 
			this.dataColumn20.DataType = typeof(decimal);
			this.dataColumn20.ColumnName = "Column5";
			// 
			// dataColumn28
			// 
			this.dataColumn28.DataType = typeof(decimal);
			this.dataColumn28.ColumnName = "Column6";
			// 
			// TabNSXXTJ
			// 
			this.TabNSXXTJ.Columns.AddRange(new System.Data.DataColumn[] {
                                                                             this.ColumnTJSDXM,
                                                                             this.ColumnTJSL,
                                                                             this.ColumnTJYNSSDE,
                                                                             this.ColumnTJYNSE,
                                                                             this.ColumnTJRC,
                                                                             this.ColumnTJSDXMDM});
			this.TabNSXXTJ.TableName = "TabNSXXTJ";
			// 
			// ColumnTJSDXM
			// 
			this.ColumnTJSDXM.ColumnName = "ColumnTJSDXM";
			// 
			// ColumnTJSL
			// 
			this.ColumnTJSL.ColumnName = "ColumnTJSL";
			this.ColumnTJSL.DataType = typeof(decimal);
			// 
			// ColumnTJYNSSDE
			// 
			this.ColumnTJYNSSDE.ColumnName = "ColumnTJYNSSDE";
			this.ColumnTJYNSSDE.DataType = typeof(decimal);
			// 
			// ColumnTJYNSE
			// 
			this.ColumnTJYNSE.ColumnName = "ColumnYNSE";
			this.ColumnTJYNSE.DataType = typeof(decimal);
			// 
			// ColumnTJRC
			// 
			this.ColumnTJRC.ColumnName = "ColumnTJRC";
			this.ColumnTJRC.DataType = typeof(System.Int16);
			// 
			// ColumnTJSDXMDM
			// 
			this.ColumnTJSDXMDM.ColumnName = "ColumnTJSDXMDM";
			// 
			// TabFZXX
			// 
			this.TabFZXX.Columns.AddRange(new System.Data.DataColumn[] {
                                                                           this.ColumnFZBC,
                                                                           this.ColumnFZBZ,
                                                                           this.ColumnFZDM});
			this.TabFZXX.TableName = "TabFZXX";
			// 
			// ColumnFZBC
			// 
			this.ColumnFZBC.DefaultValue = "";
			this.ColumnFZBC.ColumnName = "ColumnFZMC";
			// 
			// ColumnFZBZ
			// 
			this.ColumnFZBZ.DefaultValue = "";
			this.ColumnFZBZ.ColumnName = "ColumnFZBZ";
			// 
			// ColumnFZDM
			// 
			this.ColumnFZDM.DefaultValue = "";
			this.ColumnFZDM.ColumnName = "ColumnFZDM";
			// 
			// TableNZJ
			// 
			this.TableNZJ.Columns.AddRange(new System.Data.DataColumn[] {
                                                                            this.dataColumn67,
                                                                            this.dataColumn68});
			this.TableNZJ.TableName = "TableNZJ";
			// 
			// dataColumn67
			// 
			this.dataColumn67.ColumnName = "ColumnZJHM";
			// 
			// dataColumn68
			// 
			this.dataColumn68.ColumnName = "ColumnRQ";
			// 
			// TabZGXX
			// 
			this.TabZGXX.Columns.AddRange(new System.Data.DataColumn[] {
                                                                           this.dataColumn75,
                                                                           this.dataColumn76,
                                                                           this.dataColumn77,
                                                                           this.dataColumn78,
                                                                           this.dataColumn79,
                                                                           this.dataColumn80,
                                                                           this.dataColumn81,
                                                                           this.dataColumn82,
                                                                           this.dataColumn83,
                                                                           this.dataColumn84,
                                                                           this.dataColumn85,
                                                                           this.dataColumn86,
                                                                           this.dataColumn87,
                                                                           this.dataColumn88,
                                                                           this.dataColumn89,
                                                                           this.dataColumn90,
                                                                           this.dataColumn91,
                                                                           this.dataColumn92});
			this.TabZGXX.TableName = "TabZGXX";
			// 
			// dataColumn75
			// 
			this.dataColumn75.ColumnName = "ColumnGH";
			// 
			// dataColumn76
			// 
			this.dataColumn76.ColumnName = "ColumnXM";
			// 
			// dataColumn77
			// 
			this.dataColumn77.ColumnName = "ColumnZJHM";
			// 
			// dataColumn78
			// 
			this.dataColumn78.ColumnName = this.ZJLXDMColumnName;
			// 
			// dataColumn79
			// 
			this.dataColumn79.ColumnName = "ColumnHSBZ";
			// 
			// dataColumn80
			// 
			this.dataColumn80.ColumnName = "ColumnSBFS";
			// 
			// dataColumn81
			// 
			this.dataColumn81.ColumnName = "ColumnGJDQ";
			// 
			// dataColumn82
			// 
			this.dataColumn82.ColumnName = "ColumnFZ";
			// 
			// dataColumn83
			// 
			this.dataColumn83.ColumnName = "ColumnDRDL";
			// 
			// dataColumn84
			// 
			this.dataColumn84.ColumnName = "ColumnBZ";
			// 
			// dataColumn85
			// 
			this.dataColumn85.ColumnName = "ColumnQT";
			// 
			// dataColumn86
			// 
			this.dataColumn86.ColumnName = "Column1";
			// 
			// dataColumn87
			// 
			this.dataColumn87.ColumnName = "DZ";
			// 
			// dataColumn88
			// 
			this.dataColumn88.ColumnName = "Column3";
			// 
			// dataColumn89
			// 
			this.dataColumn89.ColumnName = "Column4";
			// 
			// dataColumn90
			// 
			this.dataColumn90.ColumnName = "Column5";
			// 
			// dataColumn91
			// 
			this.dataColumn91.ColumnName = "YZBM";
			// 
			// dataColumn92
			// 
			this.dataColumn92.ColumnName = "Column7";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(136, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(1, 520);
			this.splitter1.TabIndex = 33;
			this.splitter1.TabStop = false;
			// 
			// statusZhuangT
			// 
			this.statusZhuangT.Location = new System.Drawing.Point(0, 520);
			this.statusZhuangT.Name = "statusZhuangT";
			this.statusZhuangT.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                          this.statusBarPanel1,
                                                                                          this.statusBarPanelHH,
                                                                                          this.statusBarPanelSDEHJ,
                                                                                          this.statusBarPanelSEHJ});
			this.statusZhuangT.ShowPanels = true;
			this.statusZhuangT.Size = new System.Drawing.Size(904, 16);
			this.statusZhuangT.TabIndex = 30;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
			this.statusBarPanel1.Width = 270;
			// 
			// statusBarPanelSEHJ
			// 
			this.statusBarPanelSEHJ.Text = "税额合计:0.00";
			this.statusBarPanelSEHJ.ToolTipText = "应纳税额合计";
			this.statusBarPanelSEHJ.Width = 150;
			// 
			// column4
			// 
			this.column4.Text = "证件类型";
			this.column4.Width = 0;
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.listViewZhiGXX);
			this.panelLeft.Controls.Add(this.splitter2);
			this.panelLeft.Controls.Add(this.panelTS);
			this.panelLeft.Controls.Add(this.listViewAll);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(136, 520);
			this.panelLeft.TabIndex = 31;
			this.panelLeft.SizeChanged += new System.EventHandler(this.panelLeft_SizeChanged);
			// 
			// listViewZhiGXX
			// 
			this.listViewZhiGXX.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.listViewZhiGXX.AllowDrop = true;
			this.listViewZhiGXX.BackColor = System.Drawing.Color.White;
			this.listViewZhiGXX.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                             this.column1,
                                                                                             this.column2,
                                                                                             this.column3,
                                                                                             this.column4,
                                                                                             this.column5,
                                                                                             this.column6,
                                                                                             this.column7,
                                                                                             this.column8,
                                                                                             this.column9,
                                                                                             this.column10,
                                                                                             this.column11});
			this.listViewZhiGXX.ContextMenu = this.contextMenuZGCZ;
			this.listViewZhiGXX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZhiGXX.ForeColor = System.Drawing.Color.Black;
			this.listViewZhiGXX.FullRowSelect = true;
			this.listViewZhiGXX.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewZhiGXX.HideSelection = false;
			this.listViewZhiGXX.ImeMode = System.Windows.Forms.ImeMode.On;
			this.listViewZhiGXX.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                                                                                           new System.Windows.Forms.ListViewItem(new string[] {
                                                                                                                                                  "默认组",
                                                                                                                                                  "",
                                                                                                                                                  "",
                                                                                                                                                  "",
                                                                                                                                                  "",
                                                                                                                                                  "",
                                                                                                                                                  ""}, 0),
                                                                                           new System.Windows.Forms.ListViewItem(" nnnnn", 0)});
			this.listViewZhiGXX.LargeImageList = this.imageListFZTB;
			this.listViewZhiGXX.Location = new System.Drawing.Point(0, 0);
			this.listViewZhiGXX.Name = "listViewZhiGXX";
			this.listViewZhiGXX.Size = new System.Drawing.Size(136, 254);
			this.listViewZhiGXX.SmallImageList = this.imageListFZTB;
			this.listViewZhiGXX.TabIndex = 14;
			this.listViewZhiGXX.View = System.Windows.Forms.View.Details;
			this.listViewZhiGXX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewZhiGXX_KeyDown);
			this.listViewZhiGXX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewZhiGXX_MouseDown);
			this.listViewZhiGXX.DoubleClick += new System.EventHandler(this.listViewZhiGXX_DoubleClick);
			this.listViewZhiGXX.MouseLeave += new System.EventHandler(this.listViewZhiGXX_MouseLeave);
			this.listViewZhiGXX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewZhiGXX_MouseUp);
			this.listViewZhiGXX.SelectedIndexChanged += new System.EventHandler(this.listViewZhiGXX_SelectedIndexChanged);
			// 
			// column1
			// 
			this.column1.Text = "工号";
			this.column1.Width = 72;
			// 
			// column2
			// 
			this.column2.Text = "姓名";
			// 
			// column3
			// 
			this.column3.Text = "证件号码";
			this.column3.Width = 0;
			// 
			// column5
			// 
			this.column5.Text = "含税标志";
			this.column5.Width = 0;
			// 
			// column6
			// 
			this.column6.Text = "申报方式";
			this.column6.Width = 0;
			// 
			// column7
			// 
			this.column7.Text = "国家地区代码";
			this.column7.Width = 0;
			// 
			// column8
			// 
			this.column8.Text = "组";
			this.column8.Width = 0;
			// 
			// column9
			// 
			this.column9.Text = "调入调离";
			this.column9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// column10
			// 
			this.column10.Text = "备注";
			// 
			// column11
			// 
			this.column11.Text = "其它";
			// 
			// contextMenuZGCZ
			// 
			this.contextMenuZGCZ.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemZGZJ,
                                                                                         this.menuItemNSXXTJ});
			// 
			// menuItemZGZJ
			// 
			this.menuItemZGZJ.Index = 0;
			this.menuItemZGZJ.Text = "增加";
			this.menuItemZGZJ.Click += new System.EventHandler(this.menuItemNSAdd_Click);
			// 
			// menuItemNSXXTJ
			// 
			this.menuItemNSXXTJ.Index = 1;
			this.menuItemNSXXTJ.Text = "统计";
			this.menuItemNSXXTJ.Click += new System.EventHandler(this.menuItemNSXXTJ_Click);
			// 
			// imageListFZTB
			// 
			this.imageListFZTB.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListFZTB.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFZTB.ImageStream")));
			this.imageListFZTB.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// splitter2
			// 
			this.splitter2.BackColor = System.Drawing.SystemColors.Window;
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(0, 254);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(136, 2);
			this.splitter2.TabIndex = 19;
			this.splitter2.TabStop = false;
			// 
			// panelTS
			// 
			this.panelTS.BackColor = System.Drawing.SystemColors.Window;
			this.panelTS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelTS.Controls.Add(this.label13);
			this.panelTS.Controls.Add(this.label14);
			this.panelTS.Controls.Add(this.label12);
			this.panelTS.Controls.Add(this.label11);
			this.panelTS.Controls.Add(this.label10);
			this.panelTS.Controls.Add(this.label9);
			this.panelTS.Controls.Add(this.linkLabelCalculate);
			this.panelTS.Controls.Add(this.linkLabelSave);
			this.panelTS.Controls.Add(this.label8);
			this.panelTS.Controls.Add(this.label7);
			this.panelTS.Controls.Add(this.linkLabelPLZJ);
			this.panelTS.Controls.Add(this.label6);
			this.panelTS.Controls.Add(this.label2);
			this.panelTS.Controls.Add(this.linkLabelZG);
			this.panelTS.Controls.Add(this.label5);
			this.panelTS.Controls.Add(this.linkLabelZJ);
			this.panelTS.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelTS.Location = new System.Drawing.Point(0, 256);
			this.panelTS.Name = "panelTS";
			this.panelTS.Size = new System.Drawing.Size(136, 264);
			this.panelTS.TabIndex = 18;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(24, 162);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(105, 54);
			this.label13.TabIndex = 15;
			this.label13.Text = "可在左侧列表中选择多个纳税信息相同的职工，然后点击[新增]";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(24, 241);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(105, 16);
			this.label14.TabIndex = 16;
			this.label14.Text = "可点击[计算]按钮";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(24, 108);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(105, 30);
			this.label12.TabIndex = 14;
			this.label12.Text = "可点击[保存]按钮或按Ctrl+S";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(24, 36);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(105, 12);
			this.label11.TabIndex = 13;
			this.label11.Text = "可点击[职工]按钮";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(24, 71);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(105, 16);
			this.label10.TabIndex = 12;
			this.label10.Text = "可点击[新增]按钮";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label9.Location = new System.Drawing.Point(12, 225);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(8, 8);
			this.label9.TabIndex = 11;
			// 
			// linkLabelCalculate
			// 
			this.linkLabelCalculate.Location = new System.Drawing.Point(24, 223);
			this.linkLabelCalculate.Name = "linkLabelCalculate";
			this.linkLabelCalculate.Size = new System.Drawing.Size(105, 17);
			this.linkLabelCalculate.TabIndex = 10;
			this.linkLabelCalculate.TabStop = true;
			this.linkLabelCalculate.Text = "计算职工纳税信息";
			this.linkLabelCalculate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCalulate_LinkClicked);
			// 
			// linkLabelSave
			// 
			this.linkLabelSave.Location = new System.Drawing.Point(24, 94);
			this.linkLabelSave.Name = "linkLabelSave";
			this.linkLabelSave.Size = new System.Drawing.Size(105, 14);
			this.linkLabelSave.TabIndex = 5;
			this.linkLabelSave.TabStop = true;
			this.linkLabelSave.Text = "保存纳税信息";
			this.linkLabelSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSave_LinkClicked);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label8.Dock = System.Windows.Forms.DockStyle.Top;
			this.label8.ForeColor = System.Drawing.SystemColors.Window;
			this.label8.Location = new System.Drawing.Point(0, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(132, 16);
			this.label8.TabIndex = 9;
			this.label8.Text = "向导";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label7.Location = new System.Drawing.Point(12, 147);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(8, 8);
			this.label7.TabIndex = 8;
			// 
			// linkLabelPLZJ
			// 
			this.linkLabelPLZJ.Enabled = false;
			this.linkLabelPLZJ.Location = new System.Drawing.Point(24, 145);
			this.linkLabelPLZJ.Name = "linkLabelPLZJ";
			this.linkLabelPLZJ.Size = new System.Drawing.Size(105, 13);
			this.linkLabelPLZJ.TabIndex = 7;
			this.linkLabelPLZJ.TabStop = true;
			this.linkLabelPLZJ.Text = "批量输入纳税信息";
			this.linkLabelPLZJ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPLZJ_LinkClicked);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label6.Location = new System.Drawing.Point(12, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(8, 8);
			this.label6.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label2.Location = new System.Drawing.Point(12, 59);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(8, 8);
			this.label2.TabIndex = 4;
			// 
			// linkLabelZG
			// 
			this.linkLabelZG.Location = new System.Drawing.Point(24, 22);
			this.linkLabelZG.Name = "linkLabelZG";
			this.linkLabelZG.Size = new System.Drawing.Size(105, 15);
			this.linkLabelZG.TabIndex = 3;
			this.linkLabelZG.TabStop = true;
			this.linkLabelZG.Text = "维护职工信息";
			this.linkLabelZG.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZG_LinkClicked);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label5.Location = new System.Drawing.Point(12, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(8, 8);
			this.label5.TabIndex = 2;
			// 
			// linkLabelZJ
			// 
			this.linkLabelZJ.Location = new System.Drawing.Point(24, 56);
			this.linkLabelZJ.Name = "linkLabelZJ";
			this.linkLabelZJ.Size = new System.Drawing.Size(105, 14);
			this.linkLabelZJ.TabIndex = 0;
			this.linkLabelZJ.TabStop = true;
			this.linkLabelZJ.Text = "输入纳税信息";
			this.linkLabelZJ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZJ_LinkClicked);
			// 
			// listViewAll
			// 
			this.listViewAll.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.listViewAll.BackColor = System.Drawing.Color.White;
			this.listViewAll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                      this.columnHeader2,
                                                                                      this.columnHeader3,
                                                                                      this.columnHeader1,
                                                                                      this.columnHeader4,
                                                                                      this.columnHeader5,
                                                                                      this.columnHeader6,
                                                                                      this.columnHeader7,
                                                                                      this.columnHeaderGroup,
                                                                                      this.columnHeader8,
                                                                                      this.columnHeader9,
                                                                                      this.columnHeader10});
			this.listViewAll.ContextMenu = this.contextMenuZGCZ;
			this.listViewAll.ForeColor = System.Drawing.Color.Black;
			this.listViewAll.FullRowSelect = true;
			this.listViewAll.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewAll.HideSelection = false;
			this.listViewAll.ImeMode = System.Windows.Forms.ImeMode.On;
			this.listViewAll.Location = new System.Drawing.Point(0, 96);
			this.listViewAll.Name = "listViewAll";
			this.listViewAll.Size = new System.Drawing.Size(112, 128);
			this.listViewAll.TabIndex = 21;
			this.listViewAll.View = System.Windows.Forms.View.Details;
			this.listViewAll.Visible = false;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "工号";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader2.Width = 48;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "姓名";
			this.columnHeader3.Width = 50;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "证件号码";
			this.columnHeader1.Width = 0;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "证件类型";
			this.columnHeader4.Width = 0;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "含税标志";
			this.columnHeader5.Width = 0;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "申报方式";
			this.columnHeader6.Width = 0;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "国家地区代码";
			this.columnHeader7.Width = 0;
			// 
			// columnHeaderGroup
			// 
			this.columnHeaderGroup.Text = "组";
			this.columnHeaderGroup.Width = 0;
			// 
			// panelRootPrint
			// 
			this.panelRootPrint.BackColor = System.Drawing.SystemColors.Info;
			this.panelRootPrint.Controls.Add(this.label38);
			this.panelRootPrint.Controls.Add(this.labelHj);
			this.panelRootPrint.Location = new System.Drawing.Point(16, 288);
			this.panelRootPrint.Name = "panelRootPrint";
			this.panelRootPrint.Size = new System.Drawing.Size(744, 24);
			this.panelRootPrint.TabIndex = 35;
			this.panelRootPrint.Visible = false;
			// 
			// label38
			// 
			this.label38.BackColor = System.Drawing.SystemColors.Info;
			this.label38.Location = new System.Drawing.Point(0, 1);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(48, 21);
			this.label38.TabIndex = 23;
			this.label38.Text = "合计：";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelHj
			// 
			this.labelHj.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelHj.BackColor = System.Drawing.SystemColors.Info;
			this.labelHj.Location = new System.Drawing.Point(48, 0);
			this.labelHj.Name = "labelHj";
			this.labelHj.Size = new System.Drawing.Size(689, 21);
			this.labelHj.TabIndex = 22;
			this.labelHj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSXXTJTS
			// 
			this.labelNSXXTJTS.BackColor = System.Drawing.SystemColors.Info;
			this.labelNSXXTJTS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelNSXXTJTS.ForeColor = System.Drawing.Color.DarkCyan;
			this.labelNSXXTJTS.Location = new System.Drawing.Point(8, 144);
			this.labelNSXXTJTS.Name = "labelNSXXTJTS";
			this.labelNSXXTJTS.Size = new System.Drawing.Size(448, 40);
			this.labelNSXXTJTS.TabIndex = 25;
			this.labelNSXXTJTS.Text = "   请点击窗口中的[新增]按钮，添加纳税信息。您也可在左侧姓名列表中选择一个或多个职工，然后点击[新增]按钮，为每个所选职工增加一条纳税信息。";
			this.labelNSXXTJTS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelHeadPrint
			// 
			this.panelHeadPrint.BackColor = System.Drawing.SystemColors.Info;
			this.panelHeadPrint.Controls.Add(this.labelTel);
			this.panelHeadPrint.Controls.Add(this.label19);
			this.panelHeadPrint.Controls.Add(this.labelAddress);
			this.panelHeadPrint.Controls.Add(this.labelNSRMC);
			this.panelHeadPrint.Controls.Add(this.labelTBRQ);
			this.panelHeadPrint.Controls.Add(this.label26);
			this.panelHeadPrint.Controls.Add(this.label27);
			this.panelHeadPrint.Controls.Add(this.label28);
			this.panelHeadPrint.Controls.Add(this.label29);
			this.panelHeadPrint.Controls.Add(this.labelAddress1);
			this.panelHeadPrint.Controls.Add(this.labelNSRMC1);
			this.panelHeadPrint.Controls.Add(this.label32);
			this.panelHeadPrint.Controls.Add(this.label33);
			this.panelHeadPrint.Controls.Add(this.labelNSRBM);
			this.panelHeadPrint.Location = new System.Drawing.Point(8, 128);
			this.panelHeadPrint.Name = "panelHeadPrint";
			this.panelHeadPrint.Size = new System.Drawing.Size(767, 120);
			this.panelHeadPrint.TabIndex = 34;
			this.panelHeadPrint.Visible = false;
			// 
			// labelTel
			// 
			this.labelTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTel.BackColor = System.Drawing.SystemColors.Info;
			this.labelTel.Location = new System.Drawing.Point(631, 78);
			this.labelTel.Name = "labelTel";
			this.labelTel.Size = new System.Drawing.Size(121, 21);
			this.labelTel.TabIndex = 29;
			this.labelTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label19.BackColor = System.Drawing.SystemColors.Info;
			this.label19.Location = new System.Drawing.Point(562, 78);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(72, 21);
			this.label19.TabIndex = 30;
			this.label19.Text = "电    话：";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelAddress
			// 
			this.labelAddress.BackColor = System.Drawing.SystemColors.Info;
			this.labelAddress.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAddress.Location = new System.Drawing.Point(352, 78);
			this.labelAddress.Name = "labelAddress";
			this.labelAddress.Size = new System.Drawing.Size(208, 21);
			this.labelAddress.TabIndex = 27;
			this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.BackColor = System.Drawing.SystemColors.Info;
			this.labelNSRMC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelNSRMC.Location = new System.Drawing.Point(106, 78);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(198, 21);
			this.labelNSRMC.TabIndex = 25;
			this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTBRQ
			// 
			this.labelTBRQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTBRQ.Location = new System.Drawing.Point(631, 36);
			this.labelTBRQ.Name = "labelTBRQ";
			this.labelTBRQ.Size = new System.Drawing.Size(112, 21);
			this.labelTBRQ.TabIndex = 24;
			this.labelTBRQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label26
			// 
			this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label26.BackColor = System.Drawing.SystemColors.Info;
			this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label26.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label26.Location = new System.Drawing.Point(562, 36);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(72, 21);
			this.label26.TabIndex = 15;
			this.label26.Text = "填表日期：";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label27
			// 
			this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label27.Location = new System.Drawing.Point(631, 57);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(123, 21);
			this.label27.TabIndex = 33;
			this.label27.Text = "人民币元";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label28
			// 
			this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label28.BackColor = System.Drawing.SystemColors.Info;
			this.label28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label28.Location = new System.Drawing.Point(562, 57);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(72, 21);
			this.label28.TabIndex = 32;
			this.label28.Text = "金额单位：";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label29
			// 
			this.label29.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label29.Font = new System.Drawing.Font("宋体", 8.5F);
			this.label29.Location = new System.Drawing.Point(0, 96);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(767, 24);
			this.label29.TabIndex = 31;
			this.label29.Text = "  根据中华人民共和国个人所得税法第九条的规定，制定本表，扣缴义务人应将本月扣缴的税款在次月十五日内缴入国库，并向当地税务机关报送本表";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAddress1
			// 
			this.labelAddress1.BackColor = System.Drawing.SystemColors.Info;
			this.labelAddress1.Location = new System.Drawing.Point(304, 78);
			this.labelAddress1.Name = "labelAddress1";
			this.labelAddress1.Size = new System.Drawing.Size(48, 21);
			this.labelAddress1.TabIndex = 28;
			this.labelAddress1.Text = "地址：";
			this.labelAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelNSRMC1
			// 
			this.labelNSRMC1.BackColor = System.Drawing.SystemColors.Info;
			this.labelNSRMC1.Location = new System.Drawing.Point(3, 78);
			this.labelNSRMC1.Name = "labelNSRMC1";
			this.labelNSRMC1.Size = new System.Drawing.Size(104, 21);
			this.labelNSRMC1.TabIndex = 26;
			this.labelNSRMC1.Text = "扣缴义务人名称：";
			this.labelNSRMC1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label32
			// 
			this.label32.BackColor = System.Drawing.SystemColors.Info;
			this.label32.Dock = System.Windows.Forms.DockStyle.Top;
			this.label32.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label32.Location = new System.Drawing.Point(0, 0);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(767, 42);
			this.label32.TabIndex = 20;
			this.label32.Text = "扣缴个人所得税报告表";
			this.label32.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label33
			// 
			this.label33.BackColor = System.Drawing.SystemColors.Info;
			this.label33.Location = new System.Drawing.Point(3, 57);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(104, 21);
			this.label33.TabIndex = 23;
			this.label33.Text = "扣缴义务人编码：";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelNSRBM
			// 
			this.labelNSRBM.BackColor = System.Drawing.SystemColors.Info;
			this.labelNSRBM.Location = new System.Drawing.Point(106, 57);
			this.labelNSRBM.Name = "labelNSRBM";
			this.labelNSRBM.Size = new System.Drawing.Size(107, 21);
			this.labelNSRBM.TabIndex = 22;
			this.labelNSRBM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dataGridNSXX
			// 
			this.dataGridNSXX.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.dataGridNSXX.AllowDrop = true;
			this.dataGridNSXX.BackgroundColor = System.Drawing.SystemColors.Info;
			this.dataGridNSXX.CaptionVisible = false;
			this.dataGridNSXX.DataMember = "";
			this.dataGridNSXX.DataSource = this.TabNSXX;
			this.dataGridNSXX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridNSXX.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridNSXX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dataGridNSXX.Location = new System.Drawing.Point(0, 100);
			this.dataGridNSXX.Name = "dataGridNSXX";
			this.dataGridNSXX.Size = new System.Drawing.Size(767, 380);
			this.dataGridNSXX.TabIndex = 9;
			this.dataGridNSXX.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                                 this.GridStyleNSXX});
			this.dataGridNSXX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridNSXX_KeyDown);
			this.dataGridNSXX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridNSXX_MouseDown);
			this.dataGridNSXX.DoubleClick += new System.EventHandler(this.dataGridNSXX_DoubleClick);
			this.dataGridNSXX.CurrentCellChanged += new System.EventHandler(this.dataGridNSXX_CurrentCellChanged);
			this.dataGridNSXX.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridNSXX_MouseMove);
			this.dataGridNSXX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridNSXX_MouseUp);
			this.dataGridNSXX.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridNSXX_DragEnter);
			this.dataGridNSXX.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridNSXX_DragDrop);
			// 
			// GridStyleNSXX
			// 
			this.GridStyleNSXX.AlternatingBackColor = System.Drawing.Color.LightCyan;
			this.GridStyleNSXX.BackColor = System.Drawing.Color.Ivory;
			this.GridStyleNSXX.DataGrid = this.dataGridNSXX;
			this.GridStyleNSXX.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                         this.GridColumnGH,
                                                                                                         this.GridColumnXM,
                                                                                                         this.GridColumnSDXM,
                                                                                                         this.GridColumnHS,
                                                                                                         this.GridColumnSSQQ,
                                                                                                         this.GridColumnSSQZ,
                                                                                                         this.GridColumnRmbsre,
                                                                                                         this.GridColumnWbsre,
                                                                                                         this.GridColumnSRE,
                                                                                                         this.GridColumnKCE,
                                                                                                         this.GridColumnYNSSDE,
                                                                                                         this.GridColumnSL,
                                                                                                         this.GridColumnSKE,
                                                                                                         this.GridColumnYJSE,
                                                                                                         this.GridColumnWBDKSE,
                                                                                                         this.GridColumnJMSE,
                                                                                                         this.GridColumnSJSE,
                                                                                                         this.dataGridTextBoxColumnQYNJJFSY,
                                                                                                         this.dataGridTextBoxColumnGRNJJFSY});
			this.GridStyleNSXX.HeaderBackColor = System.Drawing.Color.LightGray;
			this.GridStyleNSXX.HeaderFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GridStyleNSXX.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.GridStyleNSXX.MappingName = "TabNSXX";
			this.GridStyleNSXX.SelectionBackColor = System.Drawing.Color.RoyalBlue;
			this.GridStyleNSXX.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			// 
			// GridColumnGH
			// 
			this.GridColumnGH.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnGH.CellAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.GridColumnGH.Format = "";
			this.GridColumnGH.FormatInfo = null;
			this.GridColumnGH.HeaderText = "工号";
			this.GridColumnGH.MappingName = "ColumnGH";
			this.GridColumnGH.NullText = "";
			this.GridColumnGH.ReadOnly = true;
			this.GridColumnGH.ShowFormat = "";
			this.GridColumnGH.Width = 50;
			// 
			// GridColumnXM
			// 
			this.GridColumnXM.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnXM.CellAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.GridColumnXM.Format = "";
			this.GridColumnXM.FormatInfo = null;
			this.GridColumnXM.HeaderText = "姓名";
			this.GridColumnXM.MappingName = "ColumnXM";
			this.GridColumnXM.NullText = "";
			this.GridColumnXM.ReadOnly = true;
			this.GridColumnXM.ShowFormat = "";
			this.GridColumnXM.Width = 50;
			// 
			// GridColumnSDXM
			// 
			this.GridColumnSDXM.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnSDXM.CellAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.GridColumnSDXM.Format = "";
			this.GridColumnSDXM.FormatInfo = null;
			this.GridColumnSDXM.HeaderText = "所得项目";
			this.GridColumnSDXM.MappingName = "ColumnSDXMMC";
			this.GridColumnSDXM.NullText = "";
			this.GridColumnSDXM.ReadOnly = true;
			this.GridColumnSDXM.ShowFormat = "";
			this.GridColumnSDXM.Width = 75;
			// 
			// GridColumnHS
			// 
			this.GridColumnHS.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnHS.AllowNull = false;
			this.GridColumnHS.FalseValue = false;
			this.GridColumnHS.HeaderText = "含税";
			this.GridColumnHS.MappingName = "ColumnHS";
			this.GridColumnHS.NullText = "";
			this.GridColumnHS.NullValue = ((object)(resources.GetObject("GridColumnHS.NullValue")));
			this.GridColumnHS.TrueValue = true;
			this.GridColumnHS.Width = 40;
			// 
			// GridColumnSSQQ
			// 
			this.GridColumnSSQQ.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnSSQQ.CellAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.GridColumnSSQQ.Format = "yyyy/MM/dd";
			this.GridColumnSSQQ.FormatInfo = null;
			this.GridColumnSSQQ.HeaderText = "所属期始";
			this.GridColumnSSQQ.MappingName = "ColumnSSQQ";
			this.GridColumnSSQQ.NullText = "";
			this.GridColumnSSQQ.ReadOnly = true;
			this.GridColumnSSQQ.ShowFormat = "yyyy/MM/dd";
			this.GridColumnSSQQ.Width = 70;
			// 
			// GridColumnSSQZ
			// 
			this.GridColumnSSQZ.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnSSQZ.CellAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.GridColumnSSQZ.Format = "yyyy/MM/dd";
			this.GridColumnSSQZ.FormatInfo = null;
			this.GridColumnSSQZ.HeaderText = "所属期止";
			this.GridColumnSSQZ.MappingName = "ColumnSSQZ";
			this.GridColumnSSQZ.NullText = "";
			this.GridColumnSSQZ.ReadOnly = true;
			this.GridColumnSSQZ.ShowFormat = "yyyy/MM/dd";
			this.GridColumnSSQZ.Width = 70;
			// 
			// GridColumnRmbsre
			// 
			this.GridColumnRmbsre.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnRmbsre.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnRmbsre.Format = "";
			this.GridColumnRmbsre.FormatInfo = null;
			this.GridColumnRmbsre.HeaderText = "人民币收入额";
			this.GridColumnRmbsre.MappingName = "ColumnRmbsre";
			this.GridColumnRmbsre.NullText = "";
			this.GridColumnRmbsre.ShowFormat = "";
			this.GridColumnRmbsre.Width = 75;
			// 
			// GridColumnWbsre
			// 
			this.GridColumnWbsre.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnWbsre.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnWbsre.Format = "";
			this.GridColumnWbsre.FormatInfo = null;
			this.GridColumnWbsre.HeaderText = "外币折合收入额";
			this.GridColumnWbsre.MappingName = "ColumnWbsre";
			this.GridColumnWbsre.NullText = "";
			this.GridColumnWbsre.ShowFormat = "";
			this.GridColumnWbsre.Width = 75;
			// 
			// GridColumnSRE
			// 
			this.GridColumnSRE.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnSRE.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnSRE.Format = "";
			this.GridColumnSRE.FormatInfo = null;
			this.GridColumnSRE.HeaderText = "收入额     ";
			this.GridColumnSRE.MappingName = "ColumnSRE";
			this.GridColumnSRE.NullText = "";
			this.GridColumnSRE.ReadOnly = true;
			this.GridColumnSRE.ShowFormat = "";
			this.GridColumnSRE.Width = 75;
			// 
			// GridColumnKCE
			// 
			this.GridColumnKCE.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnKCE.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnKCE.Format = "";
			this.GridColumnKCE.FormatInfo = null;
			this.GridColumnKCE.HeaderText = "扣除额";
			this.GridColumnKCE.MappingName = "ColumnKCE";
			this.GridColumnKCE.NullText = "";
			this.GridColumnKCE.ReadOnly = true;
			this.GridColumnKCE.ShowFormat = "";
			this.GridColumnKCE.Width = 75;
			// 
			// GridColumnYNSSDE
			// 
			this.GridColumnYNSSDE.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnYNSSDE.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnYNSSDE.Format = "";
			this.GridColumnYNSSDE.FormatInfo = null;
			this.GridColumnYNSSDE.HeaderText = "应纳税所得额";
			this.GridColumnYNSSDE.MappingName = "ColumnYNSSDE";
			this.GridColumnYNSSDE.NullText = "";
			this.GridColumnYNSSDE.ReadOnly = true;
			this.GridColumnYNSSDE.ShowFormat = "";
			this.GridColumnYNSSDE.Width = 75;
			// 
			// GridColumnSL
			// 
			this.GridColumnSL.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnSL.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnSL.Format = "";
			this.GridColumnSL.FormatInfo = null;
			this.GridColumnSL.HeaderText = "税率";
			this.GridColumnSL.MappingName = "ColumnSL";
			this.GridColumnSL.NullText = "";
			this.GridColumnSL.ReadOnly = true;
			this.GridColumnSL.ShowFormat = "#0%";
			this.GridColumnSL.Width = 40;
			// 
			// GridColumnSKE
			// 
			this.GridColumnSKE.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnSKE.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnSKE.Format = "";
			this.GridColumnSKE.FormatInfo = null;
			this.GridColumnSKE.HeaderText = "速扣数";
			this.GridColumnSKE.MappingName = "ColumnSKE";
			this.GridColumnSKE.NullText = "";
			this.GridColumnSKE.ReadOnly = true;
			this.GridColumnSKE.ShowFormat = "";
			this.GridColumnSKE.Width = 75;
			// 
			// GridColumnYJSE
			// 
			this.GridColumnYJSE.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnYJSE.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnYJSE.Format = "";
			this.GridColumnYJSE.FormatInfo = null;
			this.GridColumnYJSE.HeaderText = "应纳税额";
			this.GridColumnYJSE.MappingName = "ColumnYNSDSE";
			this.GridColumnYJSE.NullText = "";
			this.GridColumnYJSE.ReadOnly = true;
			this.GridColumnYJSE.ShowFormat = "";
			this.GridColumnYJSE.Width = 75;
			// 
			// GridColumnWBDKSE
			// 
			this.GridColumnWBDKSE.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnWBDKSE.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnWBDKSE.Format = "";
			this.GridColumnWBDKSE.FormatInfo = null;
			this.GridColumnWBDKSE.HeaderText = "抵免外国税额";
            this.GridColumnWBDKSE.MappingName = "ColumnDkWbse";
			this.GridColumnWBDKSE.NullText = "";
			this.GridColumnWBDKSE.ShowFormat = "";
			this.GridColumnWBDKSE.Width = 75;
			// 
			// GridColumnJMSE
			// 
			this.GridColumnJMSE.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnJMSE.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnJMSE.Format = "";
			this.GridColumnJMSE.FormatInfo = null;
			this.GridColumnJMSE.HeaderText = "减免税额";
			this.GridColumnJMSE.MappingName = "ColumnJMSE";
			this.GridColumnJMSE.NullText = "";
			this.GridColumnJMSE.ReadOnly = true;
			this.GridColumnJMSE.ShowFormat = "";
			this.GridColumnJMSE.Width = 75;
			// 
			// GridColumnSJSE
			// 
			this.GridColumnSJSE.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.GridColumnSJSE.CellAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.GridColumnSJSE.Format = "";
			this.GridColumnSJSE.FormatInfo = null;
			this.GridColumnSJSE.HeaderText = "实缴税额";
			this.GridColumnSJSE.MappingName = "ColumnSJSE";
			this.GridColumnSJSE.NullText = "";
			this.GridColumnSJSE.ReadOnly = true;
			this.GridColumnSJSE.ShowFormat = "";
			this.GridColumnSJSE.Width = 75;
			// 
			// dataGridTextBoxColumnQYNJJFSY
			// 
			this.dataGridTextBoxColumnQYNJJFSY.Format = "";
			this.dataGridTextBoxColumnQYNJJFSY.FormatInfo = null;
			this.dataGridTextBoxColumnQYNJJFSY.HeaderText = "企业年金缴费(税延)";
			this.dataGridTextBoxColumnQYNJJFSY.MappingName = "ColumnQYNJJFSY";
			this.dataGridTextBoxColumnQYNJJFSY.Width = 75;
			// 
			// dataGridTextBoxColumnGRNJJFSY
			// 
			this.dataGridTextBoxColumnGRNJJFSY.Format = "";
			this.dataGridTextBoxColumnGRNJJFSY.FormatInfo = null;
			this.dataGridTextBoxColumnGRNJJFSY.HeaderText = "个人年金缴费(税延)";
			this.dataGridTextBoxColumnGRNJJFSY.MappingName = "ColumnGRNJJFSY";
			this.dataGridTextBoxColumnGRNJJFSY.Width = 75;
			// 
			// panelHead
			// 
			this.panelHead.BackColor = System.Drawing.SystemColors.Info;
			this.panelHead.Controls.Add(this.labelBSYF);
			this.panelHead.Controls.Add(this.label4);
			this.panelHead.Controls.Add(this.label21);
			this.panelHead.Controls.Add(this.label22);
			this.panelHead.Controls.Add(this.label1);
			this.panelHead.Controls.Add(this.label3);
			this.panelHead.Controls.Add(this.labelNSRDJH);
			this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHead.Location = new System.Drawing.Point(0, 0);
			this.panelHead.Name = "panelHead";
			this.panelHead.Size = new System.Drawing.Size(767, 100);
			this.panelHead.TabIndex = 24;
			// 
			// labelBSYF
			// 
			this.labelBSYF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelBSYF.Location = new System.Drawing.Point(631, 48);
			this.labelBSYF.Name = "labelBSYF";
			this.labelBSYF.Size = new System.Drawing.Size(112, 21);
			this.labelBSYF.TabIndex = 24;
			this.labelBSYF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.BackColor = System.Drawing.SystemColors.Info;
			this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point(562, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 21);
			this.label4.TabIndex = 15;
			this.label4.Text = "填表日期：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label21
			// 
			this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label21.Location = new System.Drawing.Point(631, 72);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(123, 21);
			this.label21.TabIndex = 33;
			this.label21.Text = "人民币元";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label22
			// 
			this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label22.BackColor = System.Drawing.SystemColors.Info;
			this.label22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label22.Location = new System.Drawing.Point(562, 72);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(72, 21);
			this.label22.TabIndex = 32;
			this.label22.Text = "金额单位：";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Info;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(767, 42);
			this.label1.TabIndex = 20;
			this.label1.Text = "扣缴个人所得税报告表";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.Info;
			this.label3.Location = new System.Drawing.Point(3, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 21);
			this.label3.TabIndex = 23;
			this.label3.Text = "扣缴义务人编码：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelNSRDJH
			// 
			this.labelNSRDJH.BackColor = System.Drawing.SystemColors.Info;
			this.labelNSRDJH.Location = new System.Drawing.Point(106, 72);
			this.labelNSRDJH.Name = "labelNSRDJH";
			this.labelNSRDJH.Size = new System.Drawing.Size(107, 21);
			this.labelNSRDJH.TabIndex = 22;
			this.labelNSRDJH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GridColumnWbse
			// 
			this.GridColumnWbse.CellAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.GridColumnWbse.Format = "";
			this.GridColumnWbse.FormatInfo = null;
			this.GridColumnWbse.MappingName = "";
			this.GridColumnWbse.ShowFormat = "";
			this.GridColumnWbse.Width = -1;
			// 
			// bColumn16
			// 
			this.bColumn16.ColumnName = "Column16";
			// 
			// bColumn17
			// 
			this.bColumn17.ColumnName = "Column17";
			// 
			// bColumn15
			// 
			this.bColumn15.ColumnName = "Column15";
			// 
			// bColumn12
			// 
			this.bColumn12.ColumnName = "Column12";
			// 
			// bColumn13
			// 
			this.bColumn13.ColumnName = "Column13";
			// 
			// bColumn14
			// 
			this.bColumn14.ColumnName = "Column14";
			// 
			// bColumn18
			// 
			this.bColumn18.ColumnName = "Column18";
			// 
			// bColumn2
			// 
			this.bColumn2.ColumnName = "Column2";
			// 
			// bColumn1
			// 
			this.bColumn1.ColumnName = "Column1";
			// 
			// bColumn3
			// 
			this.bColumn3.ColumnName = "Column3";
			// 
			// bColumn10
			// 
			this.bColumn10.ColumnName = "Column10";
			// 
			// bColumn9
			// 
			this.bColumn9.ColumnName = "Column9";
			// 
			// bColumn11
			// 
			this.bColumn11.ColumnName = "Column11";
			// 
			// bColumn8
			// 
			this.bColumn8.ColumnName = "Column8";
			// 
			// bColumn4
			// 
			this.bColumn4.ColumnName = "Column4";
			// 
			// dataSetWeiH
			// 
			this.dataSetWeiH.DataSetName = "NewDataSet";
			this.dataSetWeiH.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSetWeiH.Tables.AddRange(new System.Data.DataTable[] {
                                                                         this.TabShuiL,
                                                                         this.TabKouC,
                                                                         this.TabZSPMDM});
			// 
			// TabZSPMDM
			// 
			this.TabZSPMDM.Columns.AddRange(new System.Data.DataColumn[] {
                                                                            this.columnSMDM,
                                                                            this.columnSX,
                                                                            this.columnXX,
                                                                            this.columnZSPMDM,
                                                                            this.columnZSPMMC});
			this.TabZSPMDM.TableName = "TabZSPMDM";
			// 
			// columnSMDM
			// 
			this.columnSMDM.ColumnName = "columnSDXMDM";
			// 
			// columnSX
			// 
			this.columnSX.ColumnName = "columnSX";
			this.columnSX.DataType = typeof(decimal);
			// 
			// columnXX
			// 
			this.columnXX.ColumnName = "columnXX";
			this.columnXX.DataType = typeof(decimal);
			// 
			// columnZSPMDM
			// 
			this.columnZSPMDM.ColumnName = "columnZSPMDM";
			// 
			// columnZSPMMC
			// 
			this.columnZSPMMC.ColumnName = "columnZSPMMC";
			// 
			// bColumn5
			// 
			this.bColumn5.ColumnName = "Column5";
			// 
			// bColumn7
			// 
			this.bColumn7.ColumnName = "Column7";
			// 
			// bColumn6
			// 
			this.bColumn6.ColumnName = "Column6";
			// 
			// contextMenuNSBJ
			// 
			this.contextMenuNSBJ.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemNSAdd,
                                                                                         this.menuItemNSCK,
                                                                                         this.menuItemNSDel});
			// 
			// menuItemNSAdd
			// 
			this.menuItemNSAdd.Index = 0;
			this.menuItemNSAdd.Text = "增加";
			this.menuItemNSAdd.Click += new System.EventHandler(this.menuItemNSAdd_Click);
			// 
			// menuItemNSCK
			// 
			this.menuItemNSCK.Index = 1;
			this.menuItemNSCK.Text = "查看修改";
			this.menuItemNSCK.Click += new System.EventHandler(this.menuItemNSCK_Click);
			// 
			// menuItemNSDel
			// 
			this.menuItemNSDel.Index = 2;
			this.menuItemNSDel.Text = "删除";
			this.menuItemNSDel.Click += new System.EventHandler(this.menuItemNSDel_Click);
			// 
			// panelCA
			// 
			this.panelCA.Controls.Add(this.labelCASignContent);
			this.panelCA.Controls.Add(this.labelCASignTitle);
			this.panelCA.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCA.Location = new System.Drawing.Point(0, 480);
			this.panelCA.Name = "panelCA";
			this.panelCA.Size = new System.Drawing.Size(767, 40);
			this.panelCA.TabIndex = 36;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(160, 0);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(607, 40);
			this.labelCASignContent.TabIndex = 2088;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(0, 0);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(160, 40);
			this.labelCASignTitle.TabIndex = 2087;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dataColumn95
			// 
			this.dataColumn95.ColumnName = "ColumnCJRJMBZ";
			this.dataColumn95.DefaultValue = "";

			// 
			// UserControlNSXX
			// 
			this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.statusZhuangT);
			this.FullScreen = true;
			this.Name = "UserControlNSXX";
			this.Size = new System.Drawing.Size(904, 536);
			this.Load += new System.EventHandler(this.UserControlNSXX_Load);
			this.Controls.SetChildIndex(this.statusZhuangT, 0);
			this.Controls.SetChildIndex(this.panelLeft, 0);
			this.Controls.SetChildIndex(this.splitter1, 0);
			this.Controls.SetChildIndex(this.panelContent, 0);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelSDEHJ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabKouC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabLiSBeiF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelHH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabNSXXBeiF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabShuiL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetNaSXX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabNSXX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabLiS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabNSXXTJ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabFZXX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TableNZJ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabZGXX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelSEHJ)).EndInit();
			this.panelLeft.ResumeLayout(false);
			this.panelTS.ResumeLayout(false);
			this.panelRootPrint.ResumeLayout(false);
			this.panelHeadPrint.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridNSXX)).EndInit();
			this.panelHead.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSetWeiH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabZSPMDM)).EndInit();
			this.panelCA.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
