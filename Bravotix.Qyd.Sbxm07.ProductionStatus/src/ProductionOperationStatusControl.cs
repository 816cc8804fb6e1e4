/*
 * Shows a six-by-six grid of quantity and amount cells for up to six taxable items and copies it
 * to and from the FB070 part of an XfsqtxfpSB declaration. LoadZenmetorData clears the grid, fills
 * it from the loaded data and, in the draft folder, makes sure the FB070 objects exist.
 * LoadZenmetorControl then fills the header labels and picks up to six items from DJ_SZPM07.SZPM,
 * tagging column headers A to F and unlocking their cells. Save reads the tagged columns back into
 * FB070 rows in January and drops FB070 in every other month. A shared Modified flag, cell range
 * checks, Up/Down/Enter navigation and signature display hooks for the base class support editing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB063;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.ProductionStatus
{
    /// <summary>
    /// 生产经营情况表
    /// </summary>
    public class ProductionOperationStatusControl : UserControlSBXMBase
    {
        private Label label7;
        private Label label8;
        private Label label5;
        private Label label6;
        private Label dateTimePickerSssj1;
        private Label dateTimePickerSssj2;
        private Label label2;
        private Label label1;
        private Label textBoxSwdjh;
        private Label label10;
        private Label label3;
        private Label labelhead;
        private Bravotix.Qyd.WinControls.TopLeftLabel label11;
        private Label label9;
        private Label label13;
        private Label label14;
        private Label label16;
        private Label label17;
        private Label label29;
        private Label labelF;
        private Label labelC;
        private Label labelA;
        private Label labelB;
        private Label labelD;
        private Label labelE;
        private Bravotix.Qyd.Forms.EditBox editBoxC0;
        private Bravotix.Qyd.Forms.EditBox editBoxC1;
        private Bravotix.Qyd.Forms.EditBox editBoxC2;
        private Bravotix.Qyd.Forms.EditBox editBoxC3;
        private Bravotix.Qyd.Forms.EditBox editBoxF2;
        private Bravotix.Qyd.Forms.EditBox editBoxF1;
        private Bravotix.Qyd.Forms.EditBox editBoxF0;
        private Bravotix.Qyd.Forms.EditBox editBoxF3;
        private Bravotix.Qyd.Forms.EditBox editBoxC4;
        private Bravotix.Qyd.Forms.EditBox editBoxC5;
        private Bravotix.Qyd.Forms.EditBox editBoxA5;
        private Bravotix.Qyd.Forms.EditBox editBoxA4;
        private Bravotix.Qyd.Forms.EditBox editBoxA3;
        private Bravotix.Qyd.Forms.EditBox editBoxA2;
        private Bravotix.Qyd.Forms.EditBox editBoxA1;
        private Bravotix.Qyd.Forms.EditBox editBoxA0;
        private Bravotix.Qyd.Forms.EditBox editBoxB5;
        private Bravotix.Qyd.Forms.EditBox editBoxB4;
        private Bravotix.Qyd.Forms.EditBox editBoxB3;
        private Bravotix.Qyd.Forms.EditBox editBoxB2;
        private Bravotix.Qyd.Forms.EditBox editBoxB1;
        private Bravotix.Qyd.Forms.EditBox editBoxB0;
        private Bravotix.Qyd.Forms.EditBox editBoxD5;
        private Bravotix.Qyd.Forms.EditBox editBoxD4;
        private Bravotix.Qyd.Forms.EditBox editBoxD3;
        private Bravotix.Qyd.Forms.EditBox editBoxD2;
        private Bravotix.Qyd.Forms.EditBox editBoxD1;
        private Bravotix.Qyd.Forms.EditBox editBoxD0;
        private Bravotix.Qyd.Forms.EditBox editBoxE5;
        private Bravotix.Qyd.Forms.EditBox editBoxE4;
        private Bravotix.Qyd.Forms.EditBox editBoxE3;
        private Bravotix.Qyd.Forms.EditBox editBoxE2;
        private Bravotix.Qyd.Forms.EditBox editBoxE1;
        private Bravotix.Qyd.Forms.EditBox editBoxE0;
        private Bravotix.Qyd.Forms.EditBox editBoxF5;
        private Bravotix.Qyd.Forms.EditBox editBoxF4;
        private Label labelCASignContent;
        private Label labelCASignTitle;

        /// <summary>
        /// 附表底纹背景图
        /// </summary>
        private Image imgGround = null;
        /// <summary>
        /// Exposes the background image; ProductionOperationStatusControl_Load applies it to the
        /// control only when it is not null.
        /// </summary>
        public Image imgGroundColor
        {
            get { return imgGround; }
            set { imgGround = value; }
        }

        /// <summary>
        /// 附表背景颜色
        /// </summary>
        private Color colGround;
        /// <summary>
        /// Colour that ProductionOperationStatusControl_Load paints onto panelContent and onto
        /// every child whose name starts with "label"; if it is never set, that colour is the
        /// default Color value.
        /// </summary>
        public Color colorGround
        {
            get { return colGround; }
            set { colGround = value; }
        }

        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static ProductionOperationStatusControl instance;
        /// <summary>
        /// 唯一实例，
        /// </summary>
        public static ProductionOperationStatusControl Instance
        {
            get
            {
                // The instance is built on first access and reused after that. The constructor
                // stays public, so other instances can still be created directly.
                if (instance == null)
                    instance = new ProductionOperationStatusControl();
                return instance;
            }
        }


        /// <summary>
        /// Cached result of the lazy file read done by Hd_XfsFb.
        /// </summary>
        private Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ hd_xfsFb = null;
        private Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ Hd_XfsFb
        {
            get
            {
                // The file is read only while the cache is null, so a missing file is looked for
                // again on each get until it appears.
                if (hd_xfsFb == null)
                {
                    string hdfile = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "SB_XFSFBSJ");
                    // A missing file leaves the cache null. A file whose content does not
                    // deserialize to SB_XFSFBSJ also yields null through the 'as' cast.
                    if (System.IO.File.Exists(hdfile))
                        hd_xfsFb = StaticLib.DeSerialize(hdfile, typeof(Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ)) as Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ;
                }
                return hd_xfsFb;
            }
            set { hd_xfsFb = value; }
        }

        /// <summary>
        /// Dirty flag for the whole grid, held in the child controls' own flags rather than in a
        /// field of this class.
        /// </summary>
        public bool Modified
        {
            get
            {
                // Only direct children of panelContent are checked, and the first flagged box ends
                // the scan with true.
                foreach (Control ctl in panelContent.Controls)
                {
                    var tbb = ctl as TextBoxBase;
                    if (tbb != null && tbb.Modified) return true;
                    var sb = ctl as Bravotix.Qyd.Forms.EditBox;
                    if (sb != null && sb.IsModified) return true;
                }
                return false;
            }
            set
            {
                // Setting true flags editBoxA0 alone. Setting false clears both kinds of flag on
                // every direct child, which is how Save and the load methods reset the grid.
                if (value)
                    editBoxA0.Modified = true;
                else
                {
                    foreach (Control ctl in panelContent.Controls)
                    {
                        var tbb = ctl as TextBoxBase;
                        if (tbb != null && tbb.Modified) tbb.Modified = false;
                        var sb = ctl as Bravotix.Qyd.Forms.EditBox;
                        if (sb != null && sb.IsModified) sb.IsModified = false;
                    }
                }
            }
        }

        /// <summary>
        /// zenmetorData
        /// </summary>
        private XfsqtxfpSB zenmetorData
        {
            // Typed view of the base class's ZenmetorData; it is null when the base data is null
            // or of another type.
            get { return this.ZenmetorData as XfsqtxfpSB; }
        }

        /// <summary>
        /// Set to true at the end of LoadZenmetorFile, and set to false by LoadZenmetorData when
        /// there is no data to load.
        /// </summary>
        private bool IsZenmetorFileLoaded = false;
        /// <summary>
        /// 构造方法
        /// </summary>
        public ProductionOperationStatusControl()
        {
            InitializeComponent();
        }

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit Dispose call, then lets the
            // base release the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a grid of columns A to F at x = 228 + 107·n and rows 0 to 5 at y = 174 + 23·r,
        /// with header labels above them at y = 117. TabIndex runs row by row (A0=0, B0=1 … F0=5,
        /// A1=6), so Tab moves across a row, while dealKeys moves up and down a column by name.
        /// Every box has MaxLength 21 and is wired to cell_Validated and editBox_Changed.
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
            this.labelF = new System.Windows.Forms.Label();
            this.labelC = new System.Windows.Forms.Label();
            this.label11 = new Bravotix.Qyd.WinControls.TopLeftLabel();
            this.editBoxC0 = new Bravotix.Qyd.Forms.EditBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.editBoxC1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxC2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxC3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF0 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF3 = new Bravotix.Qyd.Forms.EditBox();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.editBoxC4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxC5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA0 = new Bravotix.Qyd.Forms.EditBox();
            this.labelA = new System.Windows.Forms.Label();
            this.editBoxB5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB0 = new Bravotix.Qyd.Forms.EditBox();
            this.labelB = new System.Windows.Forms.Label();
            this.editBoxD5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD0 = new Bravotix.Qyd.Forms.EditBox();
            this.labelD = new System.Windows.Forms.Label();
            this.editBoxE5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE0 = new Bravotix.Qyd.Forms.EditBox();
            this.labelE = new System.Windows.Forms.Label();
            this.editBoxF5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF4 = new Bravotix.Qyd.Forms.EditBox();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Controls.Add(this.editBoxF5);
            this.panelContent.Controls.Add(this.editBoxF4);
            this.panelContent.Controls.Add(this.editBoxE5);
            this.panelContent.Controls.Add(this.editBoxE4);
            this.panelContent.Controls.Add(this.editBoxE3);
            this.panelContent.Controls.Add(this.editBoxE2);
            this.panelContent.Controls.Add(this.editBoxE1);
            this.panelContent.Controls.Add(this.editBoxE0);
            this.panelContent.Controls.Add(this.labelE);
            this.panelContent.Controls.Add(this.editBoxD5);
            this.panelContent.Controls.Add(this.editBoxD4);
            this.panelContent.Controls.Add(this.editBoxD3);
            this.panelContent.Controls.Add(this.editBoxD2);
            this.panelContent.Controls.Add(this.editBoxD1);
            this.panelContent.Controls.Add(this.editBoxD0);
            this.panelContent.Controls.Add(this.labelD);
            this.panelContent.Controls.Add(this.editBoxB5);
            this.panelContent.Controls.Add(this.editBoxB4);
            this.panelContent.Controls.Add(this.editBoxB3);
            this.panelContent.Controls.Add(this.editBoxB2);
            this.panelContent.Controls.Add(this.editBoxB1);
            this.panelContent.Controls.Add(this.editBoxB0);
            this.panelContent.Controls.Add(this.labelB);
            this.panelContent.Controls.Add(this.editBoxA5);
            this.panelContent.Controls.Add(this.editBoxA4);
            this.panelContent.Controls.Add(this.editBoxA3);
            this.panelContent.Controls.Add(this.editBoxA2);
            this.panelContent.Controls.Add(this.editBoxA1);
            this.panelContent.Controls.Add(this.editBoxA0);
            this.panelContent.Controls.Add(this.labelA);
            this.panelContent.Controls.Add(this.editBoxC5);
            this.panelContent.Controls.Add(this.editBoxC4);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.editBoxC3);
            this.panelContent.Controls.Add(this.editBoxC2);
            this.panelContent.Controls.Add(this.editBoxC1);
            this.panelContent.Controls.Add(this.label29);
            this.panelContent.Controls.Add(this.label17);
            this.panelContent.Controls.Add(this.label16);
            this.panelContent.Controls.Add(this.label14);
            this.panelContent.Controls.Add(this.label13);
            this.panelContent.Controls.Add(this.label9);
            this.panelContent.Controls.Add(this.label11);
            this.panelContent.Controls.Add(this.editBoxC0);
            this.panelContent.Controls.Add(this.labelF);
            this.panelContent.Controls.Add(this.labelC);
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
            this.panelContent.Controls.Add(this.editBoxF2);
            this.panelContent.Controls.Add(this.editBoxF1);
            this.panelContent.Controls.Add(this.editBoxF0);
            this.panelContent.Controls.Add(this.editBoxF3);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(880, 374);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(90, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(111, 18);
            this.label7.TabIndex = 2132;
            this.label7.Text = "    年   月   日";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(12, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 18);
            this.label8.TabIndex = 2131;
            this.label8.Text = "填表日期 ：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(135, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(375, 16);
            this.label5.TabIndex = 2130;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(12, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 16);
            this.label6.TabIndex = 2129;
            this.label6.Text = "纳税人名称(公章)：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerSssj1
            // 
            this.dateTimePickerSssj1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerSssj1.Location = new System.Drawing.Point(375, 40);
            this.dateTimePickerSssj1.Name = "dateTimePickerSssj1";
            this.dateTimePickerSssj1.Size = new System.Drawing.Size(96, 18);
            this.dateTimePickerSssj1.TabIndex = 2127;
            this.dateTimePickerSssj1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerSssj2
            // 
            this.dateTimePickerSssj2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerSssj2.Location = new System.Drawing.Point(500, 40);
            this.dateTimePickerSssj2.Name = "dateTimePickerSssj2";
            this.dateTimePickerSssj2.Size = new System.Drawing.Size(93, 18);
            this.dateTimePickerSssj2.TabIndex = 2128;
            this.dateTimePickerSssj2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(474, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 16);
            this.label2.TabIndex = 2126;
            this.label2.Text = "至";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(287, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 2125;
            this.label1.Text = "税款所属期：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSwdjh
            // 
            this.textBoxSwdjh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxSwdjh.Location = new System.Drawing.Point(756, 69);
            this.textBoxSwdjh.Name = "textBoxSwdjh";
            this.textBoxSwdjh.Size = new System.Drawing.Size(105, 16);
            this.textBoxSwdjh.TabIndex = 2124;
            this.textBoxSwdjh.Text = "310106123456789";
            this.textBoxSwdjh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(708, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 16);
            this.label10.TabIndex = 2122;
            this.label10.Text = "金额单位：元(列至角分)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(663, 69);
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
            this.labelhead.Location = new System.Drawing.Point(335, 12);
            this.labelhead.Name = "labelhead";
            this.labelhead.Size = new System.Drawing.Size(222, 22);
            this.labelhead.TabIndex = 2121;
            this.labelhead.Text = "生产经营情况表";
            this.labelhead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelF
            // 
            this.labelF.BackColor = System.Drawing.SystemColors.Info;
            this.labelF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelF.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelF.Location = new System.Drawing.Point(763, 117);
            this.labelF.Name = "labelF";
            this.labelF.Size = new System.Drawing.Size(107, 57);
            this.labelF.TabIndex = 2186;
            this.labelF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC
            // 
            this.labelC.BackColor = System.Drawing.SystemColors.Info;
            this.labelC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelC.Location = new System.Drawing.Point(442, 117);
            this.labelC.Name = "labelC";
            this.labelC.Size = new System.Drawing.Size(107, 57);
            this.labelC.TabIndex = 2185;
            this.labelC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.Info;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(9, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(219, 57);
            this.label11.TabIndex = 2215;
            this.label11.Text = "                应税消费品名称            项目";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editBoxC0
            // 
            this.editBoxC0.AutoSize = false;
            this.editBoxC0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC0.IsModified = false;
            this.editBoxC0.KeyUpDownIndex = 13;
            this.editBoxC0.Location = new System.Drawing.Point(442, 174);
            this.editBoxC0.MaxLength = 21;
            this.editBoxC0.Name = "editBoxC0";
            this.editBoxC0.Size = new System.Drawing.Size(107, 23);
            this.editBoxC0.TabIndex = 2;
            this.editBoxC0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC0.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.Info;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(9, 174);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(219, 23);
            this.label9.TabIndex = 2216;
            this.label9.Text = "生产数量";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.Info;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(9, 197);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(219, 23);
            this.label13.TabIndex = 2217;
            this.label13.Text = "销售数量";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.Info;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(9, 220);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(219, 23);
            this.label14.TabIndex = 2218;
            this.label14.Text = "委托加工收回应税消费品直接销售数量";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.SystemColors.Info;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(9, 243);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(219, 23);
            this.label16.TabIndex = 2219;
            this.label16.Text = "委托加工收回应税消费品直接销售额";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.SystemColors.Info;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Font = new System.Drawing.Font("宋体", 9F);
            this.label17.Location = new System.Drawing.Point(9, 266);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(219, 23);
            this.label17.TabIndex = 2220;
            this.label17.Text = "出口免税销售数量";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.SystemColors.Info;
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Font = new System.Drawing.Font("宋体", 9F);
            this.label29.Location = new System.Drawing.Point(9, 289);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(219, 23);
            this.label29.TabIndex = 2231;
            this.label29.Text = "出口免税销售额";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editBoxC1
            // 
            this.editBoxC1.AutoSize = false;
            this.editBoxC1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC1.IsModified = false;
            this.editBoxC1.KeyUpDownIndex = 14;
            this.editBoxC1.Location = new System.Drawing.Point(442, 197);
            this.editBoxC1.MaxLength = 21;
            this.editBoxC1.Name = "editBoxC1";
            this.editBoxC1.Size = new System.Drawing.Size(107, 23);
            this.editBoxC1.TabIndex = 8;
            this.editBoxC1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxC2
            // 
            this.editBoxC2.AutoSize = false;
            this.editBoxC2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC2.IsModified = false;
            this.editBoxC2.KeyUpDownIndex = 15;
            this.editBoxC2.Location = new System.Drawing.Point(442, 220);
            this.editBoxC2.MaxLength = 21;
            this.editBoxC2.Name = "editBoxC2";
            this.editBoxC2.Size = new System.Drawing.Size(107, 23);
            this.editBoxC2.TabIndex = 14;
            this.editBoxC2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxC3
            // 
            this.editBoxC3.AutoSize = false;
            this.editBoxC3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC3.IsModified = false;
            this.editBoxC3.KeyUpDownIndex = 16;
            this.editBoxC3.Location = new System.Drawing.Point(442, 243);
            this.editBoxC3.MaxLength = 21;
            this.editBoxC3.Name = "editBoxC3";
            this.editBoxC3.Size = new System.Drawing.Size(107, 23);
            this.editBoxC3.TabIndex = 20;
            this.editBoxC3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxF2
            // 
            this.editBoxF2.AutoSize = false;
            this.editBoxF2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF2.IsModified = false;
            this.editBoxF2.KeyUpDownIndex = 33;
            this.editBoxF2.Location = new System.Drawing.Point(763, 220);
            this.editBoxF2.MaxLength = 21;
            this.editBoxF2.Name = "editBoxF2";
            this.editBoxF2.Size = new System.Drawing.Size(107, 23);
            this.editBoxF2.TabIndex = 17;
            this.editBoxF2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxF1
            // 
            this.editBoxF1.AutoSize = false;
            this.editBoxF1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF1.IsModified = false;
            this.editBoxF1.KeyUpDownIndex = 32;
            this.editBoxF1.Location = new System.Drawing.Point(763, 197);
            this.editBoxF1.MaxLength = 21;
            this.editBoxF1.Name = "editBoxF1";
            this.editBoxF1.Size = new System.Drawing.Size(107, 23);
            this.editBoxF1.TabIndex = 11;
            this.editBoxF1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxF0
            // 
            this.editBoxF0.AutoSize = false;
            this.editBoxF0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF0.IsModified = false;
            this.editBoxF0.KeyUpDownIndex = 31;
            this.editBoxF0.Location = new System.Drawing.Point(763, 174);
            this.editBoxF0.MaxLength = 21;
            this.editBoxF0.Name = "editBoxF0";
            this.editBoxF0.Size = new System.Drawing.Size(107, 23);
            this.editBoxF0.TabIndex = 5;
            this.editBoxF0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF0.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxF3
            // 
            this.editBoxF3.AutoSize = false;
            this.editBoxF3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF3.IsModified = false;
            this.editBoxF3.KeyUpDownIndex = 34;
            this.editBoxF3.Location = new System.Drawing.Point(763, 243);
            this.editBoxF3.MaxLength = 21;
            this.editBoxF3.Name = "editBoxF3";
            this.editBoxF3.Size = new System.Drawing.Size(107, 23);
            this.editBoxF3.TabIndex = 23;
            this.editBoxF3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(228, 312);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(642, 48);
            this.labelCASignContent.TabIndex = 2244;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(9, 312);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(219, 48);
            this.labelCASignTitle.TabIndex = 2243;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editBoxC4
            // 
            this.editBoxC4.AutoSize = false;
            this.editBoxC4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC4.IsModified = false;
            this.editBoxC4.KeyUpDownIndex = 17;
            this.editBoxC4.Location = new System.Drawing.Point(442, 266);
            this.editBoxC4.MaxLength = 21;
            this.editBoxC4.Name = "editBoxC4";
            this.editBoxC4.Size = new System.Drawing.Size(107, 23);
            this.editBoxC4.TabIndex = 26;
            this.editBoxC4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxC5
            // 
            this.editBoxC5.AutoSize = false;
            this.editBoxC5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC5.IsModified = false;
            this.editBoxC5.KeyUpDownIndex = 18;
            this.editBoxC5.Location = new System.Drawing.Point(442, 289);
            this.editBoxC5.MaxLength = 21;
            this.editBoxC5.Name = "editBoxC5";
            this.editBoxC5.Size = new System.Drawing.Size(107, 23);
            this.editBoxC5.TabIndex = 32;
            this.editBoxC5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA5
            // 
            this.editBoxA5.AutoSize = false;
            this.editBoxA5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA5.IsModified = false;
            this.editBoxA5.KeyUpDownIndex = 6;
            this.editBoxA5.Location = new System.Drawing.Point(228, 289);
            this.editBoxA5.MaxLength = 21;
            this.editBoxA5.Name = "editBoxA5";
            this.editBoxA5.Size = new System.Drawing.Size(107, 23);
            this.editBoxA5.TabIndex = 30;
            this.editBoxA5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA4
            // 
            this.editBoxA4.AutoSize = false;
            this.editBoxA4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA4.IsModified = false;
            this.editBoxA4.KeyUpDownIndex = 5;
            this.editBoxA4.Location = new System.Drawing.Point(228, 266);
            this.editBoxA4.MaxLength = 21;
            this.editBoxA4.Name = "editBoxA4";
            this.editBoxA4.Size = new System.Drawing.Size(107, 23);
            this.editBoxA4.TabIndex = 24;
            this.editBoxA4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA3
            // 
            this.editBoxA3.AutoSize = false;
            this.editBoxA3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA3.IsModified = false;
            this.editBoxA3.KeyUpDownIndex = 4;
            this.editBoxA3.Location = new System.Drawing.Point(228, 243);
            this.editBoxA3.MaxLength = 21;
            this.editBoxA3.Name = "editBoxA3";
            this.editBoxA3.Size = new System.Drawing.Size(107, 23);
            this.editBoxA3.TabIndex = 18;
            this.editBoxA3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA2
            // 
            this.editBoxA2.AutoSize = false;
            this.editBoxA2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA2.IsModified = false;
            this.editBoxA2.KeyUpDownIndex = 3;
            this.editBoxA2.Location = new System.Drawing.Point(228, 220);
            this.editBoxA2.MaxLength = 21;
            this.editBoxA2.Name = "editBoxA2";
            this.editBoxA2.Size = new System.Drawing.Size(107, 23);
            this.editBoxA2.TabIndex = 12;
            this.editBoxA2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA1
            // 
            this.editBoxA1.AutoSize = false;
            this.editBoxA1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA1.IsModified = false;
            this.editBoxA1.KeyUpDownIndex = 2;
            this.editBoxA1.Location = new System.Drawing.Point(228, 197);
            this.editBoxA1.MaxLength = 21;
            this.editBoxA1.Name = "editBoxA1";
            this.editBoxA1.Size = new System.Drawing.Size(107, 23);
            this.editBoxA1.TabIndex = 6;
            this.editBoxA1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA0
            // 
            this.editBoxA0.AutoSize = false;
            this.editBoxA0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA0.IsModified = false;
            this.editBoxA0.KeyUpDownIndex = 1;
            this.editBoxA0.Location = new System.Drawing.Point(228, 174);
            this.editBoxA0.MaxLength = 21;
            this.editBoxA0.Name = "editBoxA0";
            this.editBoxA0.Size = new System.Drawing.Size(107, 23);
            this.editBoxA0.TabIndex = 0;
            this.editBoxA0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA0.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // labelA
            // 
            this.labelA.BackColor = System.Drawing.SystemColors.Info;
            this.labelA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelA.Location = new System.Drawing.Point(228, 117);
            this.labelA.Name = "labelA";
            this.labelA.Size = new System.Drawing.Size(107, 57);
            this.labelA.TabIndex = 2251;
            this.labelA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editBoxB5
            // 
            this.editBoxB5.AutoSize = false;
            this.editBoxB5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB5.IsModified = false;
            this.editBoxB5.KeyUpDownIndex = 12;
            this.editBoxB5.Location = new System.Drawing.Point(335, 289);
            this.editBoxB5.MaxLength = 21;
            this.editBoxB5.Name = "editBoxB5";
            this.editBoxB5.Size = new System.Drawing.Size(107, 23);
            this.editBoxB5.TabIndex = 31;
            this.editBoxB5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxB4
            // 
            this.editBoxB4.AutoSize = false;
            this.editBoxB4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB4.IsModified = false;
            this.editBoxB4.KeyUpDownIndex = 11;
            this.editBoxB4.Location = new System.Drawing.Point(335, 266);
            this.editBoxB4.MaxLength = 21;
            this.editBoxB4.Name = "editBoxB4";
            this.editBoxB4.Size = new System.Drawing.Size(107, 23);
            this.editBoxB4.TabIndex = 25;
            this.editBoxB4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxB3
            // 
            this.editBoxB3.AutoSize = false;
            this.editBoxB3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB3.IsModified = false;
            this.editBoxB3.KeyUpDownIndex = 10;
            this.editBoxB3.Location = new System.Drawing.Point(335, 243);
            this.editBoxB3.MaxLength = 21;
            this.editBoxB3.Name = "editBoxB3";
            this.editBoxB3.Size = new System.Drawing.Size(107, 23);
            this.editBoxB3.TabIndex = 19;
            this.editBoxB3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxB2
            // 
            this.editBoxB2.AutoSize = false;
            this.editBoxB2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB2.IsModified = false;
            this.editBoxB2.KeyUpDownIndex = 9;
            this.editBoxB2.Location = new System.Drawing.Point(335, 220);
            this.editBoxB2.MaxLength = 21;
            this.editBoxB2.Name = "editBoxB2";
            this.editBoxB2.Size = new System.Drawing.Size(107, 23);
            this.editBoxB2.TabIndex = 13;
            this.editBoxB2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxB1
            // 
            this.editBoxB1.AutoSize = false;
            this.editBoxB1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB1.IsModified = false;
            this.editBoxB1.KeyUpDownIndex = 8;
            this.editBoxB1.Location = new System.Drawing.Point(335, 197);
            this.editBoxB1.MaxLength = 21;
            this.editBoxB1.Name = "editBoxB1";
            this.editBoxB1.Size = new System.Drawing.Size(107, 23);
            this.editBoxB1.TabIndex = 7;
            this.editBoxB1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxB0
            // 
            this.editBoxB0.AutoSize = false;
            this.editBoxB0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB0.IsModified = false;
            this.editBoxB0.KeyUpDownIndex = 7;
            this.editBoxB0.Location = new System.Drawing.Point(335, 174);
            this.editBoxB0.MaxLength = 21;
            this.editBoxB0.Name = "editBoxB0";
            this.editBoxB0.Size = new System.Drawing.Size(107, 23);
            this.editBoxB0.TabIndex = 1;
            this.editBoxB0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB0.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // labelB
            // 
            this.labelB.BackColor = System.Drawing.SystemColors.Info;
            this.labelB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelB.Location = new System.Drawing.Point(335, 117);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(107, 57);
            this.labelB.TabIndex = 2258;
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editBoxD5
            // 
            this.editBoxD5.AutoSize = false;
            this.editBoxD5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD5.IsModified = false;
            this.editBoxD5.KeyUpDownIndex = 24;
            this.editBoxD5.Location = new System.Drawing.Point(549, 289);
            this.editBoxD5.MaxLength = 21;
            this.editBoxD5.Name = "editBoxD5";
            this.editBoxD5.Size = new System.Drawing.Size(107, 23);
            this.editBoxD5.TabIndex = 33;
            this.editBoxD5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxD4
            // 
            this.editBoxD4.AutoSize = false;
            this.editBoxD4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD4.IsModified = false;
            this.editBoxD4.KeyUpDownIndex = 23;
            this.editBoxD4.Location = new System.Drawing.Point(549, 266);
            this.editBoxD4.MaxLength = 21;
            this.editBoxD4.Name = "editBoxD4";
            this.editBoxD4.Size = new System.Drawing.Size(107, 23);
            this.editBoxD4.TabIndex = 27;
            this.editBoxD4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxD3
            // 
            this.editBoxD3.AutoSize = false;
            this.editBoxD3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD3.IsModified = false;
            this.editBoxD3.KeyUpDownIndex = 22;
            this.editBoxD3.Location = new System.Drawing.Point(549, 243);
            this.editBoxD3.MaxLength = 21;
            this.editBoxD3.Name = "editBoxD3";
            this.editBoxD3.Size = new System.Drawing.Size(107, 23);
            this.editBoxD3.TabIndex = 21;
            this.editBoxD3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxD2
            // 
            this.editBoxD2.AutoSize = false;
            this.editBoxD2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD2.IsModified = false;
            this.editBoxD2.KeyUpDownIndex = 21;
            this.editBoxD2.Location = new System.Drawing.Point(549, 220);
            this.editBoxD2.MaxLength = 21;
            this.editBoxD2.Name = "editBoxD2";
            this.editBoxD2.Size = new System.Drawing.Size(107, 23);
            this.editBoxD2.TabIndex = 15;
            this.editBoxD2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxD1
            // 
            this.editBoxD1.AutoSize = false;
            this.editBoxD1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD1.IsModified = false;
            this.editBoxD1.KeyUpDownIndex = 20;
            this.editBoxD1.Location = new System.Drawing.Point(549, 197);
            this.editBoxD1.MaxLength = 21;
            this.editBoxD1.Name = "editBoxD1";
            this.editBoxD1.Size = new System.Drawing.Size(107, 23);
            this.editBoxD1.TabIndex = 9;
            this.editBoxD1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxD0
            // 
            this.editBoxD0.AutoSize = false;
            this.editBoxD0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD0.IsModified = false;
            this.editBoxD0.KeyUpDownIndex = 19;
            this.editBoxD0.Location = new System.Drawing.Point(549, 174);
            this.editBoxD0.MaxLength = 21;
            this.editBoxD0.Name = "editBoxD0";
            this.editBoxD0.Size = new System.Drawing.Size(107, 23);
            this.editBoxD0.TabIndex = 3;
            this.editBoxD0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD0.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // labelD
            // 
            this.labelD.BackColor = System.Drawing.SystemColors.Info;
            this.labelD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelD.Location = new System.Drawing.Point(549, 117);
            this.labelD.Name = "labelD";
            this.labelD.Size = new System.Drawing.Size(107, 57);
            this.labelD.TabIndex = 2265;
            this.labelD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editBoxE5
            // 
            this.editBoxE5.AutoSize = false;
            this.editBoxE5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE5.IsModified = false;
            this.editBoxE5.KeyUpDownIndex = 30;
            this.editBoxE5.Location = new System.Drawing.Point(656, 289);
            this.editBoxE5.MaxLength = 21;
            this.editBoxE5.Name = "editBoxE5";
            this.editBoxE5.Size = new System.Drawing.Size(107, 23);
            this.editBoxE5.TabIndex = 34;
            this.editBoxE5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE4
            // 
            this.editBoxE4.AutoSize = false;
            this.editBoxE4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE4.IsModified = false;
            this.editBoxE4.KeyUpDownIndex = 29;
            this.editBoxE4.Location = new System.Drawing.Point(656, 266);
            this.editBoxE4.MaxLength = 21;
            this.editBoxE4.Name = "editBoxE4";
            this.editBoxE4.Size = new System.Drawing.Size(107, 23);
            this.editBoxE4.TabIndex = 28;
            this.editBoxE4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE3
            // 
            this.editBoxE3.AutoSize = false;
            this.editBoxE3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE3.IsModified = false;
            this.editBoxE3.KeyUpDownIndex = 28;
            this.editBoxE3.Location = new System.Drawing.Point(656, 243);
            this.editBoxE3.MaxLength = 21;
            this.editBoxE3.Name = "editBoxE3";
            this.editBoxE3.Size = new System.Drawing.Size(107, 23);
            this.editBoxE3.TabIndex = 22;
            this.editBoxE3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE2
            // 
            this.editBoxE2.AutoSize = false;
            this.editBoxE2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE2.IsModified = false;
            this.editBoxE2.KeyUpDownIndex = 27;
            this.editBoxE2.Location = new System.Drawing.Point(656, 220);
            this.editBoxE2.MaxLength = 21;
            this.editBoxE2.Name = "editBoxE2";
            this.editBoxE2.Size = new System.Drawing.Size(107, 23);
            this.editBoxE2.TabIndex = 16;
            this.editBoxE2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE1
            // 
            this.editBoxE1.AutoSize = false;
            this.editBoxE1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE1.IsModified = false;
            this.editBoxE1.KeyUpDownIndex = 26;
            this.editBoxE1.Location = new System.Drawing.Point(656, 197);
            this.editBoxE1.MaxLength = 21;
            this.editBoxE1.Name = "editBoxE1";
            this.editBoxE1.Size = new System.Drawing.Size(107, 23);
            this.editBoxE1.TabIndex = 10;
            this.editBoxE1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE0
            // 
            this.editBoxE0.AutoSize = false;
            this.editBoxE0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE0.IsModified = false;
            this.editBoxE0.KeyUpDownIndex = 25;
            this.editBoxE0.Location = new System.Drawing.Point(656, 174);
            this.editBoxE0.MaxLength = 21;
            this.editBoxE0.Name = "editBoxE0";
            this.editBoxE0.Size = new System.Drawing.Size(107, 23);
            this.editBoxE0.TabIndex = 4;
            this.editBoxE0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE0.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // labelE
            // 
            this.labelE.BackColor = System.Drawing.SystemColors.Info;
            this.labelE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelE.Location = new System.Drawing.Point(656, 117);
            this.labelE.Name = "labelE";
            this.labelE.Size = new System.Drawing.Size(107, 57);
            this.labelE.TabIndex = 2272;
            this.labelE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editBoxF5
            // 
            this.editBoxF5.AutoSize = false;
            this.editBoxF5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF5.IsModified = false;
            this.editBoxF5.KeyUpDownIndex = 36;
            this.editBoxF5.Location = new System.Drawing.Point(763, 289);
            this.editBoxF5.MaxLength = 21;
            this.editBoxF5.Name = "editBoxF5";
            this.editBoxF5.Size = new System.Drawing.Size(107, 23);
            this.editBoxF5.TabIndex = 35;
            this.editBoxF5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxF4
            // 
            this.editBoxF4.AutoSize = false;
            this.editBoxF4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF4.IsModified = false;
            this.editBoxF4.KeyUpDownIndex = 35;
            this.editBoxF4.Location = new System.Drawing.Point(763, 266);
            this.editBoxF4.MaxLength = 21;
            this.editBoxF4.Name = "editBoxF4";
            this.editBoxF4.Size = new System.Drawing.Size(107, 23);
            this.editBoxF4.TabIndex = 29;
            this.editBoxF4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // ProductionOperationStatusControl
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "ProductionOperationStatusControl";
            this.Size = new System.Drawing.Size(904, 400);
            this.Load += new System.EventHandler(this.ProductionOperationStatusControl_Load);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 保存至sbbData
        /// </summary>
        /// <param name="sender"></param>
        public override void Save(object sender)
        {
            // Tries to give focus to labelA before the cell values are read.
            labelA.Focus();
            // If sender is not an XfsqtxfpSB, data is null here.
            XfsqtxfpSB data = sender as XfsqtxfpSB;
            // FB070 is written only when the declaration month is January. In any other month it
            // is set to null further down, so no rows are saved.
            if (NsrEnvironment.SBNY.Date.Month == 1)
            {
                if (data.Body.DataFB070 == null)
                    data.Body.DataFB070 = new XfsqtxfpSBBodyDataFB070();
                // A new DataHead replaces any existing one on every save, while an existing
                // DataFB070 object is kept.
                data.Body.DataFB070.DataHead = new XfsqtxfpSBBodyDataFB070DataHead();
                data.Body.DataFB070.DataHead.FBDM = "FB070";
                data.Body.DataFB070.DataHead.NSRMC = NsrEnvironment.Nsrmc;
                // The period covers the whole previous calendar year: for declaration year Y, the
                // start is Y-1 followed by 0101 and the end is Y-1 followed by 1231, both in
                // yyyyMMdd form.
                data.Body.DataFB070.DataHead.SKSSQS = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy") + "01" + "01";
                data.Body.DataFB070.DataHead.SKSSQZ = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy") + "12" + "31";
                data.Body.DataFB070.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

                //计算条数
                int count = 0;
                // A column counts as filled when its header label carries a non-empty Tag, which
                // LoadZenmetorControl or LoadZenmetorFile sets and ClearAllData removes.
                if (labelA.Tag != null && labelA.Tag.ToString() != "")
                    count++;
                if (labelB.Tag != null && labelB.Tag.ToString() != "")
                    count++;
                if (labelC.Tag != null && labelC.Tag.ToString() != "")
                    count++;
                if (labelD.Tag != null && labelD.Tag.ToString() != "")
                    count++;
                if (labelE.Tag != null && labelE.Tag.ToString() != "")
                    count++;
                if (labelF.Tag != null && labelF.Tag.ToString() != "")
                    count++;

                // Row i takes its data from column i+1 (A, B, C…). This assumes the tagged labels
                // are filled from A without gaps, as LoadZenmetorControl and LoadZenmetorFile fill them. If
                // there is a gap, a tagged column after it is not saved.
                data.Body.DataFB070.DataRows = new XfsqtxfpSBBodyDataFB070DataRowsFB070Row[count];
                // Sequence numbers are 1-based strings. With three tagged columns, MXXH becomes
                // "1", "2" and "3", read from columns A, B and C.
                for (int i = 0; i < count; i++)
                {
                    data.Body.DataFB070.DataRows[i] = new XfsqtxfpSBBodyDataFB070DataRowsFB070Row();
                    data.Body.DataFB070.DataRows[i].MXXH = (i + 1) + "";
                    setValue(data.Body.DataFB070.DataRows[i], i + 1);
                }
            }
            else
                data.Body.DataFB070 = null;

            // Clears the dirty flags after the grid has been copied into data.
            Modified = false;
        }

        /// <summary>
        /// 根据控件名称获取控件
        /// </summary>
        /// <param name="controlname"></param>
        /// <returns></returns>
        private Control getControl(string controlname)
        {
            // Searches only the direct children of panelContent, with an exact, case-sensitive
            // name match. It returns the first match, or null when nothing matches.
            foreach (Control ctl in panelContent.Controls)
            {
                if (ctl.Name.Equals(controlname))
                {
                    return ctl;
                }
            }
            return null;
        }

        /// <summary>
        /// 设置对应编号控件的值
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="index">编号</param>
        private void setValue(XfsqtxfpSBBodyDataFB070DataRowsFB070Row dataRow, int index)
        {
            string controlname = "editBox";
            string labelname = "label";
            // Maps 1 to 6 onto the column letters A to F. Any other index returns at once and
            // leaves dataRow untouched.
            switch (index)
            {
                case 1:
                    controlname = controlname + "A";
                    labelname = labelname + "A";
                    break;
                case 2:
                    controlname = controlname + "B";
                    labelname = labelname + "B";
                    break;
                case 3:
                    controlname = controlname + "C";
                    labelname = labelname + "C";
                    break;
                case 4:
                    controlname = controlname + "D";
                    labelname = labelname + "D";
                    break;
                case 5:
                    controlname = controlname + "E";
                    labelname = labelname + "E";
                    break;
                case 6:
                    controlname = controlname + "F";
                    labelname = labelname + "F";
                    break;
                default:
                    return;
            }

            // The header label supplies the item code from its Tag and the item name from its
            // Text.
            Label lb = getControl(labelname)as Label;
            dataRow.ZSPMDM = lb.Tag.ToString();
            dataRow.ZSPMMC =lb.Text;
            // Cell suffixes 0 to 5 map to SCSL, XSSL, WTJGZJXSSL, WTJGZJXSE, CKMSXSSL and CKMSXSE,
            // the same order LoadZenmetorFile reads them in. For example, "editBoxC" + "3" is the
            // WTJGZJXSE cell of the third row.
            dataRow.SCSL = (getControl(controlname+ "0") as Bravotix.Qyd.Forms.EditBox).Value.ToString();
            dataRow.XSSL = (getControl(controlname + "1") as Bravotix.Qyd.Forms.EditBox).Value.ToString();
            dataRow.WTJGZJXSSL = (getControl(controlname + "2") as Bravotix.Qyd.Forms.EditBox).Value.ToString();
            dataRow.WTJGZJXSE = (getControl(controlname + "3") as Bravotix.Qyd.Forms.EditBox).Value.ToString();
            dataRow.CKMSXSSL = (getControl(controlname + "4") as Bravotix.Qyd.Forms.EditBox).Value.ToString();
            dataRow.CKMSXSE = (getControl(controlname + "5") as Bravotix.Qyd.Forms.EditBox).Value.ToString();
        }

        /// <summary>
        /// 该页面的标题
        /// </summary>
        public override string Title
        {
            // The page title is whatever the heading label shows.
            get { return labelhead.Text; }
        }

        /// <summary>
        /// 设置表格的 编辑模式
        /// </summary>
        /// <param name="disable"></param>
        public void SetDisabledMode(bool disable)
        {
            // Disabling locks every box, including those in untagged columns, and turns the
            // period, name, id and date labels black.
            if (disable)
            {
                foreach (Control ctl in panelContent.Controls)
                {
                    if (ctl is Bravotix.Qyd.Forms.EditBox)
                    {
                        (ctl as Bravotix.Qyd.Forms.EditBox).Enabled = false;
                        (ctl as Bravotix.Qyd.Forms.EditBox).ReadOnly = true;
                        ctl.BackColor = SbxmBase.InActiveTextBoxBackColor;
                    }
                    if (ctl is Label)
                        if (ctl.Name == "dateTimePickerSssj1" || ctl.Name == "dateTimePickerSssj2"
                            || ctl.Name == "label5" || ctl.Name == "textBoxSwdjh" || ctl.Name == "label7")
                            (ctl as Label).ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                foreach (Control ctl in panelContent.Controls)
                {
                    if (ctl is Bravotix.Qyd.Forms.EditBox)
                    {
                        // Enabling unlocks only boxes that are not read-only. Columns left
                        // read-only by ClearAllData, or outside the draft folder by
                        // LoadZenmetorControl, stay locked.
                        if (!(ctl as Bravotix.Qyd.Forms.EditBox).ReadOnly)
                        {
                            (ctl as Bravotix.Qyd.Forms.EditBox).Enabled = true;
                            ctl.BackColor = System.Drawing.Color.White;
                            (ctl as Bravotix.Qyd.Forms.EditBox).EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
                        }
                    }
                    if (ctl is Label)
                        if (ctl.Name == "dateTimePickerSssj1" || ctl.Name == "dateTimePickerSssj2"
                            || ctl.Name == "label5" || ctl.Name == "textBoxSwdjh" || ctl.Name == "label7")
                            (ctl as Label).ForeColor = SbxmBase.TitleForColor;
                }

            }
        }

        /// <summary>
        /// 加载表页面的控件
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // The base implementation runs first, and then the control-loaded flag that
            // LoadZenmetorData cleared is set again.
            base.LoadZenmetorControl();
            ZenmetorControlLoaded = true;

            // Only the year is taken from SSQS and SSQZ; the day and month are always the first of
            // January and the thirty-first of December.
            dateTimePickerSssj1.Text = SSQS.ToString("yyyy年") + "01月01日";
            dateTimePickerSssj2.Text = SSQZ.ToString("yyyy年") + "12月31日";
            label5.Text = NsrEnvironment.Nsrmc;
            textBoxSwdjh.Text = NsrBasicInfor.Nsrsbh;

            // In the draft folder the fill date is today. Elsewhere it comes from the first eight
            // characters of Head.SBRQ, parsed as yyyyMMdd.
            if (NsrEnvironment.CurFolder == FolderType.ZENMETOR)
                label7.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
            else
                label7.Text = DateTime.ParseExact(zenmetorData.Head.SBRQ.Substring(0,8), "yyyyMMdd", null).ToString("yyyy年MM月dd日");

            // k counts the items accepted so far and chooses the next column, so filled columns
            // always run from A with no gaps, which is what Save relies on.
            int k = 0;
            for (int i = 0;i< DJ_SZPM07.SZPM.Length; i++)
            {               
                // An item is accepted only if it belongs to the current tax type, passes
                // UserControlQtysxfpXfs's isCpySzpm check, and is valid for the SSQS–SSQZ period.
                if(DJ_SZPM07.SZPM[i].ZSXMDM!= NsrEnvironment.SBSZDM)
                    continue;

                if (!UserControlQtysxfpXfs.Instance.isCpySzpm(DJ_SZPM07.SZPM[i].ZSPMDM))
                    continue;

                if (!SbxmBase.ValidateSZPMSSQ(DJ_SZPM07.SZPM[i], SSQS, SSQZ))
                    continue;

                // Once six columns are used, the next accepted item stops the loop and any items
                // after it are ignored.
                if (k >= 6)
                    break;

                switch (k)
                {
                    case 0:
                        // The Text and Tag set here replace whatever LoadZenmetorFile put on this
                        // header; the values already in the column's boxes are not changed.
                        labelA.Text = DJ_SZPM07.SZPM[i].ZSPMDM_MC;
                        labelA.Tag = DJ_SZPM07.SZPM[i].ZSPMDM;
                        // A column is editable only in the draft folder (FolderType.ZENMETOR).
                        // Everywhere else its six boxes stay read-only.
                        editBoxA0.ReadOnly = editBoxA1.ReadOnly = editBoxA2.ReadOnly =
                            editBoxA3.ReadOnly = editBoxA4.ReadOnly = editBoxA5.ReadOnly =
                            !(NsrEnvironment.CurFolder == FolderType.ZENMETOR);
                        break;

                    case 1:
                        labelB.Text = DJ_SZPM07.SZPM[i].ZSPMDM_MC;
                        labelB.Tag = DJ_SZPM07.SZPM[i].ZSPMDM;
                        editBoxB0.ReadOnly = editBoxB1.ReadOnly = editBoxB2.ReadOnly =
                            editBoxB3.ReadOnly = editBoxB4.ReadOnly = editBoxB5.ReadOnly =
                            !(NsrEnvironment.CurFolder == FolderType.ZENMETOR);
                        break;

                    case 2:
                        labelC.Text = DJ_SZPM07.SZPM[i].ZSPMDM_MC;
                        labelC.Tag = DJ_SZPM07.SZPM[i].ZSPMDM;
                        editBoxC0.ReadOnly = editBoxC1.ReadOnly = editBoxC2.ReadOnly =
                            editBoxC3.ReadOnly = editBoxC4.ReadOnly = editBoxC5.ReadOnly =
                            !(NsrEnvironment.CurFolder == FolderType.ZENMETOR);
                        break;

                    case 3:
                        labelD.Text = DJ_SZPM07.SZPM[i].ZSPMDM_MC;
                        labelD.Tag = DJ_SZPM07.SZPM[i].ZSPMDM;
                        editBoxD0.ReadOnly = editBoxD1.ReadOnly = editBoxD2.ReadOnly =
                            editBoxD3.ReadOnly = editBoxD4.ReadOnly = editBoxD5.ReadOnly = !(NsrEnvironment.CurFolder == FolderType.ZENMETOR);
                        break;
                    case 4:
                        labelE.Text = DJ_SZPM07.SZPM[i].ZSPMDM_MC;
                        labelE.Tag = DJ_SZPM07.SZPM[i].ZSPMDM;
                        editBoxE0.ReadOnly = editBoxE1.ReadOnly = editBoxE2.ReadOnly =
                            editBoxE3.ReadOnly = editBoxE4.ReadOnly = editBoxE5.ReadOnly = !(NsrEnvironment.CurFolder == FolderType.ZENMETOR);
                        break;
                    case 5:
                        labelF.Text = DJ_SZPM07.SZPM[i].ZSPMDM_MC;
                        labelF.Tag = DJ_SZPM07.SZPM[i].ZSPMDM;
                        editBoxF0.ReadOnly = editBoxF1.ReadOnly = editBoxF2.ReadOnly =
                            editBoxF3.ReadOnly = editBoxF4.ReadOnly = editBoxF5.ReadOnly = !(NsrEnvironment.CurFolder == FolderType.ZENMETOR);
                        break;
                }

                k++;
            }

            // This runs after the ReadOnly assignments so that, in the draft folder, only the
            // columns unlocked above become enabled.
            SetDisabledMode(!(NsrEnvironment.CurFolder == FolderType.ZENMETOR));
            // Clears any dirty flags raised while the grid was being filled.
            Modified = false;

        }

        /// <summary>
        /// 加载表页面的数据
        /// </summary>
        public override void LoadZenmetorData()
        {
            // The control-loaded flag is cleared until LoadZenmetorControl runs again.
            ZenmetorControlLoaded = false;
            // ClearAllData first zeroes and locks every cell, so nothing from an earlier
            // declaration stays behind.
            ClearAllData();
            if (zenmetorData != null)
                LoadZenmetorFile();
            else
                IsZenmetorFileLoaded = false;
            // Only the draft folder builds missing parts of the data graph, so Save can write into
            // it later. Other folders leave a null graph null.
            if (NsrEnvironment.CurFolder == FolderType.ZENMETOR)
            {
                if (zenmetorData == null)
                    this.ZenmetorData = new XfsqtxfpSB();
                if (zenmetorData.Head == null)
                    zenmetorData.Head = new XfsqtxfpSBHead();
                if (zenmetorData.Body == null)
                    zenmetorData.Body = new XfsqtxfpSBBody();
                if (zenmetorData.Body.DataHead == null)
                    zenmetorData.Body.DataHead = new XfsqtxfpSBBodyDataHead();
                if (zenmetorData.Body.DataFB070 == null)
                {
                    // A new FB070 gets an empty head and a six-slot row array with every entry
                    // null.
                    zenmetorData.Body.DataFB070 = new XfsqtxfpSBBodyDataFB070();
                    zenmetorData.Body.DataFB070.DataHead = new XfsqtxfpSBBodyDataFB070DataHead();
                    zenmetorData.Body.DataFB070.DataRows = new XfsqtxfpSBBodyDataFB070DataRowsFB070Row[6];
                }
            }
        }

        /// <summary>
        /// 清空表上的数据
        /// </summary>
        private void ClearAllData()
        {
            // Zeroes and locks every box and gives it the inactive colour. LoadZenmetorControl
            // unlocks the columns it tags.
            foreach (Control ctl in panelContent.Controls)
            {
                if (ctl is Bravotix.Qyd.Forms.EditBox)
                {
                    (ctl as Bravotix.Qyd.Forms.EditBox).Value = 0;
                    (ctl as Bravotix.Qyd.Forms.EditBox).ReadOnly = true;
                    ctl.BackColor = SbxmBase.InActiveTextBoxBackColor;
                }
            }
            labelA.Text = labelB.Text = labelC.Text = labelD.Text = labelE.Text = labelF.Text = string.Empty;
            // Clearing the Tags makes Save count zero columns until the headers are tagged again.
            labelA.Tag = labelB.Tag = labelC.Tag = labelD.Tag = labelE.Tag = labelF.Tag = null;
        }
        /// <summary>
        /// 加载表页面的数据文件
        /// </summary>
        private void LoadZenmetorFile()
        {
            if (zenmetorData != null && zenmetorData.Head != null)
            {
                // A null name or id in the file keeps the current label text, but the period
                // labels are always overwritten, even with null.
                label5.Text = zenmetorData.Head.NSRMC == null ? label5.Text : zenmetorData.Head.NSRMC;
                textBoxSwdjh.Text = zenmetorData.Head.NSRSBH == null ? textBoxSwdjh.Text : zenmetorData.Head.NSRSBH;
                dateTimePickerSssj1.Text = zenmetorData.Head.SSQS;
                dateTimePickerSssj2.Text = zenmetorData.Head.SSQZ;
            }
            if (zenmetorData != null && zenmetorData.Body != null && zenmetorData.Body.DataFB070 != null && zenmetorData.Body.DataFB070.DataRows != null)
            {
                // Row index i fills column A + i. Rows past the sixth fall to the default case and
                // are ignored.
                for (int i = 0; i < zenmetorData.Body.DataFB070.DataRows.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            labelA.Text = zenmetorData.Body.DataFB070.DataRows[i].ZSPMMC;
                            labelA.Tag = zenmetorData.Body.DataFB070.DataRows[i].ZSPMDM;
                            // StaticLib.ToDecimal converts each stored string back to the decimal
                            // value the box holds; Save writes these values back with
                            // Value.ToString().
                            editBoxA0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].SCSL);
                            editBoxA1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].XSSL);
                            editBoxA2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSSL);
                            editBoxA3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSE);
                            editBoxA4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSSL);
                            editBoxA5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSE);
                            break;
                        case 1:
                            labelB.Text = zenmetorData.Body.DataFB070.DataRows[i].ZSPMMC;
                            labelB.Tag = zenmetorData.Body.DataFB070.DataRows[i].ZSPMDM;
                            editBoxB0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].SCSL);
                            editBoxB1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].XSSL);
                            editBoxB2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSSL);
                            editBoxB3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSE);
                            editBoxB4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSSL);
                            editBoxB5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSE);
                            break;
                        case 2:
                            labelC.Text = zenmetorData.Body.DataFB070.DataRows[i].ZSPMMC;
                            labelC.Tag = zenmetorData.Body.DataFB070.DataRows[i].ZSPMDM;
                            editBoxC0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].SCSL);
                            editBoxC1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].XSSL);
                            editBoxC2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSSL);
                            editBoxC3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSE);
                            editBoxC4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSSL);
                            editBoxC5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSE);
                            break;
                        case 3:
                            labelD.Text = zenmetorData.Body.DataFB070.DataRows[i].ZSPMMC;
                            labelD.Tag = zenmetorData.Body.DataFB070.DataRows[i].ZSPMDM;
                            editBoxD0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].SCSL);
                            editBoxD1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].XSSL);
                            editBoxD2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSSL);
                            editBoxD3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSE);
                            editBoxD4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSSL);
                            editBoxD5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSE);
                            break;
                        case 4:
                            labelE.Text = zenmetorData.Body.DataFB070.DataRows[i].ZSPMMC;
                            labelE.Tag = zenmetorData.Body.DataFB070.DataRows[i].ZSPMDM;
                            editBoxE0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].SCSL);
                            editBoxE1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].XSSL);
                            editBoxE2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSSL);
                            editBoxE3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSE);
                            editBoxE4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSSL);
                            editBoxE5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSE);
                            break;
                        case 5:
                            labelF.Text = zenmetorData.Body.DataFB070.DataRows[i].ZSPMMC;
                            labelF.Tag = zenmetorData.Body.DataFB070.DataRows[i].ZSPMDM;
                            editBoxF0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].SCSL);
                            editBoxF1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].XSSL);
                            editBoxF2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSSL);
                            editBoxF3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].WTJGZJXSE);
                            editBoxF4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSSL);
                            editBoxF5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB070.DataRows[i].CKMSXSE);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Resets the dirty flags after the boxes are filled, so loaded values do not count as
            // user edits.
            IsZenmetorFileLoaded = true;
            Modified = false;
        }

        /// <summary>
        /// 表页面加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProductionOperationStatusControl_Load(object sender, EventArgs e)
        {
            // The background image is applied only when one was given; the colour is applied
            // whether or not it was set.
            if (this.imgGround != null)
                this.BackgroundImage = imgGround;
            this.panelContent.BackColor = colorGround;
            // Every child whose name starts with "label" gets the colour, including the item
            // headers and the signature labels.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                if (this.panelContent.Controls[i].Name.ToString().StartsWith("label"))
                    this.panelContent.Controls[i].BackColor = colorGround;
            }
        }
        /// <summary>
        /// 表页面单元格数据更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cell_Validated(object sender, EventArgs e)
        {

            EditBox txt = (EditBox)sender;
            // The accepted range is 0 to 999999999999999999.99. A value outside it shows a prompt
            // and is reset to 0.
            if (txt.Value > 999999999999999999.99M || txt.Value < 0)
            {
                StaticLib.PromptMsg("请输入正确的数值");
                txt.Value = 0;
            }
        }
        /// <summary>
        /// 处理上下及回车按键，按键数值会对应到不同的单元格编号
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        private void dealKeys(Message msg, Keys keyData)
        {
            // Enter is turned into a Tab, so it moves to the next cell along the row.
            if (keyData.Equals(Keys.Enter))
                SendKeys.Send("{TAB}");
            else
            {
                Control ctl = this.ActiveControl;
                // When the focused control has no name, its parent is used instead, so a named box
                // can be found.
                if (ctl.Name.Equals(""))
                    ctl = ctl.Parent;
                if (ctl == null)
                    return;
                string curName = ctl.Name;
                if (curName.IndexOf("editBox") >= 0)
                {
                    // For a name like "editBoxB3", the characters from position 8 give the row
                    // number (3) and the first eight characters give "editBoxB". Down therefore
                    // finds "editBoxB4" and Up finds "editBoxB2".
                    int index = int.Parse(curName.Substring(8));
                    if (keyData.Equals(Keys.Up))
                        index--;
                    else if (keyData.Equals(Keys.Down))
                        index++;
                    string findNext = curName.Substring(0, 8) + index;
                    Control findCtl = getControl(findNext);
                    // Moving past row 0 or row 5 asks for a name that does not exist, so
                    // getControl returns null and focus stays where it is.
                    if (findCtl != null)
                        findCtl.Focus();
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Up, Down and Enter are handled here first, and then every key still goes on to the
            // base handler.
            if ((keyData.Equals(Keys.Down)) || (keyData.Equals(Keys.Up)) || (keyData.Equals(Keys.Enter)))
                dealKeys(msg, keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 文本框内容修改时，设置Modified = true;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editBox_Changed(object sender, EventArgs e)
        {
            // Any text change marks the grid dirty and tells the base class to hide the signature
            // display and disable its label.
            this.Modified = true;
            HideCA();
            DisableCALabel();
        }

        protected override Label caLabel
        {
            get
            {
                // The base class shows the signature content in this label.
                return labelCASignContent;
            }
        }

        public override Point CALocation
        {
            // Fixed position handed to the base class for its signature display.
            get { return new Point(10, 2); }
        }

        protected override string XSLKey
        {
            // This key also picks the signature entry in ZenmetorCASignItem, because it is matched
            // against each item's BDID.
            get { return "FB070"; }
        }

        protected override Bravotix.Qyd.Data.CASignItem ZenmetorCASignItem
        {
            get
            {
                // Returns the first signature item whose BDID is "FB070". It returns null when the
                // data is not an XfsqtxfpSB, when it has no signature list, when the list is
                // empty, or when nothing matches.
                if (ZenmetorData is XfsqtxfpSB && (ZenmetorData as XfsqtxfpSB).CASign != null && (ZenmetorData as XfsqtxfpSB).CASign.BDList != null && (ZenmetorData as XfsqtxfpSB).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in (ZenmetorData as XfsqtxfpSB).CASign.BDList)
                        if (item.BDID == XSLKey)
                            return item;
                    return null;
                }
                else
                    return null;
            }
        }
        protected override System.Windows.Forms.Control caRefreshControl
        {
            // The base class uses label1 as its refresh control for the signature display.
            get { return label1; }
        }
    }

}
