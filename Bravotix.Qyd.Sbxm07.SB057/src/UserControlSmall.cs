/*
 * Shows a two-part eligibility check for a tax preference: section 2 displays last year's figures
 * in read-only labels, and section 3 takes this year's estimates in edit boxes and combo boxes.
 * LoadZenmetorControl fills section 2 from InformationDoc or LastYearRow and computes hdFHXS. It
 * then decides whether section 3 is editable and fills it from EstimateRow. Each validated edit or
 * combo change calls UpdateXSStatus, which updates FHXS and the result labels through
 * UpdateMessage. Check gates saving, and Save writes the last-year row and, when section 3 is
 * editable, an estimate row into the QysdsydnssbB passed in. The read-only state of editBoxCYRS,
 * read through xb, is the shared flag that tells every method which section drives the result.
 */
namespace Bravotix.Qyd.Sbxm07.SB057
{
    using Crownwood.Magic.Controls;
    using Bravotix.Qyd;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB056;
    using Bravotix.Qyd.Data.Zenmetor07.SB057;
    using Xxwlxxb = Bravotix.Qyd.Data.Zenmetor07.SB057.Xxwlxxb;
    using XxwlxxbNew = Bravotix.Qyd.Data.Zenmetor07.SB057.XxwlxxbNew;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Print;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Xml;

    public partial class UserControlSmall : UserControlSBXMBase
    {
        private Label label14;
        private Panel panelRTF2;
        private Label labelRTF202;
        private Label labelRTF203;
        private Label labelRTF204;
        private Label labelRTF205;
        private Label labelRTF206;
        private Label labelRTF208;
        private Label labelRTF209;
        private Label labelRTF210;
        private Label labelRTF211;
        private Panel panelRTF3;
        private Label labelRTF302;
        private Label labelRTF303;
        private Label labelRTF310;
        private Label labelRTF311;
        private Label labelRTF312;
        private ComboBox comboBoxJZ;
        private Label label8;
        private ComboBox comboBoxSSHY;
        private Label label7;
        private Label label5;
        private EditBox editBoxZCZE;
        private Label label6;
        private Label label4;
        private EditBox editBoxCYRS;
        private Label label3;
        private EditBox editBoxYNSSDE;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label16;
        private Label label13;
        private Label label15;
        private Label labelCASignContent;
        private Label labelCASignTitle;
        private Label label22;
        private Label labelYNSSDE;
        private Label labelRS;
        private Label labelZCZE;
        private Label labelSSHY;
        private Label labelXZJZ;
        private Label label1;
        private Label label33;
        private Label labelMessage;
        private Label labelMessageXB;
        private Label label17;
        private Panel panelRTF1;
        private Label labelRTF162;
        private Label labelRTF161;
        private Label labelRTF160;
        private Label labelRTF159;
        private Label labelRTF158;
        private Label labelRTF157;
        private Label labelRTF156;
        private Label labelRTF155;
        private Label labelRTF154;
        private Label labelRTF153;
        private Label labelRTF152;
        private Label labelRTF151;
        private Label labelRTF150;
        private Label labelRTF149;
        private Label labelRTF148;
        private Label labelRTF147;
        private Label labelRTF146;
        private Label labelRTF145;
        private Label labelRTF144;
        private Label labelRTF143;
        private Label labelRTF142;
        private Label labelRTF141;
        private Label labelRTF140;
        private Label labelRTF139;
        private Label labelRTF138;
        private Label labelRTF137;
        private Label labelRTF136;
        private Label labelRTF135;
        private Label labelRTF134;
        private Label label2;
        private Label labelRTF36;
        private Label labelRTF35;
        private Label labelRTF34;
        private Label labelRTF33;
        private Label labelRTF32;
        private Label labelRTF31;
        private Label labelRTF30;
        private Label labelRTF29;
        private Label labelRTF28;
        private Label labelRTF27;
        private Label labelRTF26;
        private Label labelRTF25;
        private Label labelRTF24;
        private Label labelRTF23;
        private Label labelRTF22;
        private Label labelRTF21;
        private Label labelRTF20;
        private Label labelRTF19;
        private Label labelRTF18;
        private Label labelRTF17;
        private Label labelRTF16;
        private Label labelRTF15;
        private Label labelRTF14;
        private Label labelRTF13;
        private Label labelRTF12;
        private Label labelRTF11;
        private Label labelRTF10;
        private Label labelRTF9;
        private Label labelRTF8;
        private Label labelRTF7;
        private Label labelRTF6;
        private Label labelRTF5;
        private Label labelRTF4;
        private Label labelRTF3;
        private Label labelRTF1;
        /// <summary>
        /// Year text copied from Row/ND of InformationDoc and written back as ND of the last-year
        /// row in Save. Only the 法人共享库 load path with New false assigns it.
        /// </summary>
        private string nd;
        /// <summary>
        /// When true, the 法人共享库 load skips InformationDoc and blanks section 2, and hdFHXS cannot
        /// make section 3 read-only.
        /// </summary>
        public bool New = false;
        /// <summary>
        /// Source of last-year data in the 法人共享库 folder. Being non-null also lets UpdateMessage
        /// show "不符合" for last year.
        /// </summary>
        public XmlDocument InformationDoc = null;
        private Container components = null;
        /// <summary>
        /// Result of the last-year check, set only while loading from InformationDoc. It makes
        /// section 3 read-only and forces the last-year message to "符合".
        /// </summary>
        private bool hdFHXS = false;
        /// <summary>
        /// Backing store for FHXS. Change it only through the property, so the message labels stay
        /// in step.
        /// </summary>
        private bool fhxsValue = false;
        /// <summary>
        /// Lazily created shared instance returned by Instance.
        /// </summary>
        private static UserControlSmall instance = null;
        /// <summary>
        /// The EditBox that currently has focus, or null. PostEditor uses it to force validation of
        /// that box.
        /// </summary>
        private EditBox currentEditBox = null;
        /// <summary>
        /// Same texts and order as the comboBoxSSHY items, so index 0 is 工业企业 and index 1 is 其他企业.
        /// </summary>
        private string[] industyList = new string[] { "工业企业", "其他企业" };
        /// <summary>
        /// The order here is the reverse of the comboBoxJZ items { "否", "是" }, so positions in this
        /// array do not match combo indexes.
        /// </summary>
        private string[] flagList = new string[] { "是", "否" };

        /// <summary>
        /// Builds the layout, then hooks the section 3 inputs so that any committed change re-runs
        /// the qualification check.
        /// </summary>
        public UserControlSmall()
        {
            // Must come first: before InitializeComponent runs, panelRTF3 has no children, and the
            // loop below would attach nothing.
            this.InitializeComponent();
            // Handlers are attached only to EditBoxes directly inside panelRTF3, not to controls
            // nested deeper. The two combo boxes are wired separately below.
            foreach (Control c in this.panelRTF3.Controls)
            {
                if (c is EditBox)
                {
                    c.Enter += new EventHandler(this.control_Enter);
                    c.Leave += new EventHandler(this.control_Leave);
                    c.Validated += new EventHandler(this.control_Validated);
                }
            }
            // SelectedIndexChanged also fires when code sets SelectedIndex, for example in
            // LoadZenmetorControl or ClearSection3Data, so UpdateXSStatus runs during loading as
            // well as after user picks.
            this.comboBoxSSHY.SelectedIndexChanged += new EventHandler(this.control_Validated);
            this.comboBoxJZ.SelectedIndexChanged += new EventHandler(this.control_Validated);
        }

        /// <summary>
        /// Disposes the designer component container, when there is one, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Controls docked to Top are added in reverse of their on-screen order:
        /// label14, added last, docks at the top, followed by panelRTF1, panelRTF2 and panelRTF3.
        /// The two signature labels use absolute positions just below panelRTF3. Value labels such
        /// as labelRS, labelYNSSDE, labelZCZE, labelSSHY, labelXZJZ and labelMessage sit over the
        /// underscore blanks of the sentence labels in panelRTF2, and labelMessageXB does the same
        /// over label33 in panelRTF3.
        /// </summary>
        private void InitializeComponent()
        {
            this.label14 = new Label();
            this.panelRTF2 = new Panel();
            this.labelMessage = new Label();
            this.labelXZJZ = new Label();
            this.labelSSHY = new Label();
            this.labelRS = new Label();
            this.labelYNSSDE = new Label();
            this.labelRTF211 = new Label();
            this.labelRTF210 = new Label();
            this.labelRTF209 = new Label();
            this.labelRTF208 = new Label();
            this.label1 = new Label();
            this.labelRTF206 = new Label();
            this.labelRTF204 = new Label();
            this.labelRTF203 = new Label();
            this.labelRTF202 = new Label();
            this.labelZCZE = new Label();
            this.labelRTF205 = new Label();
            this.panelRTF3 = new Panel();
            this.label17 = new Label();
            this.labelMessageXB = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label15 = new Label();
            this.label13 = new Label();
            this.label16 = new Label();
            this.comboBoxJZ = new ComboBox();
            this.label8 = new Label();
            this.comboBoxSSHY = new ComboBox();
            this.label7 = new Label();
            this.label5 = new Label();
            this.editBoxZCZE = new EditBox();
            this.label6 = new Label();
            this.label4 = new Label();
            this.editBoxCYRS = new EditBox();
            this.label3 = new Label();
            this.label22 = new Label();
            this.editBoxYNSSDE = new EditBox();
            this.label9 = new Label();
            this.labelRTF312 = new Label();
            this.labelRTF311 = new Label();
            this.labelRTF310 = new Label();
            this.label33 = new Label();
            this.labelRTF303 = new Label();
            this.labelRTF302 = new Label();
            this.labelCASignContent = new Label();
            this.labelCASignTitle = new Label();
            this.panelRTF1 = new Panel();
            this.labelRTF162 = new Label();
            this.labelRTF161 = new Label();
            this.labelRTF160 = new Label();
            this.labelRTF159 = new Label();
            this.labelRTF158 = new Label();
            this.labelRTF157 = new Label();
            this.labelRTF156 = new Label();
            this.labelRTF155 = new Label();
            this.labelRTF154 = new Label();
            this.labelRTF153 = new Label();
            this.labelRTF152 = new Label();
            this.labelRTF151 = new Label();
            this.labelRTF150 = new Label();
            this.labelRTF149 = new Label();
            this.labelRTF148 = new Label();
            this.labelRTF147 = new Label();
            this.labelRTF146 = new Label();
            this.labelRTF145 = new Label();
            this.labelRTF144 = new Label();
            this.labelRTF143 = new Label();
            this.labelRTF142 = new Label();
            this.labelRTF141 = new Label();
            this.labelRTF140 = new Label();
            this.labelRTF139 = new Label();
            this.labelRTF138 = new Label();
            this.labelRTF137 = new Label();
            this.labelRTF136 = new Label();
            this.labelRTF135 = new Label();
            this.labelRTF134 = new Label();
            this.label2 = new Label();
            this.labelRTF36 = new Label();
            this.labelRTF35 = new Label();
            this.labelRTF34 = new Label();
            this.labelRTF33 = new Label();
            this.labelRTF32 = new Label();
            this.labelRTF31 = new Label();
            this.labelRTF30 = new Label();
            this.labelRTF29 = new Label();
            this.labelRTF28 = new Label();
            this.labelRTF27 = new Label();
            this.labelRTF26 = new Label();
            this.labelRTF25 = new Label();
            this.labelRTF24 = new Label();
            this.labelRTF23 = new Label();
            this.labelRTF22 = new Label();
            this.labelRTF21 = new Label();
            this.labelRTF20 = new Label();
            this.labelRTF19 = new Label();
            this.labelRTF18 = new Label();
            this.labelRTF17 = new Label();
            this.labelRTF16 = new Label();
            this.labelRTF15 = new Label();
            this.labelRTF14 = new Label();
            this.labelRTF13 = new Label();
            this.labelRTF12 = new Label();
            this.labelRTF11 = new Label();
            this.labelRTF10 = new Label();
            this.labelRTF9 = new Label();
            this.labelRTF8 = new Label();
            this.labelRTF7 = new Label();
            this.labelRTF6 = new Label();
            this.labelRTF5 = new Label();
            this.labelRTF4 = new Label();
            this.labelRTF3 = new Label();
            this.labelRTF1 = new Label();
            this.panelContent.SuspendLayout();
            this.panelRTF2.SuspendLayout();
            this.panelRTF3.SuspendLayout();
            this.panelRTF1.SuspendLayout();
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.panelRTF3);
            this.panelContent.Controls.Add(this.panelRTF2);
            this.panelContent.Controls.Add(this.panelRTF1);
            this.panelContent.Controls.Add(this.label14);
            this.panelContent.DockPadding.Left = 0x10;
            this.panelContent.DockPadding.Right = 0x10;
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new Size(0x3e8, 0x67e);
            this.label14.Dock = DockStyle.Top;
            this.label14.Font = new Font("宋体", 19f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label14.Location = new Point(0x10, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x3c8, 0x40);
            this.label14.TabIndex = 0x86b;
            this.label14.Text = "企业所得税优惠信息表";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            this.panelRTF2.Controls.Add(this.labelMessage);
            this.panelRTF2.Controls.Add(this.labelXZJZ);
            this.panelRTF2.Controls.Add(this.labelSSHY);
            this.panelRTF2.Controls.Add(this.labelRS);
            this.panelRTF2.Controls.Add(this.labelYNSSDE);
            this.panelRTF2.Controls.Add(this.labelRTF211);
            this.panelRTF2.Controls.Add(this.labelRTF210);
            this.panelRTF2.Controls.Add(this.labelRTF209);
            this.panelRTF2.Controls.Add(this.labelRTF208);
            this.panelRTF2.Controls.Add(this.label1);
            this.panelRTF2.Controls.Add(this.labelRTF206);
            this.panelRTF2.Controls.Add(this.labelRTF204);
            this.panelRTF2.Controls.Add(this.labelRTF203);
            this.panelRTF2.Controls.Add(this.labelRTF202);
            this.panelRTF2.Controls.Add(this.labelZCZE);
            this.panelRTF2.Controls.Add(this.labelRTF205);
            this.panelRTF2.Dock = DockStyle.Top;
            this.panelRTF2.Location = new Point(0x10, 0x450);
            this.panelRTF2.Name = "panelRTF2";
            this.panelRTF2.Size = new Size(0x3c8, 0xd3);
            this.panelRTF2.TabIndex = 0x86d;
            this.labelMessage.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelMessage.Location = new Point(0x6c, 120);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(60, 0x10);
            this.labelMessage.TabIndex = 0x864;
            this.labelMessage.TextAlign = ContentAlignment.BottomCenter;
            this.labelXZJZ.Location = new Point(40, 0x5f);
            this.labelXZJZ.Name = "labelXZJZ";
            this.labelXZJZ.Size = new Size(0x18, 0x10);
            this.labelXZJZ.TabIndex = 0x863;
            this.labelXZJZ.TextAlign = ContentAlignment.BottomRight;
            this.labelSSHY.Location = new Point(0x1c0, 0x49);
            this.labelSSHY.Name = "labelSSHY";
            this.labelSSHY.Size = new Size(80, 0x10);
            this.labelSSHY.TabIndex = 0x863;
            this.labelSSHY.TextAlign = ContentAlignment.BottomCenter;
            this.labelRS.Location = new Point(0x1f8, 0x30);
            this.labelRS.Name = "labelRS";
            this.labelRS.Size = new Size(0x40, 0x10);
            this.labelRS.TabIndex = 11;
            this.labelRS.TextAlign = ContentAlignment.BottomRight;
            this.labelYNSSDE.Location = new Point(0xb0, 0x30);
            this.labelYNSSDE.Name = "labelYNSSDE";
            this.labelYNSSDE.Size = new Size(120, 0x10);
            this.labelYNSSDE.TabIndex = 10;
            this.labelYNSSDE.TextAlign = ContentAlignment.BottomRight;
            this.labelRTF211.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF211.Location = new Point(0, 0xc3);
            this.labelRTF211.Name = "labelRTF211";
            this.labelRTF211.Size = new Size(0x3c3, 0x10);
            this.labelRTF211.TabIndex = 0;
            this.labelRTF211.Text = "额）减半计入应纳税所得额，按20%税率缴纳企业所得税；本年累计“实际利润额”（ 或“应纳税所得额”）超过30万元的，不享受小型微利企业优惠政策。";
            this.labelRTF210.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF210.Location = new Point(0, 0xb3);
            this.labelRTF210.Name = "labelRTF210";
            this.labelRTF210.Size = new Size(0x3c3, 0x10);
            this.labelRTF210.TabIndex = 1;
            this.labelRTF210.Text = "元的，可以享受小型微利企业所得税优惠政策，其中， “实际利润额” 累计金额（或“应纳税所得额”累计金额）不超过20万元的，其实际利润额（或应纳税所得";
            this.labelRTF209.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF209.Location = new Point(0, 0xa3);
            this.labelRTF209.Name = "labelRTF209";
            this.labelRTF209.Size = new Size(0x3c3, 0x10);
            this.labelRTF209.TabIndex = 2;
            this.labelRTF209.Text = "版）》的 “实际利润额” 累计金额（或者《中华人民共和国企业所得税月（季）度和年度纳税申报表（B类，2015年版）》“应纳税所得额”累计金额）不超过30万";
            this.labelRTF208.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF208.Location = new Point(0, 0x93);
            this.labelRTF208.Name = "labelRTF208";
            this.labelRTF208.Size = new Size(0x3c3, 0x10);
            this.labelRTF208.TabIndex = 3;
            this.labelRTF208.Text = "    对于上年符合享受小型微利企业优惠政策条件的企业，本年预缴申报企业所得税时，若《中华人民共和国企业所得税月（季）度预缴纳税申报表（A类，2015年";
            this.label1.Location = new Point(0, 0x7d);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x378, 0x10);
            this.label1.TabIndex = 4;
            this.label1.Text = "    你企业上年度 ___________ 享受小型微利企业所得税优惠政策条件。";
            this.labelRTF206.Location = new Point(0, 90);
            this.labelRTF206.Name = "labelRTF206";
            this.labelRTF206.Size = new Size(0x3c3, 0x1a);
            this.labelRTF206.TabIndex = 5;
            this.labelRTF206.Text = "    5._______从事国家非限制和禁止行业。\n";
            this.labelRTF206.TextAlign = ContentAlignment.BottomLeft;
            this.labelRTF204.Location = new Point(0, 0x2c);
            this.labelRTF204.Name = "labelRTF204";
            this.labelRTF204.Size = new Size(0x3c3, 0x1a);
            this.labelRTF204.TabIndex = 7;
            this.labelRTF204.Text = "    1.上年度的应纳税所得额=_______________________元；        2.上年度的从业人数=______________人；\n";
            this.labelRTF204.TextAlign = ContentAlignment.BottomLeft;
            this.labelRTF203.Location = new Point(0, 0x20);
            this.labelRTF203.Name = "labelRTF203";
            this.labelRTF203.Size = new Size(0x3c3, 0x10);
            this.labelRTF203.TabIndex = 8;
            this.labelRTF203.Text = "    你企业上年度参加居民企业所得税汇算清缴，相关数据如下：\n";
            this.labelRTF202.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF202.Location = new Point(0, 0x10);
            this.labelRTF202.Name = "labelRTF202";
            this.labelRTF202.Size = new Size(0x3c3, 0x10);
            this.labelRTF202.TabIndex = 9;
            this.labelRTF202.Text = "第二部分：纳税人上年度企业所得税汇算清缴相关数据列示\n";
            this.labelRTF202.TextAlign = ContentAlignment.TopCenter;
            this.labelZCZE.Location = new Point(0x98, 0x48);
            this.labelZCZE.Name = "labelZCZE";
            this.labelZCZE.Size = new Size(0x90, 0x10);
            this.labelZCZE.TabIndex = 0x863;
            this.labelZCZE.TextAlign = ContentAlignment.BottomRight;
            this.labelRTF205.Location = new Point(0, 0x43);
            this.labelRTF205.Name = "labelRTF205";
            this.labelRTF205.Size = new Size(0x3c3, 0x1a);
            this.labelRTF205.TabIndex = 6;
            this.labelRTF205.Text = "    3.上年度的资产总额=___________________________元；        4.所属行业_______________";
            this.labelRTF205.TextAlign = ContentAlignment.BottomLeft;
            this.panelRTF3.Controls.Add(this.label17);
            this.panelRTF3.Controls.Add(this.labelMessageXB);
            this.panelRTF3.Controls.Add(this.label10);
            this.panelRTF3.Controls.Add(this.label11);
            this.panelRTF3.Controls.Add(this.label12);
            this.panelRTF3.Controls.Add(this.label15);
            this.panelRTF3.Controls.Add(this.label13);
            this.panelRTF3.Controls.Add(this.label16);
            this.panelRTF3.Controls.Add(this.comboBoxJZ);
            this.panelRTF3.Controls.Add(this.label8);
            this.panelRTF3.Controls.Add(this.comboBoxSSHY);
            this.panelRTF3.Controls.Add(this.label7);
            this.panelRTF3.Controls.Add(this.label5);
            this.panelRTF3.Controls.Add(this.editBoxZCZE);
            this.panelRTF3.Controls.Add(this.label6);
            this.panelRTF3.Controls.Add(this.label4);
            this.panelRTF3.Controls.Add(this.editBoxCYRS);
            this.panelRTF3.Controls.Add(this.label3);
            this.panelRTF3.Controls.Add(this.label22);
            this.panelRTF3.Controls.Add(this.editBoxYNSSDE);
            this.panelRTF3.Controls.Add(this.label9);
            this.panelRTF3.Controls.Add(this.labelRTF312);
            this.panelRTF3.Controls.Add(this.labelRTF311);
            this.panelRTF3.Controls.Add(this.labelRTF310);
            this.panelRTF3.Controls.Add(this.label33);
            this.panelRTF3.Controls.Add(this.labelRTF303);
            this.panelRTF3.Controls.Add(this.labelRTF302);
            this.panelRTF3.Dock = DockStyle.Top;
            this.panelRTF3.Location = new Point(0x10, 0x523);
            this.panelRTF3.Name = "panelRTF3";
            this.panelRTF3.Size = new Size(0x3c8, 0x101);
            this.panelRTF3.TabIndex = 0x86e;
            this.label17.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label17.ForeColor = Color.Red;
            this.label17.Location = new Point(0x12a, 150);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x288, 0x1d);
            this.label17.TabIndex = 0x867;
            this.label17.Text = "(若选择“是”，表示企业从事的行业为国家限制或禁止的行业，则不能享受小型微利企业所得税优惠政策。符合条件的小型微利企业请选择“否”)";
            this.label17.TextAlign = ContentAlignment.MiddleLeft;
            this.labelMessageXB.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelMessageXB.Location = new Point(0x160, 180);
            this.labelMessageXB.Name = "labelMessageXB";
            this.labelMessageXB.Size = new Size(0x38, 0x10);
            this.labelMessageXB.TabIndex = 0x865;
            this.labelMessageXB.TextAlign = ContentAlignment.BottomCenter;
            this.label10.Location = new Point(0x72, 0x68);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x40, 0x17);
            this.label10.TabIndex = 0x85f;
            this.label10.Text = "资产总额";
            this.label10.TextAlign = ContentAlignment.MiddleLeft;
            this.label11.Location = new Point(0x72, 80);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x40, 0x17);
            this.label11.TabIndex = 0x85e;
            this.label11.Text = "从业人数";
            this.label11.TextAlign = ContentAlignment.MiddleLeft;
            this.label12.Location = new Point(0x72, 0x38);
            this.label12.Name = "label12";
            this.label12.Size = new Size(80, 0x17);
            this.label12.TabIndex = 0x85d;
            this.label12.Text = "应纳税所得额";
            this.label12.TextAlign = ContentAlignment.MiddleLeft;
            this.label15.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label15.Location = new Point(0x2c, 80);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x48, 0x17);
            this.label15.TabIndex = 0x862;
            this.label15.Text = "预计本年度";
            this.label15.TextAlign = ContentAlignment.MiddleLeft;
            this.label13.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label13.Location = new Point(0x2c, 0x68);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x48, 0x17);
            this.label13.TabIndex = 0x861;
            this.label13.Text = "预计本年度";
            this.label13.TextAlign = ContentAlignment.MiddleLeft;
            this.label16.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label16.Location = new Point(0x2c, 0x38);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x48, 0x17);
            this.label16.TabIndex = 0x860;
            this.label16.Text = "预计本年度";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            this.comboBoxJZ.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxJZ.Items.AddRange(new object[] { "否", "是" });
            this.comboBoxJZ.Location = new Point(0xec, 0x98);
            this.comboBoxJZ.Name = "comboBoxJZ";
            this.comboBoxJZ.Size = new Size(0x38, 20);
            this.comboBoxJZ.TabIndex = 0x85c;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("宋体", 10.5f, FontStyle.Bold);
            this.label8.Location = new Point(24, 0x9c);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0xd0, 0x13);
            this.label8.TabIndex = 0x85b;
            this.label8.Text = "5.是否从事国家限制和禁止行业";
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            this.comboBoxSSHY.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSSHY.Items.AddRange(new object[] { "工业企业", "其他企业" });
            this.comboBoxSSHY.Location = new Point(0x68, 0x80);
            this.comboBoxSSHY.Name = "comboBoxSSHY";
            this.comboBoxSSHY.Size = new Size(0x79, 20);
            this.comboBoxSSHY.TabIndex = 0x85a;
            this.label7.Location = new Point(24, 0x80);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x42, 20);
            this.label7.TabIndex = 0x859;
            this.label7.Text = "4.所属行业";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            this.label5.Location = new Point(0x130, 0x68);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x20, 0x17);
            this.label5.TabIndex = 0x858;
            this.label5.Text = "元";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            this.editBoxZCZE.AutoSize = false;
            this.editBoxZCZE.BorderStyle = BorderStyle.Fixed3D;
            this.editBoxZCZE.EditFormat = "";
            this.editBoxZCZE.IsModified = false;
            this.editBoxZCZE.Location = new Point(0xb8, 0x68);
            this.editBoxZCZE.Name = "editBoxZCZE";
            this.editBoxZCZE.Size = new Size(0x6c, 0x17);
            this.editBoxZCZE.TabIndex = 0x857;
            this.label6.Location = new Point(24, 0x68);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x18, 0x17);
            this.label6.TabIndex = 0x856;
            this.label6.Text = "3.";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            this.label4.Location = new Point(0x130, 80);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x20, 0x17);
            this.label4.TabIndex = 0x855;
            this.label4.Text = "人";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.editBoxCYRS.AutoSize = false;
            this.editBoxCYRS.BorderStyle = BorderStyle.Fixed3D;
            this.editBoxCYRS.DecimalFormat = "#0";
            this.editBoxCYRS.DecimalRound = 0;
            this.editBoxCYRS.EditFormat = "";
            this.editBoxCYRS.IsModified = false;
            this.editBoxCYRS.Location = new Point(0xb8, 80);
            this.editBoxCYRS.Name = "editBoxCYRS";
            this.editBoxCYRS.Size = new Size(0x6c, 0x17);
            this.editBoxCYRS.TabIndex = 0x854;
            this.label3.Location = new Point(24, 80);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x18, 0x17);
            this.label3.TabIndex = 0x853;
            this.label3.Text = "2.";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.label22.Location = new Point(0x140, 0x38);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x20, 0x17);
            this.label22.TabIndex = 0x852;
            this.label22.Text = "元";
            this.label22.TextAlign = ContentAlignment.MiddleLeft;
            this.editBoxYNSSDE.AutoSize = false;
            this.editBoxYNSSDE.BorderStyle = BorderStyle.Fixed3D;
            this.editBoxYNSSDE.EditFormat = "";
            this.editBoxYNSSDE.IsModified = false;
            this.editBoxYNSSDE.Location = new Point(200, 0x38);
            this.editBoxYNSSDE.Name = "editBoxYNSSDE";
            this.editBoxYNSSDE.Size = new Size(0x6c, 0x17);
            this.editBoxYNSSDE.TabIndex = 0x851;
            this.label9.Location = new Point(24, 0x38);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x18, 0x17);
            this.label9.TabIndex = 0x850;
            this.label9.Text = "1.";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            this.labelRTF312.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF312.Location = new Point(0, 0xf1);
            this.labelRTF312.Name = "labelRTF312";
            this.labelRTF312.Size = new Size(0x3c3, 0x10);
            this.labelRTF312.TabIndex = 0;
            this.labelRTF312.Text = "缴纳企业所得税；本年累计“实际利润额” （或“应纳税所得额”）超过30万元的，不享受小型微利企业优惠政策。";
            this.labelRTF311.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF311.Location = new Point(0, 0xe1);
            this.labelRTF311.Name = "labelRTF311";
            this.labelRTF311.Size = new Size(0x3c3, 0x10);
            this.labelRTF311.TabIndex = 1;
            this.labelRTF311.Text = "的，可以享受小型微利企业所得税优惠政策，其中，累计“实际利润额”（或“应纳税所得额”）不超过20万元的，其实际利润额减半计入应纳税所得额，按20%税率";
            this.labelRTF310.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF310.Location = new Point(0, 0xd1);
            this.labelRTF310.Name = "labelRTF310";
            this.labelRTF310.Size = new Size(0x3c3, 0x10);
            this.labelRTF310.TabIndex = 2;
            this.labelRTF310.Text = "    对于预缴本年度符合享受小型微利企业优惠政策条件的企业，在本年预缴申报企业所得税时，若本年累计“实际利润额”（或“应纳税所得额”）不超过30万元";
            this.label33.Location = new Point(0, 0xbc);
            this.label33.Name = "label33";
            this.label33.Size = new Size(0x328, 0x10);
            this.label33.TabIndex = 3;
            this.label33.Text = "    根据你企业填报的本年度预计相关数据，你企业本年度预计 ___________ 享受小型微利企业所得税优惠政策条件。";
            this.labelRTF303.Location = new Point(0, 0x20);
            this.labelRTF303.Name = "labelRTF303";
            this.labelRTF303.Size = new Size(0x3c3, 0x10);
            this.labelRTF303.TabIndex = 9;
            this.labelRTF303.Text = "    对于上年度不符合小型微利企业条件的企业、本年度迁移企业、本年度新办企业，请根据本年度实际经营情况预计填报：\n";
            this.labelRTF302.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF302.Location = new Point(0, 0x10);
            this.labelRTF302.Name = "labelRTF302";
            this.labelRTF302.Size = new Size(0x3c3, 0x10);
            this.labelRTF302.TabIndex = 10;
            this.labelRTF302.Text = "第三部分：纳税人本年度企业所得税相关数据预计\n";
            this.labelRTF302.TextAlign = ContentAlignment.TopCenter;
            this.labelCASignContent.BorderStyle = BorderStyle.FixedSingle;
            this.labelCASignContent.Location = new Point(0x58, 0x62c);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new Size(0x380, 0x46);
            this.labelCASignContent.TabIndex = 0x870;
            this.labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
            this.labelCASignTitle.BorderStyle = BorderStyle.FixedSingle;
            this.labelCASignTitle.Location = new Point(0x10, 0x62c);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new Size(0x48, 0x46);
            this.labelCASignTitle.TabIndex = 0x86f;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.panelRTF1.Controls.Add(this.labelRTF162);
            this.panelRTF1.Controls.Add(this.labelRTF161);
            this.panelRTF1.Controls.Add(this.labelRTF160);
            this.panelRTF1.Controls.Add(this.labelRTF159);
            this.panelRTF1.Controls.Add(this.labelRTF158);
            this.panelRTF1.Controls.Add(this.labelRTF157);
            this.panelRTF1.Controls.Add(this.labelRTF156);
            this.panelRTF1.Controls.Add(this.labelRTF155);
            this.panelRTF1.Controls.Add(this.labelRTF154);
            this.panelRTF1.Controls.Add(this.labelRTF153);
            this.panelRTF1.Controls.Add(this.labelRTF152);
            this.panelRTF1.Controls.Add(this.labelRTF151);
            this.panelRTF1.Controls.Add(this.labelRTF150);
            this.panelRTF1.Controls.Add(this.labelRTF149);
            this.panelRTF1.Controls.Add(this.labelRTF148);
            this.panelRTF1.Controls.Add(this.labelRTF147);
            this.panelRTF1.Controls.Add(this.labelRTF146);
            this.panelRTF1.Controls.Add(this.labelRTF145);
            this.panelRTF1.Controls.Add(this.labelRTF144);
            this.panelRTF1.Controls.Add(this.labelRTF143);
            this.panelRTF1.Controls.Add(this.labelRTF142);
            this.panelRTF1.Controls.Add(this.labelRTF141);
            this.panelRTF1.Controls.Add(this.labelRTF140);
            this.panelRTF1.Controls.Add(this.labelRTF139);
            this.panelRTF1.Controls.Add(this.labelRTF138);
            this.panelRTF1.Controls.Add(this.labelRTF137);
            this.panelRTF1.Controls.Add(this.labelRTF136);
            this.panelRTF1.Controls.Add(this.labelRTF135);
            this.panelRTF1.Controls.Add(this.labelRTF134);
            this.panelRTF1.Controls.Add(this.label2);
            this.panelRTF1.Controls.Add(this.labelRTF36);
            this.panelRTF1.Controls.Add(this.labelRTF35);
            this.panelRTF1.Controls.Add(this.labelRTF34);
            this.panelRTF1.Controls.Add(this.labelRTF33);
            this.panelRTF1.Controls.Add(this.labelRTF32);
            this.panelRTF1.Controls.Add(this.labelRTF31);
            this.panelRTF1.Controls.Add(this.labelRTF30);
            this.panelRTF1.Controls.Add(this.labelRTF29);
            this.panelRTF1.Controls.Add(this.labelRTF28);
            this.panelRTF1.Controls.Add(this.labelRTF27);
            this.panelRTF1.Controls.Add(this.labelRTF26);
            this.panelRTF1.Controls.Add(this.labelRTF25);
            this.panelRTF1.Controls.Add(this.labelRTF24);
            this.panelRTF1.Controls.Add(this.labelRTF23);
            this.panelRTF1.Controls.Add(this.labelRTF22);
            this.panelRTF1.Controls.Add(this.labelRTF21);
            this.panelRTF1.Controls.Add(this.labelRTF20);
            this.panelRTF1.Controls.Add(this.labelRTF19);
            this.panelRTF1.Controls.Add(this.labelRTF18);
            this.panelRTF1.Controls.Add(this.labelRTF17);
            this.panelRTF1.Controls.Add(this.labelRTF16);
            this.panelRTF1.Controls.Add(this.labelRTF15);
            this.panelRTF1.Controls.Add(this.labelRTF14);
            this.panelRTF1.Controls.Add(this.labelRTF13);
            this.panelRTF1.Controls.Add(this.labelRTF12);
            this.panelRTF1.Controls.Add(this.labelRTF11);
            this.panelRTF1.Controls.Add(this.labelRTF10);
            this.panelRTF1.Controls.Add(this.labelRTF9);
            this.panelRTF1.Controls.Add(this.labelRTF8);
            this.panelRTF1.Controls.Add(this.labelRTF7);
            this.panelRTF1.Controls.Add(this.labelRTF6);
            this.panelRTF1.Controls.Add(this.labelRTF5);
            this.panelRTF1.Controls.Add(this.labelRTF4);
            this.panelRTF1.Controls.Add(this.labelRTF3);
            this.panelRTF1.Controls.Add(this.labelRTF1);
            this.panelRTF1.Dock = DockStyle.Top;
            this.panelRTF1.Location = new Point(0x10, 0x40);
            this.panelRTF1.Name = "panelRTF1";
            this.panelRTF1.Size = new Size(0x3c8, 0x410);
            this.panelRTF1.TabIndex = 0x871;
            this.labelRTF162.Location = new Point(0, 0x400);
            this.labelRTF162.Name = "labelRTF162";
            this.labelRTF162.Size = new Size(0x3c3, 0x10);
            this.labelRTF162.TabIndex = 0x3a;
            this.labelRTF162.Text = "    ③ 2015年度新成立企业的起始经营月份，按照税务登记日期所在月份计算。\n";
            this.labelRTF161.Location = new Point(0, 0x3f0);
            this.labelRTF161.Name = "labelRTF161";
            this.labelRTF161.Size = new Size(0x3c3, 0x10);
            this.labelRTF161.TabIndex = 0x3b;
            this.labelRTF161.Text = "    　　10月1日至12月31日利润额或应纳税所得额=全年累计实际利润或应纳税所得额×（2015年10月1日之后经营月份数÷2015年度经营月份数）\n";
            this.labelRTF160.Location = new Point(0, 0x3e0);
            this.labelRTF160.Name = "labelRTF160";
            this.labelRTF160.Size = new Size(0x3c3, 0x10);
            this.labelRTF160.TabIndex = 60;
            this.labelRTF160.Text = "下：\n";
            this.labelRTF159.Location = new Point(0, 0x3d0);
            this.labelRTF159.Name = "labelRTF159";
            this.labelRTF159.Size = new Size(0x3c3, 0x10);
            this.labelRTF159.TabIndex = 0x3d;
            this.labelRTF159.Text = "    　　② 根据财税〔2015〕99号文件规定，小型微利企业2015年10月1日至2015年12月31日期间的利润或应纳税所得额，按照2015年10月1日之后的经营月份数占其2015年度经营月份数的比例计算确定。计算公式如";
            this.labelRTF158.Location = new Point(0, 960);
            this.labelRTF158.Name = "labelRTF158";
            this.labelRTF158.Size = new Size(0x3c3, 0x10);
            this.labelRTF158.TabIndex = 0x3e;
            this.labelRTF158.Text = "    　　① 10月1日之前的利润或应纳税所得额适用企业所得税法第二十八条规定的减按20%的税率征收企业所得税的优惠政策（简称减低税率政策）；10月1日之后的利润或应纳税所得额适用减半征税政策。\n";
            this.labelRTF157.Location = new Point(0, 0x3b0);
            this.labelRTF157.Name = "labelRTF157";
            this.labelRTF157.Size = new Size(0x3c3, 0x10);
            this.labelRTF157.TabIndex = 0x3f;
            this.labelRTF157.Text = "    　　（2）2015年10月1日之前成立，全年累计利润或应纳税所得额大于20万元但不超过30万元的小型微利企业，分段计算2015年10月1日之前和10月1日之后的利润或应纳税所得额，并按照以下规定处理：\n";
            this.labelRTF156.Location = new Point(0, 0x3a0);
            this.labelRTF156.Name = "labelRTF156";
            this.labelRTF156.Size = new Size(0x3c3, 0x10);
            this.labelRTF156.TabIndex = 0x40;
            this.labelRTF156.Text = "    　　  ② 2015年10月1日（含，下同）之后成立，全年累计利润或应纳税所得额不超过30万元的小型微利企业。\n";
            this.labelRTF155.Location = new Point(0, 0x390);
            this.labelRTF155.Name = "labelRTF155";
            this.labelRTF155.Size = new Size(0x3c3, 0x10);
            this.labelRTF155.TabIndex = 0x41;
            this.labelRTF155.Text = "    　　  ① 全年累计利润或应纳税所得额不超过20万元（含）的小型微利企业；\n";
            this.labelRTF154.Location = new Point(0, 0x380);
            this.labelRTF154.Name = "labelRTF154";
            this.labelRTF154.Size = new Size(0x3c3, 0x10);
            this.labelRTF154.TabIndex = 0x42;
            this.labelRTF154.Text = "    　　（1）下列两种情形，全额适用减半征税政策：\n";
            this.labelRTF153.Location = new Point(0, 880);
            this.labelRTF153.Name = "labelRTF153";
            this.labelRTF153.Size = new Size(0x3c3, 0x10);
            this.labelRTF153.TabIndex = 0x43;
            this.labelRTF153.Text = "    　　5.小型微利企业2015年第4季度预缴和2015年度汇算清缴的新老政策衔接问题，按以下规定处理：\n";
            this.labelRTF152.Location = new Point(0, 0x360);
            this.labelRTF152.Name = "labelRTF152";
            this.labelRTF152.Size = new Size(0x3c3, 0x10);
            this.labelRTF152.TabIndex = 0x44;
            this.labelRTF152.Text = "    　　4.企业预缴时享受了减半征税政策，但汇算清缴时不符合规定条件的，应当按照规定补缴税款。\n";
            this.labelRTF151.Location = new Point(0, 0x350);
            this.labelRTF151.Name = "labelRTF151";
            this.labelRTF151.Size = new Size(0x3c3, 0x10);
            this.labelRTF151.TabIndex = 0x45;
            this.labelRTF151.Text = "    　　（5）本年度新成立小型微利企业，预缴时累计实际利润或应纳税所得额不超过30万元的，可以享受减半征税政策。\n";
            this.labelRTF150.Location = new Point(0, 0x340);
            this.labelRTF150.Name = "labelRTF150";
            this.labelRTF150.Size = new Size(0x3c3, 0x10);
            this.labelRTF150.TabIndex = 70;
            this.labelRTF150.Text = "    　　（4）上一纳税年度不符合小型微利企业条件的企业。预缴时预计当年符合小型微利企业条件的，可以享受减半征税政策。\n";
            this.labelRTF149.Location = new Point(0, 0x330);
            this.labelRTF149.Name = "labelRTF149";
            this.labelRTF149.Size = new Size(0x3c3, 0x10);
            this.labelRTF149.TabIndex = 0x47;
            this.labelRTF149.Text = "    　　（3）定额征收企业。根据优惠政策规定需要调减定额的，由主管税务机关按照程序调整，依照原办法征收。\n";
            this.labelRTF148.Location = new Point(0, 0x320);
            this.labelRTF148.Name = "labelRTF148";
            this.labelRTF148.Size = new Size(0x3c3, 0x10);
            this.labelRTF148.TabIndex = 0x48;
            this.labelRTF148.Text = "    　　（2）定率征收企业。上一纳税年度符合小型微利企业条件，预缴时累计应纳税所得额不超过30万元的，可以享受减半征税政策。\n";
            this.labelRTF147.Location = new Point(0, 0x310);
            this.labelRTF147.Name = "labelRTF147";
            this.labelRTF147.Size = new Size(0x3c3, 0x10);
            this.labelRTF147.TabIndex = 0x49;
            this.labelRTF147.Text = "    　　  ② 按照上一纳税年度应纳税所得额平均额预缴企业所得税的，预缴时可以享受减半征税政策。\n";
            this.labelRTF146.Location = new Point(0, 0x300);
            this.labelRTF146.Name = "labelRTF146";
            this.labelRTF146.Size = new Size(0x3c3, 0x10);
            this.labelRTF146.TabIndex = 0x4a;
            this.labelRTF146.Text = "    　  　① 按照实际利润预缴企业所得税的，预缴时累计实际利润不超过30万元（含，下同）的，可以享受减半征税政策；\n";
            this.labelRTF145.Location = new Point(0, 0x2f0);
            this.labelRTF145.Name = "labelRTF145";
            this.labelRTF145.Size = new Size(0x3c3, 0x10);
            this.labelRTF145.TabIndex = 0x4b;
            this.labelRTF145.Text = "    　　（1）查账征收企业。上一纳税年度符合小型微利企业条件的，分别按照以下情况处理:\n";
            this.labelRTF144.Location = new Point(0, 0x2e0);
            this.labelRTF144.Name = "labelRTF144";
            this.labelRTF144.Size = new Size(0x3c3, 0x10);
            this.labelRTF144.TabIndex = 0x4c;
            this.labelRTF144.Text = "    　　3.企业预缴时享受小型微利企业所得税优惠政策，按照以下规定执行：\n";
            this.labelRTF143.Location = new Point(0, 0x2d0);
            this.labelRTF143.Name = "labelRTF143";
            this.labelRTF143.Size = new Size(0x3c3, 0x10);
            this.labelRTF143.TabIndex = 0x4d;
            this.labelRTF143.Text = "续。\n";
            this.labelRTF142.Location = new Point(0, 0x2c0);
            this.labelRTF142.Name = "labelRTF142";
            this.labelRTF142.Size = new Size(0x3c3, 0x10);
            this.labelRTF142.TabIndex = 0x4e;
            this.labelRTF142.Text = "    　　2.符合规定条件的小型微利企业自行申报享受减半征税政策。汇算清缴时，小型微利企业通过填报企业所得税年度纳税申报表中“资产总额、从业人数、所属行业、国家限制和禁止行业”等栏次履行备案手";
            this.labelRTF141.Location = new Point(0, 0x2b0);
            this.labelRTF141.Name = "labelRTF141";
            this.labelRTF141.Size = new Size(0x3c3, 0x10);
            this.labelRTF141.TabIndex = 0x4f;
            this.labelRTF141.Text = "策）。\n";
            this.labelRTF140.Location = new Point(0, 0x2a0);
            this.labelRTF140.Name = "labelRTF140";
            this.labelRTF140.Size = new Size(0x3c3, 0x10);
            this.labelRTF140.TabIndex = 80;
            this.labelRTF140.Text = "    1.自2015年10月1日至2017年12月31日，符合规定条件的小型微利企业，无论采取查账征收还是核定征收方式，均可以享受财税〔2015〕99号文件规定的小型微利企业所得税优惠政策（以下简称减半征税政";
            this.labelRTF139.Location = new Point(0, 0x290);
            this.labelRTF139.Name = "labelRTF139";
            this.labelRTF139.Size = new Size(0x3c3, 0x10);
            this.labelRTF139.TabIndex = 0x51;
            this.labelRTF139.Text = "    （四）国家税务总局关于贯彻落实进一步扩大小型微利企业减半征收企业所得税范围有关问题的公告（国家税务总局公告2015年第61号）\n";
            this.labelRTF138.Location = new Point(0, 0x280);
            this.labelRTF138.Name = "labelRTF138";
            this.labelRTF138.Size = new Size(0x3c3, 0x10);
            this.labelRTF138.TabIndex = 0x52;
            this.labelRTF138.Text = "算。\n";
            this.labelRTF137.Location = new Point(0, 0x270);
            this.labelRTF137.Name = "labelRTF137";
            this.labelRTF137.Size = new Size(0x3c3, 0x10);
            this.labelRTF137.TabIndex = 0x53;
            this.labelRTF137.Text = "    为做好小型微利企业税收优惠政策的衔接，进一步便利核算，对本通知规定的小型微利企业，其2015年10月1日至2015年12月31人间的所得，按照2015年10月1日后的经营月份占其2015年度经营月份的比例计";
            this.labelRTF136.Location = new Point(0, 0x260);
            this.labelRTF136.Name = "labelRTF136";
            this.labelRTF136.Size = new Size(0x3c3, 0x10);
            this.labelRTF136.TabIndex = 0x54;
            this.labelRTF136.Text = "    自2015年10月1日起至2017年12月31日，对年应纳税所得额在20万元到30万元（含30万元）之间的小型微利企业，其所得减按50%计入应纳税所得额，按20%的税率缴纳企业所得税。\n";
            this.labelRTF135.Location = new Point(0, 0x250);
            this.labelRTF135.Name = "labelRTF135";
            this.labelRTF135.Size = new Size(0x3c3, 0x10);
            this.labelRTF135.TabIndex = 0x55;
            this.labelRTF135.Text = "    （三）财政部 国家税务总局关于进一步扩大小型微利企业所得税优惠政策范围的通知（财税〔2015〕99号）\n";
            this.labelRTF134.Location = new Point(0, 0x240);
            this.labelRTF134.Name = "labelRTF134";
            this.labelRTF134.Size = new Size(0x3c3, 0x10);
            this.labelRTF134.TabIndex = 0x56;
            this.labelRTF134.Text = "    4.企业预缴时享受了小型微利企业优惠政策，但年度汇算清缴超过规定标准的，应按规定补缴税款。\n";
            this.label2.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label2.Location = new Point(0, 0x10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3c3, 0x10);
            this.label2.TabIndex = 0x2d;
            this.label2.Text = "收企业），仍按已备案的信息享受企业所得税优惠政策，其减免的所得税额直接反映在《企业所得税月（季）度预缴纳税申报表（A类，2015年版）》附表3《减免所";
            this.labelRTF36.Location = new Point(0, 0x230);
            this.labelRTF36.Name = "labelRTF36";
            this.labelRTF36.Size = new Size(0x3c3, 0x10);
            this.labelRTF36.TabIndex = 8;
            this.labelRTF36.Text = "    （5）企业根据本年度生产经营情况，预计本年度符合小型微利企业条件的，季度、月份预缴企业所得税时，可以享受小型微利企业所得税优惠政策。\n";
            this.labelRTF35.Location = new Point(0, 0x220);
            this.labelRTF35.Name = "labelRTF35";
            this.labelRTF35.Size = new Size(0x3c3, 0x10);
            this.labelRTF35.TabIndex = 9;
            this.labelRTF35.Text = "    （4）本年度新办的小型微利企业预缴企业所得税时，凡累计实际利润额或应纳税所得额不超过20万元的，可以享受减半征税政策；超过20万元的，停止享受减半征税政策。\n";
            this.labelRTF34.Location = new Point(0, 0x210);
            this.labelRTF34.Name = "labelRTF34";
            this.labelRTF34.Size = new Size(0x3c3, 0x10);
            this.labelRTF34.TabIndex = 10;
            this.labelRTF34.Text = "    （3）定额征税的小型微利企业，由主管税务机关根据优惠政策规定相应调减定额后，按照原办法征收。\n";
            this.labelRTF33.Location = new Point(0, 0x200);
            this.labelRTF33.Name = "labelRTF33";
            this.labelRTF33.Size = new Size(0x3c3, 0x10);
            this.labelRTF33.TabIndex = 11;
            this.labelRTF33.Text = "万元的，可以享受减半征税政策；超过20万元的，不享受减半征税政策。\n";
            this.labelRTF32.Location = new Point(0, 0x1f0);
            this.labelRTF32.Name = "labelRTF32";
            this.labelRTF32.Size = new Size(0x3c3, 0x10);
            this.labelRTF32.TabIndex = 12;
            this.labelRTF32.Text = "    （2）定率征税的小型微利企业。上一纳税年度符合小型微利企业条件，且年度应纳税所得额不超过20万元（含）的，本年度预缴企业所得税时，累计应纳税所得额不超过20";
            this.labelRTF31.Location = new Point(0, 480);
            this.labelRTF31.Name = "labelRTF31";
            this.labelRTF31.Size = new Size(0x3c3, 0x10);
            this.labelRTF31.TabIndex = 13;
            this.labelRTF31.Text = "    ② 本年度按照上年度应纳税所得额的季度（或月份）平均额预缴企业所得税的，可以享受小型微利企业减半征税政策。\n";
            this.labelRTF30.Location = new Point(0, 0x1d0);
            this.labelRTF30.Name = "labelRTF30";
            this.labelRTF30.Size = new Size(0x3c3, 0x10);
            this.labelRTF30.TabIndex = 14;
            this.labelRTF30.Text = "策。\n";
            this.labelRTF29.Location = new Point(0, 0x1c0);
            this.labelRTF29.Name = "labelRTF29";
            this.labelRTF29.Size = new Size(0x3c3, 0x10);
            this.labelRTF29.TabIndex = 15;
            this.labelRTF29.Text = "    ① 本年度按照实际利润额预缴企业所得税的，预缴时累计实际利润额不超过20万元的，可以享受小型微利企业所得税减半征税政策；超过20万元的，应当停止享受减半征税政";
            this.labelRTF28.Location = new Point(0, 0x1b0);
            this.labelRTF28.Name = "labelRTF28";
            this.labelRTF28.Size = new Size(0x3c3, 0x10);
            this.labelRTF28.TabIndex = 0x10;
            this.labelRTF28.Text = "    （1）查账征收的小型微利企业。上一纳税年度符合小型微利企业条件，且年度应纳税所得额不超过20万元（含）的，分别按照以下情况处理:\n";
            this.labelRTF27.Location = new Point(0, 0x1a0);
            this.labelRTF27.Name = "labelRTF27";
            this.labelRTF27.Size = new Size(0x3c3, 0x10);
            this.labelRTF27.TabIndex = 0x11;
            this.labelRTF27.Text = "    3.小型微利企业预缴时享受企业所得税优惠政策，按照以下规定执行：\n";
            this.labelRTF26.Location = new Point(0, 0x190);
            this.labelRTF26.Name = "labelRTF26";
            this.labelRTF26.Size = new Size(0x3c3, 0x10);
            this.labelRTF26.TabIndex = 0x12;
            this.labelRTF26.Text = "订之前，小型微利企业预缴申报时，暂不需提供“从业人数、资产总额”情况。\n";
            this.labelRTF25.Location = new Point(0, 0x180);
            this.labelRTF25.Name = "labelRTF25";
            this.labelRTF25.Size = new Size(0x3c3, 0x10);
            this.labelRTF25.TabIndex = 0x13;
            this.labelRTF25.Text = "    小型微利企业在预缴和汇算清缴时通过填写企业所得税纳税申报表“从业人数、资产总额”等栏次履行备案手续，不再另行专门备案。在2015年企业所得税预缴纳税申报表修";
            this.labelRTF24.Location = new Point(0, 0x170);
            this.labelRTF24.Name = "labelRTF24";
            this.labelRTF24.Size = new Size(0x3c3, 0x10);
            this.labelRTF24.TabIndex = 20;
            this.labelRTF24.Text = "    2.符合规定条件的小型微利企业，在季度、月份预缴企业所得税时，可以自行享受小型微利企业所得税优惠政策，无须税务机关审核批准。\n";
            this.labelRTF23.Location = new Point(0, 0x160);
            this.labelRTF23.Name = "labelRTF23";
            this.labelRTF23.Size = new Size(0x3c3, 0x10);
            this.labelRTF23.TabIndex = 0x15;
            this.labelRTF23.Text = "    小型微利企业所得税优惠政策，包括企业所得税减按20%税率征收（以下简称减低税率政策），以及财税〔2015〕34号文件规定的优惠政策（以下简称减半征税政策）。\n";
            this.labelRTF22.Location = new Point(0, 0x150);
            this.labelRTF22.Name = "labelRTF22";
            this.labelRTF22.Size = new Size(0x3c3, 0x10);
            this.labelRTF22.TabIndex = 0x16;
            this.labelRTF22.Text = "    1.符合规定条件的小型微利企业，无论采取查账征收还是核定征收方式，均可享受小型微利企业所得税优惠政策。\n";
            this.labelRTF21.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF21.Location = new Point(0, 320);
            this.labelRTF21.Name = "labelRTF21";
            this.labelRTF21.Size = new Size(0x3c3, 0x10);
            this.labelRTF21.TabIndex = 0x17;
            this.labelRTF21.Text = "    （二）《国家税务总局关于贯彻落实扩大小型微利企业减半征收企业所得税范围有关问题的公告》（国家税务总局公告2015年第17号）规定：\n";
            this.labelRTF20.Location = new Point(0, 0x130);
            this.labelRTF20.Name = "labelRTF20";
            this.labelRTF20.Size = new Size(0x3c3, 0x10);
            this.labelRTF20.TabIndex = 0x18;
            this.labelRTF20.Text = "    上述计算方法自2015年1月1日起执行，《财政部 国家税务总局关于执行企业所得税优惠政策若干问题的通知》（财税〔2009〕69号）第七条同时停止执行。\n";
            this.labelRTF19.Location = new Point(0, 0x120);
            this.labelRTF19.Name = "labelRTF19";
            this.labelRTF19.Size = new Size(0x3c3, 0x10);
            this.labelRTF19.TabIndex = 0x19;
            this.labelRTF19.Text = "    年度中间开业或者终止经营活动的，以其实际经营期作为一个纳税年度确定上述相关指标。\n";
            this.labelRTF18.Location = new Point(0, 0x110);
            this.labelRTF18.Name = "labelRTF18";
            this.labelRTF18.Size = new Size(0x3c3, 0x10);
            this.labelRTF18.TabIndex = 0x1a;
            this.labelRTF18.Text = "    季度平均值=（季初值+季末值）÷2；  全年季度平均值=全年各季度平均值之和÷4\n";
            this.labelRTF17.Location = new Point(0, 0x100);
            this.labelRTF17.Name = "labelRTF17";
            this.labelRTF17.Size = new Size(0x3c3, 0x10);
            this.labelRTF17.TabIndex = 0x1b;
            this.labelRTF17.Text = "    从业人数和资产总额指标，应按企业全年的季度平均值确定。具体计算公式如下：\n";
            this.labelRTF16.Location = new Point(0, 240);
            this.labelRTF16.Name = "labelRTF16";
            this.labelRTF16.Size = new Size(0x3c3, 0x10);
            this.labelRTF16.TabIndex = 0x1c;
            this.labelRTF16.Text = "    （2）企业所得税法实施条例第九十二条第（一）项和第（二）项所称从业人数，包括与企业建立劳动关系的职工人数和企业接受的劳务派遣用工人数。\n";
            this.labelRTF15.Location = new Point(0, 0xe0);
            this.labelRTF15.Name = "labelRTF15";
            this.labelRTF15.Size = new Size(0x3c3, 0x10);
            this.labelRTF15.TabIndex = 0x1d;
            this.labelRTF15.Text = "    前款所称小型微利企业，是指符合企业所得税法及其实施条例规定的小型微利企业。\n";
            this.labelRTF14.Location = new Point(0, 0xd0);
            this.labelRTF14.Name = "labelRTF14";
            this.labelRTF14.Size = new Size(0x3c3, 0x10);
            this.labelRTF14.TabIndex = 30;
            this.labelRTF14.Text = "    （1）自2015年1月1日至2017年12月31日，对年应纳税所得额低于20万元（含20万元）的小型微利企业，其所得减按50%计入应纳税所得额，按20%的税率缴纳企业所得税。\n";
            this.labelRTF13.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF13.Location = new Point(0, 0xc0);
            this.labelRTF13.Name = "labelRTF13";
            this.labelRTF13.Size = new Size(0x3c3, 0x10);
            this.labelRTF13.TabIndex = 0x1f;
            this.labelRTF13.Text = "    （一）《财政部 国家税务总局关于小型微利企业所得税优惠政策的通知》（财税〔2015〕34号）规定：\n";
            this.labelRTF12.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF12.Location = new Point(0, 0xb0);
            this.labelRTF12.Name = "labelRTF12";
            this.labelRTF12.Size = new Size(0x3c3, 0x10);
            this.labelRTF12.TabIndex = 0x20;
            this.labelRTF12.Text = "    二、小型微利企业优惠相关税收规定\n";
            this.labelRTF11.Location = new Point(0, 160);
            this.labelRTF11.Name = "labelRTF11";
            this.labelRTF11.Size = new Size(0x3c3, 0x10);
            this.labelRTF11.TabIndex = 0x21;
            this.labelRTF11.Text = "    （二）其他企业，年度应纳税所得额不超过30万元，从业人数不超过80人，资产总额不超过1000万元。\n";
            this.labelRTF10.Location = new Point(0, 0x90);
            this.labelRTF10.Name = "labelRTF10";
            this.labelRTF10.Size = new Size(0x3c3, 0x10);
            this.labelRTF10.TabIndex = 0x22;
            this.labelRTF10.Text = "    （一）工业企业，年度应纳税所得额不超过30万元，从业人数不超过100人，资产总额不超过3000万元；\n";
            this.labelRTF9.Location = new Point(0, 0x80);
            this.labelRTF9.Name = "labelRTF9";
            this.labelRTF9.Size = new Size(0x3c3, 0x10);
            this.labelRTF9.TabIndex = 0x23;
            this.labelRTF9.Text = "下列条件的企业：\n";
            this.labelRTF8.Location = new Point(0, 0x70);
            this.labelRTF8.Name = "labelRTF8";
            this.labelRTF8.Size = new Size(0x3c3, 0x10);
            this.labelRTF8.TabIndex = 0x24;
            this.labelRTF8.Text = "    《中华人民共和国企业所得税法实施条例》第九十二条规定：企业所得税法第二十八条第一款所称符合条件的小型微利企业，是指从事国家非限制性和禁止行业，并符合";
            this.labelRTF7.Location = new Point(0, 0x60);
            this.labelRTF7.Name = "labelRTF7";
            this.labelRTF7.Size = new Size(0x3c3, 0x10);
            this.labelRTF7.TabIndex = 0x25;
            this.labelRTF7.Text = "    《中华人民共和国企业所得税法》第二十八条规定：符合条件的小型微利企业，减按20%的税率征收企业所得税。\n";
            this.labelRTF6.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF6.Location = new Point(0, 0x50);
            this.labelRTF6.Name = "labelRTF6";
            this.labelRTF6.Size = new Size(0x3c3, 0x10);
            this.labelRTF6.TabIndex = 0x26;
            this.labelRTF6.Text = "    一、小型微利企业优惠税法规定\n";
            this.labelRTF5.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF5.Location = new Point(0, 0x40);
            this.labelRTF5.Name = "labelRTF5";
            this.labelRTF5.Size = new Size(0x3c3, 0x10);
            this.labelRTF5.TabIndex = 0x27;
            this.labelRTF5.Text = "第一部分：符合条件的小型微利企业所得税优惠政策介绍\n";
            this.labelRTF5.TextAlign = ContentAlignment.TopCenter;
            this.labelRTF4.Location = new Point(0, 0x30);
            this.labelRTF4.Name = "labelRTF4";
            this.labelRTF4.Size = new Size(0x3c3, 0x10);
            this.labelRTF4.TabIndex = 40;
            this.labelRTF3.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF3.Location = new Point(0, 0x20);
            this.labelRTF3.Name = "labelRTF3";
            this.labelRTF3.Size = new Size(0x3c3, 0x10);
            this.labelRTF3.TabIndex = 0x29;
            this.labelRTF3.Text = "得税额明细表》。";
            this.labelRTF1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelRTF1.Location = new Point(0, 0);
            this.labelRTF1.Name = "labelRTF1";
            this.labelRTF1.Size = new Size(0x3c3, 0x10);
            this.labelRTF1.TabIndex = 0x2b;
            this.labelRTF1.Text = "    提醒：对于已经备案享受高新技术企业、软件集成电路企业、技术先进型服务企业、动漫企业、经营性文化事业单位转制企业等所得税优惠政策的企业（查账征";
            base.DockPadding.Bottom = 0x12;
            base.DockPadding.Left = 8;
            base.DockPadding.Right = 0x10;
            base.DockPadding.Top = 8;
            base.Name = "UserControlSmall";
            base.Size = new Size(0x400, 0x698);
            this.panelContent.ResumeLayout(false);
            this.panelRTF2.ResumeLayout(false);
            this.panelRTF3.ResumeLayout(false);
            this.panelRTF1.ResumeLayout(false);
        }

        /// <summary>
        /// Fixed page title, the same text as the heading label14.
        /// </summary>
        public override string Title
        {
            get
            {
                return "企业所得税优惠信息表";
            }
        }

        /// <summary>
        /// Blanks every section 2 value label and the last-year result, so nothing from an earlier
        /// load is left on screen.
        /// </summary>
        private void ClearSection2Data()
        { this.labelRS.Text = this.labelYNSSDE.Text = this.labelZCZE.Text = this.labelXZJZ.Text = this.labelSSHY.Text = string.Empty;
this.labelMessage.Text = string.Empty; }

        private void ClearSection3Data()
        {
            // Zero passes every numeric limit in GetFHXS. After clearing, the estimate result
            // therefore depends only on the industry and the comboBoxJZ choice.
            this.editBoxCYRS.Value = this.editBoxYNSSDE.Value = this.editBoxZCZE.Value = new decimal(0);
            // When enabled, comboBoxJZ defaults to index 0 ("否"); when disabled, it is cleared to
            // -1.
            this.comboBoxJZ.SelectedIndex = this.comboBoxJZ.Enabled ? 0 : -1;
            // With no industry selected, comboBoxSSHY.Text is empty, so GetFHXS fails and Check
            // asks for an industry while the box is enabled.
            this.comboBoxSSHY.SelectedIndex = -1;
        }

        /// <summary>
        /// Fills both sections for the current folder, decides whether section 3 is editable and
        /// sets the initial result.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // ZenmetorControlLoaded stays false for the whole load, so changes made while filling
            // controls can be told apart from user edits. It is set back to true on both branches
            // at the end.
            this.ZenmetorControlLoaded = false;
            base.LoadZenmetorControl();
            // Reset here because the LastYearRow and cleared branches never assign it, so a result
            // from an earlier load cannot carry over.
            this.hdFHXS = false;
            // Only the 法人共享库 folder reads last-year data from InformationDoc. Other folders use
            // LastYearRow.
            if (NsrEnvironment.CurFolder == FolderType.法人共享库)
            {
                if (!this.New)
                {
                    // Last-year values are read from the first Row element. A missing node makes
                    // InnerText throw on null.
                    this.nd = this.InformationDoc.DocumentElement.SelectSingleNode("Row/ND").InnerText;
                    this.labelRS.Text = this.InformationDoc.DocumentElement.SelectSingleNode("Row/CYRS").InnerText;
                    this.labelYNSSDE.Text = this.InformationDoc.DocumentElement.SelectSingleNode("Row/YNSSDE").InnerText;
                    decimal zcze = decimal.Parse(this.InformationDoc.DocumentElement.SelectSingleNode("Row/ZCZE").InnerText);
                    // A ZSLX of "A" (case-insensitive) means the stored ZCZE is scaled by 10000
                    // before display, e.g. 500 becomes 5000000. Any other ZSLX is shown as stored.
                    if (string.Compare(this.InformationDoc.DocumentElement.SelectSingleNode("Row/ZSLX").InnerText, "A", true) == 0) zcze *= 10000;
                    this.labelZCZE.Text = zcze.ToString();
                    // Here XZJZ "1" shows 是 and any other text shows 否, and SSHY "1" shows 工业企业
                    // while anything else shows 其他企业. Unknown codes are therefore never shown raw
                    // on this path.
                    this.labelXZJZ.Text = this.InformationDoc.DocumentElement.SelectSingleNode("Row/XZJZ").InnerText == "1" ? "是" : "否";
                    this.labelSSHY.Text = this.InformationDoc.DocumentElement.SelectSingleNode("Row/SSHY").InnerText == "1" ? "工业企业" : "其他企业";
                    // This reparses the label texts just filled in, so a non-numeric CYRS or
                    // YNSSDE in the document makes decimal.Parse throw here. The five-argument
                    // GetFHXS only returns true when XZJZ maps to "是".
                    this.hdFHXS = this.GetFHXS(this.labelXZJZ.Text, this.labelSSHY.Text, decimal.Parse(this.labelYNSSDE.Text), decimal.Parse(this.labelRS.Text), decimal.Parse(this.labelZCZE.Text));
                }
                else this.ClearSection2Data();
            }
            else if (this.LastYearRow != null)
            {
                // This branch never sets hdFHXS, so section 3 stays editable outside the 企业所得税纳税人
                // folder. Codes other than "0"/"1" for XZJZ or "1"/"2" for SSHY are shown as
                // stored.
                FB115 row = this.LastYearRow;
                this.labelRS.Text = row.CYRS;
                this.labelYNSSDE.Text = row.YNSSDE;
                this.labelZCZE.Text = row.ZCZE;
                this.labelXZJZ.Text = row.XZJZ == "1" ? "是" : row.XZJZ == "0" ? "否" : row.XZJZ;
                this.labelSSHY.Text = row.SSHY == "1" ? "工业企业" : row.SSHY == "2" ? "其他企业" : row.SSHY;
            }
            else this.ClearSection2Data();
            // This must run before the block below, because xb is read from editBoxCYRS.ReadOnly.
            // Section 3 is read-only in the 企业所得税纳税人 folder, or when loaded last-year data already
            // qualifies.
            this.UpdateReadOnlyStatus(NsrEnvironment.CurFolder == FolderType.企业所得税纳税人 || (!this.New && this.hdFHXS));
            // Section 3 data is loaded only when it is editable or in the 企业所得税纳税人 folder.
            // Otherwise the edit boxes keep their previous values.
            if (NsrEnvironment.CurFolder == FolderType.企业所得税纳税人 || xb)
            {
                // EstimateRow values must be numeric text, because decimal.Parse throws on empty
                // or non-numeric CYRS, YNSSDE or ZCZE.
                if (this.EstimateRow != null)
                {
                    FB115 row = this.EstimateRow;
                    this.editBoxCYRS.Value = decimal.Parse(row.CYRS);
                    this.editBoxYNSSDE.Value = decimal.Parse(row.YNSSDE);
                    this.editBoxZCZE.Value = decimal.Parse(row.ZCZE);
                    // The comboBoxJZ items are { "否", "是" }, so XZJZ "0" selects index 1 ("是") and
                    // "1" selects index 0 ("否"). Any other value leaves nothing selected.
                    // GetXZJZValue(3) applies the reverse mapping.
                    this.comboBoxJZ.SelectedIndex = row.XZJZ == "0" ? 1 : row.XZJZ == "1" ? 0 : -1;
                    // SSHY "1" maps to index 0 (工业企业) and "2" to index 1 (其他企业). A non-numeric
                    // SSHY throws in Int32.Parse.
                    this.comboBoxSSHY.SelectedIndex = Int32.Parse(row.SSHY) - 1;
                }
                else this.ClearSection3Data();
            }
            // Both branches set ZenmetorControlLoaded back to true, but only the second one
            // refreshes FHXS and the messages.
            if (NsrEnvironment.CurFolder == FolderType.企业所得税纳税人)
                this.ZenmetorControlLoaded = true;
            else
            {
                // The qualification status is recomputed only outside the 企业所得税纳税人 folder.
                this.UpdateXSStatus();
                this.ZenmetorControlLoaded = true;
            }
        }

        /// <summary>
        /// Returns whether saving may go on, showing a message box when it may not or when a choice
        /// needs confirmation.
        /// </summary>
        public bool Check()
        {
            // The industry is required only while the combo box is enabled, that is, while section
            // 3 is editable.
            if (this.comboBoxSSHY.Enabled && this.comboBoxSSHY.SelectedIndex == -1)
            {
                MessageBox.Show(this, "所属行业不能为空！", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (UserControlSB057.Instance.YNSDSE <= 300000 && 
                UserControlSB057.Instance.SmallEnterpriseDeduction == 0 &&
                this.comboBoxJZ.Text == "是" &&
                GetFHXS(this.comboBoxSSHY.Text, this.editBoxYNSSDE.Value, this.editBoxCYRS.Value, this.editBoxZCZE.Value))
            {
                // Only Yes keeps the current choice and allows saving. No and Cancel both return
                // false.
                if (MessageBox.Show(this, "    您在《小型微利企业企业优惠政策》界面的“（是/否）从事国家限制和禁止行业”选择“是”，" +
                    "说明您单位从事的行业为国家发改委发布的《产业结构调整指导目录(2011年本)》中所列的国家限制的行业、国家禁止的行业。\r\n" + 
                    "    若不是，请在《小型微利企业优惠政策》界面的“（是/否）从事国家限制和禁止行业”指标选择“否”,否则，" + 
                    "您单位将不能享受小型微利企业所得税优惠政策。\r\n\r\n    是否保存现有选择？",
                    Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Switches section 3 between read-only and editable. The read-only state of editBoxCYRS it
        /// sets is what xb reports.
        /// </summary>
        private void UpdateReadOnlyStatus(bool readOnly)
        {
            // Only editBoxCYRS is compared. The other boxes and the combo boxes are assumed to be
            // in the same state, since they are always set together.
            if (this.editBoxCYRS.ReadOnly != readOnly)
            {
                this.editBoxCYRS.ReadOnly = this.editBoxYNSSDE.ReadOnly = this.editBoxZCZE.ReadOnly = readOnly;
                // The combo boxes are enabled exactly when the edit boxes are writable.
                this.comboBoxJZ.Enabled = this.comboBoxSSHY.Enabled = !readOnly;
            }
        }

        /// <summary>
        /// Tab page that hosts this control, found two levels up the parent chain.
        /// </summary>
        private Crownwood.Magic.Controls.TabPage parentTabPage
        {
            get
            {
                // This assumes the control sits two levels inside a Crownwood TabPage. Otherwise
                // the cast yields null.
                return this.Parent.Parent as Crownwood.Magic.Controls.TabPage;
            }
        }

        /// <summary>
        /// The sender must be a QysdsydnssbB. Any other object makes the cast yield null, and the
        /// next line then throws.
        /// </summary>
        public override void Save(object sender)
        {
            QysdsydnssbB zenmetorBXml = sender as QysdsydnssbB;
            // Save Qysdsydnssb value
            zenmetorBXml.Body.Xxwlxxb = new Xxwlxxb();
            zenmetorBXml.Body.Xxwlxxb.DataHead = new Bravotix.Qyd.Data.Zenmetor07.FBDataHead();
            // The last-year row always uses code FB116, while the estimate row below takes its
            // code from XSLKey.
            zenmetorBXml.Body.Xxwlxxb.DataHead.FBDM = "FB116";
            zenmetorBXml.Body.Xxwlxxb.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            // The fill date is written as eight digits: year, month, day.
            zenmetorBXml.Body.Xxwlxxb.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            Bravotix.Qyd.Data.Zenmetor07.SB056.FB115 row = new Bravotix.Qyd.Data.Zenmetor07.SB056.FB115();
            // Section 2 is saved from the label texts, so the codes come from the display mapping.
            // For example, the label 是 goes back to "1" through GetXZJZValue(2).
            row.ND = this.nd;
            row.YNSSDE = this.labelYNSSDE.Text;
            row.CYRS = this.labelRS.Text;
            row.ZCZE = this.labelZCZE.Text;
            row.SSHY = GetSSHYValue(2);
            row.XZJZ = GetXZJZValue(2);
            // QYXB separates the two saved rows: "0" for the last-year row here and "1" for the
            // estimate row below.
            row.QYXB = "0";
            // FHXXWL records the last-year result hdFHXS, not the FHXS shown on screen.
            row.FHXXWL = hdFHXS ? "1" : "0";
            // XSXXWL is set only when last year qualifies and UserControlSB057.Instance.XS is also
            // true.
            row.XSXXWL = hdFHXS && UserControlSB057.Instance.XS ? "1" : "0";
            zenmetorBXml.Body.Xxwlxxb.FB116Row = row;
            // Save XSQysdsydnssb value
            if (this.xb)
            {
                zenmetorBXml.Body.XxwlxxbNew = new XxwlxxbNew();
                zenmetorBXml.Body.XxwlxxbNew.DataHead = new Bravotix.Qyd.Data.Zenmetor07.FBDataHead();
                zenmetorBXml.Body.XxwlxxbNew.DataHead.FBDM = this.XSLKey;
                zenmetorBXml.Body.XxwlxxbNew.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
                zenmetorBXml.Body.XxwlxxbNew.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
                Bravotix.Qyd.Data.Zenmetor07.SB056.FB115 xsRow = new Bravotix.Qyd.Data.Zenmetor07.SB056.FB115();
                // The year of the estimate row is fixed to "2015", whatever nd holds.
                xsRow.ND = "2015";
                xsRow.YNSSDE = this.editBoxYNSSDE.Value.ToString();
                xsRow.CYRS = this.editBoxCYRS.Value.ToString();
                xsRow.ZCZE = this.editBoxZCZE.Value.ToString();
                xsRow.SSHY = GetSSHYValue(3);
                xsRow.XZJZ = GetXZJZValue(3);
                xsRow.QYXB = "1";
                // The FHXS value saved here is the one last computed by UpdateXSStatus, so it
                // reflects entries only as of the last validation.
                xsRow.FHXXWL = FHXS ? "1" : "0";
                xsRow.XSXXWL = UserControlSB057.Instance.XS ? "1" : "0";
                zenmetorBXml.Body.XxwlxxbNew.FB120Row = xsRow;
            }
        }

        /// <summary>
        /// Index 2 converts the section 2 label back to a code, and an unknown label gives an empty
        /// string. Any other index reads comboBoxJZ: index 1 ("是") gives "0", and index 0 or no
        /// selection (-1) gives "1". This matches the load mapping for the two valid indexes.
        /// </summary>
        private string GetXZJZValue(int index)
        {
            if (index == 2)
                return this.labelXZJZ.Text == "是" ? "1" : this.labelXZJZ.Text == "否" ? "0" : string.Empty;
            else
                return this.comboBoxJZ.SelectedIndex == 1 ? "0" : "1";
        }

        /// <summary>
        /// Index 2 converts the label text, and unknown text gives an empty string. Otherwise the
        /// code is the combo index plus one, so 工业企业 gives "1", 其他企业 gives "2" and no selection
        /// gives "0".
        /// </summary>
        private string GetSSHYValue(int index)
        {
            if (index == 2)
                return this.labelSSHY.Text == "工业企业" ? "1" : this.labelSSHY.Text == "其他企业" ? "2" : string.Empty;
            else
                return (this.comboBoxSSHY.SelectedIndex + 1).ToString();
        }

        /// <summary>
        /// Recomputes the qualification result from whichever section is in force and keeps the
        /// message labels current. It is called after loading, on every validated change and from
        /// PostEditor.
        /// </summary>
        public bool UpdateXSStatus()
        {
            // When section 3 is editable, its own entries decide the result. Otherwise the
            // last-year result hdFHXS is used.
            bool fhxs = (this.xb && this.xbFHXS) || (!this.xb && this.hdFHXS);
            // The FHXS setter already refreshes the message, so the else branch refreshes it
            // explicitly. This keeps the labels current either way.
            if (fhxs != this.FHXS)
            {
                // Assigning through the property also runs UpdateMessage, so the labels change
                // before any events are raised.
                this.FHXS = fhxs;
                // Change and recalculation events are raised only in the 法人共享库 folder.
                if (NsrEnvironment.CurFolder == FolderType.法人共享库)
                {
                    this.TrigZenmetorChangedEvent();
                    this.TrigInterCalculationEvent();
                }
                // The return value reports whether FHXS changed, not whether the company
                // qualifies.
                return true;
            }
            else
            {
                this.UpdateMessage();
                return false;
            }
        }

        /// <summary>
        /// Last-year variant: it qualifies only with the section 2 XZJZ label 是 and the size limits
        /// met.
        /// </summary>
        private bool GetFHXS(string xzjz, string sshy, decimal ynssde, decimal cyrs, decimal zcze)
        {
            return xzjz == "是" && GetFHXS(sshy, ynssde, cyrs, zcze);
        }

        /// <summary>
        /// Estimate variant: it qualifies only when comboBoxJZ shows 否 and the size limits met, so
        /// no selection fails.
        /// </summary>
        private bool GetFHXSNew(string xzjz, string sshy, decimal ynssde, decimal cyrs, decimal zcze)
        {
            return xzjz == "否" && GetFHXS(sshy, ynssde, cyrs, zcze);
        }

        /// <summary>
        /// Size limits shared by both variants. Only the exact industry texts 工业企业 and 其他企业 select
        /// a set of limits.
        /// </summary>
        private bool GetFHXS(string sshy, decimal ynssde, decimal cyrs, decimal zcze)
        {
            // All limits are inclusive. For example, 其他企业 with 300000, 80 and 10000000 qualifies,
            // while 80.5 people or 10000001 fails. An industry text other than the two listed
            // never qualifies.
            return ynssde <= 300000M && ((sshy == "工业企业" && cyrs <= 100 && zcze <= 30000000M) || (sshy == "其他企业" && cyrs <= 80 && zcze <= 10000000M));
        }

        /// <summary>
        /// Evaluated fresh from the section 3 controls on every read, so it always reflects their
        /// current values, even while section 3 is read-only.
        /// </summary>
        private bool xbFHXS
        {
            get { return GetFHXSNew(this.comboBoxJZ.Text, this.comboBoxSSHY.Text, this.editBoxYNSSDE.Value, this.editBoxCYRS.Value, this.editBoxZCZE.Value); }
        }

        /// <summary>
        /// Public result read by Save. The setter always refreshes the messages, even when the
        /// value is unchanged.
        /// </summary>
        public bool FHXS
        {
            get
            {
                return fhxsValue;
            }
            set
            {
                fhxsValue = value;
                this.UpdateMessage();
            }
        }

        /// <summary>
        /// Writes the two result labels. labelMessage covers last year and labelMessageXB covers
        /// the estimate.
        /// </summary>
        private void UpdateMessage()
        {
            // When last year already qualifies, the section 3 message is blanked.
            if (hdFHXS)
            {
                this.labelMessage.Text = "符合";
                this.labelMessageXB.Text = string.Empty;
            }
            else
            {
                // "不符合" for last year is shown only when an information document exists. With no
                // document, the label stays empty.
                this.labelMessage.Text = this.InformationDoc == null ? string.Empty : "不符合";
                if (xbFHXS)
                    this.labelMessageXB.Text = "符合";
                else
                    this.labelMessageXB.Text = "不符合";
            }
        }

        /// <summary>
        /// Only EditBoxes are wired to this handler, so the cast yields a box.
        /// </summary>
        private void control_Enter(object sender, EventArgs e)
        {
            // currentEditBox tracks focus so PostEditor knows which box may hold an unvalidated
            // value.
            this.currentEditBox = sender as EditBox;
        }

        /// <summary>
        /// Clearing on leave stops PostEditor from re-running validation for a box the user has
        /// already left, since Validated will have fired for it.
        /// </summary>
        private void control_Leave(object sender, EventArgs e)
        {
            this.currentEditBox = null;
        }
        /// <summary>
        /// Shared by the edit boxes and both combo boxes. It ignores its arguments, so PostEditor
        /// can pass null for the event data.
        /// </summary>
        private void control_Validated(object sender, EventArgs e)
        {
            this.UpdateXSStatus();
        }

        /// <summary>
        /// This forces the validation handler for the box still being edited, so the status is
        /// current before saving or printing.
        /// </summary>
        public override void PostEditor()
        {
            if (this.currentEditBox != null)
                control_Validated(this.currentEditBox, null);
        }

        /// <summary>
        /// True when section 3 is editable. The three edit boxes and the combo boxes are always
        /// switched together, so editBoxCYRS stands for all of them.
        /// </summary>
        private bool xb
        {
            get { return !editBoxCYRS.ReadOnly; }
        }

        /// <summary>
        /// This year's taxable income in force: the estimate while section 3 is editable, otherwise
        /// the last-year label value.
        /// </summary>
        public decimal YNSSDE
        {
            // When section 3 is read-only, the value comes from the section 2 label and throws if
            // that text is empty or non-numeric.
            get { return this.xb ? this.editBoxYNSSDE.Value : decimal.Parse(this.labelYNSSDE.Text); }
        }

        /// <summary>
        /// The constructor is public, so other instances can exist beside this shared one.
        /// </summary>
        public static UserControlSmall Instance
        {
            get
            {
                // The shared instance is created on first access and then reused.
                if (instance == null)
                {
                    instance = new UserControlSmall();
                }
                return instance;
            }
        }

        /// <summary>
        /// Relies on the same two-level parent chain as parentTabPage, but uses the cast result
        /// directly. If the grandparent is not a Crownwood TabPage, it throws instead of returning
        /// null.
        /// </summary>
        public bool MyVisible
        {
            get
            {
                return (this.Parent.Parent as Crownwood.Magic.Controls.TabPage).MyVisible;
            }
        }

        /// <summary>
        /// Code FB120, used both as the FBDM of the saved estimate row and as the BDID matched when
        /// looking up the signature entry.
        /// </summary>
        protected override string XSLKey
        {
            get
            {
                return "FB120";
            }
        }

        /// <summary>
        /// The guards return null when the data is not a QysdsydnssbB or has no signature list, or
        /// when the list is empty. Null list entries are skipped.
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                if (this.ZenmetorData is QysdsydnssbB && (this.ZenmetorData as QysdsydnssbB).CASign != null && (this.ZenmetorData as QysdsydnssbB).CASign.BDList != null && (this.ZenmetorData as QysdsydnssbB).CASign.BDList.Length > 0)
                {
                    // The signature entry is chosen by matching BDID against XSLKey ("FB120"). If
                    // none matches, the result is null.
                    foreach (CASignItem each in (this.ZenmetorData as QysdsydnssbB).CASign.BDList)
                        if (each != null && each.BDID == this.XSLKey) return each;
                    return null;
                }
                else return null;
            }
        }

        /// <summary>
        /// Fixed XSL version string reported to the base class.
        /// </summary>
        protected override string XslVersion
        {
            get
            {
                return "1.0";
            }
        }

        /// <summary>
        /// labelRTF1 is the first label of section 1 and is handed to the base class as the control
        /// for signature refreshes.
        /// </summary>
        protected override Control caRefreshControl
        {
            get
            {
                return this.labelRTF1;
            }
        }
        /// <summary>
        /// labelCASignContent is the bordered box beside the 电子签名串 title, handed to the base class
        /// as the signature label.
        /// </summary>
        protected override Label caLabel
        {
            get
            {
                return this.labelCASignContent;
            }
        }

        /// <summary>
        /// A new Point (16, 8) is built on every read.
        /// </summary>
        public override System.Drawing.Point CALocation
        {
            get
            {
                return new Point(16, 8);
            }
        }
    }
}
