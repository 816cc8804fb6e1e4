/*
 * Defines the fields, constructor, disposal and one change-tracking property of a Windows Forms
 * user control that shows rows from several DataTables in a DataGrid beside two ListViews, with
 * status-bar panels, labels, link labels and context menus. The constructor first runs
 * InitializeComponent, then makes the grid's data views refuse new rows and TabNSXX's default view
 * refuse deletes, and gives TableSLNew an empty copy of TabShuiL's schema. Setting BoolXiuG to
 * true also calls HideCA and DisableCALabel, so the modified flag and those two calls always go
 * together. Dispose releases the components container before the base class disposes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.Grda;
using Bravotix.Qyd.Lib;
using DevExpress.XtraPrinting;
using System.Data.Common;//引用的类库命名空会
using System.Runtime.InteropServices;//引用非托管系统类库空间//导出excel

namespace Bravotix.Qyd.Sbxm07.Grsds
{
    public partial class UserControlNSXX : Bravotix.Qyd.Data.UserControlSBXMBase
    {
        /// <summary>
        /// Starts as an empty string, unlike the other file path fields below, which stay null
        /// until assigned; code that calls string members on those others must check for null
        /// first.
        /// </summary>
        private string fileAllSend = "";
        /// <summary>
        /// Private string constants; "000000" is kept as a six-character string, so any leading
        /// zeros survive, which a numeric type would drop.
        /// </summary>
        private const string StrDRDL = "0";
        private const string StrBZ = "0";
        private const string StrYZBM = "000000";
        /// <summary>
        /// The opening and closing bracket characters are a matched pair; changing one without the
        /// other would break any code that relies on them matching.
        /// </summary>
        private const char charCountLeft = '[';
        private const char charCountRight = ']';
        /// <summary>
        /// Public const values are compiled into every caller, so callers in other assemblies keep
        /// the old text until they are rebuilt; the string must also match the actual column name,
        /// or lookups by it find no column.
        /// </summary>
        public const string ZJLXDMColumnName = "ColumnZJLX";
        /// <summary>
        /// Public 25-by-3 array of strings: all 75 entries start null, valid indexes are 0 to 24
        /// and 0 to 2, and anything outside that range throws IndexOutOfRangeException.
        /// </summary>
        public string[,] ArrShuiMXX = new string[25, 3];
        private JiS jis;
        private string strNSRDM;
        private string strNSRMC;
        private string strNSRSBM;
        private string pathGRSDS;
        private string pathZGXX;
        private DateTime TimeShenB;
        /// <summary>
        /// These path and name strings are reference fields with no initializer, so each is null
        /// until it is assigned.
        /// </summary>
        private string fileNSXX;
        private string fileLSXX;
        private string fileXTCS;
        private string fileFZXX;
        private string fileNSXXLC;
        public string fileZGXX;
        public string fileZGXXOld;
        private string fileZGXXBY;
        private string fileZGXXSY;
        private string fileNZJ;
        /// <summary>
        /// Null until a FormFind instance is assigned.
        /// </summary>
        private FormFind formFind;
        private const int kceIndex = 9;
        /// <summary>
        /// Backing field for BoolXiuG; writing it directly sets the flag without the HideCA and
        /// DisableCALabel calls that the property setter makes.
        /// </summary>
        private bool boolXiuG = false;
        /// <summary>
        /// DataGridCell is a struct, so this field is never null; until it is assigned it holds row
        /// 0, column 0, which cannot be told apart from a real selection of the first cell.
        /// </summary>
        private DataGridCell cellCurrent;
        /// <summary>
        /// None of the designer-style columns, tables and controls declared below is set in the
        /// constructor body, yet the constructor reads TabNSXX, TabNSXXBeiF, dataGridNSXX and
        /// TabShuiL right after InitializeComponent; if any of them is still null at that point,
        /// construction fails with NullReferenceException.
        /// </summary>
        private System.Data.DataColumn dataColumn58;
        private System.Data.DataColumn dataColumn59;
        private System.Data.DataColumn dataColumn57;
        private System.Data.DataColumn dataColumn56;
        private System.Data.DataColumn dataColumn60;
        /// <summary>
        /// Public and writable, so other code can swap these table references; swapping TabNSXX
        /// after construction leaves the AllowNew and AllowDelete settings behind on the old
        /// table's view.
        /// </summary>
        public DataTable TabKouC;
        public DataTable TabNSXXBeiF;
        public DataTable TabLiSBeiF;
        public DataTable TabShuiL;
        public DataTable TabNSXX;
        public DataTable TabLiS;
        public bool boolReadOnly = false;
        private System.Data.DataColumn dataColumn61;
        private System.Data.DataColumn dataColumn62;
        private System.Data.DataColumn dataColumn50;
        private System.Data.DataColumn dataColumn43;
        private System.Data.DataColumn dataColumn42;
        private System.Data.DataColumn dataColumn49;
        private System.Data.DataColumn dataColumn51;
        private System.Data.DataColumn dataColumn54;
        private System.Data.DataColumn dataColumn55;
        private System.Data.DataColumn dataColumn46;
        private System.Data.DataColumn dataColumn52;
        private System.Data.DataColumn dataColumn53;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn32;
        private System.Data.DataColumn dataColumn33;
        private System.Data.DataColumn dataColumn34;
        private System.Data.DataColumn dataColumn35;
        private System.Data.DataColumn dataColumn36;
        private System.Data.DataColumn dataColumn37;
        private System.Data.DataColumn dataColumn38;
        private System.Data.DataColumn dataColumn39;
        private System.Data.DataColumn dataColumn40;
        private System.Data.DataColumn dataColumn41;
        private System.Data.DataColumn dataColumn44;
        private System.Data.DataColumn dataColumn45;
        private System.Data.DataColumn dataColumn47;
        private System.Data.DataColumn dataColumn48;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataSet dataSetNaSXX;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn28;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.StatusBar statusZhuangT;
        private System.Windows.Forms.ColumnHeader column4;
        private System.Windows.Forms.Panel panelLeft;
        public System.Windows.Forms.ListView listViewZhiGXX;
        private System.Windows.Forms.ColumnHeader column1;
        private System.Windows.Forms.ColumnHeader column2;
        private System.Windows.Forms.ColumnHeader column3;
        private System.Windows.Forms.ColumnHeader column5;
        private System.Windows.Forms.ColumnHeader column6;
        public System.Windows.Forms.DataGrid dataGridNSXX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelNSRDJH;
        private System.Windows.Forms.Label label1;
        private System.Data.DataColumn bColumn16;
        private System.Data.DataColumn bColumn17;
        private System.Data.DataColumn bColumn15;
        private System.Data.DataColumn bColumn12;
        private System.Data.DataColumn bColumn13;
        private System.Data.DataColumn bColumn14;
        private System.Data.DataColumn bColumn18;
        private System.Data.DataColumn bColumn2;
        private System.Data.DataColumn bColumn1;
        private System.Data.DataColumn bColumn3;
        private System.Data.DataColumn bColumn10;
        private System.Data.DataColumn bColumn9;
        private System.Data.DataColumn bColumn11;
        private System.Data.DataColumn bColumn8;
        private System.Data.DataColumn bColumn4;
        private System.Data.DataSet dataSetWeiH;
        private System.Data.DataColumn bColumn5;
        private System.Data.DataColumn bColumn7;
        private System.Data.DataColumn bColumn6;
        private GridColumnNS GridColumnGH;
        private GridColumnNS GridColumnXM;
        private Bravotix.Qyd.Forms.GridColumn GridColumnSDXM;
        private System.Windows.Forms.DataGridBoolColumn GridColumnHS;
        private Bravotix.Qyd.Forms.GridColumn GridColumnSSQQ;
        private Bravotix.Qyd.Forms.GridColumn GridColumnSSQZ;
        private Bravotix.Qyd.Forms.GridColumn GridColumnSRE;
        private Bravotix.Qyd.Forms.GridColumn GridColumnKCE;
        private GridColumnNS GridColumnYNSSDE;
        private Bravotix.Qyd.Forms.GridColumn GridColumnSL;
        private GridColumnNS GridColumnSKE;
        private Bravotix.Qyd.Forms.GridColumn GridColumnYJSE;
        private System.Windows.Forms.DataGridTableStyle GridStyleNSXX;
        public System.Windows.Forms.Panel panelHead;
        private System.Windows.Forms.ContextMenu contextMenuZGCZ;
        private System.Windows.Forms.ColumnHeader column7;
        private System.Data.DataColumn dataColumn63;
        private System.Data.DataColumn dataColumn64;
        private System.Windows.Forms.StatusBarPanel statusBarPanelSDEHJ;
        private System.Windows.Forms.StatusBarPanel statusBarPanelHH;
        private System.Windows.Forms.StatusBarPanel statusBarPanelSEHJ;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private System.Data.DataColumn ColumnTJSDXM;
        private System.Data.DataColumn ColumnTJSL;
        private System.Data.DataColumn ColumnTJYNSSDE;
        private System.Data.DataColumn ColumnTJYNSE;
        private System.Data.DataColumn ColumnTJRC;
        private System.Data.DataColumn ColumnTJSDXMDM;
        private System.Data.DataTable TabNSXXTJ;
        private System.Windows.Forms.Panel panelTS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        public DataTable TabZSPMDM;
        private System.Data.DataColumn columnSMDM;
        private System.Data.DataColumn columnSX;
        private System.Data.DataColumn columnXX;
        private System.Data.DataColumn columnZSPMDM;
        private System.Data.DataColumn columnZSPMMC;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelNSXXTJTS;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.MenuItem menuItemZGZJ;
        private System.Windows.Forms.ContextMenu contextMenuNSBJ;
        private System.Windows.Forms.MenuItem menuItemNSAdd;
        private System.Windows.Forms.MenuItem menuItemNSDel;
        private System.Windows.Forms.MenuItem menuItemNSCK;
        private System.Data.DataTable TabFZXX;
        private System.Data.DataColumn ColumnFZBC;
        private System.Data.DataColumn ColumnFZBZ;
        private System.Data.DataColumn ColumnFZDM;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeaderGroup;
        private System.Windows.Forms.ColumnHeader column8;
        public System.Windows.Forms.ListView listViewAll;
        private System.Windows.Forms.ImageList imageListFZTB;
        private System.Windows.Forms.Label labelBSYF;
        private System.Windows.Forms.LinkLabel linkLabelCalculate;
        private System.Windows.Forms.LinkLabel linkLabelSave;
        private System.Windows.Forms.LinkLabel linkLabelPLZJ;
        private System.Windows.Forms.LinkLabel linkLabelZG;
        private System.Windows.Forms.LinkLabel linkLabelZJ;
        private System.Data.DataColumn dataColumn65;
        private System.Data.DataColumn dataColumn66;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panelHeadPrint;
        private System.Windows.Forms.Label labelTel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label labelNSRMC;
        private System.Windows.Forms.Label labelTBRQ;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label labelNSRBM;
        private System.Data.DataTable TableNZJ;
        private System.Data.DataColumn dataColumn67;
        private System.Data.DataColumn dataColumn68;
        private System.Windows.Forms.MenuItem menuItemNSXXTJ;
        private System.Data.DataColumn dataColumn69;
        private System.Data.DataColumn dataColumn70;
        private System.Data.DataColumn dataColumn71;
        private System.Data.DataColumn dataColumn72;
        private GridColumn GridColumnJMSE;
        private GridColumn GridColumnSJSE;
        private System.Windows.Forms.ColumnHeader column9;
        private System.Windows.Forms.ColumnHeader column10;
        private System.Windows.Forms.ColumnHeader column11;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Data.DataColumn dataColumn73;
        private System.Data.DataColumn dataColumn74;
        public DataTable TabZGXX;
        private System.Data.DataColumn dataColumn75;
        private System.Data.DataColumn dataColumn76;
        private System.Data.DataColumn dataColumn77;
        private System.Data.DataColumn dataColumn78;
        private System.Data.DataColumn dataColumn79;
        private System.Data.DataColumn dataColumn80;
        private System.Data.DataColumn dataColumn81;
        private System.Data.DataColumn dataColumn82;
        private System.Data.DataColumn dataColumn83;
        private System.Data.DataColumn dataColumn84;
        private System.Data.DataColumn dataColumn85;
        private System.Data.DataColumn dataColumn86;
        private System.Data.DataColumn dataColumn87;
        private System.Data.DataColumn dataColumn88;
        private System.Data.DataColumn dataColumn89;
        private System.Data.DataColumn dataColumn90;
        private System.Data.DataColumn dataColumn91;
        private System.Data.DataColumn dataColumn92;
        private System.Windows.Forms.Panel panelRootPrint;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label labelHj;
        private System.Data.DataColumn ColumnRmbsre;
        private System.Data.DataColumn ColumnWbsre;
        private Bravotix.Qyd.Forms.GridColumn GridColumnRmbsre;
        private Bravotix.Qyd.Forms.GridColumn GridColumnWbsre;
        private System.Data.DataColumn ColumnDkWbse;
        private Bravotix.Qyd.Forms.GridColumn GridColumnWbse;
        private Bravotix.Qyd.Forms.GridColumn GridColumnWBDKSE;
        private System.Windows.Forms.Label labelAddress1;
        private System.Windows.Forms.Label labelNSRMC1;
        private System.Windows.Forms.Label labelCASignContent;
        private System.Windows.Forms.Label labelCASignTitle;
        private System.Windows.Forms.Panel panelCA;
        private System.Data.DataColumn dataColumn93;
        private System.Data.DataColumn dataColumn94;
        private DataGridTextBoxColumn dataGridTextBoxColumnQYNJJFSY;
        private DataGridTextBoxColumn dataGridTextBoxColumnGRNJJFSY;
        private System.Data.DataColumn dataColumn95;

        /// <summary>
        /// Container whose Dispose is called from Dispose(bool) when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.EventHandler changedHandler;

        /// <summary>
        /// Getter returns the stored flag; the setter always stores the new value first, and only a
        /// true value goes on to the two calls below.
        /// </summary>
        public bool BoolXiuG
        {
            get
            {
                return boolXiuG;
            }
            set
            {
                boolXiuG = value;
                // Assigning false just clears the flag and calls neither method; assigning true
                // again while it is already true repeats both calls each time.
                if (value)
                {
                    // Calls HideCA before DisableCALabel, in that fixed order, on every change to
                    // true.
                    HideCA();
                    DisableCALabel();
                }
            }
        }
        /// <summary>
        /// Instance defaults: the two flags start true and false as written, and the four counters
        /// start at 0.
        /// </summary>
        public bool boolFTCalculate = true;
        private bool boolZGHSBZ = true;
        private bool boolZXZGYC = false;
        public System.Data.DataTable TableSLNew;
        private int intZGXXZT = 0;
        private int intNSXXZT = 0;
        private int intDJNSRXXZT = 0;
        private int intSLZT = 0;
        public string strGRSDSMXSBBZ = "1";
        private bool boolMap = false;
        private bool mouseLeftButton = false;
        private string gjdqdm = "156";
        /// <summary>
        /// rowCurrent and objCurrent start null and IndexCurrent starts 0, and none is set in the
        /// constructor, so code reading them must allow for that unset state.
        /// </summary>
        private DataRow rowCurrent = null;
        private int IndexCurrent = 0;
        private object objCurrent = null;
        private bool boolImportOldDm = false;
        /// <summary>
        /// Instance field initializers run before any constructor code, so this PrintingSystem
        /// exists before InitializeComponent; each control creates its own.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
        private bool njqy = false;
        public UserControlNSXX()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // AllowNew on a DataView only blocks AddNew through that view, so bound controls using
            // these default views cannot append blank rows, while code can still add rows with the
            // table's Rows.Add.
            TabNSXX.DefaultView.AllowNew = false;
            TabNSXXBeiF.DefaultView.AllowNew = false;

            // Deletes through the view are blocked for TabNSXX only; TabNSXXBeiF's default view
            // keeps whatever AllowDelete value it had.
            TabNSXX.DefaultView.AllowDelete = false;

            // The grid edits through the list held by its own binding manager, and that list need
            // not be the same object as TabNSXX.DefaultView, so setting AllowNew on the default
            // view alone may not remove the grid's new-row line. Both casts throw
            // InvalidCastException if the binding is not list-based or the list is not a DataView.
            CurrencyManager cmanager = (CurrencyManager)this.BindingContext[dataGridNSXX.DataSource, dataGridNSXX.DataMember];

            ((DataView)cmanager.List).AllowNew = false;

            // DataTable.Clone copies the schema, meaning columns and constraints, but no rows, so
            // TableSLNew starts empty; later changes to TabShuiL's columns are not carried over to
            // it.
            TableSLNew = TabShuiL.Clone();


        }

        /// 
        /// 清理所有正在使用的资源。
        /// 
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, only base.Dispose runs and the components container is left
            // alone.
            if (disposing)
            {
                // components may be null if no container was created, hence the check before
                // Dispose.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths, after the container is released, so base-class cleanup comes
            // last.
            base.Dispose(disposing);
        }

    }

}
