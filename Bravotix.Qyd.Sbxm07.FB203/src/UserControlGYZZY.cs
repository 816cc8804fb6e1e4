/*
 * Edits a fixed form of 19 amount rows, the last five of which are product rows, inside one shared
 * WinForms control. LoadZenmetorData clears the panel and, in the JSBJ folder, gives missing data
 * 19 blank rows; LoadZenmetorControl then copies DataRows[i].BQFSS into textBox1..textBox19 by
 * reflection, fills the five product combos and sets read-only state through RefreshReadOnly. Each
 * product combo holds its amount EditBox (textBox15..textBox19) in Tag, and textBox14 is kept as
 * the sum of those five amounts. Save rebuilds the rows, packing the chosen products together and
 * padding the rest with zero rows. The ZenmetorControlLoaded flag keeps changes made during
 * loading from greying out the signature.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data.Zenmetor07.FB203;
using System.Xml;
using System.IO;
using Bravotix.Qyd.Data;
using System.Collections.Generic;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB203
{
    public class UserControlGYZZY : Bravotix.Qyd.Data.UserControlSBXMBase
    {
        #region '设计器生成的代码'
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private Bravotix.Qyd.Forms.EditBox textBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label14;
        private Bravotix.Qyd.Forms.EditBox textBox15;
        private Bravotix.Qyd.Forms.EditBox textBox14;
        private Bravotix.Qyd.Forms.EditBox textBox13;
        private Bravotix.Qyd.Forms.EditBox textBox12;
        private Bravotix.Qyd.Forms.EditBox textBox11;
        private Bravotix.Qyd.Forms.EditBox textBox10;
        private Bravotix.Qyd.Forms.EditBox textBox9;
        private Bravotix.Qyd.Forms.EditBox textBox8;
        private Bravotix.Qyd.Forms.EditBox textBox7;
        private Bravotix.Qyd.Forms.EditBox textBox6;
        private Bravotix.Qyd.Forms.EditBox textBox5;
        private Bravotix.Qyd.Forms.EditBox textBox4;
        private Bravotix.Qyd.Forms.EditBox textBox3;
        private Bravotix.Qyd.Forms.EditBox textBox2;
        private Bravotix.Qyd.Forms.EditBox textBox16;
        private Bravotix.Qyd.Forms.EditBox textBox17;
        private Bravotix.Qyd.Forms.EditBox textBox19;
        private Bravotix.Qyd.Forms.EditBox textBox18;
        private System.Windows.Forms.Label label101;
        private System.Data.DataSet dataSet1;
        private System.Data.DataTable dataTableProductDM;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private Label labelNSRSBH;
        private Label labelNSRMC;
        private Label label6;
        private Label labelTBRQ;
        private DateTimePicker dateTimePickerSSQQ;
        private DateTimePicker dateTimePickerSSQZ;
        private Label label1;
        private Label labelCASignTitle;
        private Label labelCASignContent;

        #endregion

        /// <summary>
        /// One combo per product row, built in the constructor; index 0 to 4 carries textBox15 to
        /// textBox19 in Tag.
        /// </summary>
        private UserControlComboEditBox[] comboEditBoxs;

        /// <summary>
        /// Created lazily by Instance, so every caller shares this one control and all of its
        /// state.
        /// </summary>
        static UserControlGYZZY instance;

        /// <summary>
        /// Product code selected when a drop-down last opened; ComboBox_SelectedValueChanged puts
        /// it back when the new pick duplicates another row.
        /// </summary>
        private object previousValue = null;

        /// <summary>
        /// Product rows are the last rows of the 19, at indexes rowCount - productCount (14) to 18.
        /// </summary>
        const int productCount = 5;

        /// <summary>
        /// Size of DataRows and number of textBoxN fields (textBox1..textBox19) reached by
        /// reflection.
        /// </summary>
        const int rowCount = 19;
        /// <summary>
        /// Set by LoadZenmetorControl when a product list file matches the prior month's year; the
        /// combos then take their codes from that file and are locked.
        /// </summary>
        bool existHD;

        /// <summary>
        /// Recomputed by RefreshReadOnly only in the JSBJ folder; elsewhere it keeps its previous
        /// value, false on a fresh instance, which makes every field read-only.
        /// </summary>
        bool ssqValid;

        private UserControlGYZZY()
        {
            // 该调用是 Windows.Forms 设计器所必需的。
            InitializeComponent();
            // First row has an empty code, so picking it removes the product;
            // ComboBox_SelectedValueChanged treats an empty code as removal.
            DataRow drw = dataTableProductDM.NewRow();
            drw["DM"] = string.Empty;
            drw["MC"] = "删除";
            drw["DW"] = string.Empty;
            dataTableProductDM.Rows.Add(drw);
            XmlDocument doc = new XmlDocument();
            // The other rows come from the embedded XMLProduct.xml; each /Product/row needs dm, mc
            // and dw attributes, since a missing one makes Attributes[...] null and the .Value
            // access throws.
            doc.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.FB203.XMLProduct.xml"));
            foreach (XmlNode node in doc.SelectNodes("/Product/row"))
            {
                drw = dataTableProductDM.NewRow();
                drw["DM"] = node.Attributes["dm"].Value;
                drw["MC"] = node.Attributes["mc"].Value;
                drw["DW"] = node.Attributes["dw"].Value;
                dataTableProductDM.Rows.Add(drw);
            }

            comboEditBoxs = new UserControlComboEditBox[productCount];
            // Each combo sits one label101 height below the last, starting at label101's right
            // edge and reaching to the amount column at textBox1.Left.
            for (int i = 0; i < productCount; i++)
            {
                comboEditBoxs[i] = new UserControlComboEditBox();
                this.panelContent.Controls.Add(comboEditBoxs[i]);
                comboEditBoxs[i].Left = this.label101.Right;
                comboEditBoxs[i].Top = this.label101.Top + i * this.label101.Height;
                comboEditBoxs[i].Width = this.textBox1.Left - this.label101.Right;
                comboEditBoxs[i].Height = this.label101.Height;
                comboEditBoxs[i].ComboBox.SelectedValueChanged += new EventHandler(ComboBox_SelectedValueChanged);
                comboEditBoxs[i].ComboBox.DropDown += new EventHandler(ComboBox_DropDown);
                // Combos get tab indexes 15, 17, 19, 21, 23 and the amount boxes below get 16 to
                // 24, so Tab alternates combo, amount, next combo.
                comboEditBoxs[i].TabIndex = 15 + i * 2;
            }
          
            // RefreshReadOnly and ComboBox_SelectedValueChanged find each product's amount box
            // through this Tag, the latter via comboBox.Parent.Tag.
            comboEditBoxs[0].Tag = textBox15;
            comboEditBoxs[1].Tag = textBox16;
            comboEditBoxs[2].Tag = textBox17;
            comboEditBoxs[3].Tag = textBox18;
            comboEditBoxs[4].Tag = textBox19;

            textBox15.TabIndex = 16;
            textBox16.TabIndex = 18;
            textBox17.TabIndex = 20;
            textBox18.TabIndex = 22;
            textBox19.TabIndex = 24;
            // CloseUp only warns about an invalid period; the value change itself goes to
            // dateTimePickerSSQQ_ValueChanged, wired in InitializeComponent.
            dateTimePickerSSQQ.CloseUp += new EventHandler(dateTimePickerSSQQ_CloseUp);
        }

        /// <summary>
        /// No locking; the first access builds the control, which also loads the product resource.
        /// </summary>
        public static UserControlGYZZY Instance
        {
            get
            {
                if (null == instance)
                    instance = new UserControlGYZZY();
                return instance;
            }
        }

        public override string Title
        {
            get
            {
                return this.labelTitle.Text;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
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

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerSSQZ = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSSQQ = new System.Windows.Forms.DateTimePicker();
            this.labelTBRQ = new System.Windows.Forms.Label();
            this.labelNSRMC = new System.Windows.Forms.Label();
            this.labelNSRSBH = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBox15 = new Bravotix.Qyd.Forms.EditBox();
            this.label101 = new System.Windows.Forms.Label();
            this.textBox14 = new Bravotix.Qyd.Forms.EditBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.textBox13 = new Bravotix.Qyd.Forms.EditBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.textBox12 = new Bravotix.Qyd.Forms.EditBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.textBox11 = new Bravotix.Qyd.Forms.EditBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox10 = new Bravotix.Qyd.Forms.EditBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox9 = new Bravotix.Qyd.Forms.EditBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox8 = new Bravotix.Qyd.Forms.EditBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox7 = new Bravotix.Qyd.Forms.EditBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.textBox6 = new Bravotix.Qyd.Forms.EditBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox5 = new Bravotix.Qyd.Forms.EditBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox4 = new Bravotix.Qyd.Forms.EditBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox3 = new Bravotix.Qyd.Forms.EditBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox2 = new Bravotix.Qyd.Forms.EditBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox1 = new Bravotix.Qyd.Forms.EditBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox16 = new Bravotix.Qyd.Forms.EditBox();
            this.label42 = new System.Windows.Forms.Label();
            this.textBox17 = new Bravotix.Qyd.Forms.EditBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox19 = new Bravotix.Qyd.Forms.EditBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox18 = new Bravotix.Qyd.Forms.EditBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTableProductDM = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableProductDM)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.labelTBRQ);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.textBox19);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.textBox18);
            this.panelContent.Controls.Add(this.label14);
            this.panelContent.Controls.Add(this.textBox17);
            this.panelContent.Controls.Add(this.label47);
            this.panelContent.Controls.Add(this.textBox16);
            this.panelContent.Controls.Add(this.label42);
            this.panelContent.Controls.Add(this.textBox15);
            this.panelContent.Controls.Add(this.label101);
            this.panelContent.Controls.Add(this.textBox14);
            this.panelContent.Controls.Add(this.label68);
            this.panelContent.Controls.Add(this.label69);
            this.panelContent.Controls.Add(this.textBox13);
            this.panelContent.Controls.Add(this.label64);
            this.panelContent.Controls.Add(this.label65);
            this.panelContent.Controls.Add(this.textBox12);
            this.panelContent.Controls.Add(this.label60);
            this.panelContent.Controls.Add(this.label61);
            this.panelContent.Controls.Add(this.textBox11);
            this.panelContent.Controls.Add(this.label56);
            this.panelContent.Controls.Add(this.label57);
            this.panelContent.Controls.Add(this.textBox10);
            this.panelContent.Controls.Add(this.label52);
            this.panelContent.Controls.Add(this.label53);
            this.panelContent.Controls.Add(this.textBox9);
            this.panelContent.Controls.Add(this.label48);
            this.panelContent.Controls.Add(this.label49);
            this.panelContent.Controls.Add(this.textBox8);
            this.panelContent.Controls.Add(this.label44);
            this.panelContent.Controls.Add(this.label45);
            this.panelContent.Controls.Add(this.textBox7);
            this.panelContent.Controls.Add(this.label40);
            this.panelContent.Controls.Add(this.label41);
            this.panelContent.Controls.Add(this.textBox6);
            this.panelContent.Controls.Add(this.label36);
            this.panelContent.Controls.Add(this.label37);
            this.panelContent.Controls.Add(this.textBox5);
            this.panelContent.Controls.Add(this.label32);
            this.panelContent.Controls.Add(this.label33);
            this.panelContent.Controls.Add(this.textBox4);
            this.panelContent.Controls.Add(this.label28);
            this.panelContent.Controls.Add(this.label29);
            this.panelContent.Controls.Add(this.textBox3);
            this.panelContent.Controls.Add(this.label24);
            this.panelContent.Controls.Add(this.label25);
            this.panelContent.Controls.Add(this.textBox2);
            this.panelContent.Controls.Add(this.label20);
            this.panelContent.Controls.Add(this.label21);
            this.panelContent.Controls.Add(this.textBox1);
            this.panelContent.Controls.Add(this.label12);
            this.panelContent.Controls.Add(this.label11);
            this.panelContent.Controls.Add(this.label10);
            this.panelContent.Controls.Add(this.label9);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.dateTimePickerSSQZ);
            this.panelContent.Controls.Add(this.dateTimePickerSSQQ);
            this.panelContent.Controls.Add(this.labelNSRMC);
            this.panelContent.Controls.Add(this.labelNSRSBH);
            this.panelContent.Controls.Add(this.label7);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.label3);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.labelTitle);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(620, 654);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(224, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 17);
            this.label1.TabIndex = 13;
            this.label1.Text = "至";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePickerSSQZ
            // 
            this.dateTimePickerSSQZ.Enabled = false;
            this.dateTimePickerSSQZ.Location = new System.Drawing.Point(248, 104);
            this.dateTimePickerSSQZ.Name = "dateTimePickerSSQZ";
            this.dateTimePickerSSQZ.Size = new System.Drawing.Size(120, 21);
            this.dateTimePickerSSQZ.TabIndex = 12;
            // 
            // dateTimePickerSSQQ
            // 
            this.dateTimePickerSSQQ.Location = new System.Drawing.Point(96, 104);
            this.dateTimePickerSSQQ.Name = "dateTimePickerSSQQ";
            this.dateTimePickerSSQQ.Size = new System.Drawing.Size(120, 21);
            this.dateTimePickerSSQQ.TabIndex = 0;
            this.dateTimePickerSSQQ.ValueChanged += new System.EventHandler(this.dateTimePickerSSQQ_ValueChanged);
            // 
            // labelTBRQ
            // 
            this.labelTBRQ.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelTBRQ.Location = new System.Drawing.Point(504, 80);
            this.labelTBRQ.Name = "labelTBRQ";
            this.labelTBRQ.TabIndex = 10;
            // 
            // labelNSRMC
            // 
            this.labelNSRMC.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelNSRMC.Location = new System.Drawing.Point(144, 80);
            this.labelNSRMC.Name = "labelNSRMC";
            this.labelNSRMC.Size = new System.Drawing.Size(272, 23);
            this.labelNSRMC.TabIndex = 8;
            // 
            // labelNSRSBH
            // 
            this.labelNSRSBH.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelNSRSBH.Location = new System.Drawing.Point(112, 56);
            this.labelNSRSBH.Name = "labelNSRSBH";
            this.labelNSRSBH.Size = new System.Drawing.Size(168, 23);
            this.labelNSRSBH.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(509, 104);
            this.label7.Name = "label7";
            this.label7.TabIndex = 6;
            this.label7.Text = "金额单位：元";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(424, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 5;
            this.label6.Text = "填表日期：";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 104);
            this.label4.Name = "label4";
            this.label4.TabIndex = 3;
            this.label4.Text = "所属时间：自";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "纳税人名称（公章）";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "纳税人识别号：";
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(620, 48);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "工业制造业企业财务补充数据采集表";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox15
            // 
            this.textBox15.AutoSize = false;
            this.textBox15.IsModified = false;
            this.textBox15.Location = new System.Drawing.Point(400, 481);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(208, 23);
            this.textBox15.TabIndex = 14;
            this.textBox15.Validated += new System.EventHandler(this.textBox10_Validated);
            // 
            // label101
            // 
            this.label101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label101.Location = new System.Drawing.Point(16, 481);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(48, 23);
            this.label101.TabIndex = 139;
            this.label101.Text = "10.1";
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox14
            // 
            this.textBox14.AutoSize = false;
            this.textBox14.IsModified = false;
            this.textBox14.Location = new System.Drawing.Point(400, 458);
            this.textBox14.Name = "textBox14";
            this.textBox14.ReadOnly = true;
            this.textBox14.Size = new System.Drawing.Size(208, 23);
            this.textBox14.TabIndex = 14;
            // 
            // label68
            // 
            this.label68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label68.Location = new System.Drawing.Point(64, 458);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(336, 23);
            this.label68.TabIndex = 137;
            this.label68.Text = "销售收入（按产品（服务）分类）";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label69
            // 
            this.label69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label69.Location = new System.Drawing.Point(16, 458);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(48, 23);
            this.label69.TabIndex = 136;
            this.label69.Text = "10";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox13
            // 
            this.textBox13.AutoSize = false;
            this.textBox13.IsModified = false;
            this.textBox13.Location = new System.Drawing.Point(400, 435);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(208, 23);
            this.textBox13.TabIndex = 13;
            // 
            // label64
            // 
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label64.Location = new System.Drawing.Point(64, 435);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(336, 23);
            this.label64.TabIndex = 134;
            this.label64.Text = "      厂房与建筑物（租赁）";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label65
            // 
            this.label65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label65.Location = new System.Drawing.Point(16, 435);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(48, 23);
            this.label65.TabIndex = 133;
            this.label65.Text = "9.4";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox12
            // 
            this.textBox12.AutoSize = false;
            this.textBox12.IsModified = false;
            this.textBox12.Location = new System.Drawing.Point(400, 412);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(208, 23);
            this.textBox12.TabIndex = 12;
            // 
            // label60
            // 
            this.label60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label60.Location = new System.Drawing.Point(64, 412);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(336, 23);
            this.label60.TabIndex = 131;
            this.label60.Text = "      厂房与建筑物（购建）";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label61
            // 
            this.label61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label61.Location = new System.Drawing.Point(16, 412);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(48, 23);
            this.label61.TabIndex = 130;
            this.label61.Text = "9.3";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox11
            // 
            this.textBox11.AutoSize = false;
            this.textBox11.IsModified = false;
            this.textBox11.Location = new System.Drawing.Point(400, 389);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(208, 23);
            this.textBox11.TabIndex = 11;
            // 
            // label56
            // 
            this.label56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label56.Location = new System.Drawing.Point(64, 389);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(336, 23);
            this.label56.TabIndex = 128;
            this.label56.Text = "      机器设备（租赁）";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label57
            // 
            this.label57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label57.Location = new System.Drawing.Point(16, 389);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(48, 23);
            this.label57.TabIndex = 127;
            this.label57.Text = "9.2";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox10
            // 
            this.textBox10.AutoSize = false;
            this.textBox10.IsModified = false;
            this.textBox10.Location = new System.Drawing.Point(400, 366);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(208, 23);
            this.textBox10.TabIndex = 10;
            // 
            // label52
            // 
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label52.Location = new System.Drawing.Point(64, 366);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(336, 23);
            this.label52.TabIndex = 125;
            this.label52.Text = "其中：机器设备（购建）";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label53
            // 
            this.label53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label53.Location = new System.Drawing.Point(16, 366);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(48, 23);
            this.label53.TabIndex = 124;
            this.label53.Text = "9.1";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox9
            // 
            this.textBox9.AutoSize = false;
            this.textBox9.IsModified = false;
            this.textBox9.Location = new System.Drawing.Point(400, 343);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(208, 23);
            this.textBox9.TabIndex = 9;
            // 
            // label48
            // 
            this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label48.Location = new System.Drawing.Point(64, 343);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(336, 23);
            this.label48.TabIndex = 122;
            this.label48.Text = "本期购建（或租赁）主要固定资产";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label49
            // 
            this.label49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label49.Location = new System.Drawing.Point(16, 343);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(48, 23);
            this.label49.TabIndex = 121;
            this.label49.Text = "9";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox8
            // 
            this.textBox8.AutoSize = false;
            this.textBox8.IsModified = false;
            this.textBox8.Location = new System.Drawing.Point(400, 320);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(208, 23);
            this.textBox8.TabIndex = 8;
            // 
            // label44
            // 
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label44.Location = new System.Drawing.Point(64, 320);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(336, 23);
            this.label44.TabIndex = 119;
            this.label44.Text = "试验开发费";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label45
            // 
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label45.Location = new System.Drawing.Point(16, 320);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(48, 23);
            this.label45.TabIndex = 118;
            this.label45.Text = "8";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox7
            // 
            this.textBox7.AutoSize = false;
            this.textBox7.IsModified = false;
            this.textBox7.Location = new System.Drawing.Point(400, 297);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(208, 23);
            this.textBox7.TabIndex = 7;
            // 
            // label40
            // 
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label40.Location = new System.Drawing.Point(64, 297);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(336, 23);
            this.label40.TabIndex = 116;
            this.label40.Text = "工资总额";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label41.Location = new System.Drawing.Point(16, 297);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(48, 23);
            this.label41.TabIndex = 115;
            this.label41.Text = "7";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox6
            // 
            this.textBox6.AutoSize = false;
            this.textBox6.IsModified = false;
            this.textBox6.Location = new System.Drawing.Point(400, 274);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(208, 23);
            this.textBox6.TabIndex = 6;
            // 
            // label36
            // 
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label36.Location = new System.Drawing.Point(64, 274);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(336, 23);
            this.label36.TabIndex = 113;
            this.label36.Text = "直接人工";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label37.Location = new System.Drawing.Point(16, 274);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(48, 23);
            this.label37.TabIndex = 112;
            this.label37.Text = "6";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox5
            // 
            this.textBox5.AutoSize = false;
            this.textBox5.IsModified = false;
            this.textBox5.Location = new System.Drawing.Point(400, 251);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(208, 23);
            this.textBox5.TabIndex = 5;
            // 
            // label32
            // 
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Location = new System.Drawing.Point(64, 251);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(336, 23);
            this.label32.TabIndex = 110;
            this.label32.Text = "制造费用";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label33.Location = new System.Drawing.Point(16, 251);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(48, 23);
            this.label33.TabIndex = 109;
            this.label33.Text = "5";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox4
            // 
            this.textBox4.AutoSize = false;
            this.textBox4.IsModified = false;
            this.textBox4.Location = new System.Drawing.Point(400, 228);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(208, 23);
            this.textBox4.TabIndex = 4;
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label28.Location = new System.Drawing.Point(64, 228);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(336, 23);
            this.label28.TabIndex = 107;
            this.label28.Text = "本期购进原材料";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Location = new System.Drawing.Point(16, 228);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(48, 23);
            this.label29.TabIndex = 106;
            this.label29.Text = "4";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox3
            // 
            this.textBox3.AutoSize = false;
            this.textBox3.IsModified = false;
            this.textBox3.Location = new System.Drawing.Point(400, 205);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(208, 23);
            this.textBox3.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Location = new System.Drawing.Point(64, 205);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(336, 23);
            this.label24.TabIndex = 104;
            this.label24.Text = "原材料库存期末数";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Location = new System.Drawing.Point(16, 205);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(48, 23);
            this.label25.TabIndex = 103;
            this.label25.Text = "3";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox2
            // 
            this.textBox2.AutoSize = false;
            this.textBox2.IsModified = false;
            this.textBox2.Location = new System.Drawing.Point(400, 182);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(208, 23);
            this.textBox2.TabIndex = 2;
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Location = new System.Drawing.Point(64, 182);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(336, 23);
            this.label20.TabIndex = 101;
            this.label20.Text = "在产品期末数";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Location = new System.Drawing.Point(16, 182);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 23);
            this.label21.TabIndex = 100;
            this.label21.Text = "2";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox1
            // 
            this.textBox1.AutoSize = false;
            this.textBox1.IsModified = false;
            this.textBox1.Location = new System.Drawing.Point(400, 159);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(208, 23);
            this.textBox1.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(64, 159);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(336, 23);
            this.label12.TabIndex = 98;
            this.label12.Text = "产成品库存期末数";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(400, 136);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(208, 23);
            this.label11.TabIndex = 97;
            this.label11.Text = "发生数";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(64, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(336, 23);
            this.label10.TabIndex = 96;
            this.label10.Text = "数据项";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(16, 159);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 23);
            this.label9.TabIndex = 95;
            this.label9.Text = "1";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(16, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 23);
            this.label8.TabIndex = 94;
            this.label8.Text = "序号";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox16
            // 
            this.textBox16.AutoSize = false;
            this.textBox16.IsModified = false;
            this.textBox16.Location = new System.Drawing.Point(400, 504);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(208, 23);
            this.textBox16.TabIndex = 15;
            this.textBox16.Validated += new System.EventHandler(this.textBox10_Validated);
            // 
            // label42
            // 
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label42.Location = new System.Drawing.Point(16, 504);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(48, 23);
            this.label42.TabIndex = 158;
            this.label42.Text = "10.2";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox17
            // 
            this.textBox17.AutoSize = false;
            this.textBox17.IsModified = false;
            this.textBox17.Location = new System.Drawing.Point(400, 527);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(208, 23);
            this.textBox17.TabIndex = 16;
            this.textBox17.Validated += new System.EventHandler(this.textBox10_Validated);
            // 
            // label47
            // 
            this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label47.Location = new System.Drawing.Point(16, 527);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(48, 23);
            this.label47.TabIndex = 162;
            this.label47.Text = "10.3";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox19
            // 
            this.textBox19.AutoSize = false;
            this.textBox19.IsModified = false;
            this.textBox19.Location = new System.Drawing.Point(400, 573);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(208, 23);
            this.textBox19.TabIndex = 18;
            this.textBox19.Validated += new System.EventHandler(this.textBox10_Validated);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(16, 573);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 23);
            this.label5.TabIndex = 168;
            this.label5.Text = "10.5";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox18
            // 
            this.textBox18.AutoSize = false;
            this.textBox18.IsModified = false;
            this.textBox18.Location = new System.Drawing.Point(400, 550);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(208, 23);
            this.textBox18.TabIndex = 17;
            this.textBox18.Validated += new System.EventHandler(this.textBox10_Validated);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Location = new System.Drawing.Point(16, 550);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 23);
            this.label14.TabIndex = 165;
            this.label14.Text = "10.4";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableProductDM});
            // 
            // dataTableProductDM
            // 
            this.dataTableProductDM.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.dataTableProductDM.TableName = "TableProductDM";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "DM";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "MC";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "DW";
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Location = new System.Drawing.Point(16, 596);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(48, 40);
            this.labelCASignTitle.TabIndex = 169;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Location = new System.Drawing.Point(64, 596);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(544, 40);
            this.labelCASignContent.TabIndex = 170;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserControlGYZZY
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlGYZZY";
            this.Size = new System.Drawing.Size(644, 680);
            this.Load += new System.EventHandler(this.UserControlGYZZY_Load);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableProductDM)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Expects ZenmetorData to be an NSRXXQRBHBCSJ whose Datagyzzy already has at least 19
        /// rows; LoadZenmetorData supplies them only in the JSBJ folder.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            NSRXXQRBHBCSJ wzrqrbc = ZenmetorData as NSRXXQRBHBCSJ;

            for (int i = 0; i < rowCount; i++)
            {
                // Fields are found by name, ignoring case; renaming a textBoxN field leaves
                // textBox null here and the next line throws.
                EditBox textBox = this.GetType().InvokeMember("textBox" + (i + 1).ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase, null, this, null) as EditBox;
                // Row i goes to textBox(i+1): row 13 to textBox14 and rows 14 to 18 to the product
                // amounts textBox15 to textBox19.
                textBox.Value = StaticLib.ToDecimal(wzrqrbc.Body.Datagyzzy.DataRows[i].BQFSS);
            }
            // Only JSBJ gets data-bound, selectable combos; other folders just show the stored
            // product names as text.
            if (NsrEnvironment.CurFolder == FolderType.JSBJ)
            {
                for (int i = 0; i < productCount; i++)
                {
                    UserControlComboEditBox textBox = comboEditBoxs[i];
                    // The handler is detached while binding, because setting DataSource raises
                    // SelectedValueChanged and would run the duplicate check and row shifting
                    // during load.
                    textBox.ComboBox.SelectedValueChanged -= new EventHandler(ComboBox_SelectedValueChanged);
                    textBox.ComboBox.DisplayMember = "MC";
                    textBox.ComboBox.ValueMember = "DM";
                    textBox.ComboBox.DataSource = new DataView(dataTableProductDM);
                    textBox.ComboBox.SelectedValueChanged += new EventHandler(ComboBox_SelectedValueChanged);
                }

                existHD = false;
                // The last entry Directory.GetFiles returns is used as is, without sorting.
                string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_GYBCSJPM*");
                if (files.Length > 0)
                {
                    XmlDocument doc = new XmlDocument();
                    // A null XmlResolver stops the loader from fetching external resources.
                    doc.XmlResolver = null;
                    doc.Load(files[files.Length - 1]);
                    string ssq = doc.DocumentElement.SelectSingleNode("/SB_GYBCSJPM/SSQ").InnerText;
                    // The file counts only when the first four characters of its SSQ equal the
                    // year of the month before SBNY; with SBNY in January of year Y that year is
                    // Y-1.
                    if (NsrEnvironment.SBNY.AddMonths(-1).Year.ToString() == ssq.Substring(0, 4))
                    {
                        existHD = true;
                        XmlNodeList nodes = doc.DocumentElement.SelectNodes("/SB_GYBCSJPM/GYBCSJPM/Row/CPDM");
                        // CPDM nodes beyond five are ignored; with fewer, the remaining combos
                        // keep whatever value binding left them.
                        for (int i = 0; i < nodes.Count && i < comboEditBoxs.Length; i++)
                            comboEditBoxs[i].Value = nodes[i].InnerText;
                    }
                }
                if (!existHD)
                {
                    // Without a matching file, codes come from stored product rows 14 to 18.
                    for (int i = 0; i < productCount; i++) comboEditBoxs[i].Value = wzrqrbc.Body.Datagyzzy.DataRows[rowCount - productCount + i].CPDM;
                }
            }
            else
            {
                for (int i = 0; i < productCount; i++)
                {
                    // Clearing DataSource drops any binding left by an earlier JSBJ load of this
                    // shared instance before the stored name is written into the text part.
                    comboEditBoxs[i].ComboBox.SelectedValueChanged -= new EventHandler(ComboBox_SelectedValueChanged);
                    comboEditBoxs[i].ComboBox.DataSource = null;
                    comboEditBoxs[i].TextBox.Text = wzrqrbc.Body.Datagyzzy.DataRows[rowCount - productCount + i].CPMC;
                    comboEditBoxs[i].ComboBox.SelectedValueChanged += new EventHandler(ComboBox_SelectedValueChanged);
                }
            }
            this.labelNSRMC.Text = wzrqrbc.Head.NSRMC;
            // When the value changes this fires dateTimePickerSSQQ_ValueChanged, which clamps the
            // period and calls RefreshReadOnly; ZenmetorControlLoaded, cleared by
            // LoadZenmetorData, keeps the signature from being greyed here.
            this.dateTimePickerSSQQ.Value = this.SSQS;
            this.dateTimePickerSSQZ.Value = this.SSQZ;
            // SBRQ must be an eight-digit yyyyMMdd string or ParseExact throws.
            this.labelTBRQ.Text = DateTime.ParseExact(wzrqrbc.Head.SBRQ, "yyyyMMdd", null).ToString("yyyy年M月d日");
            this.labelNSRSBH.Text = wzrqrbc.Head.NSRSBH;
            this.dateTimePickerSSQQ.Enabled = NsrEnvironment.CurFolder == FolderType.JSBJ;
            // Runs after the combos have their values, because each amount box's read-only state
            // depends on its combo's value.
            RefreshReadOnly();
            textBox10_Validated(null, null);
            // From here on, edits and period changes grey out the signature.
            ZenmetorControlLoaded = true;
        }

        /// <summary>
        /// Fields are editable only outside TJBJ with a valid period; index 13 (textBox14, the
        /// computed total) stays read-only, the combos also lock when existHD is set, and an amount
        /// box locks while its combo has no code.
        /// </summary>
        private void RefreshReadOnly()
        {
            if (NsrEnvironment.CurFolder == FolderType.JSBJ)
                ssqValid = GetSSQEnabled(SSQS, NsrEnvironment.SBXMDM);
            for (int i = 0; i < rowCount; i++)
            {
                EditBox textBox = this.GetType().InvokeMember("textBox" + (i + 1).ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase, null, this, null) as EditBox;
                textBox.ReadOnly = !(NsrEnvironment.CurFolder != FolderType.TJBJ && ssqValid) || i == 13;
            }
            for (int i = 0; i < productCount; i++) comboEditBoxs[i].ReadOnly = !(NsrEnvironment.CurFolder != FolderType.TJBJ && ssqValid) || existHD;
            foreach (UserControlComboEditBox comboBox in comboEditBoxs)
            {
                (comboBox.Tag as TextBox).ReadOnly = !(NsrEnvironment.CurFolder != FolderType.TJBJ && ssqValid && comboBox.Value != null) || (comboBox.Value as string) == "";
                // A product row with no code gets its amount forced to 0.
                if (comboBox.Value == null || (comboBox.Value as string) == "") (comboBox.Tag as EditBox).Value = 0;
            }
            // Only controls placed directly in the panel are recoloured; boxes inside the combo
            // user controls are not reached by this loop.
            foreach (Control ctl in panelContent.Controls)
            {
                if (ctl is TextBox)
                    (ctl as TextBox).BackColor = (ctl as TextBox).ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
            }
            FormFB203.RefreshToolBar(ssqValid);
        }

        /// <summary>
        /// Must run before LoadZenmetorControl, because it clears ZenmetorControlLoaded and, in
        /// JSBJ, creates the rows that method indexes.
        /// </summary>
        public override void LoadZenmetorData()
        {
            this.ZenmetorControlLoaded = false;
            foreach (Control ctl in panelContent.Controls)
            {
                // EditBox is tested before TextBox so amount boxes are reset through Value to 0
                // rather than to empty text.
                if (ctl is EditBox)
                    (ctl as EditBox).Value = 0;
                else if (ctl is TextBox)
                    (ctl as TextBox).Text = "";
                else if (ctl is UserControlComboEditBox)
                    (ctl as UserControlComboEditBox).TextBox.Text = "";
            }
            // Only JSBJ creates blank rows; in other folders the data must already hold 19 rows.
            if (NsrEnvironment.CurFolder == FolderType.JSBJ)
            {
                NSRXXQRBHBCSJ wzrqrbc = ZenmetorData as NSRXXQRBHBCSJ;
                // Missing data gets 19 blank rows so that LoadZenmetorControl can index DataRows
                // without null checks.
                if (wzrqrbc.Body.Datagyzzy == null)
                {
                    wzrqrbc.Body.Datagyzzy = new Datagyzzy();
                    wzrqrbc.Body.Datagyzzy.DataRows = new GyzzyRow[rowCount];
                    for (int i = 0; i < rowCount; i++)
                        wzrqrbc.Body.Datagyzzy.DataRows[i] = new GyzzyRow();
                }
            }
        }

        /// <summary>
        /// Replaces Datagyzzy and DataHead on the passed object; rows 1 to 14 take textBox1..14,
        /// then products with a code are packed from row 15. Example: codes only in combos 0 and 2
        /// give row 15 with textBox15's amount and row 16 with textBox17's, while rows 17 to 19
        /// become empty rows with BQFSS "0".
        /// </summary>
        public override void Save(Object sender)
        {
            // The total in textBox14 is refreshed first so row 14 is saved matching the product
            // amounts.
            textBox10_Validated(null, null);
            NSRXXQRBHBCSJ wzrqrbc = sender as NSRXXQRBHBCSJ;
            wzrqrbc.Body.Datagyzzy = new Datagyzzy();
            wzrqrbc.Body.DataHead = new DataHead();
            wzrqrbc.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
            wzrqrbc.Body.Datagyzzy.DataRows = new GyzzyRow[rowCount];
            for (int i = 0; i < rowCount - productCount; i++)
            {
                wzrqrbc.Body.Datagyzzy.DataRows[i] = new GyzzyRow();
                wzrqrbc.Body.Datagyzzy.DataRows[i].HC_XH = (i + 1).ToString();
                EditBox textBox = this.GetType().InvokeMember("textBox" + (i + 1).ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase, null, this, null) as EditBox;
                // An empty box is stored as "0" rather than its Value.
                wzrqrbc.Body.Datagyzzy.DataRows[i].BQFSS = textBox.Text.Length == 0 ? "0" : textBox.Value.ToString();
                wzrqrbc.Body.Datagyzzy.DataRows[i].CPDM = "";
                wzrqrbc.Body.Datagyzzy.DataRows[i].CPMC = "";
            }
            int count = rowCount - productCount;
            for (int i = 0; i < comboEditBoxs.Length; i++)
            {
                // SelectedValue is null when DataSource is null, as in non-JSBJ folders, so then
                // no product row is written and all five end up as zero rows.
                string dm = comboEditBoxs[i].ComboBox.SelectedValue as string;
                if (dm != null && dm != string.Empty)
                {
                    wzrqrbc.Body.Datagyzzy.DataRows[count] = new GyzzyRow();
                    wzrqrbc.Body.Datagyzzy.DataRows[count].CPDM = dm;
                    wzrqrbc.Body.Datagyzzy.DataRows[count].CPMC = comboEditBoxs[i].TextBox.Text;
                    wzrqrbc.Body.Datagyzzy.DataRows[count].HC_XH = (count + 1).ToString();
                    // Combo i's amount is textBox(i+15), matching the Tag links set in the
                    // constructor.
                    EditBox textBox = this.GetType().InvokeMember("textBox" + (i + 15).ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase, null, this, null) as EditBox;
                    wzrqrbc.Body.Datagyzzy.DataRows[count].BQFSS = textBox.Value.ToString();
                    count++;
                }
            }
            for (int i = count; i < rowCount; i++)
            {
                wzrqrbc.Body.Datagyzzy.DataRows[i] = new GyzzyRow();
                wzrqrbc.Body.Datagyzzy.DataRows[i].CPDM = "";
                wzrqrbc.Body.Datagyzzy.DataRows[i].CPMC = "";
                wzrqrbc.Body.Datagyzzy.DataRows[i].HC_XH = (i + 1).ToString();
                wzrqrbc.Body.Datagyzzy.DataRows[i].BQFSS = "0";
            }
        }

        /// <summary>
        /// Enter, read from the message's WParam key code, is swallowed and replaced by a Tab
        /// keystroke so it moves to the next field.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// An empty code pulls each later product and its amount up one slot and empties the last
        /// filled slot; a non-empty code that another combo already holds is rejected and
        /// previousValue restored. Example: with A, B, C in slots 0 to 2 and slot 1 cleared, the
        /// loop copies C and its amount into slot 1, then empties and zeroes slot 2, leaving slots
        /// 3 and 4 as they were.
        /// </summary>
        private void ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            string dm = comboBox.SelectedValue as string;
            (comboBox.Parent.Tag as EditBox).ReadOnly = dm == null || dm.Length == 0;
            (comboBox.Parent.Tag as EditBox).BackColor = (comboBox.Parent.Tag as EditBox).ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
            if (dm == null || dm.Length == 0)
            {
                int pos = -1;
                for (int i = 0; i < productCount; i++)
                {
                    // Slots before the cleared one are skipped; from it on, pos only advances
                    // after a successful pull from pos + 1.
                    if (comboEditBoxs[i].ComboBox.Equals(comboBox)) pos = i;
                    else if (pos < 0) continue;
                    if (pos < productCount - 1 && comboEditBoxs[pos + 1].Value is string && (comboEditBoxs[pos + 1].Value as string).Length > 0)
                    {
                        (comboEditBoxs[pos].Tag as EditBox).Value = (comboEditBoxs[pos + 1].Tag as EditBox).Value;
                        comboEditBoxs[pos].Value = comboEditBoxs[pos + 1].Value;
                        (comboEditBoxs[pos].Tag as EditBox).ReadOnly = !(comboEditBoxs[pos].Value is string) || (comboEditBoxs[pos].Value as string).Length == 0;
                        (comboEditBoxs[pos].Tag as EditBox).BackColor = (comboEditBoxs[pos].Tag as EditBox).ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
                        pos++;
                    }
                    else
                    {
                        (comboEditBoxs[pos].Tag as EditBox).Value = 0;
                        comboEditBoxs[pos].Value = null;
                        (comboEditBoxs[pos].Tag as EditBox).ReadOnly = !(comboEditBoxs[pos].Value is string) || (comboEditBoxs[pos].Value as string).Length == 0;
                        (comboEditBoxs[pos].Tag as EditBox).BackColor = (comboEditBoxs[pos].Tag as EditBox).ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
                    }
                }
                // Refresh the total because amounts moved or were zeroed.
                textBox10_Validated(null, null);
            }
            else
            {
                foreach (UserControlComboEditBox combox in comboEditBoxs)
                {
                    if (combox.ComboBox.Equals(sender)) continue;
                    // Any other combo holding the same selected value counts as a duplicate; the
                    // first one found ends the loop.
                    if (combox.ComboBox.SelectedValue == (sender as ComboBox).SelectedValue)
                    {
                        MessageBox.Show(this, "该品目已存在！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        (sender as ComboBox).SelectedValue = previousValue;
                        // When the restored value is no product, the amount box is locked again.
                        if (!(previousValue is string) || (previousValue as string) == string.Empty)
                        {
                            ((sender as ComboBox).Parent.Tag as EditBox).ReadOnly = true;
                            ((sender as ComboBox).Parent.Tag as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Wired to Validated of textBox15..19 and also called directly with nulls; e.g. amounts
        /// 100, 50, 0, 0, 0 give textBox14 = 150.
        /// </summary>
        private void textBox10_Validated(object sender, EventArgs e)
        {
            textBox14.Value = textBox15.Value + textBox16.Value + textBox17.Value + textBox18.Value + textBox19.Value;
        }

        private void ComboBox_DropDown(object sender, EventArgs e)
        {
            // Remembers the selection before the user picks, for the duplicate rollback.
            previousValue = (sender as ComboBox).SelectedValue;
        }

        /// <summary>
        /// The start is moved to the first day of its month and capped at the first day of the
        /// month before SBNY; the end is that month's last day. Example: with SBNY in March, any
        /// pick in February or later becomes February 1 to the last day of February.
        /// </summary>
        private void dateTimePickerSSQQ_ValueChanged(object sender, EventArgs e)
        {
            // The signature is greyed out only for user changes made after loading, not for the
            // assignment that LoadZenmetorControl makes.
            if (ZenmetorControlLoaded)
                SetCAModifiedState();
            DateTime ssqq = new DateTime(NsrEnvironment.SBNY.AddMonths(-1).Year, NsrEnvironment.SBNY.AddMonths(-1).Month, 1);
            DateTime ssqs = new DateTime(dateTimePickerSSQQ.Value.Year, dateTimePickerSSQQ.Value.Month, 1);
            if (ssqs > ssqq) ssqs = ssqq;
            SSQS = ssqs;
            SSQZ = SSQS.AddMonths(1).AddDays(-1);
            // Detached while writing back the clamped value, otherwise the assignment would
            // re-enter this method.
            dateTimePickerSSQQ.ValueChanged -= new EventHandler(dateTimePickerSSQQ_ValueChanged);
            dateTimePickerSSQQ.Value = SSQS;
            this.dateTimePickerSSQZ.Value = SSQZ;
            dateTimePickerSSQQ.ValueChanged += new EventHandler(dateTimePickerSSQQ_ValueChanged);
            // Period validity may change, which can lock or unlock every field.
            RefreshReadOnly();
        }

        /// <summary>
        /// Marks the signature stale by greying its text and hiding it through the base class's
        /// HideCA.
        /// </summary>
        public void SetCAModifiedState()
        {
            labelCASignContent.ForeColor = Color.Gray;
            this.HideCA();
        }

        /// <summary>
        /// Hooks Leave on every EditBox placed directly in the panel, so leaving a modified field
        /// after loading marks the signature stale.
        /// </summary>
        private void UserControlGYZZY_Load(object sender, EventArgs e)
        {
            foreach (Control ctl in panelContent.Controls)
            {
                if (ctl is EditBox)
                {
                    EditBox ebox = ctl as EditBox;
                    ebox.Leave += new EventHandler(editbox_Leave);
                }
            }
        }

        void editbox_Leave(object sender, EventArgs e)
        {
            if (this.ZenmetorControlLoaded)
            {
                EditBox ebox = sender as EditBox;
                if (ebox.IsModified)
                    SetCAModifiedState();
            }
        }

        /// <summary>
        /// Reads the last DJ_CJBBZ file after sorting names, and accepts the period when a row's
        /// BBDM equals sbxmdm from index 3 on, the period's yyyyMM is at or after QSBSNY, and
        /// ZZBSNY is empty or the period is at or before it. Any other folder check fails first for
        /// TJBJ.
        /// </summary>
        public bool GetSSQEnabled(DateTime ssqq, string sbxmdm)
        {
            if (NsrEnvironment.CurFolder == FolderType.TJBJ) return false;
            // sbxmdm needs at least three characters or Substring throws.
            string bbdm = sbxmdm.Substring(3);
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_CJBBZ*");
            if (files.Length > 0)
            {
                Array.Sort(files);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(files[files.Length - 1]);
                foreach (XmlNode node in doc.SelectNodes("/DJ_CJBBZ/CJBBZ/Row"))
                {
                    // Fixed-width yyyyMM digit strings compare in date order; QSBSNY, and ZZBSNY
                    // when present, need at least six characters.
                    if (string.Compare(node["BBDM"].InnerText, bbdm) == 0 &&
                   string.Compare(ssqq.ToString("yyyyMM"), node["QSBSNY"].InnerText.Substring(0, 6)) >= 0)
                    {
                        //无截止所属期 || 某版本 < 截止所属期
                        if (node["ZZBSNY"].InnerText == null || node["ZZBSNY"].InnerText.Length == 0 ||

                           string.Compare(ssqq.ToString("yyyyMM"), node["ZZBSNY"].InnerText.Substring(0, 6)) <= 0)
                        {
                            //当前版本包含属期
                            if (node["BBDM"].InnerText == sbxmdm.Substring(3))
                                return true;
                        }
                    }
                }
            }
            // No file or no matching row means the period is not allowed.
            return false;
        }

        /// <summary>
        /// Warns only after loading, in JSBJ, while ssqValid is false.
        /// </summary>
        internal void CheckSSQValid()
        {
            if (ZenmetorControlLoaded && !ssqValid && NsrEnvironment.CurFolder == FolderType.JSBJ)
                MessageBox.Show(this, "请选择核定范围内的所属期！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void dateTimePickerSSQQ_CloseUp(object sender, EventArgs e)
        {
            CheckSSQValid();
        }

        /// <summary>
        /// Gives the base class the label that shows the signature string.
        /// </summary>
        protected override Label caLabel
        {
            get
            {
                return labelCASignContent;
            }
        }

        public override System.Drawing.Point CALocation
        {
            get
            {
                return new Point(8, 56);
            }
        }

        /// <summary>
        /// Returns the first BDList item whose BDID equals XSLKey, or null when there is no list,
        /// an empty one or no match.
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                if (ZenmetorData is NSRXXQRBHBCSJ && (ZenmetorData as NSRXXQRBHBCSJ).CASign != null && (ZenmetorData as NSRXXQRBHBCSJ).CASign.BDList != null && (ZenmetorData as NSRXXQRBHBCSJ).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem bdItem in (ZenmetorData as NSRXXQRBHBCSJ).CASign.BDList)
                        if (bdItem != null && bdItem.BDID == XSLKey)
                            return bdItem;
                    return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Empties the signature text and hides it; unlike SetCAModifiedState it leaves the text
        /// colour unchanged.
        /// </summary>
        internal void ClearCA()
        {
            this.labelCASignContent.Text = string.Empty;
            this.HideCA();
        }
    }
}
