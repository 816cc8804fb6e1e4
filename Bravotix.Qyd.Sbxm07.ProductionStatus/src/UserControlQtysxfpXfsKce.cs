/*
 * Shows and computes a deduction sheet laid out as a grid of EditBox cells: columns A to F each
 * take one tax item, rows 0–2 and 4–6 hold amounts, row 7 holds a rate in percent, and rows 3, 8
 * and 9 plus the H column hold derived totals. LoadZenmetorData clears the grid and fills it from
 * the saved filing object. LoadZenmetorControl then assigns tax items to columns, decides which
 * cells are writable, takes opening balances from a stored SB_XFSFBSJ file when no saved filing
 * was loaded, and recomputes every derived cell. The IsZenmetorFileLoad flag carries the result of
 * the first step into the second, so the two must run in that order. Edits recompute through
 * cell_Validated, and every recomputation passes the grand total to
 * UserControlQtysxfpXfs.Instance.setBQZKE. Save writes one row per assigned column back into the
 * filing, using setValue and getValue, which map a column to a data row by building control names
 * such as "cellA0" and "labelAT".
 */
namespace Bravotix.Qyd.Sbxm07.ProductionStatus
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Util;
    /// <summary>
    /// 当期准予扣除计算采集表栏位用户控件
    /// </summary>
    public class UserControlQtysxfpXfsKce : Bravotix.Qyd.Data.UserControlSBXMBase
    {
        /// <summary>
        /// Shows the fill-in date. LoadZenmetorControl writes today's date while filing, and
        /// otherwise the date parsed from the saved head's SBRQ.
        /// </summary>
        private Label label7;
        private Label label8;
        /// <summary>
        /// Shows the taxpayer name. Both LoadZenmetorControl (from NsrEnvironment.Nsrmc) and
        /// LoadZenmetorFile (from Head.NSRMC when that is not null) write it, so whichever runs
        /// last decides the text.
        /// </summary>
        private Label label5;
        private Label label6;
        /// <summary>
        /// A Label, not a picker. It holds the period start text, formatted as yyyy年MM月dd日 by
        /// LoadZenmetorControl or copied unformatted from Head.SSQS by LoadZenmetorFile.
        /// </summary>
        private Label dateTimePickerSssj1;
        /// <summary>
        /// Period end counterpart of dateTimePickerSssj1, filled from SSQZ or Head.SSQZ in the same
        /// two places.
        /// </summary>
        private Label dateTimePickerSssj2;
        private Label label2;
        private Label label1;
        /// <summary>
        /// A Label, not a text box. It shows the taxpayer identifier from NsrBasicInfor.Nsrsbh or
        /// from the saved Head.NSRSBH when that is not null.
        /// </summary>
        private Label textBoxSwdjh;
        private Label label10;
        private Label label3;
        /// <summary>
        /// Header caption. Its text is also what the Title override returns.
        /// </summary>
        private Label labelhead;

        private Label label15;
        private Label label4;
        private Bravotix.Qyd.WinControls.TopLeftLabel label12;

        private Label label11;
        private Label label9;
        private Label label13;
        private Label label14;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label21;

        private Label label22;
        private Label label23;
        /// <summary>
        /// Receives the signature text through the caLabel override in the CA region, next to the
        /// labelCASignTitle caption.
        /// </summary>
        private Label labelCASignContent;
        private Label labelCASignTitle;
        private Label label20;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label30;
        private Label label31;
        private Label label32;

        #region 控件栏位名称定义

        /// <summary>
        /// Grid cells are named "cell" + column letter + row digit. Columns A–F sit at x 340 to 875
        /// in steps of 107, and rows 0–9 sit at y 183 to 390 in steps of 23, in the order of the
        /// row captions label9 to label24. Code finds cells by composing these names, so renaming a
        /// cell breaks getControl lookups.
        /// </summary>
        private EditBox cellA1;
        private EditBox cellA2;
        private EditBox cellA3;
        private EditBox cellA4;
        private EditBox cellA5;
        private EditBox cellA6;
        private EditBox cellA7;
        private EditBox cellA8;
        private EditBox cellA9;
        private EditBox cellB3;
        private EditBox cellB2;
        #endregion

        private EditBox cellB1;
        private EditBox cellB4;
        private EditBox cellC1;
        private EditBox cellC4;
        private EditBox cellC3;
        private EditBox cellC2;
        private EditBox cellB7;
        private EditBox cellB6;
        private EditBox cellB9;
        private EditBox cellB8;
        private EditBox cellB5;
        private EditBox cellC7;
        private EditBox cellC6;
        private EditBox cellC9;
        private EditBox cellC8;
        private EditBox cellC5;
        private EditBox cellD1;
        private EditBox cellD4;
        private EditBox cellD3;
        private EditBox cellD2;
        private EditBox cellD7;
        private EditBox cellD6;
        private EditBox cellD9;
        private EditBox cellD8;
        private EditBox cellD5;
        /// <summary>
        /// H column, under the "合计" caption. H1 sums row 3 over A–F, H2 sums row 8, and H3 is H1 +
        /// H2, the value handed to setBQZKE.
        /// </summary>
        private EditBox cellH1;
        private EditBox cellH2;
        private EditBox cellH3;
        private EditBox cellA0;
        private EditBox cellB0;
        private EditBox cellC0;
        private EditBox cellD0;
        /// <summary>
        /// Column headers labelAT to labelFT each show a tax item name and keep the item code in
        /// Tag. setValue reads that Tag, so a column must have been assigned before Save writes it.
        /// </summary>
        private Label labelDT;
        private Label labelAT;
        private Label labelBT;
        private Label labelCT;
        private Label labelET;
        private Label labelFT;
        private EditBox cellE0;
        private EditBox cellE1;
        private EditBox cellE4;
        private EditBox cellE3;
        private EditBox cellE2;
        private EditBox cellE7;
        private EditBox cellE6;
        private EditBox cellE9;
        private EditBox cellE8;
        private EditBox cellE5;
        private EditBox cellF0;
        private EditBox cellF1;
        private EditBox cellF4;
        private EditBox cellF3;
        private EditBox cellF2;
        private EditBox cellF7;
        private EditBox cellF6;
        private EditBox cellF9;
        private EditBox cellF8;
        private EditBox cellF5;
        /// <summary>
        /// Optional background image applied in the Load handler; left unset, the control keeps its
        /// own background.
        /// </summary>
        private Image imgGround;
        /// <summary>
        /// Color given to panelContent and to every label-named control in the Load handler.
        /// </summary>
        private Color colGround;

        /// <summary>
        /// The base class's ZenmetorData viewed as the filing type; null when that object is
        /// missing or of another type.
        /// </summary>
        private Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB zenmetorData
        {
            get
            {
                return this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB;
            }
        }

        /// <summary>
        /// Cache for the stored SB_XFSFBSJ data that supplies opening balances.
        /// </summary>
        private Data.Hd07.SB_XFSFBSJ hd_xfsFb = null;

        /// <summary>
        /// Reads the file lazily on first access. The setter can replace or clear the cache.
        /// </summary>
        private Data.Hd07.SB_XFSFBSJ Hd_XfsFb
        {
            get
            {
                // A file is read at most once after it has been found. While the file is absent
                // the field stays null, and each later access checks the disk again.
                if (this.hd_xfsFb == null)
                {
                    string fileName = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "SB_XFSFBSJ");
                    // The deserialized object is cast with "as", so a file holding another type
                    // also leaves the cache null.
                    if (File.Exists(fileName))
                        this.hd_xfsFb = StaticLib.DeSerialize(fileName, typeof(Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ)) as Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ;
                }
                return this.hd_xfsFb;
            }
            set
            {
                this.hd_xfsFb = value;
            }
        }

        /// <summary>
        /// Stores the image used as BackgroundImage when the control loads; setting it later has no
        /// effect until the next Load.
        /// </summary>
        public Image imgGroundColor
        {
            set { this.imgGround = value; }
            get { return this.imgGround; }
        }

        /// <summary>
        /// 背景灰色
        /// </summary>
        public Color colorGround
        {
            set { this.colGround = value; }
            get { return this.colGround; }
        }

        /// <summary>
        /// True when any control in panelContent reports an edit, either through
        /// TextBoxBase.Modified or through EditBox.IsModified.
        /// </summary>
        public bool Modified
        {
            get
            {
                foreach (Control ctrl in this.panelContent.Controls)
                {
                    TextBoxBase baseText = ctrl as TextBoxBase;
                    if (baseText != null && baseText.Modified)
                        return true;
                    EditBox esTextBox = ctrl as EditBox;
                    if (esTextBox != null && esTextBox.IsModified)
                        return true;
                }
                return false;
            }
            set
            {
                // Setting true flags cellB0 alone rather than every cell.
                if (value)
                    this.cellB0.Modified = true;
                else
                {
                    // Setting false resets both kinds of edit flag on every control in the panel.
                    foreach (Control ctrl in this.panelContent.Controls)
                    {
                        TextBoxBase baseText = ctrl as TextBoxBase;
                        if (baseText != null && baseText.Modified)
                            baseText.Modified = false;
                        EditBox esTextBox = ctrl as EditBox;
                        if (esTextBox != null && esTextBox.IsModified)
                            esTextBox.IsModified = false;
                    }
                }
            }
        }

        /// <summary>
        /// The sheet title is the header caption's text.
        /// </summary>
        public override string Title
        {
            get { return this.labelhead.Text; }
        }

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set true by LoadZenmetorFile and false by LoadZenmetorData when no filing exists.
        /// LoadZenmetorControl reads it to keep loaded values for rows 0 and 4 instead of taking
        /// the stored opening balances.
        /// </summary>
        private bool IsZenmetorFileLoad = false;
        /// <summary>
        /// Also reachable through the Instance property, which holds one shared copy.
        /// </summary>
        public UserControlQtysxfpXfsKce()
        {
            // 该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
            // Hooks TextChanged on every EditBox. This must come after InitializeComponent, which
            // creates and adds the cells to panelContent.
            foreach (Control control in this.panelContent.Controls)
            {
                if (control is EditBox)
                    (control as EditBox).TextChanged += new EventHandler(this.UserControlQtysxfpXfsKce_TextChanged);
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePickerSssj1 = new System.Windows.Forms.Label();
            this.dateTimePickerSssj2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSwdjh = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelhead = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cellA1 = new Bravotix.Qyd.Forms.EditBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cellA2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellA3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellA4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellA5 = new Bravotix.Qyd.Forms.EditBox();
            this.cellA6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellA7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellA8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellA9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellB3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellB2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellB1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellB4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellB7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellB6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellB9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellB8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellB5 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC5 = new Bravotix.Qyd.Forms.EditBox();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cellA0 = new Bravotix.Qyd.Forms.EditBox();
            this.cellB0 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC0 = new Bravotix.Qyd.Forms.EditBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cellH1 = new Bravotix.Qyd.Forms.EditBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cellH2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellH3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD0 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD5 = new Bravotix.Qyd.Forms.EditBox();
            this.labelDT = new System.Windows.Forms.Label();
            this.labelAT = new System.Windows.Forms.Label();
            this.labelBT = new System.Windows.Forms.Label();
            this.labelCT = new System.Windows.Forms.Label();
            this.labelET = new System.Windows.Forms.Label();
            this.labelFT = new System.Windows.Forms.Label();
            this.cellE0 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE5 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF0 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF5 = new Bravotix.Qyd.Forms.EditBox();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Controls.Add(this.cellF0);
            this.panelContent.Controls.Add(this.cellF1);
            this.panelContent.Controls.Add(this.cellF4);
            this.panelContent.Controls.Add(this.cellF3);
            this.panelContent.Controls.Add(this.cellF2);
            this.panelContent.Controls.Add(this.cellF7);
            this.panelContent.Controls.Add(this.cellF6);
            this.panelContent.Controls.Add(this.cellF9);
            this.panelContent.Controls.Add(this.cellF8);
            this.panelContent.Controls.Add(this.cellF5);
            this.panelContent.Controls.Add(this.cellE0);
            this.panelContent.Controls.Add(this.cellE1);
            this.panelContent.Controls.Add(this.cellE4);
            this.panelContent.Controls.Add(this.cellE3);
            this.panelContent.Controls.Add(this.cellE2);
            this.panelContent.Controls.Add(this.cellE7);
            this.panelContent.Controls.Add(this.cellE6);
            this.panelContent.Controls.Add(this.cellE9);
            this.panelContent.Controls.Add(this.cellE8);
            this.panelContent.Controls.Add(this.cellE5);
            this.panelContent.Controls.Add(this.labelFT);
            this.panelContent.Controls.Add(this.labelET);
            this.panelContent.Controls.Add(this.labelCT);
            this.panelContent.Controls.Add(this.labelBT);
            this.panelContent.Controls.Add(this.labelAT);
            this.panelContent.Controls.Add(this.labelDT);
            this.panelContent.Controls.Add(this.cellD0);
            this.panelContent.Controls.Add(this.cellD1);
            this.panelContent.Controls.Add(this.cellD4);
            this.panelContent.Controls.Add(this.cellD3);
            this.panelContent.Controls.Add(this.cellD2);
            this.panelContent.Controls.Add(this.cellD7);
            this.panelContent.Controls.Add(this.cellD6);
            this.panelContent.Controls.Add(this.cellD9);
            this.panelContent.Controls.Add(this.cellD8);
            this.panelContent.Controls.Add(this.cellD5);
            this.panelContent.Controls.Add(this.cellH3);
            this.panelContent.Controls.Add(this.cellH2);
            this.panelContent.Controls.Add(this.cellH1);
            this.panelContent.Controls.Add(this.label25);
            this.panelContent.Controls.Add(this.cellA0);
            this.panelContent.Controls.Add(this.cellB0);
            this.panelContent.Controls.Add(this.cellC0);
            this.panelContent.Controls.Add(this.label24);
            this.panelContent.Controls.Add(this.label20);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.cellA9);
            this.panelContent.Controls.Add(this.cellA8);
            this.panelContent.Controls.Add(this.cellA7);
            this.panelContent.Controls.Add(this.cellA6);
            this.panelContent.Controls.Add(this.cellA5);
            this.panelContent.Controls.Add(this.cellA4);
            this.panelContent.Controls.Add(this.cellA3);
            this.panelContent.Controls.Add(this.cellA2);
            this.panelContent.Controls.Add(this.label23);
            this.panelContent.Controls.Add(this.label22);
            this.panelContent.Controls.Add(this.label21);
            this.panelContent.Controls.Add(this.label19);
            this.panelContent.Controls.Add(this.label18);
            this.panelContent.Controls.Add(this.label17);
            this.panelContent.Controls.Add(this.label16);
            this.panelContent.Controls.Add(this.label14);
            this.panelContent.Controls.Add(this.label13);
            this.panelContent.Controls.Add(this.label9);
            this.panelContent.Controls.Add(this.label11);
            this.panelContent.Controls.Add(this.cellA1);
            this.panelContent.Controls.Add(this.label15);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.label7);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.dateTimePickerSssj1);
            this.panelContent.Controls.Add(this.dateTimePickerSssj2);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.textBoxSwdjh);
            this.panelContent.Controls.Add(this.label10);
            this.panelContent.Controls.Add(this.label3);
            this.panelContent.Controls.Add(this.labelhead);
            this.panelContent.Controls.Add(this.cellB3);
            this.panelContent.Controls.Add(this.cellB2);
            this.panelContent.Controls.Add(this.cellB1);
            this.panelContent.Controls.Add(this.cellB4);
            this.panelContent.Controls.Add(this.cellC1);
            this.panelContent.Controls.Add(this.cellC4);
            this.panelContent.Controls.Add(this.cellC3);
            this.panelContent.Controls.Add(this.cellC2);
            this.panelContent.Controls.Add(this.cellB7);
            this.panelContent.Controls.Add(this.cellB6);
            this.panelContent.Controls.Add(this.cellB9);
            this.panelContent.Controls.Add(this.cellB8);
            this.panelContent.Controls.Add(this.cellB5);
            this.panelContent.Controls.Add(this.cellC7);
            this.panelContent.Controls.Add(this.cellC6);
            this.panelContent.Controls.Add(this.cellC9);
            this.panelContent.Controls.Add(this.cellC8);
            this.panelContent.Controls.Add(this.cellC5);
            this.panelContent.Controls.Add(this.label26);
            this.panelContent.Controls.Add(this.label27);
            this.panelContent.Controls.Add(this.label28);
            this.panelContent.Controls.Add(this.label30);
            this.panelContent.Controls.Add(this.label31);
            this.panelContent.Controls.Add(this.label32);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1112, 478);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(90, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(111, 18);
            this.label7.TabIndex = 2132;
            this.label7.Text = "    年   月   日";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(12, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 18);
            this.label8.TabIndex = 2131;
            this.label8.Text = "填表日期 ：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(135, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(534, 16);
            this.label5.TabIndex = 2130;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(12, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 16);
            this.label6.TabIndex = 2129;
            this.label6.Text = "纳税人名称(公章)：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerSssj1
            // 
            this.dateTimePickerSssj1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerSssj1.Location = new System.Drawing.Point(468, 45);
            this.dateTimePickerSssj1.Name = "dateTimePickerSssj1";
            this.dateTimePickerSssj1.Size = new System.Drawing.Size(111, 18);
            this.dateTimePickerSssj1.TabIndex = 2127;
            this.dateTimePickerSssj1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerSssj2
            // 
            this.dateTimePickerSssj2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerSssj2.Location = new System.Drawing.Point(606, 45);
            this.dateTimePickerSssj2.Name = "dateTimePickerSssj2";
            this.dateTimePickerSssj2.Size = new System.Drawing.Size(120, 18);
            this.dateTimePickerSssj2.TabIndex = 2128;
            this.dateTimePickerSssj2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(582, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 16);
            this.label2.TabIndex = 2126;
            this.label2.Text = "至";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(384, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 2125;
            this.label1.Text = "税款所属期：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSwdjh
            // 
            this.textBoxSwdjh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxSwdjh.Location = new System.Drawing.Point(114, 87);
            this.textBoxSwdjh.Name = "textBoxSwdjh";
            this.textBoxSwdjh.Size = new System.Drawing.Size(249, 16);
            this.textBoxSwdjh.TabIndex = 2124;
            this.textBoxSwdjh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(825, 108);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(141, 16);
            this.label10.TabIndex = 2122;
            this.label10.Text = "金额单位：元(列至角分)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12 = new WinControls.TopLeftLabel();
            this.panelContent.Controls.Add(this.label12);

            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.Info;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(9, 135);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(331, 48);
            this.label12.TabIndex = 2118;
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 2123;
            this.label3.Text = "纳税人识别号：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelhead
            // 
            this.labelhead.BackColor = System.Drawing.SystemColors.Info;
            this.labelhead.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelhead.Location = new System.Drawing.Point(421, 6);
            this.labelhead.Name = "labelhead";
            this.labelhead.Size = new System.Drawing.Size(270, 33);
            this.labelhead.TabIndex = 2121;
            this.labelhead.Text = "本期准予扣除税额计算表";
            this.labelhead.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(234, 141);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(93, 15);
            this.label15.TabIndex = 2188;
            this.label15.Text = "应税消费品名称";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(39, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 15);
            this.label4.TabIndex = 2187;
            this.label4.Text = "项目";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.Info;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(9, 183);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 92);
            this.label11.TabIndex = 2215;
            this.label11.Text = "  当期准予扣除的委托加工应税消费品已纳税款计算";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellA1
            // 
            this.cellA1.AutoSize = false;
            this.cellA1.Enabled = false;
            this.cellA1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellA1.IsModified = false;
            this.cellA1.KeyUpDownIndex = 2;
            this.cellA1.Location = new System.Drawing.Point(340, 206);
            this.cellA1.Name = "cellA1";
            this.cellA1.Size = new System.Drawing.Size(107, 23);
            this.cellA1.TabIndex = 7;
            this.cellA1.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.Info;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(85, 183);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(255, 23);
            this.label9.TabIndex = 2216;
            this.label9.Text = "  期初库存委托加工应税消费品已纳税款";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.Info;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(85, 206);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(255, 23);
            this.label13.TabIndex = 2217;
            this.label13.Text = "  当期收回委托加工应税消费品已纳税款";
            this.label13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.Info;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(85, 229);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(255, 23);
            this.label14.TabIndex = 2218;
            this.label14.Text = "  期末库存委托加工应税消费品已纳税款";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.SystemColors.Info;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(85, 252);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(255, 23);
            this.label16.TabIndex = 2219;
            this.label16.Text = "  当期准予扣除委托加工应税消费品已纳税款";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.SystemColors.Info;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(9, 275);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(76, 115);
            this.label17.TabIndex = 2220;
            this.label17.Text = "  当期准予扣除的外购应税消费品已纳税款计算";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.SystemColors.Info;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(85, 275);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(255, 23);
            this.label18.TabIndex = 2221;
            this.label18.Text = "  期初库存外购应税消费品买价";
            this.label18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.SystemColors.Info;
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(85, 298);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(255, 23);
            this.label19.TabIndex = 2222;
            this.label19.Text = "  当期购进应税消费品买价";
            this.label19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.SystemColors.Info;
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(85, 321);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(255, 23);
            this.label21.TabIndex = 2223;
            this.label21.Text = "  期末库存外购应税消费品买价";
            this.label21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.SystemColors.Info;
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(85, 344);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(255, 23);
            this.label22.TabIndex = 2224;
            this.label22.Text = "  外购应税消费品适用税率";
            this.label22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.SystemColors.Info;
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(85, 367);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(255, 23);
            this.label23.TabIndex = 2225;
            this.label23.Text = "  当期准予扣除外购应税消费品已纳税款";
            this.label23.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cellA2
            // 
            this.cellA2.AutoSize = false;
            this.cellA2.Enabled = false;
            this.cellA2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellA2.IsModified = false;
            this.cellA2.KeyUpDownIndex = 3;
            this.cellA2.Location = new System.Drawing.Point(340, 229);
            this.cellA2.Name = "cellA2";
            this.cellA2.Size = new System.Drawing.Size(107, 23);
            this.cellA2.TabIndex = 13;
            this.cellA2.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellA3
            // 
            this.cellA3.AutoSize = false;
            this.cellA3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellA3.IsModified = false;
            this.cellA3.KeyUpDownIndex = 4;
            this.cellA3.Location = new System.Drawing.Point(340, 252);
            this.cellA3.Name = "cellA3";
            this.cellA3.ReadOnly = true;
            this.cellA3.Size = new System.Drawing.Size(107, 23);
            this.cellA3.TabIndex = 3000;
            // 
            // cellA4
            // 
            this.cellA4.AutoSize = false;
            this.cellA4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellA4.IsModified = false;
            this.cellA4.KeyUpDownIndex = 5;
            this.cellA4.Location = new System.Drawing.Point(340, 275);
            this.cellA4.Name = "cellA4";
            this.cellA4.ReadOnly = true;
            this.cellA4.Size = new System.Drawing.Size(107, 23);
            this.cellA4.TabIndex = 19;
            this.cellA4.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellA5
            // 
            this.cellA5.AutoSize = false;
            this.cellA5.Enabled = false;
            this.cellA5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellA5.IsModified = false;
            this.cellA5.KeyUpDownIndex = 6;
            this.cellA5.Location = new System.Drawing.Point(340, 298);
            this.cellA5.Name = "cellA5";
            this.cellA5.Size = new System.Drawing.Size(107, 23);
            this.cellA5.TabIndex = 25;
            this.cellA5.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellA6
            // 
            this.cellA6.AutoSize = false;
            this.cellA6.Enabled = false;
            this.cellA6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellA6.IsModified = false;
            this.cellA6.KeyUpDownIndex = 7;
            this.cellA6.Location = new System.Drawing.Point(340, 321);
            this.cellA6.Name = "cellA6";
            this.cellA6.Size = new System.Drawing.Size(107, 23);
            this.cellA6.TabIndex = 31;
            this.cellA6.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellA7
            // 
            this.cellA7.AutoSize = false;
            this.cellA7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellA7.IsModified = false;
            this.cellA7.KeyUpDownIndex = 8;
            this.cellA7.Location = new System.Drawing.Point(340, 344);
            this.cellA7.Name = "cellA7";
            this.cellA7.ReadOnly = true;
            this.cellA7.Size = new System.Drawing.Size(107, 23);
            this.cellA7.TabIndex = 2240;
            // 
            // cellA8
            // 
            this.cellA8.AutoSize = false;
            this.cellA8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellA8.IsModified = false;
            this.cellA8.KeyUpDownIndex = 9;
            this.cellA8.Location = new System.Drawing.Point(340, 367);
            this.cellA8.Name = "cellA8";
            this.cellA8.ReadOnly = true;
            this.cellA8.Size = new System.Drawing.Size(107, 23);
            this.cellA8.TabIndex = 2241;
            // 
            // cellA9
            // 
            this.cellA9.AutoSize = false;
            this.cellA9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellA9.IsModified = false;
            this.cellA9.KeyUpDownIndex = 10;
            this.cellA9.Location = new System.Drawing.Point(340, 390);
            this.cellA9.Name = "cellA9";
            this.cellA9.ReadOnly = true;
            this.cellA9.Size = new System.Drawing.Size(107, 23);
            this.cellA9.TabIndex = 2242;
            // 
            // cellB3
            // 
            this.cellB3.AutoSize = false;
            this.cellB3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellB3.IsModified = false;
            this.cellB3.KeyUpDownIndex = 14;
            this.cellB3.Location = new System.Drawing.Point(447, 252);
            this.cellB3.Name = "cellB3";
            this.cellB3.ReadOnly = true;
            this.cellB3.Size = new System.Drawing.Size(107, 23);
            this.cellB3.TabIndex = 3001;
            // 
            // cellB2
            // 
            this.cellB2.AutoSize = false;
            this.cellB2.Enabled = false;
            this.cellB2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellB2.IsModified = false;
            this.cellB2.KeyUpDownIndex = 13;
            this.cellB2.Location = new System.Drawing.Point(447, 229);
            this.cellB2.Name = "cellB2";
            this.cellB2.Size = new System.Drawing.Size(107, 23);
            this.cellB2.TabIndex = 14;
            this.cellB2.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellB1
            // 
            this.cellB1.AutoSize = false;
            this.cellB1.Enabled = false;
            this.cellB1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellB1.IsModified = false;
            this.cellB1.KeyUpDownIndex = 12;
            this.cellB1.Location = new System.Drawing.Point(447, 206);
            this.cellB1.Name = "cellB1";
            this.cellB1.Size = new System.Drawing.Size(107, 23);
            this.cellB1.TabIndex = 8;
            this.cellB1.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellB4
            // 
            this.cellB4.AutoSize = false;
            this.cellB4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellB4.IsModified = false;
            this.cellB4.KeyUpDownIndex = 15;
            this.cellB4.Location = new System.Drawing.Point(447, 275);
            this.cellB4.Name = "cellB4";
            this.cellB4.ReadOnly = true;
            this.cellB4.Size = new System.Drawing.Size(107, 23);
            this.cellB4.TabIndex = 20;
            this.cellB4.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellC1
            // 
            this.cellC1.AutoSize = false;
            this.cellC1.Enabled = false;
            this.cellC1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellC1.IsModified = false;
            this.cellC1.KeyUpDownIndex = 22;
            this.cellC1.Location = new System.Drawing.Point(554, 206);
            this.cellC1.Name = "cellC1";
            this.cellC1.Size = new System.Drawing.Size(107, 23);
            this.cellC1.TabIndex = 9;
            this.cellC1.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellC4
            // 
            this.cellC4.AutoSize = false;
            this.cellC4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellC4.IsModified = false;
            this.cellC4.KeyUpDownIndex = 25;
            this.cellC4.Location = new System.Drawing.Point(554, 275);
            this.cellC4.Name = "cellC4";
            this.cellC4.ReadOnly = true;
            this.cellC4.Size = new System.Drawing.Size(107, 23);
            this.cellC4.TabIndex = 21;
            this.cellC4.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellC3
            // 
            this.cellC3.AutoSize = false;
            this.cellC3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellC3.IsModified = false;
            this.cellC3.KeyUpDownIndex = 24;
            this.cellC3.Location = new System.Drawing.Point(554, 252);
            this.cellC3.Name = "cellC3";
            this.cellC3.ReadOnly = true;
            this.cellC3.Size = new System.Drawing.Size(107, 23);
            this.cellC3.TabIndex = 3004;
            // 
            // cellC2
            // 
            this.cellC2.AutoSize = false;
            this.cellC2.Enabled = false;
            this.cellC2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellC2.IsModified = false;
            this.cellC2.KeyUpDownIndex = 23;
            this.cellC2.Location = new System.Drawing.Point(554, 229);
            this.cellC2.Name = "cellC2";
            this.cellC2.Size = new System.Drawing.Size(107, 23);
            this.cellC2.TabIndex = 15;
            this.cellC2.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellB7
            // 
            this.cellB7.AutoSize = false;
            this.cellB7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellB7.IsModified = false;
            this.cellB7.KeyUpDownIndex = 18;
            this.cellB7.Location = new System.Drawing.Point(447, 344);
            this.cellB7.Name = "cellB7";
            this.cellB7.ReadOnly = true;
            this.cellB7.Size = new System.Drawing.Size(107, 23);
            this.cellB7.TabIndex = 2240;
            // 
            // cellB6
            // 
            this.cellB6.AutoSize = false;
            this.cellB6.Enabled = false;
            this.cellB6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellB6.IsModified = false;
            this.cellB6.KeyUpDownIndex = 17;
            this.cellB6.Location = new System.Drawing.Point(447, 321);
            this.cellB6.Name = "cellB6";
            this.cellB6.Size = new System.Drawing.Size(107, 23);
            this.cellB6.TabIndex = 32;
            this.cellB6.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellB9
            // 
            this.cellB9.AutoSize = false;
            this.cellB9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellB9.IsModified = false;
            this.cellB9.KeyUpDownIndex = 20;
            this.cellB9.Location = new System.Drawing.Point(447, 390);
            this.cellB9.Name = "cellB9";
            this.cellB9.ReadOnly = true;
            this.cellB9.Size = new System.Drawing.Size(107, 23);
            this.cellB9.TabIndex = 2242;
            // 
            // cellB8
            // 
            this.cellB8.AutoSize = false;
            this.cellB8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellB8.IsModified = false;
            this.cellB8.KeyUpDownIndex = 19;
            this.cellB8.Location = new System.Drawing.Point(447, 367);
            this.cellB8.Name = "cellB8";
            this.cellB8.ReadOnly = true;
            this.cellB8.Size = new System.Drawing.Size(107, 23);
            this.cellB8.TabIndex = 2241;
            // 
            // cellB5
            // 
            this.cellB5.AutoSize = false;
            this.cellB5.Enabled = false;
            this.cellB5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellB5.IsModified = false;
            this.cellB5.KeyUpDownIndex = 16;
            this.cellB5.Location = new System.Drawing.Point(447, 298);
            this.cellB5.Name = "cellB5";
            this.cellB5.Size = new System.Drawing.Size(107, 23);
            this.cellB5.TabIndex = 26;
            this.cellB5.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellC7
            // 
            this.cellC7.AutoSize = false;
            this.cellC7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellC7.IsModified = false;
            this.cellC7.KeyUpDownIndex = 28;
            this.cellC7.Location = new System.Drawing.Point(554, 344);
            this.cellC7.Name = "cellC7";
            this.cellC7.ReadOnly = true;
            this.cellC7.Size = new System.Drawing.Size(107, 23);
            this.cellC7.TabIndex = 2240;
            // 
            // cellC6
            // 
            this.cellC6.AutoSize = false;
            this.cellC6.Enabled = false;
            this.cellC6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellC6.IsModified = false;
            this.cellC6.KeyUpDownIndex = 27;
            this.cellC6.Location = new System.Drawing.Point(554, 321);
            this.cellC6.Name = "cellC6";
            this.cellC6.Size = new System.Drawing.Size(107, 23);
            this.cellC6.TabIndex = 33;
            this.cellC6.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellC9
            // 
            this.cellC9.AutoSize = false;
            this.cellC9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellC9.IsModified = false;
            this.cellC9.KeyUpDownIndex = 30;
            this.cellC9.Location = new System.Drawing.Point(554, 390);
            this.cellC9.Name = "cellC9";
            this.cellC9.ReadOnly = true;
            this.cellC9.Size = new System.Drawing.Size(107, 23);
            this.cellC9.TabIndex = 2242;
            // 
            // cellC8
            // 
            this.cellC8.AutoSize = false;
            this.cellC8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellC8.IsModified = false;
            this.cellC8.KeyUpDownIndex = 29;
            this.cellC8.Location = new System.Drawing.Point(554, 367);
            this.cellC8.Name = "cellC8";
            this.cellC8.ReadOnly = true;
            this.cellC8.Size = new System.Drawing.Size(107, 23);
            this.cellC8.TabIndex = 2241;
            // 
            // cellC5
            // 
            this.cellC5.AutoSize = false;
            this.cellC5.Enabled = false;
            this.cellC5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellC5.IsModified = false;
            this.cellC5.KeyUpDownIndex = 26;
            this.cellC5.Location = new System.Drawing.Point(554, 298);
            this.cellC5.Name = "cellC5";
            this.cellC5.Size = new System.Drawing.Size(107, 23);
            this.cellC5.TabIndex = 27;
            this.cellC5.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(340, 413);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(761, 48);
            this.labelCASignContent.TabIndex = 2244;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(9, 413);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(331, 48);
            this.labelCASignTitle.TabIndex = 2243;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.SystemColors.Info;
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(982, 135);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(119, 48);
            this.label20.TabIndex = 2248;
            this.label20.Text = "合计";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.SystemColors.Info;
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label24.Location = new System.Drawing.Point(9, 390);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(331, 23);
            this.label24.TabIndex = 2249;
            this.label24.Text = "本期准予扣除税款合计";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellA0
            // 
            this.cellA0.AutoSize = false;
            this.cellA0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellA0.IsModified = false;
            this.cellA0.KeyUpDownIndex = 1;
            this.cellA0.Location = new System.Drawing.Point(340, 183);
            this.cellA0.Name = "cellA0";
            this.cellA0.ReadOnly = true;
            this.cellA0.Size = new System.Drawing.Size(107, 23);
            this.cellA0.TabIndex = 1;
            this.cellA0.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellB0
            // 
            this.cellB0.AutoSize = false;
            this.cellB0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellB0.IsModified = false;
            this.cellB0.KeyUpDownIndex = 11;
            this.cellB0.Location = new System.Drawing.Point(447, 183);
            this.cellB0.Name = "cellB0";
            this.cellB0.ReadOnly = true;
            this.cellB0.Size = new System.Drawing.Size(107, 23);
            this.cellB0.TabIndex = 2;
            this.cellB0.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellC0
            // 
            this.cellC0.AutoSize = false;
            this.cellC0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellC0.IsModified = false;
            this.cellC0.KeyUpDownIndex = 21;
            this.cellC0.Location = new System.Drawing.Point(554, 183);
            this.cellC0.Name = "cellC0";
            this.cellC0.ReadOnly = true;
            this.cellC0.Size = new System.Drawing.Size(107, 23);
            this.cellC0.TabIndex = 3;
            this.cellC0.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.SystemColors.Info;
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(982, 183);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(119, 23);
            this.label25.TabIndex = 2253;
            this.label25.Text = "————";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.SystemColors.Info;
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(982, 206);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(119, 23);
            this.label26.TabIndex = 2253;
            this.label26.Text = "————";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.SystemColors.Info;
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(982, 229);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(119, 23);
            this.label27.TabIndex = 2253;
            this.label27.Text = "————";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.SystemColors.Info;
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(982, 298);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(119, 23);
            this.label28.TabIndex = 2253;
            this.label28.Text = "————";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.SystemColors.Info;
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(982, 321);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(119, 23);
            this.label30.TabIndex = 2253;
            this.label30.Text = "————";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.SystemColors.Info;
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(982, 275);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(119, 23);
            this.label31.TabIndex = 2253;
            this.label31.Text = "————";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellH1
            // 
            this.cellH1.AutoSize = false;
            this.cellH1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH1.IsModified = false;
            this.cellH1.KeyUpDownIndex = 61;
            this.cellH1.Location = new System.Drawing.Point(982, 252);
            this.cellH1.Name = "cellH1";
            this.cellH1.ReadOnly = true;
            this.cellH1.Size = new System.Drawing.Size(119, 23);
            this.cellH1.TabIndex = 2254;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.SystemColors.Info;
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(982, 344);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(119, 23);
            this.label32.TabIndex = 2253;
            this.label32.Text = "————";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellH2
            // 
            this.cellH2.AutoSize = false;
            this.cellH2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH2.IsModified = false;
            this.cellH2.KeyUpDownIndex = 62;
            this.cellH2.Location = new System.Drawing.Point(982, 367);
            this.cellH2.Name = "cellH2";
            this.cellH2.ReadOnly = true;
            this.cellH2.Size = new System.Drawing.Size(119, 23);
            this.cellH2.TabIndex = 2255;
            // 
            // cellH3
            // 
            this.cellH3.AutoSize = false;
            this.cellH3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH3.IsModified = false;
            this.cellH3.KeyUpDownIndex = 63;
            this.cellH3.Location = new System.Drawing.Point(982, 390);
            this.cellH3.Name = "cellH3";
            this.cellH3.ReadOnly = true;
            this.cellH3.Size = new System.Drawing.Size(119, 23);
            this.cellH3.TabIndex = 2256;
            // 
            // cellD0
            // 
            this.cellD0.AutoSize = false;
            this.cellD0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellD0.IsModified = false;
            this.cellD0.KeyUpDownIndex = 31;
            this.cellD0.Location = new System.Drawing.Point(661, 183);
            this.cellD0.Name = "cellD0";
            this.cellD0.ReadOnly = true;
            this.cellD0.Size = new System.Drawing.Size(107, 23);
            this.cellD0.TabIndex = 4;
            this.cellD0.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellD1
            // 
            this.cellD1.AutoSize = false;
            this.cellD1.Enabled = false;
            this.cellD1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellD1.IsModified = false;
            this.cellD1.KeyUpDownIndex = 32;
            this.cellD1.Location = new System.Drawing.Point(661, 206);
            this.cellD1.Name = "cellD1";
            this.cellD1.Size = new System.Drawing.Size(107, 23);
            this.cellD1.TabIndex = 10;
            this.cellD1.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellD4
            // 
            this.cellD4.AutoSize = false;
            this.cellD4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellD4.IsModified = false;
            this.cellD4.KeyUpDownIndex = 35;
            this.cellD4.Location = new System.Drawing.Point(661, 275);
            this.cellD4.Name = "cellD4";
            this.cellD4.ReadOnly = true;
            this.cellD4.Size = new System.Drawing.Size(107, 23);
            this.cellD4.TabIndex = 22;
            this.cellD4.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellD3
            // 
            this.cellD3.AutoSize = false;
            this.cellD3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellD3.IsModified = false;
            this.cellD3.KeyUpDownIndex = 34;
            this.cellD3.Location = new System.Drawing.Point(661, 252);
            this.cellD3.Name = "cellD3";
            this.cellD3.ReadOnly = true;
            this.cellD3.Size = new System.Drawing.Size(107, 23);
            this.cellD3.TabIndex = 2259;
            // 
            // cellD2
            // 
            this.cellD2.AutoSize = false;
            this.cellD2.Enabled = false;
            this.cellD2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellD2.IsModified = false;
            this.cellD2.KeyUpDownIndex = 33;
            this.cellD2.Location = new System.Drawing.Point(661, 229);
            this.cellD2.Name = "cellD2";
            this.cellD2.Size = new System.Drawing.Size(107, 23);
            this.cellD2.TabIndex = 16;
            this.cellD2.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellD7
            // 
            this.cellD7.AutoSize = false;
            this.cellD7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellD7.IsModified = false;
            this.cellD7.KeyUpDownIndex = 38;
            this.cellD7.Location = new System.Drawing.Point(661, 344);
            this.cellD7.Name = "cellD7";
            this.cellD7.ReadOnly = true;
            this.cellD7.Size = new System.Drawing.Size(107, 23);
            this.cellD7.TabIndex = 2263;
            // 
            // cellD6
            // 
            this.cellD6.AutoSize = false;
            this.cellD6.Enabled = false;
            this.cellD6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellD6.IsModified = false;
            this.cellD6.KeyUpDownIndex = 37;
            this.cellD6.Location = new System.Drawing.Point(661, 321);
            this.cellD6.Name = "cellD6";
            this.cellD6.Size = new System.Drawing.Size(107, 23);
            this.cellD6.TabIndex = 34;
            this.cellD6.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellD9
            // 
            this.cellD9.AutoSize = false;
            this.cellD9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellD9.IsModified = false;
            this.cellD9.KeyUpDownIndex = 40;
            this.cellD9.Location = new System.Drawing.Point(661, 390);
            this.cellD9.Name = "cellD9";
            this.cellD9.ReadOnly = true;
            this.cellD9.Size = new System.Drawing.Size(107, 23);
            this.cellD9.TabIndex = 2265;
            // 
            // cellD8
            // 
            this.cellD8.AutoSize = false;
            this.cellD8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellD8.IsModified = false;
            this.cellD8.KeyUpDownIndex = 39;
            this.cellD8.Location = new System.Drawing.Point(661, 367);
            this.cellD8.Name = "cellD8";
            this.cellD8.ReadOnly = true;
            this.cellD8.Size = new System.Drawing.Size(107, 23);
            this.cellD8.TabIndex = 2264;
            // 
            // cellD5
            // 
            this.cellD5.AutoSize = false;
            this.cellD5.Enabled = false;
            this.cellD5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellD5.IsModified = false;
            this.cellD5.KeyUpDownIndex = 36;
            this.cellD5.Location = new System.Drawing.Point(661, 298);
            this.cellD5.Name = "cellD5";
            this.cellD5.Size = new System.Drawing.Size(107, 23);
            this.cellD5.TabIndex = 28;
            this.cellD5.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // labelDT
            // 
            this.labelDT.BackColor = System.Drawing.SystemColors.Info;
            this.labelDT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDT.Location = new System.Drawing.Point(661, 135);
            this.labelDT.Name = "labelDT";
            this.labelDT.Size = new System.Drawing.Size(107, 48);
            this.labelDT.TabIndex = 2268;
            this.labelDT.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelAT
            // 
            this.labelAT.BackColor = System.Drawing.SystemColors.Info;
            this.labelAT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelAT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelAT.Location = new System.Drawing.Point(340, 135);
            this.labelAT.Name = "labelAT";
            this.labelAT.Size = new System.Drawing.Size(107, 48);
            this.labelAT.TabIndex = 2269;
            this.labelAT.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelBT
            // 
            this.labelBT.BackColor = System.Drawing.SystemColors.Info;
            this.labelBT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelBT.Location = new System.Drawing.Point(447, 135);
            this.labelBT.Name = "labelBT";
            this.labelBT.Size = new System.Drawing.Size(107, 48);
            this.labelBT.TabIndex = 2270;
            this.labelBT.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelCT
            // 
            this.labelCT.BackColor = System.Drawing.SystemColors.Info;
            this.labelCT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCT.Location = new System.Drawing.Point(554, 135);
            this.labelCT.Name = "labelCT";
            this.labelCT.Size = new System.Drawing.Size(107, 48);
            this.labelCT.TabIndex = 2271;
            this.labelCT.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelET
            // 
            this.labelET.BackColor = System.Drawing.SystemColors.Info;
            this.labelET.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelET.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelET.Location = new System.Drawing.Point(768, 135);
            this.labelET.Name = "labelET";
            this.labelET.Size = new System.Drawing.Size(107, 48);
            this.labelET.TabIndex = 2272;
            this.labelET.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelFT
            // 
            this.labelFT.BackColor = System.Drawing.SystemColors.Info;
            this.labelFT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelFT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelFT.Location = new System.Drawing.Point(875, 135);
            this.labelFT.Name = "labelFT";
            this.labelFT.Size = new System.Drawing.Size(107, 48);
            this.labelFT.TabIndex = 2273;
            this.labelFT.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cellE0
            // 
            this.cellE0.AutoSize = false;
            this.cellE0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellE0.IsModified = false;
            this.cellE0.KeyUpDownIndex = 41;
            this.cellE0.Location = new System.Drawing.Point(768, 183);
            this.cellE0.Name = "cellE0";
            this.cellE0.ReadOnly = true;
            this.cellE0.Size = new System.Drawing.Size(107, 23);
            this.cellE0.TabIndex = 5;
            this.cellE0.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellE1
            // 
            this.cellE1.AutoSize = false;
            this.cellE1.Enabled = false;
            this.cellE1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellE1.IsModified = false;
            this.cellE1.KeyUpDownIndex = 42;
            this.cellE1.Location = new System.Drawing.Point(768, 206);
            this.cellE1.Name = "cellE1";
            this.cellE1.Size = new System.Drawing.Size(107, 23);
            this.cellE1.TabIndex = 11;
            this.cellE1.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellE4
            // 
            this.cellE4.AutoSize = false;
            this.cellE4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellE4.IsModified = false;
            this.cellE4.KeyUpDownIndex = 45;
            this.cellE4.Location = new System.Drawing.Point(768, 275);
            this.cellE4.Name = "cellE4";
            this.cellE4.ReadOnly = true;
            this.cellE4.Size = new System.Drawing.Size(107, 23);
            this.cellE4.TabIndex = 23;
            this.cellE4.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellE3
            // 
            this.cellE3.AutoSize = false;
            this.cellE3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellE3.IsModified = false;
            this.cellE3.KeyUpDownIndex = 44;
            this.cellE3.Location = new System.Drawing.Point(768, 252);
            this.cellE3.Name = "cellE3";
            this.cellE3.ReadOnly = true;
            this.cellE3.Size = new System.Drawing.Size(107, 23);
            this.cellE3.TabIndex = 2276;
            // 
            // cellE2
            // 
            this.cellE2.AutoSize = false;
            this.cellE2.Enabled = false;
            this.cellE2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellE2.IsModified = false;
            this.cellE2.KeyUpDownIndex = 43;
            this.cellE2.Location = new System.Drawing.Point(768, 229);
            this.cellE2.Name = "cellE2";
            this.cellE2.Size = new System.Drawing.Size(107, 23);
            this.cellE2.TabIndex = 17;
            this.cellE2.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellE7
            // 
            this.cellE7.AutoSize = false;
            this.cellE7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellE7.IsModified = false;
            this.cellE7.KeyUpDownIndex = 48;
            this.cellE7.Location = new System.Drawing.Point(768, 344);
            this.cellE7.Name = "cellE7";
            this.cellE7.ReadOnly = true;
            this.cellE7.Size = new System.Drawing.Size(107, 23);
            this.cellE7.TabIndex = 2280;
            // 
            // cellE6
            // 
            this.cellE6.AutoSize = false;
            this.cellE6.Enabled = false;
            this.cellE6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellE6.IsModified = false;
            this.cellE6.KeyUpDownIndex = 47;
            this.cellE6.Location = new System.Drawing.Point(768, 321);
            this.cellE6.Name = "cellE6";
            this.cellE6.Size = new System.Drawing.Size(107, 23);
            this.cellE6.TabIndex = 35;
            this.cellE6.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellE9
            // 
            this.cellE9.AutoSize = false;
            this.cellE9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellE9.IsModified = false;
            this.cellE9.KeyUpDownIndex = 50;
            this.cellE9.Location = new System.Drawing.Point(768, 390);
            this.cellE9.Name = "cellE9";
            this.cellE9.ReadOnly = true;
            this.cellE9.Size = new System.Drawing.Size(107, 23);
            this.cellE9.TabIndex = 2282;
            // 
            // cellE8
            // 
            this.cellE8.AutoSize = false;
            this.cellE8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellE8.IsModified = false;
            this.cellE8.KeyUpDownIndex = 49;
            this.cellE8.Location = new System.Drawing.Point(768, 367);
            this.cellE8.Name = "cellE8";
            this.cellE8.ReadOnly = true;
            this.cellE8.Size = new System.Drawing.Size(107, 23);
            this.cellE8.TabIndex = 2281;
            // 
            // cellE5
            // 
            this.cellE5.AutoSize = false;
            this.cellE5.Enabled = false;
            this.cellE5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellE5.IsModified = false;
            this.cellE5.KeyUpDownIndex = 46;
            this.cellE5.Location = new System.Drawing.Point(768, 298);
            this.cellE5.Name = "cellE5";
            this.cellE5.Size = new System.Drawing.Size(107, 23);
            this.cellE5.TabIndex = 29;
            this.cellE5.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellF0
            // 
            this.cellF0.AutoSize = false;
            this.cellF0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellF0.IsModified = false;
            this.cellF0.KeyUpDownIndex = 51;
            this.cellF0.Location = new System.Drawing.Point(875, 183);
            this.cellF0.Name = "cellF0";
            this.cellF0.ReadOnly = true;
            this.cellF0.Size = new System.Drawing.Size(107, 23);
            this.cellF0.TabIndex = 6;
            this.cellF0.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellF1
            // 
            this.cellF1.AutoSize = false;
            this.cellF1.Enabled = false;
            this.cellF1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellF1.IsModified = false;
            this.cellF1.KeyUpDownIndex = 52;
            this.cellF1.Location = new System.Drawing.Point(875, 206);
            this.cellF1.Name = "cellF1";
            this.cellF1.Size = new System.Drawing.Size(107, 23);
            this.cellF1.TabIndex = 12;
            this.cellF1.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellF4
            // 
            this.cellF4.AutoSize = false;
            this.cellF4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellF4.IsModified = false;
            this.cellF4.KeyUpDownIndex = 55;
            this.cellF4.Location = new System.Drawing.Point(875, 275);
            this.cellF4.Name = "cellF4";
            this.cellF4.ReadOnly = true;
            this.cellF4.Size = new System.Drawing.Size(107, 23);
            this.cellF4.TabIndex = 24;
            this.cellF4.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellF3
            // 
            this.cellF3.AutoSize = false;
            this.cellF3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellF3.IsModified = false;
            this.cellF3.KeyUpDownIndex = 54;
            this.cellF3.Location = new System.Drawing.Point(875, 252);
            this.cellF3.Name = "cellF3";
            this.cellF3.ReadOnly = true;
            this.cellF3.Size = new System.Drawing.Size(107, 23);
            this.cellF3.TabIndex = 2286;
            // 
            // cellF2
            // 
            this.cellF2.AutoSize = false;
            this.cellF2.Enabled = false;
            this.cellF2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellF2.IsModified = false;
            this.cellF2.KeyUpDownIndex = 53;
            this.cellF2.Location = new System.Drawing.Point(875, 229);
            this.cellF2.Name = "cellF2";
            this.cellF2.Size = new System.Drawing.Size(107, 23);
            this.cellF2.TabIndex = 18;
            this.cellF2.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellF7
            // 
            this.cellF7.AutoSize = false;
            this.cellF7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellF7.IsModified = false;
            this.cellF7.KeyUpDownIndex = 58;
            this.cellF7.Location = new System.Drawing.Point(875, 344);
            this.cellF7.Name = "cellF7";
            this.cellF7.ReadOnly = true;
            this.cellF7.Size = new System.Drawing.Size(107, 23);
            this.cellF7.TabIndex = 2290;
            // 
            // cellF6
            // 
            this.cellF6.AutoSize = false;
            this.cellF6.Enabled = false;
            this.cellF6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellF6.IsModified = false;
            this.cellF6.KeyUpDownIndex = 57;
            this.cellF6.Location = new System.Drawing.Point(875, 321);
            this.cellF6.Name = "cellF6";
            this.cellF6.Size = new System.Drawing.Size(107, 23);
            this.cellF6.TabIndex = 36;
            this.cellF6.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // cellF9
            // 
            this.cellF9.AutoSize = false;
            this.cellF9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellF9.IsModified = false;
            this.cellF9.KeyUpDownIndex = 60;
            this.cellF9.Location = new System.Drawing.Point(875, 390);
            this.cellF9.Name = "cellF9";
            this.cellF9.ReadOnly = true;
            this.cellF9.Size = new System.Drawing.Size(107, 23);
            this.cellF9.TabIndex = 2292;
            // 
            // cellF8
            // 
            this.cellF8.AutoSize = false;
            this.cellF8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellF8.IsModified = false;
            this.cellF8.KeyUpDownIndex = 59;
            this.cellF8.Location = new System.Drawing.Point(875, 367);
            this.cellF8.Name = "cellF8";
            this.cellF8.ReadOnly = true;
            this.cellF8.Size = new System.Drawing.Size(107, 23);
            this.cellF8.TabIndex = 2291;
            // 
            // cellF5
            // 
            this.cellF5.AutoSize = false;
            this.cellF5.Enabled = false;
            this.cellF5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellF5.IsModified = false;
            this.cellF5.KeyUpDownIndex = 56;
            this.cellF5.Location = new System.Drawing.Point(875, 298);
            this.cellF5.Name = "cellF5";
            this.cellF5.Size = new System.Drawing.Size(107, 23);
            this.cellF5.TabIndex = 30;
            this.cellF5.Validated += new System.EventHandler(this.cell_Validated);
            // 
            // UserControlQtysxfpXfsKce
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlQtysxfpXfsKce";
            this.Size = new System.Drawing.Size(1136, 504);
            this.Load += new System.EventHandler(this.UserControlQtysxfpXfsKce_Load);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Builds the DataFB630 part of the filing passed as sender. It writes a fresh DataHead
        /// with the form code, taxpayer name and today's date, then one data row per assigned
        /// column.
        /// </summary>
        public override void Save(object sender)
        {
            // Expects sender to be the filing object with a non-null Body; DataFB630 itself may be
            // missing and is created below.
            Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB sbbdata = sender as Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB;

            // An existing DataFB630 is kept, but its DataHead and DataRows are replaced below on
            // every save.
            if (sbbdata.Body.DataFB630 == null)
                sbbdata.Body.DataFB630 = new Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630();
            sbbdata.Body.DataFB630.DataHead = new Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataHead();
            sbbdata.Body.DataFB630.DataHead.FBDM = "FB065";
            sbbdata.Body.DataFB630.DataHead.NSRMC = NsrEnvironment.Nsrmc;
            sbbdata.Body.DataFB630.DataHead.SKSSQ = "";
            // The date is written as yyyyMMdd, for example 20240131.
            sbbdata.Body.DataFB630.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

            // Counts the columns whose row-1 cell is enabled and writable. LoadZenmetorControl
            // makes those cells writable only for the columns it assigns, filling them in order
            // from A, so the count equals the number of leading assigned columns.
            int rowCount = 0;
            if (this.cellA1.Enabled && !this.cellA1.ReadOnly)
                rowCount++;
            if (this.cellB1.Enabled && !this.cellB1.ReadOnly)
                rowCount++;
            if (this.cellC1.Enabled && !this.cellC1.ReadOnly)
                rowCount++;
            if (this.cellD1.Enabled && !this.cellD1.ReadOnly)
                rowCount++;
            if (this.cellE1.Enabled && !this.cellE1.ReadOnly)
                rowCount++;
            if (this.cellF1.Enabled && !this.cellF1.ReadOnly)
                rowCount++;
            // The array has exactly rowCount entries, which drops older rows and the six empty
            // slots LoadZenmetorData may have created. With no assigned column it is an empty
            // array.
            sbbdata.Body.DataFB630.DataRows = new Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataRowsFB630Row[rowCount];

            // Column A goes to index 0, B to 1, and so on. A column is written only when the count
            // reaches it.
            if (rowCount > 0)
            {
                sbbdata.Body.DataFB630.DataRows[0] = new Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataRowsFB630Row();
                // "cellA1".Substring(0, 5) is "cellA", the column prefix setValue expects.
                this.setValue(sbbdata.Body.DataFB630.DataRows[0], this.cellA1.Name.Substring(0, 5));
            }
            if (rowCount > 1)
            {
                sbbdata.Body.DataFB630.DataRows[1] = new Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataRowsFB630Row();
                this.setValue(sbbdata.Body.DataFB630.DataRows[1], this.cellB1.Name.Substring(0, 5));
            }
            if (rowCount > 2)
            {
                sbbdata.Body.DataFB630.DataRows[2] = new Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataRowsFB630Row();
                this.setValue(sbbdata.Body.DataFB630.DataRows[2], this.cellC1.Name.Substring(0, 5));
            }
            if (rowCount > 3)
            {
                sbbdata.Body.DataFB630.DataRows[3] = new Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataRowsFB630Row();
                this.setValue(sbbdata.Body.DataFB630.DataRows[3], this.cellD1.Name.Substring(0, 5));
            }
            if (rowCount > 4)
            {
                sbbdata.Body.DataFB630.DataRows[4] = new Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataRowsFB630Row();
                this.setValue(sbbdata.Body.DataFB630.DataRows[4], this.cellE1.Name.Substring(0, 5));
            }
            if (rowCount > 5)
            {
                sbbdata.Body.DataFB630.DataRows[5] = new Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataRowsFB630Row();
                this.setValue(sbbdata.Body.DataFB630.DataRows[5], this.cellF1.Name.Substring(0, 5));
            }
            // Clears the edit flags so the saved state counts as unmodified.
            this.Modified = false;
        }

        /// <summary>
        /// Prepares the grid for display: header texts, cell locking, column assignment from
        /// DJ_SZPM07.SZPM, opening balances from the stored file, then a full recompute. At the end
        /// it marks the control as loaded so user edits start raising change events.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // The base load runs first; everything below overrides cell states it may have set.
            base.LoadZenmetorControl();
            // Outside the filing folder every EditBox is disabled and locked. When filing, all are
            // enabled and the loops below decide which are writable and repaint their colors.
            this.SetDisabledMode(NsrEnvironment.CurFolder != FolderType.ZenmetorFolder);

            this.label5.Text = NsrEnvironment.Nsrmc;
            this.textBoxSwdjh.Text = NsrBasicInfor.Nsrsbh;
            this.dateTimePickerSssj1.Text = this.SSQS.ToString(@"yyyy年MM月dd日");
            this.dateTimePickerSssj2.Text = this.SSQZ.ToString(@"yyyy年MM月dd日");
            // While filing, the current date is shown. Otherwise the first eight characters of
            // Head.SBRQ must parse as yyyyMMdd, or ParseExact throws.
            if (NsrEnvironment.CurFolder == FolderType.ZenmetorFolder)
                label7.Text = NsrEnvironment.CurDate.ToString (@"yyyy年MM月dd日");
            else
                this.label7.Text = DateTime.ParseExact(this.zenmetorData.Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString(@"yyyy年MM月dd日");

            //运行时修改部分控件不允许输入
            for (int i = 0; i < 8; i++)
            {
                // Rows 0–2 and 4–7 of every column are locked and grayed. Row 3 is skipped and
                // rows 8 and 9 are beyond the loop; all three are already ReadOnly from the
                // designer.
                if (i == 3)
                {
                    continue;
                }
                (this.getControl("cellA" + i) as EditBox).ReadOnly = true;
                (this.getControl("cellA" + i) as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
                (this.getControl("cellB" + i) as EditBox).ReadOnly = true;
                (this.getControl("cellB" + i) as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
                (this.getControl("cellC" + i) as EditBox).ReadOnly = true;
                (this.getControl("cellC" + i) as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
                (this.getControl("cellD" + i) as EditBox).ReadOnly = true;
                (this.getControl("cellD" + i) as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
                (this.getControl("cellE" + i) as EditBox).ReadOnly = true;
                (this.getControl("cellE" + i) as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
                (this.getControl("cellF" + i) as EditBox).ReadOnly = true;
                (this.getControl("cellF" + i) as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
            }

            //本运行时，初始化可计算的控件
            int szpmIndex = 0;
            // Counts matching tax items; values 0 to 5 select columns A to F.
            int tagCount = 0;
            // Example: if SZPM entries 2, 5 and 9 are the only ones passing the filters, they fill
            // columns A, B and C. A seventh match still increments tagCount but fills no column.
            for (; szpmIndex < DJ_SZPM07.SZPM.Length; szpmIndex++)
            {
                // Entries are skipped when they belong to another tax kind, when isCpySzpm rejects
                // them, or when they are not valid for the period from SSQS to SSQZ.
                if (DJ_SZPM07.SZPM[szpmIndex].ZSXMDM != NsrEnvironment.SBSZDM)
                    continue;
                if (!UserControlQtysxfpXfs.Instance.isCpySzpm(DJ_SZPM07.SZPM[szpmIndex].ZSPMDM))
                    continue;
                if (!SbxmBase.ValidateSZPMSSQ(DJ_SZPM07.SZPM[szpmIndex], this.SSQS, this.SSQZ))
                    continue;
                // Column A takes the first match: its header gets the item name and code, and its
                // input cells get a writable state.
                if (tagCount == 0)
                {
                    this.labelAT.Text = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM_MC;
                    this.labelAT.Tag = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM;
                    // In the filing folder the input rows 0–2 and 4–6 become writable and white;
                    // elsewhere they stay ReadOnly and gray. Row 3 and rows 8–9 are computed and
                    // stay locked.
                    this.cellA0.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellA0.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellA1.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellA1.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellA2.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellA2.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellA4.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellA4.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellA5.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellA5.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellA6.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellA6.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    // The item's SL is shown times 100, so 0.3 appears as 30. The row-8 formula
                    // divides by 100 again, and setValue saves it divided back.
                    this.cellA7.Value = StaticLib.ToDecimal(DJ_SZPM07.SZPM[szpmIndex].SL) * 100;
                }

                // Same setup for column B with the second match; C to F below follow the same
                // pattern with the third to sixth.
                if (tagCount == 1)
                {
                    this.labelBT.Text = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM_MC;
                    this.labelBT.Tag = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM;
                    this.cellB0.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellB0.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellB1.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellB1.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellB2.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellB2.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellB4.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellB4.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellB5.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellB5.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellB6.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellB6.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellB7.Value = StaticLib.ToDecimal(DJ_SZPM07.SZPM[szpmIndex].SL) * 100;
                }

                if (tagCount == 2)
                {
                    this.labelCT.Text = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM_MC;
                    this.labelCT.Tag = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM;
                    this.cellC0.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellC0.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellC1.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellC1.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellC2.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellC2.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellC4.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellC4.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellC5.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellC5.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellC6.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellC6.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellC7.Value = StaticLib.ToDecimal(DJ_SZPM07.SZPM[szpmIndex].SL) * 100;
                }
                if (tagCount == 3)
                {
                    this.labelDT.Text = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM_MC;
                    this.labelDT.Tag = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM;
                    this.cellD0.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellD0.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellD1.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellD1.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellD2.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellD2.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellD4.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellD4.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellD5.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellD5.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellD6.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellD6.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellD7.Value = StaticLib.ToDecimal(DJ_SZPM07.SZPM[szpmIndex].SL) * 100;
                }
                if (tagCount == 4)
                {
                    this.labelET.Text = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM_MC;
                    this.labelET.Tag = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM;
                    this.cellE0.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellE0.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellE1.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellE1.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellE2.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellE2.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellE4.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellE4.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellE5.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellE5.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellE6.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellE6.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellE7.Value = StaticLib.ToDecimal(DJ_SZPM07.SZPM[szpmIndex].SL) * 100;
                }
                if (tagCount == 5)
                {
                    this.labelFT.Text = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM_MC;
                    this.labelFT.Tag = DJ_SZPM07.SZPM[szpmIndex].ZSPMDM;
                    this.cellF0.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellF0.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellF1.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellF1.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellF2.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellF2.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellF4.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellF4.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellF5.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellF5.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellF6.ReadOnly = NsrEnvironment.CurFolder != FolderType.ZenmetorFolder;
                    this.cellF6.BackColor = NsrEnvironment.CurFolder == FolderType.ZenmetorFolder ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                    this.cellF7.Value = StaticLib.ToDecimal(DJ_SZPM07.SZPM[szpmIndex].SL) * 100;
                }
                // Incremented only after an item passes all three filters, so skipped entries
                // never consume a column.
                tagCount++;
            }

            //本运行时显示历史信息
            if (this.Hd_XfsFb != null && this.Hd_XfsFb.SSQ.Substring(0, 6) == this.SSQZ.ToString("yyyyMM"))
            {
                // Runs only when the stored file exists and the first six characters of its SSQ
                // equal the period end as yyyyMM, for example "202403" for an end date in March
                // 2024.
                for (int k = 0; k < this.Hd_XfsFb.XFSFBSJ.Length; k++)
                {
                    // A record is used only when LB equals "5" and its item code equals the
                    // column's Tag. A column without a Tag is skipped. If several records match
                    // one column, the last one wins.
                    if (this.labelAT.Tag != null && this.Hd_XfsFb.XFSFBSJ[k].ZSPMDM == this.labelAT.Tag.ToString() && this.Hd_XfsFb.XFSFBSJ[k].LB == "5")
                    {
                        // After a saved filing was loaded, the cell keeps its value. Otherwise row
                        // 0 takes QCKCYNSE and row 4 takes QCKCMJ from the record.
                        this.cellA0.Value = IsZenmetorFileLoad ? cellA0.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCYNSE);
                        this.cellA4.Value = IsZenmetorFileLoad ? cellA4.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCMJ);
                    }
                    if (this.labelBT.Tag != null && this.Hd_XfsFb.XFSFBSJ[k].ZSPMDM == this.labelBT.Tag.ToString() && this.Hd_XfsFb.XFSFBSJ[k].LB == "5")
                    {
                        this.cellB0.Value = IsZenmetorFileLoad ? cellB0.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCYNSE);
                        this.cellB4.Value = IsZenmetorFileLoad ? cellB4.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCMJ);
                    }
                    if (this.labelCT.Tag != null && this.Hd_XfsFb.XFSFBSJ[k].ZSPMDM == this.labelCT.Tag.ToString() && this.Hd_XfsFb.XFSFBSJ[k].LB == "5")
                    {
                        this.cellC0.Value = IsZenmetorFileLoad ? cellC0.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCYNSE);
                        this.cellC4.Value = IsZenmetorFileLoad ? cellC4.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCMJ);
                    }
                    if (this.labelDT.Tag != null && this.Hd_XfsFb.XFSFBSJ[k].ZSPMDM == this.labelDT.Tag.ToString() && this.Hd_XfsFb.XFSFBSJ[k].LB == "5")
                    {
                        this.cellD0.Value = IsZenmetorFileLoad ? cellD0.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCYNSE);
                        this.cellD4.Value = IsZenmetorFileLoad ? cellD4.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCMJ);
                    }
                    if (this.labelET.Tag != null && this.Hd_XfsFb.XFSFBSJ[k].ZSPMDM == this.labelET.Tag.ToString() && this.Hd_XfsFb.XFSFBSJ[k].LB == "5")
                    {
                        this.cellE0.Value = IsZenmetorFileLoad ? cellE0.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCYNSE);
                        this.cellE4.Value = IsZenmetorFileLoad ? cellE4.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCMJ);
                    }
                    if (this.labelFT.Tag != null && this.Hd_XfsFb.XFSFBSJ[k].ZSPMDM == this.labelFT.Tag.ToString() && this.Hd_XfsFb.XFSFBSJ[k].LB == "5")
                    {
                        this.cellF0.Value = IsZenmetorFileLoad ? cellF0.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCYNSE);
                        this.cellF4.Value = IsZenmetorFileLoad ? cellF4.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[k].QCKCMJ);
                    }
                }
            }

            //根据基本信息重新计算控件的值
            this.cellA3.Value = this.cellA0.Value + this.cellA1.Value - this.cellA2.Value;
            // Row 3 = row 0 + row 1 − row 2 for each column, including column A on the line above.
            // Example: 1000 + 500 − 300 = 1200.
            this.cellB3.Value = this.cellB0.Value + this.cellB1.Value - this.cellB2.Value;
            this.cellC3.Value = this.cellC0.Value + this.cellC1.Value - this.cellC2.Value;
            this.cellD3.Value = this.cellD0.Value + this.cellD1.Value - this.cellD2.Value;
            this.cellE3.Value = this.cellE0.Value + this.cellE1.Value - this.cellE2.Value;
            this.cellF3.Value = this.cellF0.Value + this.cellF1.Value - this.cellF2.Value;

            // Row 8 = rate × (row 4 + row 5 − row 6) / 100. Example: rate 30 with 10000 + 5000 −
            // 3000 gives 30 × 12000 / 100 = 3600.
            this.cellA8.Value = this.cellA7.Value * (this.cellA4.Value + this.cellA5.Value - this.cellA6.Value) / 100;
            this.cellB8.Value = this.cellB7.Value * (this.cellB4.Value + this.cellB5.Value - this.cellB6.Value) / 100;
            this.cellC8.Value = this.cellC7.Value * (this.cellC4.Value + this.cellC5.Value - this.cellC6.Value) / 100;
            this.cellD8.Value = this.cellD7.Value * (this.cellD4.Value + this.cellD5.Value - this.cellD6.Value) / 100;
            this.cellE8.Value = this.cellE7.Value * (this.cellE4.Value + this.cellE5.Value - this.cellE6.Value) / 100;
            this.cellF8.Value = this.cellF7.Value * (this.cellF4.Value + this.cellF5.Value - this.cellF6.Value) / 100;

            // Row 9 adds the two deductions per column. With the examples above: 1200 + 3600 =
            // 4800.
            this.cellA9.Value = this.cellA3.Value + this.cellA8.Value;
            this.cellB9.Value = this.cellB3.Value + this.cellB8.Value;
            this.cellC9.Value = this.cellC3.Value + this.cellC8.Value;
            this.cellD9.Value = this.cellD3.Value + this.cellD8.Value;
            this.cellE9.Value = this.cellE3.Value + this.cellE8.Value;
            this.cellF9.Value = this.cellF3.Value + this.cellF8.Value;

            // H1 and H2 total rows 3 and 8 across all six columns. Unassigned columns hold zero
            // after ClearAllData, so they add nothing.
            this.cellH1.Value = this.cellA3.Value + this.cellB3.Value + this.cellC3.Value + this.cellD3.Value + this.cellE3.Value + this.cellF3.Value;
            this.cellH2.Value = this.cellA8.Value + this.cellB8.Value + this.cellC8.Value + this.cellD8.Value + this.cellE8.Value + this.cellF8.Value;
            this.cellH3.Value = this.cellH1.Value + this.cellH2.Value;
            // Hands the grand total to the shared UserControlQtysxfpXfs instance; every path that
            // recomputes H3 ends with this call.
            UserControlQtysxfpXfs.Instance.setBQZKE(this.cellH3.Value);
            // Clears the edit flags so the values just loaded and computed do not count as user
            // edits.
            this.Modified = false;
            // From here on, TextChanged on a writable cell raises the change event.
            ZenmetorControlLoaded = true;
        }

        /// <summary>
        /// Resets the grid and, when a saved filing exists, copies its values into the cells. In
        /// the filing folder it then makes sure the filing object and its nested parts exist, so
        /// later code can write into them.
        /// </summary>
        public override void LoadZenmetorData()
        {
            // Turned off first so the value changes below do not fire TrigZenmetorChangedEvent.
            // LoadZenmetorControl turns it back on.
            ZenmetorControlLoaded = false;
            // Zeroes every cell, including the rate row, before any data is copied in.
            this.ClearAllData();
            if (zenmetorData != null)
            {
                this.LoadZenmetorFile();
            }
            else
            {
                // With no saved record, LoadZenmetorControl takes opening balances from prior-period
                // data instead of keeping cell values.
                IsZenmetorFileLoad = false;
            }
            // Only the filing folder builds missing parts. In other folders a null filing stays
            // null.
            if (NsrEnvironment.CurFolder == FolderType.ZenmetorFolder)
            {
                if (zenmetorData == null)
                    this.ZenmetorData = new Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB();
                if (zenmetorData.Head == null)
                    zenmetorData.Head = new Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSBHead();
                if (zenmetorData.Body == null)
                    zenmetorData.Body = new Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSBBody();
                if (zenmetorData.Body.DataHead == null)
                    zenmetorData.Body.DataHead = new Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataHead();
                if (zenmetorData.Body.DataFB630 == null)
                {
                    zenmetorData.Body.DataFB630 = new Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630();
                    zenmetorData.Body.DataFB630.DataHead = new Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataHead();
                    // Six empty slots, one per column. They stay null until Save replaces the
                    // array.
                    zenmetorData.Body.DataFB630.DataRows = new Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataRowsFB630Row[6];
                }
            }
        }

        /// <summary>
        /// Copies the saved head into the header labels and up to six saved rows into columns A–F,
        /// then recomputes all derived cells from the loaded inputs.
        /// </summary>
        private void LoadZenmetorFile()
        {
            //申报主表
            if (zenmetorData != null && zenmetorData.Head != null)
            {
                // A null name or identifier in the head keeps the text the label already had.
                this.label5.Text = zenmetorData.Head.NSRMC == null ? label5.Text : zenmetorData.Head.NSRMC;
                this.textBoxSwdjh.Text = zenmetorData.Head.NSRSBH == null ? textBoxSwdjh.Text : zenmetorData.Head.NSRSBH;
                // The period dates are copied as stored, without reformatting; LoadZenmetorControl
                // may later overwrite them in its own format.
                this.dateTimePickerSssj1.Text = zenmetorData.Head.SSQS;
                this.dateTimePickerSssj2.Text = zenmetorData.Head.SSQZ;
            }
            //申报业务表
            if (zenmetorData != null && zenmetorData.Body != null && zenmetorData.Body.DataFB630 != null && zenmetorData.Body.DataFB630.DataRows != null)
            {
                // The row index, not the item code, picks the column: row 0 goes to A, row 1 to B,
                // and so on.
                for (int rowIndex = 0; rowIndex < zenmetorData.Body.DataFB630.DataRows.Length; rowIndex++)
                {
                    // Rows past the sixth have no column and are ignored.
                    if (rowIndex >= 6)
                        break;
                    // In the old folder every saved row is shown as stored, whether or not its
                    // item is still valid.
                    if (NsrEnvironment.CurFolder == FolderType.OldFolder)
                    {
                        if (rowIndex == 0)
                            this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellA1.Name.Substring(0, 5));
                        else if (rowIndex == 1)
                            this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellB1.Name.Substring(0, 5));
                        else if (rowIndex == 2)
                            this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellC1.Name.Substring(0, 5));
                        else if (rowIndex == 3)
                            this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellD1.Name.Substring(0, 5));
                        else if (rowIndex == 4)
                            this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellE1.Name.Substring(0, 5));
                        else if (rowIndex == 5)
                            this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellF1.Name.Substring(0, 5));
                    }
                    else
                    {
                        //征期修改时，如果征收品目已经不可用，则数据敬而不闻
                        if (UserControlQtysxfpXfs.Instance.isCpySzpm(zenmetorData.Body.DataFB630.DataRows[rowIndex].ZSPMDM))
                        {
                            // A row whose item fails isCpySzpm leaves its column at zero, and
                            // later rows still go to the columns of their own index.
                            if (rowIndex == 0)
                                this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellA1.Name.Substring(0, 5));
                            else if (rowIndex == 1)
                                this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellB1.Name.Substring(0, 5));
                            else if (rowIndex == 2)
                                this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellC1.Name.Substring(0, 5));
                            else if (rowIndex == 3)
                                this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellD1.Name.Substring(0, 5));
                            else if (rowIndex == 4)
                                this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellE1.Name.Substring(0, 5));
                            else if (rowIndex == 5)
                                this.getValue(zenmetorData.Body.DataFB630.DataRows[rowIndex], this.cellF1.Name.Substring(0, 5));
                        }
                    }
                }
            }

            // getValue also filled rows 3 and 8 from the saved strings. These lines replace them,
            // and rows 9 and H, with values recomputed from the inputs.
            this.cellA3.Value = this.cellA0.Value + this.cellA1.Value - this.cellA2.Value;
            this.cellB3.Value = this.cellB0.Value + this.cellB1.Value - this.cellB2.Value;
            this.cellC3.Value = this.cellC0.Value + this.cellC1.Value - this.cellC2.Value;
            this.cellD3.Value = this.cellD0.Value + this.cellD1.Value - this.cellD2.Value;
            this.cellE3.Value = this.cellE0.Value + this.cellE1.Value - this.cellE2.Value;
            this.cellF3.Value = this.cellF0.Value + this.cellF1.Value - this.cellF2.Value;
            this.cellA8.Value = this.cellA7.Value * (this.cellA4.Value + this.cellA5.Value - this.cellA6.Value) / 100;
            this.cellB8.Value = this.cellB7.Value * (this.cellB4.Value + this.cellB5.Value - this.cellB6.Value) / 100;
            this.cellC8.Value = this.cellC7.Value * (this.cellC4.Value + this.cellC5.Value - this.cellC6.Value) / 100;
            this.cellD8.Value = this.cellD7.Value * (this.cellD4.Value + this.cellD5.Value - this.cellD6.Value) / 100;
            this.cellE8.Value = this.cellE7.Value * (this.cellE4.Value + this.cellE5.Value - this.cellE6.Value) / 100;
            this.cellF8.Value = this.cellF7.Value * (this.cellF4.Value + this.cellF5.Value - this.cellF6.Value) / 100;
            this.cellA9.Value = this.cellA3.Value + this.cellA8.Value;
            this.cellB9.Value = this.cellB3.Value + this.cellB8.Value;
            this.cellC9.Value = this.cellC3.Value + this.cellC8.Value;
            this.cellD9.Value = this.cellD3.Value + this.cellD8.Value;
            this.cellE9.Value = this.cellE3.Value + this.cellE8.Value;
            this.cellF9.Value = this.cellF3.Value + this.cellF8.Value;
            this.cellH1.Value = this.cellA3.Value + this.cellB3.Value + this.cellC3.Value + this.cellD3.Value + this.cellE3.Value + this.cellF3.Value;
            this.cellH2.Value = this.cellA8.Value + this.cellB8.Value + this.cellC8.Value + this.cellD8.Value + this.cellE8.Value + this.cellF8.Value;
            this.cellH3.Value = this.cellH1.Value + this.cellH2.Value;
            UserControlQtysxfpXfs.Instance.setBQZKE(this.cellH3.Value);

            // Marks the cell values as coming from the saved filing, so LoadZenmetorControl keeps them
            // instead of the prior-period opening balances.
            IsZenmetorFileLoad = true;
        }

        /// <summary>
        /// Applies the configured image and color when the control loads: the panel and every
        /// control whose name starts with "label" get colGround.
        /// </summary>
        private void UserControlQtysxfpXfsKce_Load(object sender, EventArgs e)
        {
            if (this.imgGround != null)
                this.BackgroundImage = imgGround;
            this.panelContent.BackColor = colGround;
            // Indexes rather than enumerates the collection, and matches on name prefix, so
            // labelhead and labelAT to labelFT are recolored too.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                if (this.panelContent.Controls[i].Name.ToString().StartsWith("label"))
                    this.panelContent.Controls[i].BackColor = colGround;
            }
        }

        /// <summary>
        /// Runs when a cell that has the handler is validated; the designer attaches it to rows 0–2
        /// and 4–6 of every column.
        /// </summary>
        private void cell_Validated(object sender, EventArgs e)
        {
            // The handler is only attached to EditBox cells, so the cast is expected to succeed.
            EditBox cell = sender as EditBox;
            // Only the derived cell of the edited group is rebuilt. An edit to cellC1 updates
            // cellC3; an edit to cellC5 updates cellC8.
            if (cell.Name == "cellA0" || cell.Name == "cellA1" || cell.Name == "cellA2")
                this.cellA3.Value = this.cellA0.Value + this.cellA1.Value - this.cellA2.Value;
            if (cell.Name == "cellB0" || cell.Name == "cellB1" || cell.Name == "cellB2")
                this.cellB3.Value = this.cellB0.Value + this.cellB1.Value - this.cellB2.Value;
            if (cell.Name == "cellC0" || cell.Name == "cellC1" || cell.Name == "cellC2")
                this.cellC3.Value = this.cellC0.Value + this.cellC1.Value - this.cellC2.Value;
            if (cell.Name == "cellD0" || cell.Name == "cellD1" || cell.Name == "cellD2")
                this.cellD3.Value = this.cellD0.Value + this.cellD1.Value - this.cellD2.Value;
            if (cell.Name == "cellE0" || cell.Name == "cellE1" || cell.Name == "cellE2")
                this.cellE3.Value = this.cellE0.Value + this.cellE1.Value - this.cellE2.Value;
            if (cell.Name == "cellF0" || cell.Name == "cellF1" || cell.Name == "cellF2")
                this.cellF3.Value = this.cellF0.Value + this.cellF1.Value - this.cellF2.Value;
            if (cell.Name == "cellA4" || cell.Name == "cellA5" || cell.Name == "cellA6")
                this.cellA8.Value = this.cellA7.Value * (this.cellA4.Value + this.cellA5.Value - this.cellA6.Value) / 100;
            if (cell.Name == "cellB4" || cell.Name == "cellB5" || cell.Name == "cellB6")
                this.cellB8.Value = this.cellB7.Value * (this.cellB4.Value + this.cellB5.Value - this.cellB6.Value) / 100;
            if (cell.Name == "cellC4" || cell.Name == "cellC5" || cell.Name == "cellC6")
                this.cellC8.Value = this.cellC7.Value * (this.cellC4.Value + this.cellC5.Value - this.cellC6.Value) / 100;
            if (cell.Name == "cellD4" || cell.Name == "cellD5" || cell.Name == "cellD6")
                this.cellD8.Value = this.cellD7.Value * (this.cellD4.Value + this.cellD5.Value - this.cellD6.Value) / 100;
            if (cell.Name == "cellE4" || cell.Name == "cellE5" || cell.Name == "cellE6")
                this.cellE8.Value = this.cellE7.Value * (this.cellE4.Value + this.cellE5.Value - this.cellE6.Value) / 100;
            if (cell.Name == "cellF4" || cell.Name == "cellF5" || cell.Name == "cellF6")
                this.cellF8.Value = this.cellF7.Value * (this.cellF4.Value + this.cellF5.Value - this.cellF6.Value) / 100;
            // Row 9 and the H totals are rebuilt for all columns each time, whichever group
            // changed.
            this.cellA9.Value = this.cellA3.Value + this.cellA8.Value;
            this.cellB9.Value = this.cellB3.Value + this.cellB8.Value;
            this.cellC9.Value = this.cellC3.Value + this.cellC8.Value;
            this.cellD9.Value = this.cellD3.Value + this.cellD8.Value;
            this.cellE9.Value = this.cellE3.Value + this.cellE8.Value;
            this.cellF9.Value = this.cellF3.Value + this.cellF8.Value;
            this.cellH1.Value = this.cellA3.Value + this.cellB3.Value + this.cellC3.Value + this.cellD3.Value + this.cellE3.Value + this.cellF3.Value;
            this.cellH2.Value = this.cellA8.Value + this.cellB8.Value + this.cellC8.Value + this.cellD8.Value + this.cellE8.Value + this.cellF8.Value;
            this.cellH3.Value = this.cellH1.Value + this.cellH2.Value;
            UserControlQtysxfpXfs.Instance.setBQZKE(this.cellH3.Value);
        }

        /// <summary>
        /// Zeroes every EditBox, including the rate row, and blanks the text of the six column
        /// headers. Their Tag values are left as they were.
        /// </summary>
        private void ClearAllData()
        {
            foreach (Control ctrl in this.panelContent.Controls)
            {
                if (ctrl is EditBox)
                    (ctrl as EditBox).Value = 0;
                if (ctrl is Label)
                {
                    if (ctrl.Name == "labelAT" || ctrl.Name == "labelBT" || ctrl.Name == "labelCT" || ctrl.Name == "labelDT" || ctrl.Name == "labelET" || ctrl.Name == "labelFT")
                        ctrl.Text = "";
                }
            }
        }

        /// <summary>
        /// Formats an amount for the filing. Zero becomes "0"; other values get two decimals, for
        /// example 1234.5 becomes "1234.50" and 0.3 becomes "0.30".
        /// </summary>
        public string ResultForSave(Decimal num)
        {
            return num == 0 ? "0" : num.ToString("###0.#0");
        }

        /// <summary>
        /// Switches the whole grid between locked and editable and recolors the five header labels
        /// that show taxpayer and period data.
        /// </summary>
        public void SetDisabledMode(bool disable)
        {
            // Locked mode disables every EditBox, marks it ReadOnly and paints it gray. The header
            // values turn black.
            if (disable)
            {
                foreach (Control ctrl in this.panelContent.Controls)
                {
                    if (ctrl is EditBox)
                    {
                        (ctrl as EditBox).Enabled = false;
                        (ctrl as EditBox).ReadOnly = true;
                        (ctrl as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
                    }
                    if (ctrl is Label)
                    {
                        if (ctrl.Name == "dateTimePickerSssj1" || ctrl.Name == "dateTimePickerSssj2" || ctrl.Name == "label5" || ctrl.Name == "textBoxSwdjh" || ctrl.Name == "label7")
                            (ctrl as Label).ForeColor = Color.Black;
                    }
                }
            }
            else
            {
                // Enabling does not change ReadOnly, so which cells are writable still comes from
                // the designer and from LoadZenmetorControl. Writable cells get white, with
                // ActiveTextBoxBackColor while focused.
                foreach (Control ctrl in this.panelContent.Controls)
                {
                    if (ctrl is EditBox)
                    {
                        EditBox edit = (EditBox)ctrl;
                        edit.Enabled = true;
                        if (edit.ReadOnly)
                            edit.BackColor = SbxmBase.InActiveTextBoxBackColor;
                        else
                        {
                            edit.BackColor = Color.White;
                            edit.EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
                        }
                    }
                    if (ctrl is Label)
                    {
                        // In editable mode the header values use the shared title color instead of
                        // black.
                        if (ctrl.Name == "dateTimePickerSssj1" || ctrl.Name == "dateTimePickerSssj2" || ctrl.Name == "label5" || ctrl.Name == "textBoxSwdjh" || ctrl.Name == "label7")
                            (ctrl as Label).ForeColor = SbxmBase.TitleForColor;
                    }
                }
            }
        }

        /// <summary>
        /// Copies one column into a data row. Example: with cellName "cellB", the header is
        /// "labelBT" and the cells are "cellB0" to "cellB8"; row 9 is not saved.
        /// </summary>
        private void setValue(Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataRowsFB630Row dataRow, String cellName)
        {
            // Tag must be set, which happens only for columns assigned in LoadZenmetorControl or
            // loaded by getValue. Substring(4, 1) takes the column letter.
            dataRow.ZSPMDM = this.getControl("label" + cellName.Substring(4, 1) + "T").Tag.ToString();
            dataRow.ZSPMMC = this.getControl("label" + cellName.Substring(4, 1) + "T").Text;
            dataRow.QCKCYNE = ResultForSave((this.getControl(cellName + "0") as EditBox).Value);
            dataRow.DQSHYNE = ResultForSave((this.getControl(cellName + "1") as EditBox).Value);
            dataRow.QMKCYNE = ResultForSave((this.getControl(cellName + "2") as EditBox).Value);
            dataRow.DQZYKCWTJGYNE = ResultForSave((this.getControl(cellName + "3") as EditBox).Value);
            dataRow.QCKCMJ = ResultForSave((this.getControl(cellName + "4") as EditBox).Value);
            dataRow.DQGJMJ = ResultForSave((this.getControl(cellName + "5") as EditBox).Value);
            dataRow.QMKCMJ = ResultForSave((this.getControl(cellName + "6") as EditBox).Value);
            // The cell shows the rate times 100, so it is divided back: 30 is saved as "0.30".
            dataRow.WGSL = ResultForSave(((this.getControl(cellName + "7") as EditBox).Value) / 100);
            dataRow.DQZYKCWGYNSE = ResultForSave((this.getControl(cellName + "8") as EditBox).Value);
        }

        /// <summary>
        /// Copies a data row into one column, the reverse of setValue. Rows 3 and 8 are filled from
        /// the stored strings but are recomputed by the caller.
        /// </summary>
        private void getValue(Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSBBodyDataFB630DataRowsFB630Row dataRow, String cellName)
        {
            // Restores the item code into the header's Tag, so Save can read it back for this
            // column.
            this.getControl("label" + cellName.Substring(4, 1) + "T").Tag = dataRow.ZSPMDM;
            this.getControl("label" + cellName.Substring(4, 1) + "T").Text = dataRow.ZSPMMC;
            (this.getControl(cellName + "0") as EditBox).Value = StaticLib.ToDecimal(dataRow.QCKCYNE);
            (this.getControl(cellName + "1") as EditBox).Value = StaticLib.ToDecimal(dataRow.DQSHYNE);
            (this.getControl(cellName + "2") as EditBox).Value = StaticLib.ToDecimal(dataRow.QMKCYNE);
            (this.getControl(cellName + "3") as EditBox).Value = StaticLib.ToDecimal(dataRow.DQZYKCWTJGYNE);
            (this.getControl(cellName + "4") as EditBox).Value = StaticLib.ToDecimal(dataRow.QCKCMJ);
            (this.getControl(cellName + "5") as EditBox).Value = StaticLib.ToDecimal(dataRow.DQGJMJ);
            (this.getControl(cellName + "6") as EditBox).Value = StaticLib.ToDecimal(dataRow.QMKCMJ);
            (this.getControl(cellName + "7") as EditBox).Value = (StaticLib.ToDecimal(dataRow.WGSL)) * 100;
            (this.getControl(cellName + "8") as EditBox).Value = StaticLib.ToDecimal(dataRow.DQZYKCWGYNSE);
        }

        /// <summary>
        /// Linear search of panelContent by exact Name. It returns null when no control matches;
        /// callers cast with "as" and dereference the result, so an unknown name throws there.
        /// </summary>
        private Control getControl(string controlname)
        {
            foreach (Control ctrl in this.panelContent.Controls)
            {
                if (ctrl.Name.Equals(controlname))
                    return ctrl;
            }
            return null;
        }

        #region Table 键下一行
        /// <summary>
        /// 按向上或向下键来调整行
        /// 
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        void dealKeys(Message msg, Keys keyData)
        {
            // Enter is turned into a Tab press, so it moves focus in tab order instead of between
            // rows.
            if (keyData.Equals(Keys.Enter))
            {
                SendKeys.Send("{TAB}");
                return;
            }
            // When the focused control has no Name, its parent is used instead, so a focused inner
            // part still maps to the named control.
            Control iCtrl = this.ActiveControl;
            if (iCtrl.Name.Equals(""))
                iCtrl = iCtrl.Parent;
            if (iCtrl == null)
                return;
            string isCtrl = iCtrl.Name;
            // Example: in cellB4, Up parses 4 from Substring(5), builds "cellB3" and focuses it.
            // Down from cellB9 builds "cellB10", which does not exist, so focus stays. Controls
            // whose names lack "cell" are ignored.
            if (isCtrl.IndexOf("cell") >= 0)
            {
                //根据“cell”后面的数字来计算上一个或者下一个控件。
                int icount = int.Parse(isCtrl.Substring(5));
                if (keyData.Equals(Keys.Up))
                    icount = icount - 1;
                else if (keyData.Equals(Keys.Down))
                    icount = icount + 1;
                string newCtrl = isCtrl.Substring(0, 5) + icount.ToString();
                Control selCtrl = this.getControl(newCtrl);
                if (selCtrl != null)
                    selCtrl.Focus();
            }
        }

        /// <summary>
        /// 处理快键
        /// Action 上一个，下一个，Enter 到下一个文本
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Intercepts Up, Down and Enter before the focused cell sees them.
            if (keyData.Equals(Keys.Down) || keyData.Equals(Keys.Up) ||
                keyData.Equals(Keys.Enter))
            {
                dealKeys(msg, keyData);
                // Returning true marks the key as handled, so neither the base class nor the cell
                // processes it again.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region -------------------CA签名--------------------

        /// <summary>
        /// Tells the base signature code where to show the signature text.
        /// </summary>
        protected override Label caLabel
        {
            get
            {
                return this.labelCASignContent;
            }
        }
        /// <summary>
        /// Fixed position the base class reads for the signature element.
        /// </summary>
        public override Point CALocation
        {
            get
            {
                return new Point(10, 2);
            }
        }

        /// <summary>
        /// The same code is written to DataFB630.DataHead.FBDM in Save and selects this form's
        /// entry in CASign.BDList.
        /// </summary>
        protected override string XSLKey
        {
            get
            {
                return "FB065";
            }
        }


        /// <summary>
        /// Finds this form's signature entry in the loaded filing.
        /// </summary>
        protected override Bravotix.Qyd.Data.CASignItem ZenmetorCASignItem
        {
            get
            {
                // The filing must be the expected type and carry a non-empty BDList; otherwise
                // there is no entry.
                if (this.ZenmetorData is Data.Zenmetor07.SB063.XfsqtxfpSB
                    && (this.ZenmetorData as Data.Zenmetor07.SB063.XfsqtxfpSB).CASign != null
                    && (this.ZenmetorData as Data.Zenmetor07.SB063.XfsqtxfpSB).CASign.BDList != null
                    && (this.ZenmetorData as Data.Zenmetor07.SB063.XfsqtxfpSB).CASign.BDList.Length > 0)
                {
                    // Returns the first entry whose BDID equals XSLKey, or null when none matches.
                    foreach (Bravotix.Qyd.Data.CASignItem aS in (this.ZenmetorData as Data.Zenmetor07.SB063.XfsqtxfpSB).CASign.BDList)
                    {
                        if (aS.BDID == this.XSLKey)
                            return aS;
                    }
                    return null;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Control the base signature code uses as its refresh target.
        /// </summary>
        protected override Control caRefreshControl
        {
            get
            {
                return label1;
            }
        }
        #endregion


        /// <summary>
        /// Reports user edits to the surrounding form through TrigZenmetorChangedEvent.
        /// </summary>
        private void UserControlQtysxfpXfsKce_TextChanged(object sender, EventArgs e)
        {
            // Changes made while loading are filtered out by ZenmetorControlLoaded, and changes to
            // ReadOnly cells by the second test, so computed values never raise the event.
            if (this.ZenmetorControlLoaded && !((sender as TextBoxBase).ReadOnly))
                this.TrigZenmetorChangedEvent();
        }

        #region 单实例
        /// <summary>
        /// Shared copy behind Instance. The public constructor still allows separate instances that
        /// are not this one.
        /// </summary>
        private static UserControlQtysxfpXfsKce instance = null;
        public static UserControlQtysxfpXfsKce Instance
        {
            get
            {
                // Created on first access and reused afterwards; nothing in this class clears it.
                if (instance == null)
                    instance = new UserControlQtysxfpXfsKce();
                return instance;
            }
        }
        #endregion
    }
}
