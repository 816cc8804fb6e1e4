/*
 * A WinForms user control that lists the current account's tax-matter records from the shared
 * manager DataSet in a read-only grid, filtered by reporting month and matter type.
 * LoadAccountData fills the month list and measures the title-panel text, then runs
 * comboBox1_SelectedIndexChanged, which builds a row filter on a fresh DataViewManager and rebinds
 * the grid. Both combo boxes' change events end in that same routine, and it finishes by resizing
 * the columns. Double-clicking a row copies that row's details into the public fields and raises
 * OnBrowseSBXM so subscribers can read them. The title panel paints a heading and the hotline and
 * company lines measured during loading.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.WinControls;
using Properties = Bravotix.Qyd.UIControl;

namespace Bravotix.Qyd.UIControl
{
    /// <summary>
    /// 涉税事项办理情况
    /// </summary>
    public class UserControlSSSXBLQK : System.Windows.Forms.UserControl, IAccountControl
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private Bravotix.Qyd.WinControls.UserControlMailList dataGrid1; 
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnSBXMDM;
        private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSBXMMC;
        private DataGridNoActiveCellColumn dataGridTextBoxColumnSBRQ;
        private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSBQK;
        private DataGridFormattableTextBoxColumn dataGridTextBoxColumnKKQK;
        private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSBXH;
        private DataGridFormattableTextBoxColumn dataGridTextBoxColumnXH;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox2;
        private ControlTitlePanel panelTitle;

        /// <summary>
        /// Outputs for OnBrowseSBXM subscribers, set by dataGrid1_DoubleClick; SBNY is also
        /// overwritten by every filter run with the selected month.
        /// </summary>
        public string SBXMDM;
        public string SBCS;
        public string HZWJM;
        public DateTime SBNY;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Used by FormatGridCells to paint status cells whose code does not start with "0".
        /// </summary>
        private SolidBrush errorBrush = new SolidBrush(Color.Red);
        /// <summary>
        /// phone, company and maxWidth stay at these defaults until LoadAccountData's reload path
        /// runs, so the title panel paints empty text before that.
        /// </summary>
        private string phone = string.Empty;
        private string company = string.Empty;
        private float maxWidth = 20;

        public UserControlSSSXBLQK()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it adds its column styles to
            // dataGridTableStyle1, which is created there.
            InitGridColumn();
            // Only the status and name columns raise format events; FormatGridCells tells them
            // apart by column number.
            this.dataGridTextBoxColumnSBXH.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
            this.dataGridTextBoxColumnSBXMMC.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
            this.dataGrid1.DoubleClick += new EventHandler(dataGrid1_DoubleClick);
            dataGridTableStyle1.PreferredRowHeight = 10;
            panelTitle.Paint += new PaintEventHandler(panelTitle_Paint);
            // Title font and brush are created once here and reused by every panelTitle_Paint
            // call.
            titleFont = new Font(this.Font.FontFamily.Name, 20, FontStyle.Bold, GraphicsUnit.Point);
            titleBrush = new SolidBrush(Color.FromArgb(43, 76, 102));
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTitle = new Bravotix.Qyd.UIControl.ControlTitlePanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGrid1 = new Bravotix.Qyd.WinControls.UserControlMailList();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.SuspendLayout();
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(233)));
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(448, 28);
            this.panel1.TabIndex = 5;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(64, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(280, 4);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 20);
            this.comboBox2.DropDownWidth = 130;
            this.comboBox2.TabIndex = 3;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label1.Location = new System.Drawing.Point(8, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "报送月份";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Location = new System.Drawing.Point(190, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "涉税事项类型";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dataGrid1.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.HeaderBackColor = System.Drawing.Color.Linen;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(0, 28);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.RowHeadersVisible = false;
            this.dataGrid1.SelectedRowIndex = -1;
            this.dataGrid1.Size = new System.Drawing.Size(448, 332);
            this.dataGrid1.TabIndex = 6;
            this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								  this.dataGridTableStyle1});
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.LightCyan;
            this.dataGridTableStyle1.DataGrid = this.dataGrid1;
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "";
            this.dataGridTableStyle1.RowHeadersVisible = false;
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(368, 48);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTitle);
            this.Name = "UserControlSSSXBLQK";
            this.Size = new System.Drawing.Size(448, 360);
            this.Load += new System.EventHandler(this.UserControlSSSXBLQK_Load);
            this.SizeChanged += new System.EventHandler(this.UserControlSSSXBLQK_SizeChanged);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void InitGridColumn()
        {
            this.dataGridTextBoxColumnSBXMDM = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
            // The numbers passed here match each column's position in the AddRange order below
            // (name 1, start 3, end 4, status 5, serial 6); FormatGridCells compares e.Column
            // against 1 and 5.
            this.dataGridTextBoxColumnSBXMMC = new DataGridFormattableTextBoxColumn(1);
            this.dataGridTextBoxColumnSBRQ = new DataGridNoActiveCellColumn();
            this.dataGridTextBoxColumnSBQK = new DataGridFormattableTextBoxColumn(3);
            this.dataGridTextBoxColumnKKQK = new DataGridFormattableTextBoxColumn(4);
            this.dataGridTextBoxColumnSBXH = new DataGridFormattableTextBoxColumn(5);
            this.dataGridTextBoxColumnXH = new DataGridFormattableTextBoxColumn(6);
            // AddRange order is the on-screen column order. Mapping names stay empty until
            // Initialize binds them.
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumnSBXMDM,
																												  this.dataGridTextBoxColumnSBXMMC,
																												  this.dataGridTextBoxColumnSBRQ,
																												  this.dataGridTextBoxColumnSBQK,
																												  this.dataGridTextBoxColumnKKQK,
																												  this.dataGridTextBoxColumnSBXH,
																												  this.dataGridTextBoxColumnXH});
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
            this.dataGridTextBoxColumnSBXMMC.HeaderText = "事项名称";
            this.dataGridTextBoxColumnSBXMMC.MappingName = "";
            this.dataGridTextBoxColumnSBXMMC.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumnSBXMMC.Width = 100;
            // 
            // dataGridTextBoxColumnSBRQ
            // 
            this.dataGridTextBoxColumnSBRQ.Alignment = HorizontalAlignment.Center;
            dataGridTextBoxColumnSBRQ.Format = "";
            dataGridTextBoxColumnSBRQ.FormatInfo = null;
            dataGridTextBoxColumnSBRQ.HeaderText = "报送日期";
            dataGridTextBoxColumnSBRQ.MappingName = "";
            dataGridTextBoxColumnSBRQ.Width = 75;
            // 
            // dataGridTextBoxColumnSBQK
            // 
            dataGridTextBoxColumnSBQK.Format = "";
            dataGridTextBoxColumnSBQK.FormatInfo = null;
            dataGridTextBoxColumnSBQK.HeaderText = "起始时间";
            dataGridTextBoxColumnSBQK.MappingName = "";
            this.dataGridTextBoxColumnSBQK.NullText = "";
            dataGridTextBoxColumnSBQK.Alignment= HorizontalAlignment.Center;
            dataGridTextBoxColumnSBQK.Width = 75;
            // 
            // dataGridTextBoxColumnKKQK
            // 
            this.dataGridTextBoxColumnKKQK.Format = "";
            this.dataGridTextBoxColumnKKQK.FormatInfo = null;
            this.dataGridTextBoxColumnKKQK.HeaderText = "截止时间";
            this.dataGridTextBoxColumnKKQK.MappingName = "";
            this.dataGridTextBoxColumnKKQK.NullText = "";
            this.dataGridTextBoxColumnKKQK.Alignment= HorizontalAlignment.Center;
            this.dataGridTextBoxColumnKKQK.Width = 75;
            // 
            // dataGridTextBoxColumnSBXH
            // 
            this.dataGridTextBoxColumnSBXH.Format = "";
            this.dataGridTextBoxColumnSBXH.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumnSBXH.FormatInfo = null;
            this.dataGridTextBoxColumnSBXH.HeaderText = "状态";
            this.dataGridTextBoxColumnSBXH.MappingName = "";
            this.dataGridTextBoxColumnSBXH.Width = 75;
            // 
            // dataGridTextBoxColumnXH
            // 
            this.dataGridTextBoxColumnXH.Format = "";
            this.dataGridTextBoxColumnXH.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumnXH.FormatInfo = null;
            this.dataGridTextBoxColumnXH.HeaderText = "序号";
            this.dataGridTextBoxColumnXH.MappingName = "";
            this.dataGridTextBoxColumnXH.Width = 150;
        }

        /// <summary>
        /// These three properties go through the manager singleton on each access, so they always
        /// reflect the account that is current at call time.
        /// </summary>
        private Account Account
        {
            get
            {
                return Manager.Manager.GetManagerInstance().CurrentAccount;
            }
        }

        private DataTableSSSXBLQKList dataTableSSSXBLQKList
        {
            get
            {
                return Manager.Manager.GetManagerInstance().DataSetManager.DataTableSSSXBLQKList;
            }
        }

        private DataSet DataSetManager
        {
            get
            {
                return Manager.Manager.GetManagerInstance().DataSetManager;
            }
        }


        #region IAccountControl 成员

        public void Initialize()
        {
            // The table style applies only when its MappingName equals the bound member
            // "DataTableSSSXBLQKList", so this must run before the first binding. Several columns
            // show fields unlike their own names: SBQK shows SSQS, KKQK shows SSQZ, XH shows SBXH
            // and SBXH shows SBQKMC.
            dataGridTableStyle1.MappingName = "DataTableSSSXBLQKList";
            dataGridTextBoxColumnSBXMDM.MappingName = "SBXMDM";
            dataGridTextBoxColumnSBXMMC.MappingName = "SBXMMC";
            dataGridTextBoxColumnKKQK.MappingName = "SSQZ";
            dataGridTextBoxColumnSBQK.MappingName = "SSQS";
            dataGridTextBoxColumnSBRQ.MappingName = "SBRQ";
            dataGridTextBoxColumnXH.MappingName = "SBXH";
            dataGridTextBoxColumnSBXH.MappingName = "SBQKMC";
            
        }

        public void UnInitialize()
        {
            // Clearing DataMember sends the next LoadAccountData call down its full reload path.
            dataGrid1.DataMember = string.Empty;
        }
        public void RefreshDataBinding()
        {
            dataGrid1.RefreshDataBinding();
        }
        public void RefreshSelect()
        {
            dataGrid1.RefreshSelect();
        }
        public void LoadAccountData()
        {
            // An empty DataMember means the grid has not been bound yet (or was unbound by
            // UnInitialize), so the title text, month list and binding are rebuilt; otherwise only
            // the selection is refreshed.
            if (dataGrid1.DataMember == string.Empty)
            {
                phone = "咨询服务热线电话：";
                company = "服务公司：";
                // With no WZ object, the lines keep only their label text.
                if (Account.WZ != null)
                {
                    phone += Account.WZ.RXDH;
                    company += Account.WZ.WZMC;
                }

                // size1 and size2 are also used by panelTitle_Paint for vertical placement.
                // maxWidth is the wider line plus 16; for example, widths 120 and 95 give 136.
                size1 = Graphics.FromHwnd(Handle).MeasureString(phone, this.Font);
                size2 = Graphics.FromHwnd(Handle).MeasureString(company, this.Font);
                maxWidth = size1.Width > size2.Width ? size1.Width : size2.Width;
                maxWidth += 16;

                // comboBox1_SelectedIndexChanged is detached while the items are rebuilt and
                // reattached afterwards; the filter is then run explicitly once.
                this.comboBox1.SelectedIndexChanged-=new EventHandler(comboBox1_SelectedIndexChanged);
                this.comboBox1.Items.Clear();
                ArrayList a = dataTableSSSXBLQKList.GetSBNYArrayList(Account.Dzbszhh);
                foreach (string s in a)
                {
                    this.comboBox1.Items.Add(s);
                }
                // Adds the account's current month even when the table has no rows for it. The
                // "yyyy年M月" format must match the ParseExact pattern in the filter routine.
                if (this.comboBox1.Items.IndexOf(Account.SBNY.ToString("yyyy年M月")) < 0)
                    this.comboBox1.Items.Add(Account.SBNY.ToString("yyyy年M月"));
                this.comboBox1.Text = Account.SBNY.ToString("yyyy年M月");
                this.comboBox1.SelectedIndexChanged+=new EventHandler(comboBox1_SelectedIndexChanged);
                this.comboBox1_SelectedIndexChanged(null, null);
            }
            else
                dataGrid1.RefreshSelect();
        }

        #endregion

        private void UserControlSSSXBLQK_Load(object sender, System.EventArgs e)
        {

            // Item order matters: the filter maps SelectedIndex 1 to 4 to matter codes, and index
            // 0, "(全部)", adds no code condition.
            this.comboBox2.Items.Add("(全部)");
            this.comboBox2.Items.Add("发票网络验旧");
            this.comboBox2.Items.Add("发票明细数据报送");
            this.comboBox2.Items.Add("海关缴款书明细报送");
            this.comboBox2.Items.Add("海关稽核结果明细查询");
            this.comboBox2.Text = "(全部)";
        }
        /// <summary>
        /// Attached to comboBox1's change event in InitializeComponent; it only reruns the shared
        /// filter.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            comboBox1_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Attached to comboBox2 in InitializeComponent and to comboBox1 by LoadAccountData; it is
        /// also called directly with null arguments.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // An empty month text (before LoadAccountData fills the list) leaves the current
            // binding untouched.
            if (comboBox1.Text == "") return;
            // The null provider means the current culture is used; text in any other shape throws
            // a FormatException.
            SBNY = DateTime.ParseExact(comboBox1.Text, "yyyy年M月", null);
            DataViewManager dm = new DataViewManager(DataSetManager);
            // The account number is quoted for the filter expression; for example, O'Brien becomes
            // O''Brien.
            string s = "Dzbszhh='" + EscapeFilterValue(Account.Dzbszhh) + "' AND " + StaticLib.GetMonthFilterString("SBNY", SBNY);
            if (this.comboBox2.SelectedIndex != -1)
            {
                string sbxmdm = "";
                // For example, index 3 appends " and SBXMDM='FP004'"; index 0 or -1 leaves sbxmdm
                // empty, so all matter types are shown.
                switch (this.comboBox2.SelectedIndex)
                {
                    case 1:
                        sbxmdm = "FP001";
                        break;
                    case 2:
                        sbxmdm = "FP002";
                        break;
                    case 3:
                        sbxmdm = "FP004";
                        break;
                    case 4:
                        sbxmdm = "FP005";
                        break;
                }
                if(sbxmdm != "" )
                s += " and SBXMDM='"+sbxmdm+"'";
            }
            // The filter and sort are set on the view settings of this new DataViewManager, so
            // each run replaces the previous view rather than changing it.
            dm.DataViewSettings["DataTableSSSXBLQKList"].RowFilter =s;
            dm.DataViewSettings["DataTableSSSXBLQKList"].Sort = "SBXH DESC";
            dataGrid1.SetDataBinding(dm, "DataTableSSSXBLQKList");
            dataGrid1.RefreshSelect();
            // Column widths are recalculated because the new row count can show or hide the
            // vertical scroll bar.
            this.UserControlSSSXBLQK_SizeChanged(sender, e);
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so the value stays one string literal in a DataView or Select
            // filter. A null input stays null, and concatenating it yields an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }

        private void UserControlSSSXBLQK_SizeChanged(object sender, System.EventArgs e)
        {
            // The code and status widths are fixed here; the start, end, date and serial columns
            // keep their InitGridColumn widths (75, 75, 75, 150). The name column takes what is
            // left, with a floor of 100. For example, a 600-pixel grid leaves 55, so 100 is used;
            // an 800-pixel grid gives 255.
            dataGridTextBoxColumnSBXMDM.Width = 60;
            dataGridTextBoxColumnSBXH.Width = 110;
            int flexWidth=dataGrid1.Width
                - dataGridTextBoxColumnKKQK.Width
                - dataGridTextBoxColumnSBQK.Width
                - dataGridTextBoxColumnSBRQ.Width
                - dataGridTextBoxColumnSBXH.Width
                - dataGridTextBoxColumnSBXMDM.Width
                - dataGridTextBoxColumnXH.Width;
            if (dataGrid1.VerticalScrollBarVisible)
                flexWidth -= SystemInformation.VerticalScrollBarWidth;
            if (flexWidth < 100)
                dataGridTextBoxColumnSBXMMC.Width = 100;
            else
                dataGridTextBoxColumnSBXMMC.Width = flexWidth;
        }

        private void FormatGridCells(object sender, DataGridFormatCellEventArgs e)
        {
            // Column 1 is the name column and is only left-aligned.
            if (e.Column == 1)
                e.ContentAlignment = StringAlignment.Near;
            else
            {
                CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[this.dataGrid1.DataSource, this.dataGrid1.DataMember];
                // With no rows, there is no row in the view for e.Row to index.
                if (cm.Count == 0) return;
                DataView dv = cm.List as DataView;
                // For the status column, alignment is set before any early return, so blank codes
                // are still left-aligned. A code such as "0000" keeps the default colour, while
                // "1002" is drawn red.
                if (e.Column == 5)
                {
                    e.ContentAlignment = StringAlignment.Near;
                    // e.Row indexes the bound DataView, so it follows the same filter and sort as
                    // the displayed rows.
                    string val = dv[e.Row].Row["SBQKDM"] as string;
                    if (val == null || val.Trim().Length == 0 || val == "-1")
                        return;
                    if (val.Substring(0, 1) != "0")
                        e.ForeBrush = errorBrush;
                }
            }
        }
        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {
            BindingManagerBase cm = this.dataGrid1.BindingContext[this.dataGrid1.DataSource, this.dataGrid1.DataMember];
            if (cm.Count == 0) return;
            // A non-string SBXH gives null here, which then becomes an empty literal in the Select
            // filter.
            string val = ((DataRowView)cm.Current).Row["SBXH"] as string;
            SBXMDM = ((DataRowView)cm.Current).Row["SBXMDM"] as string;
            SBNY = (DateTime)((DataRowView)cm.Current).Row["SBNY"];
            // Sorting by FCRQ descending makes rows[0] the most recent receipt; a missing row or
            // non-string FILENAME leaves HZWJM empty.
            DataRow[] rows = Manager.Manager.GetManagerInstance().DataSetManager.DataTableReceivedList.Select("SBXH='" + EscapeFilterValue(val) + "'", "FCRQ DESC");
            if (rows.Length > 0 && rows[0]["FILENAME"] is string)
                HZWJM = rows[0]["FILENAME"] as string;
            else
                HZWJM = string.Empty;
            DataRow row = Manager.Manager.GetManagerInstance().DataSetManager.DataTableSentList.GetSentRow(Account.Dzbszhh, val);
            // The event is raised only when a sent row exists; otherwise SBXMDM, SBNY and HZWJM
            // are still updated but nobody is notified.
            if (row != null)
            {
                SBCS = row["SBCS"] as string;
                // Sender and arguments are null; subscribers read SBXMDM, SBNY, HZWJM and SBCS
                // from this control instead.
                if (browseSBXMHandler != null) browseSBXMHandler(null, null);
            }
        }

        /// <summary>
        /// Backing delegate for OnBrowseSBXM; the explicit add and remove accessors only combine
        /// and remove handlers on it.
        /// </summary>
        private System.EventHandler browseSBXMHandler;
        public event EventHandler OnBrowseSBXM
        {
            add
            {
                browseSBXMHandler += value;
            }
            remove
            {
                browseSBXMHandler -= value;
            }
        }

        private Font titleFont;
        private SolidBrush titleBrush;
        /// <summary>
        /// Set in LoadAccountData; before that both are zero-sized, so the two lines in
        /// panelTitle_Paint are placed against the bottom edge.
        /// </summary>
        private SizeF size1;
        private SizeF size2;
        
        private void panelTitle_Paint(object sender, PaintEventArgs e)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            // The icon is drawn at 32x32 from x=16, and the heading starts at x=52, just to its
            // right. The heading's rectangle width uses the control's Width, not the panel's.
            e.Graphics.DrawImage(Properties.Resources.DataFolder, 16, 8, 32, 32);
            e.Graphics.DrawString("涉税事项办理情况", titleFont, titleBrush, new RectangleF(52, 10, Width - 36, 48), sf);
            // Both lines share a left edge set back from the right by 36, the support image width
            // and maxWidth. For example, with a 448-pixel panel, a 24-pixel image and maxWidth
            // 136, they start at x=252. The phone line sits at the bottom, and the company line is
            // drawn above it by size1.Height plus 2.
            e.Graphics.DrawString(phone, this.Font, titleBrush, panelTitle.Width - 36 - Properties.Resources.support.Width - maxWidth, panelTitle.Height - size2.Height - 2);
            e.Graphics.DrawString(company, this.Font, titleBrush, panelTitle.Width - 36 - Properties.Resources.support.Width - maxWidth, panelTitle.Height - size2.Height - size1.Height - 4);
        }

    }
}
