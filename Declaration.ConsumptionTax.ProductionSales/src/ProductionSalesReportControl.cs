/*
 * A WinForms control that shows and edits a grid for the FB069 section of an XfsxqcSB filing:
 * eight product columns, A to H, by six quantity and amount rows. LoadZenmetorData zeroes every
 * cell, copies each saved row into the column whose header Tag matches the row's ZSPMDM, and
 * creates empty sections for a filing still being written. LoadZenmetorControl then fills the
 * header labels and locks or unlocks the cells. Save reads the cells back by building control
 * names, and writes eight rows only when the filing month is January; in other months it removes
 * the section. Edits pass through cell_Validated, which resets out-of-range values, and
 * editBox_Changed, which marks the form changed and hides the signature display.
 */
namespace Declaration.ConsumptionTax.ProductionSales
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Zenmetor07.SB062;
	using Bravotix.Qyd.Util;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Data.Hd07;

	/// <summary>
	/// 消费税生产经营情况表
	/// </summary>
	public class ProductionSalesReportControl : UserControlSBXMBase
	{
        /// <summary>
        /// label7 shows the fill date: today's date while writing, or the stored SBRQ date for a
        /// saved filing.
        /// </summary>
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// label5 shows the taxpayer name, taken from NsrEnvironment or from the filing head, and
        /// SetDisabledMode recolours it together with the other value labels.
        /// </summary>
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Despite its name this is a plain Label. It and dateTimePickerSssj2 show the period start
        /// and end, and SetDisabledMode finds both by name.
        /// </summary>
        private System.Windows.Forms.Label dateTimePickerSssj1;
        private System.Windows.Forms.Label dateTimePickerSssj2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Also a Label, showing the taxpayer identification number; LoadZenmetorControl replaces
        /// the text set by the designer.
        /// </summary>
        private System.Windows.Forms.Label textBoxSwdjh;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Title returns this label's text.
        /// </summary>
        private System.Windows.Forms.Label labelhead;
        private Bravotix.Qyd.WinControls.TopLeftLabel label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label29;
        /// <summary>
        /// labelA to labelH head the columns. setValue finds each one by name from the column
        /// letter and writes its Tag into ZSPMDM and its Text into ZSPMMC.
        /// </summary>
        private System.Windows.Forms.Label labelF;
        private System.Windows.Forms.Label labelC;
        private System.Windows.Forms.Label labelA;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelD;
        private System.Windows.Forms.Label labelE;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelH;
        /// <summary>
        /// Each edit box is named "editBox", then a column letter A–H, then a row digit 0–5.
        /// setValue, LoadZenmetorFile and dealKeys all rely on this pattern, so renaming a box
        /// breaks them.
        /// </summary>
        private Bravotix.Qyd.Forms.EditBox editBoxF5;
        private Bravotix.Qyd.Forms.EditBox editBoxF4;
        private Bravotix.Qyd.Forms.EditBox editBoxE5;
        private Bravotix.Qyd.Forms.EditBox editBoxE4;
        private Bravotix.Qyd.Forms.EditBox editBoxE3;
        private Bravotix.Qyd.Forms.EditBox editBoxE2;
        private Bravotix.Qyd.Forms.EditBox editBoxE1;
        private Bravotix.Qyd.Forms.EditBox editBoxE0;
        private Bravotix.Qyd.Forms.EditBox editBoxD5;
        private Bravotix.Qyd.Forms.EditBox editBoxD4;
        private Bravotix.Qyd.Forms.EditBox editBoxD3;
        private Bravotix.Qyd.Forms.EditBox editBoxD2;
        private Bravotix.Qyd.Forms.EditBox editBoxD1;
        private Bravotix.Qyd.Forms.EditBox editBoxD0;
        private Bravotix.Qyd.Forms.EditBox editBoxB5;
        private Bravotix.Qyd.Forms.EditBox editBoxB4;
        private Bravotix.Qyd.Forms.EditBox editBoxB3;
        private Bravotix.Qyd.Forms.EditBox editBoxB2;
        private Bravotix.Qyd.Forms.EditBox editBoxB1;
        private Bravotix.Qyd.Forms.EditBox editBoxB0;
        private Bravotix.Qyd.Forms.EditBox editBoxA5;
        private Bravotix.Qyd.Forms.EditBox editBoxA4;
        private Bravotix.Qyd.Forms.EditBox editBoxA3;
        private Bravotix.Qyd.Forms.EditBox editBoxA2;
        private Bravotix.Qyd.Forms.EditBox editBoxA1;
        private Bravotix.Qyd.Forms.EditBox editBoxA0;
        private Bravotix.Qyd.Forms.EditBox editBoxC5;
        private Bravotix.Qyd.Forms.EditBox editBoxC4;
        private Bravotix.Qyd.Forms.EditBox editBoxC3;
        private Bravotix.Qyd.Forms.EditBox editBoxC2;
        private Bravotix.Qyd.Forms.EditBox editBoxC1;
        private Bravotix.Qyd.Forms.EditBox editBoxC0;
        private Bravotix.Qyd.Forms.EditBox editBoxF2;
        private Bravotix.Qyd.Forms.EditBox editBoxF1;
        private Bravotix.Qyd.Forms.EditBox editBoxF0;
        private Bravotix.Qyd.Forms.EditBox editBoxF3;
        private Bravotix.Qyd.Forms.EditBox editBoxH5;
        private Bravotix.Qyd.Forms.EditBox editBoxH4;
        private Bravotix.Qyd.Forms.EditBox editBoxH3;
        private Bravotix.Qyd.Forms.EditBox editBoxH2;
        private Bravotix.Qyd.Forms.EditBox editBoxH1;
        private Bravotix.Qyd.Forms.EditBox editBoxH0;
        private Bravotix.Qyd.Forms.EditBox editBoxG5;
        private Bravotix.Qyd.Forms.EditBox editBoxG4;
        private Bravotix.Qyd.Forms.EditBox editBoxG3;
        private Bravotix.Qyd.Forms.EditBox editBoxG2;
        private Bravotix.Qyd.Forms.EditBox editBoxG1;
        private Bravotix.Qyd.Forms.EditBox editBoxG0;
        /// <summary>
        /// labelCASignContent is handed to the base class as caLabel, the bordered box beside the
        /// signature title row.
        /// </summary>
        private System.Windows.Forms.Label labelCASignContent;
        private System.Windows.Forms.Label labelCASignTitle;
        /// <summary>
        /// imgGround and colGround are applied in the Load handler, to the background image and to
        /// the panel and label colours.
        /// </summary>
        private System.Drawing.Image imgGround;
        private System.Drawing.Color colGround;

        public Image imgGroundColor
        {
            get { return this.imgGround; }
            set { this.imgGround = value; }
        }
        public Color colorGround
        {
            get { return this.colGround; }
            set { this.colGround = value; }
        }
        private static ProductionSalesReportControl instance;
        /// <summary>
        /// 实例对象
        /// </summary>
        public new static ProductionSalesReportControl Instance
        {
            // The instance is created on first read and reused after that. The new modifier hides
            // the base class's Instance for callers that go through this type.
            get
            {
                if (instance == null)
                    instance = new ProductionSalesReportControl();
                return instance;
            }
        }

        private SB_XFSFBSJ hd_xfsFb = null;

        private SB_XFSFBSJ Hd_XfsFb
        {
            get
            {
                if (hd_xfsFb == null)
                {
                    // The file is looked up in the Hedsj directory. If it is missing, the field
                    // stays null and the next read tries again.
                    String fileName = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "SB_XFSFBSJ");
                    if (System.IO.File.Exists(fileName))
                        hd_xfsFb = StaticLib.DeSerialize(fileName, typeof(SB_XFSFBSJ)) as SB_XFSFBSJ;
                }
                return hd_xfsFb;
            }
            set
            {
                hd_xfsFb = value;
            }
        }

        /// <summary>
        /// 申报表数据
        /// </summary>
        private XfsxqcSB zenmetorData
        {
            // This is a cast of the base ZenmetorData, and it is null when ZenmetorData is null or
            // is not an XfsxqcSB.
            get { return ZenmetorData as XfsxqcSB; }
        }

        /// <summary>
        /// Set to true after LoadZenmetorFile copies the data in, and to false when there was no
        /// data to load.
        /// </summary>
        private bool IsZenmetorFileLoaded = false;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 窗体初始化
        /// </summary>
		public ProductionSalesReportControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		/// <summary> 
		/// Clean up any resources being used.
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

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.labelA = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelD = new System.Windows.Forms.Label();
            this.labelE = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.editBoxH5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxH4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxH3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxH2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxH1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxH0 = new Bravotix.Qyd.Forms.EditBox();
            this.labelH = new System.Windows.Forms.Label();
            this.editBoxF5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxE0 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxD0 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxB0 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxA0 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxC5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxC4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxC3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxC2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxC1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxC0 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF0 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG0 = new Bravotix.Qyd.Forms.EditBox();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            //
            // panelContent
            //
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Controls.Add(this.editBoxG5);
            this.panelContent.Controls.Add(this.editBoxG4);
            this.panelContent.Controls.Add(this.editBoxG3);
            this.panelContent.Controls.Add(this.editBoxG2);
            this.panelContent.Controls.Add(this.editBoxG1);
            this.panelContent.Controls.Add(this.editBoxG0);
            this.panelContent.Controls.Add(this.editBoxF5);
            this.panelContent.Controls.Add(this.editBoxF4);
            this.panelContent.Controls.Add(this.editBoxE5);
            this.panelContent.Controls.Add(this.editBoxE4);
            this.panelContent.Controls.Add(this.editBoxE3);
            this.panelContent.Controls.Add(this.editBoxE2);
            this.panelContent.Controls.Add(this.editBoxE1);
            this.panelContent.Controls.Add(this.editBoxE0);
            this.panelContent.Controls.Add(this.editBoxD5);
            this.panelContent.Controls.Add(this.editBoxD4);
            this.panelContent.Controls.Add(this.editBoxD3);
            this.panelContent.Controls.Add(this.editBoxD2);
            this.panelContent.Controls.Add(this.editBoxD1);
            this.panelContent.Controls.Add(this.editBoxD0);
            this.panelContent.Controls.Add(this.editBoxB5);
            this.panelContent.Controls.Add(this.editBoxB4);
            this.panelContent.Controls.Add(this.editBoxB3);
            this.panelContent.Controls.Add(this.editBoxB2);
            this.panelContent.Controls.Add(this.editBoxB1);
            this.panelContent.Controls.Add(this.editBoxB0);
            this.panelContent.Controls.Add(this.editBoxA5);
            this.panelContent.Controls.Add(this.editBoxA4);
            this.panelContent.Controls.Add(this.editBoxA3);
            this.panelContent.Controls.Add(this.editBoxA2);
            this.panelContent.Controls.Add(this.editBoxA1);
            this.panelContent.Controls.Add(this.editBoxA0);
            this.panelContent.Controls.Add(this.editBoxC5);
            this.panelContent.Controls.Add(this.editBoxC4);
            this.panelContent.Controls.Add(this.editBoxC3);
            this.panelContent.Controls.Add(this.editBoxC2);
            this.panelContent.Controls.Add(this.editBoxC1);
            this.panelContent.Controls.Add(this.editBoxC0);
            this.panelContent.Controls.Add(this.editBoxF2);
            this.panelContent.Controls.Add(this.editBoxF1);
            this.panelContent.Controls.Add(this.editBoxF0);
            this.panelContent.Controls.Add(this.editBoxF3);
            this.panelContent.Controls.Add(this.editBoxH5);
            this.panelContent.Controls.Add(this.editBoxH4);
            this.panelContent.Controls.Add(this.editBoxH3);
            this.panelContent.Controls.Add(this.editBoxH2);
            this.panelContent.Controls.Add(this.editBoxH1);
            this.panelContent.Controls.Add(this.editBoxH0);
            this.panelContent.Controls.Add(this.labelH);
            this.panelContent.Controls.Add(this.labelG);
            this.panelContent.Controls.Add(this.labelE);
            this.panelContent.Controls.Add(this.labelD);
            this.panelContent.Controls.Add(this.labelB);
            this.panelContent.Controls.Add(this.labelA);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.label29);
            this.panelContent.Controls.Add(this.label17);
            this.panelContent.Controls.Add(this.label16);
            this.panelContent.Controls.Add(this.label14);
            this.panelContent.Controls.Add(this.label13);
            this.panelContent.Controls.Add(this.label9);
            this.panelContent.Controls.Add(this.label11);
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
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(912, 366);
            //
            // label7
            //
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label7.Location = new System.Drawing.Point(90, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(111, 18);
            this.label7.TabIndex = 2132;
            this.label7.Text = "    年   月   日";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //
            // label8
            //
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label8.Location = new System.Drawing.Point(12, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 18);
            this.label8.TabIndex = 2131;
            this.label8.Text = "填表日期 ：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //
            // label5
            //
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label5.Location = new System.Drawing.Point(135, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(339, 16);
            this.label5.TabIndex = 2130;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label6
            //
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label6.Location = new System.Drawing.Point(12, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 16);
            this.label6.TabIndex = 2129;
            this.label6.Text = "纳税人名称(公章)：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // dateTimePickerSssj1
            //
            this.dateTimePickerSssj1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dateTimePickerSssj1.Location = new System.Drawing.Point(391, 40);
            this.dateTimePickerSssj1.Name = "dateTimePickerSssj1";
            this.dateTimePickerSssj1.Size = new System.Drawing.Size(96, 18);
            this.dateTimePickerSssj1.TabIndex = 2127;
            this.dateTimePickerSssj1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // dateTimePickerSssj2
            //
            this.dateTimePickerSssj2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dateTimePickerSssj2.Location = new System.Drawing.Point(516, 40);
            this.dateTimePickerSssj2.Name = "dateTimePickerSssj2";
            this.dateTimePickerSssj2.Size = new System.Drawing.Size(93, 18);
            this.dateTimePickerSssj2.TabIndex = 2128;
            this.dateTimePickerSssj2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label2
            //
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label2.Location = new System.Drawing.Point(490, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 16);
            this.label2.TabIndex = 2126;
            this.label2.Text = "至";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label1
            //
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.Location = new System.Drawing.Point(303, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 2125;
            this.label1.Text = "税款所属期：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxSwdjh
            //
            this.textBoxSwdjh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.textBoxSwdjh.Location = new System.Drawing.Point(783, 69);
            this.textBoxSwdjh.Name = "textBoxSwdjh";
            this.textBoxSwdjh.Size = new System.Drawing.Size(105, 16);
            this.textBoxSwdjh.TabIndex = 2124;
            this.textBoxSwdjh.Text = "310106123456789";
            this.textBoxSwdjh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label10
            //
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label10.Location = new System.Drawing.Point(735, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 16);
            this.label10.TabIndex = 2122;
            this.label10.Text = "金额单位：元(列至角分)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label3
            //
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label3.Location = new System.Drawing.Point(690, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 2123;
            this.label3.Text = "纳税人识别号：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelhead
            //
            this.labelhead.BackColor = System.Drawing.SystemColors.Info;
            this.labelhead.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelhead.Location = new System.Drawing.Point(351, 12);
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
            this.labelF.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelF.Location = new System.Drawing.Point(653, 117);
            this.labelF.Name = "labelF";
            this.labelF.Size = new System.Drawing.Size(85, 57);
            this.labelF.TabIndex = 2186;
            this.labelF.Tag = "1116";
            this.labelF.Text = "乘用车：3.0升＜气缸容量≤4.0升";
            this.labelF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelC
            //
            this.labelC.BackColor = System.Drawing.SystemColors.Info;
            this.labelC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelC.Location = new System.Drawing.Point(398, 117);
            this.labelC.Name = "labelC";
            this.labelC.Size = new System.Drawing.Size(85, 57);
            this.labelC.TabIndex = 2185;
            this.labelC.Tag = "1112";
            this.labelC.Text = "乘用车：1.5 升＜气缸容量≤2.0升";
            this.labelC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label11
            //
            this.label11.BackColor = System.Drawing.SystemColors.Info;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label11.Location = new System.Drawing.Point(9, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(219, 57);
            this.label11.TabIndex = 2215;
            this.label11.Text = "                应税消费品名称            项目";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label9
            //
            this.label9.BackColor = System.Drawing.SystemColors.Info;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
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
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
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
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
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
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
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
            // labelCASignContent
            //
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(228, 312);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(680, 48);
            this.labelCASignContent.TabIndex = 2244;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelCASignTitle
            //
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(9, 312);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(219, 48);
            this.labelCASignTitle.TabIndex = 2243;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelA
            //
            this.labelA.BackColor = System.Drawing.SystemColors.Info;
            this.labelA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelA.Location = new System.Drawing.Point(228, 117);
            this.labelA.Name = "labelA";
            this.labelA.Size = new System.Drawing.Size(85, 57);
            this.labelA.TabIndex = 2251;
            this.labelA.Tag = "1115";
            this.labelA.Text = "乘用车：气缸容量≤1.0升";
            this.labelA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelB
            //
            this.labelB.BackColor = System.Drawing.SystemColors.Info;
            this.labelB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelB.Location = new System.Drawing.Point(313, 117);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(85, 57);
            this.labelB.TabIndex = 2258;
            this.labelB.Tag = "1113";
            this.labelB.Text = "乘用车：1.0升＜气缸容量≤1.5升";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelD
            //
            this.labelD.BackColor = System.Drawing.SystemColors.Info;
            this.labelD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelD.Location = new System.Drawing.Point(483, 117);
            this.labelD.Name = "labelD";
            this.labelD.Size = new System.Drawing.Size(85, 57);
            this.labelD.TabIndex = 2265;
            this.labelD.Tag = "1111";
            this.labelD.Text = "乘用车：2.0 升＜气缸容量≤2.5升";
            this.labelD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelE
            //
            this.labelE.BackColor = System.Drawing.SystemColors.Info;
            this.labelE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelE.Location = new System.Drawing.Point(568, 117);
            this.labelE.Name = "labelE";
            this.labelE.Size = new System.Drawing.Size(85, 57);
            this.labelE.TabIndex = 2272;
            this.labelE.Tag = "1110";
            this.labelE.Text = "乘用车：2.5升＜气缸容量≤3.0升";
            this.labelE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelG
            //
            this.labelG.BackColor = System.Drawing.SystemColors.Info;
            this.labelG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelG.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelG.Location = new System.Drawing.Point(738, 117);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(85, 57);
            this.labelG.TabIndex = 2279;
            this.labelG.Tag = "1117";
            this.labelG.Text = "乘用车：气缸容量＞4.0升";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // editBoxH5
            //
            this.editBoxH5.AutoSize = false;
            this.editBoxH5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxH5.IsModified = false;
            this.editBoxH5.Location = new System.Drawing.Point(823, 289);
            this.editBoxH5.MaxLength = 21;
            this.editBoxH5.Name = "editBoxH5";
            this.editBoxH5.Size = new System.Drawing.Size(85, 23);
            this.editBoxH5.TabIndex = 47;
            this.editBoxH5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxH5.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxH4
            //
            this.editBoxH4.AutoSize = false;
            this.editBoxH4.Enabled = false;
            this.editBoxH4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxH4.IsModified = false;
            this.editBoxH4.KeyUpDownIndex = 7;
            this.editBoxH4.Location = new System.Drawing.Point(823, 266);
            this.editBoxH4.MaxLength = 21;
            this.editBoxH4.Name = "editBoxH4";
            this.editBoxH4.Size = new System.Drawing.Size(85, 23);
            this.editBoxH4.TabIndex = 39;
            this.editBoxH4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxH4.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxH3
            //
            this.editBoxH3.AutoSize = false;
            this.editBoxH3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxH3.IsModified = false;
            this.editBoxH3.Location = new System.Drawing.Point(823, 243);
            this.editBoxH3.MaxLength = 21;
            this.editBoxH3.Name = "editBoxH3";
            this.editBoxH3.Size = new System.Drawing.Size(85, 23);
            this.editBoxH3.TabIndex = 31;
            this.editBoxH3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxH3.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxH2
            //
            this.editBoxH2.AutoSize = false;
            this.editBoxH2.Enabled = false;
            this.editBoxH2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxH2.IsModified = false;
            this.editBoxH2.KeyUpDownIndex = 3;
            this.editBoxH2.Location = new System.Drawing.Point(823, 220);
            this.editBoxH2.MaxLength = 21;
            this.editBoxH2.Name = "editBoxH2";
            this.editBoxH2.Size = new System.Drawing.Size(85, 23);
            this.editBoxH2.TabIndex = 23;
            this.editBoxH2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxH2.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxH1
            //
            this.editBoxH1.AutoSize = false;
            this.editBoxH1.Enabled = false;
            this.editBoxH1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxH1.IsModified = false;
            this.editBoxH1.KeyUpDownIndex = 2;
            this.editBoxH1.Location = new System.Drawing.Point(823, 197);
            this.editBoxH1.MaxLength = 21;
            this.editBoxH1.Name = "editBoxH1";
            this.editBoxH1.Size = new System.Drawing.Size(85, 23);
            this.editBoxH1.TabIndex = 15;
            this.editBoxH1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxH1.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxH0
            //
            this.editBoxH0.AutoSize = false;
            this.editBoxH0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxH0.IsModified = false;
            this.editBoxH0.KeyUpDownIndex = 1;
            this.editBoxH0.Location = new System.Drawing.Point(823, 174);
            this.editBoxH0.MaxLength = 21;
            this.editBoxH0.Name = "editBoxH0";
            this.editBoxH0.Size = new System.Drawing.Size(85, 23);
            this.editBoxH0.TabIndex = 7;
            this.editBoxH0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxH0.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // labelH
            //
            this.labelH.BackColor = System.Drawing.SystemColors.Info;
            this.labelH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelH.Location = new System.Drawing.Point(823, 117);
            this.labelH.Name = "labelH";
            this.labelH.Size = new System.Drawing.Size(85, 57);
            this.labelH.TabIndex = 2287;
            this.labelH.Tag = "1114";
            this.labelH.Text = "中轻型商用客车";
            this.labelH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // editBoxF5
            //
            this.editBoxF5.AutoSize = false;
            this.editBoxF5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxF5.IsModified = false;
            this.editBoxF5.KeyUpDownIndex = 36;
            this.editBoxF5.Location = new System.Drawing.Point(653, 289);
            this.editBoxF5.MaxLength = 21;
            this.editBoxF5.Name = "editBoxF5";
            this.editBoxF5.Size = new System.Drawing.Size(85, 23);
            this.editBoxF5.TabIndex = 45;
            this.editBoxF5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF5.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxF4
            //
            this.editBoxF4.AutoSize = false;
            this.editBoxF4.Enabled = false;
            this.editBoxF4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxF4.IsModified = false;
            this.editBoxF4.KeyUpDownIndex = 35;
            this.editBoxF4.Location = new System.Drawing.Point(653, 266);
            this.editBoxF4.MaxLength = 21;
            this.editBoxF4.Name = "editBoxF4";
            this.editBoxF4.Size = new System.Drawing.Size(85, 23);
            this.editBoxF4.TabIndex = 37;
            this.editBoxF4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF4.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxE5
            //
            this.editBoxE5.AutoSize = false;
            this.editBoxE5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxE5.IsModified = false;
            this.editBoxE5.KeyUpDownIndex = 30;
            this.editBoxE5.Location = new System.Drawing.Point(568, 289);
            this.editBoxE5.MaxLength = 21;
            this.editBoxE5.Name = "editBoxE5";
            this.editBoxE5.Size = new System.Drawing.Size(85, 23);
            this.editBoxE5.TabIndex = 44;
            this.editBoxE5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE5.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxE4
            //
            this.editBoxE4.AutoSize = false;
            this.editBoxE4.Enabled = false;
            this.editBoxE4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxE4.IsModified = false;
            this.editBoxE4.KeyUpDownIndex = 29;
            this.editBoxE4.Location = new System.Drawing.Point(568, 266);
            this.editBoxE4.MaxLength = 21;
            this.editBoxE4.Name = "editBoxE4";
            this.editBoxE4.Size = new System.Drawing.Size(85, 23);
            this.editBoxE4.TabIndex = 36;
            this.editBoxE4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE4.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxE3
            //
            this.editBoxE3.AutoSize = false;
            this.editBoxE3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxE3.IsModified = false;
            this.editBoxE3.KeyUpDownIndex = 28;
            this.editBoxE3.Location = new System.Drawing.Point(568, 243);
            this.editBoxE3.MaxLength = 21;
            this.editBoxE3.Name = "editBoxE3";
            this.editBoxE3.Size = new System.Drawing.Size(85, 23);
            this.editBoxE3.TabIndex = 28;
            this.editBoxE3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE3.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxE2
            //
            this.editBoxE2.AutoSize = false;
            this.editBoxE2.Enabled = false;
            this.editBoxE2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxE2.IsModified = false;
            this.editBoxE2.KeyUpDownIndex = 27;
            this.editBoxE2.Location = new System.Drawing.Point(568, 220);
            this.editBoxE2.MaxLength = 21;
            this.editBoxE2.Name = "editBoxE2";
            this.editBoxE2.Size = new System.Drawing.Size(85, 23);
            this.editBoxE2.TabIndex = 20;
            this.editBoxE2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE2.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxE1
            //
            this.editBoxE1.AutoSize = false;
            this.editBoxE1.Enabled = false;
            this.editBoxE1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxE1.IsModified = false;
            this.editBoxE1.KeyUpDownIndex = 26;
            this.editBoxE1.Location = new System.Drawing.Point(568, 197);
            this.editBoxE1.MaxLength = 21;
            this.editBoxE1.Name = "editBoxE1";
            this.editBoxE1.Size = new System.Drawing.Size(85, 23);
            this.editBoxE1.TabIndex = 12;
            this.editBoxE1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE1.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxE0
            //
            this.editBoxE0.AutoSize = false;
            this.editBoxE0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxE0.IsModified = false;
            this.editBoxE0.KeyUpDownIndex = 25;
            this.editBoxE0.Location = new System.Drawing.Point(568, 174);
            this.editBoxE0.MaxLength = 21;
            this.editBoxE0.Name = "editBoxE0";
            this.editBoxE0.Size = new System.Drawing.Size(85, 23);
            this.editBoxE0.TabIndex = 4;
            this.editBoxE0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE0.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxD5
            //
            this.editBoxD5.AutoSize = false;
            this.editBoxD5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxD5.IsModified = false;
            this.editBoxD5.KeyUpDownIndex = 24;
            this.editBoxD5.Location = new System.Drawing.Point(483, 289);
            this.editBoxD5.MaxLength = 21;
            this.editBoxD5.Name = "editBoxD5";
            this.editBoxD5.Size = new System.Drawing.Size(85, 23);
            this.editBoxD5.TabIndex = 43;
            this.editBoxD5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD5.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxD4
            //
            this.editBoxD4.AutoSize = false;
            this.editBoxD4.Enabled = false;
            this.editBoxD4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxD4.IsModified = false;
            this.editBoxD4.KeyUpDownIndex = 23;
            this.editBoxD4.Location = new System.Drawing.Point(483, 266);
            this.editBoxD4.MaxLength = 21;
            this.editBoxD4.Name = "editBoxD4";
            this.editBoxD4.Size = new System.Drawing.Size(85, 23);
            this.editBoxD4.TabIndex = 35;
            this.editBoxD4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD4.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxD3
            //
            this.editBoxD3.AutoSize = false;
            this.editBoxD3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxD3.IsModified = false;
            this.editBoxD3.KeyUpDownIndex = 22;
            this.editBoxD3.Location = new System.Drawing.Point(483, 243);
            this.editBoxD3.MaxLength = 21;
            this.editBoxD3.Name = "editBoxD3";
            this.editBoxD3.Size = new System.Drawing.Size(85, 23);
            this.editBoxD3.TabIndex = 27;
            this.editBoxD3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD3.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxD2
            //
            this.editBoxD2.AutoSize = false;
            this.editBoxD2.Enabled = false;
            this.editBoxD2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxD2.IsModified = false;
            this.editBoxD2.KeyUpDownIndex = 21;
            this.editBoxD2.Location = new System.Drawing.Point(483, 220);
            this.editBoxD2.MaxLength = 21;
            this.editBoxD2.Name = "editBoxD2";
            this.editBoxD2.Size = new System.Drawing.Size(85, 23);
            this.editBoxD2.TabIndex = 19;
            this.editBoxD2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD2.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxD1
            //
            this.editBoxD1.AutoSize = false;
            this.editBoxD1.Enabled = false;
            this.editBoxD1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxD1.IsModified = false;
            this.editBoxD1.KeyUpDownIndex = 20;
            this.editBoxD1.Location = new System.Drawing.Point(483, 197);
            this.editBoxD1.MaxLength = 21;
            this.editBoxD1.Name = "editBoxD1";
            this.editBoxD1.Size = new System.Drawing.Size(85, 23);
            this.editBoxD1.TabIndex = 11;
            this.editBoxD1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD1.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxD0
            //
            this.editBoxD0.AutoSize = false;
            this.editBoxD0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxD0.IsModified = false;
            this.editBoxD0.KeyUpDownIndex = 19;
            this.editBoxD0.Location = new System.Drawing.Point(483, 174);
            this.editBoxD0.MaxLength = 21;
            this.editBoxD0.Name = "editBoxD0";
            this.editBoxD0.Size = new System.Drawing.Size(85, 23);
            this.editBoxD0.TabIndex = 3;
            this.editBoxD0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD0.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxB5
            //
            this.editBoxB5.AutoSize = false;
            this.editBoxB5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxB5.IsModified = false;
            this.editBoxB5.KeyUpDownIndex = 12;
            this.editBoxB5.Location = new System.Drawing.Point(313, 289);
            this.editBoxB5.MaxLength = 21;
            this.editBoxB5.Name = "editBoxB5";
            this.editBoxB5.Size = new System.Drawing.Size(85, 23);
            this.editBoxB5.TabIndex = 41;
            this.editBoxB5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB5.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxB4
            //
            this.editBoxB4.AutoSize = false;
            this.editBoxB4.Enabled = false;
            this.editBoxB4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxB4.IsModified = false;
            this.editBoxB4.KeyUpDownIndex = 11;
            this.editBoxB4.Location = new System.Drawing.Point(313, 266);
            this.editBoxB4.MaxLength = 21;
            this.editBoxB4.Name = "editBoxB4";
            this.editBoxB4.Size = new System.Drawing.Size(85, 23);
            this.editBoxB4.TabIndex = 33;
            this.editBoxB4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB4.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxB3
            //
            this.editBoxB3.AutoSize = false;
            this.editBoxB3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxB3.IsModified = false;
            this.editBoxB3.KeyUpDownIndex = 10;
            this.editBoxB3.Location = new System.Drawing.Point(313, 243);
            this.editBoxB3.MaxLength = 21;
            this.editBoxB3.Name = "editBoxB3";
            this.editBoxB3.Size = new System.Drawing.Size(85, 23);
            this.editBoxB3.TabIndex = 25;
            this.editBoxB3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB3.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxB2
            //
            this.editBoxB2.AutoSize = false;
            this.editBoxB2.Enabled = false;
            this.editBoxB2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxB2.IsModified = false;
            this.editBoxB2.KeyUpDownIndex = 9;
            this.editBoxB2.Location = new System.Drawing.Point(313, 220);
            this.editBoxB2.MaxLength = 21;
            this.editBoxB2.Name = "editBoxB2";
            this.editBoxB2.Size = new System.Drawing.Size(85, 23);
            this.editBoxB2.TabIndex = 17;
            this.editBoxB2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB2.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxB1
            //
            this.editBoxB1.AutoSize = false;
            this.editBoxB1.Enabled = false;
            this.editBoxB1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxB1.IsModified = false;
            this.editBoxB1.KeyUpDownIndex = 8;
            this.editBoxB1.Location = new System.Drawing.Point(313, 197);
            this.editBoxB1.MaxLength = 21;
            this.editBoxB1.Name = "editBoxB1";
            this.editBoxB1.Size = new System.Drawing.Size(85, 23);
            this.editBoxB1.TabIndex = 9;
            this.editBoxB1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB1.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxB0
            //
            this.editBoxB0.AutoSize = false;
            this.editBoxB0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxB0.IsModified = false;
            this.editBoxB0.KeyUpDownIndex = 7;
            this.editBoxB0.Location = new System.Drawing.Point(313, 174);
            this.editBoxB0.MaxLength = 21;
            this.editBoxB0.Name = "editBoxB0";
            this.editBoxB0.Size = new System.Drawing.Size(85, 23);
            this.editBoxB0.TabIndex = 1;
            this.editBoxB0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB0.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxA5
            //
            this.editBoxA5.AutoSize = false;
            this.editBoxA5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxA5.IsModified = false;
            this.editBoxA5.KeyUpDownIndex = 6;
            this.editBoxA5.Location = new System.Drawing.Point(228, 289);
            this.editBoxA5.MaxLength = 21;
            this.editBoxA5.Name = "editBoxA5";
            this.editBoxA5.Size = new System.Drawing.Size(85, 23);
            this.editBoxA5.TabIndex = 40;
            this.editBoxA5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA5.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxA4
            //
            this.editBoxA4.AutoSize = false;
            this.editBoxA4.Enabled = false;
            this.editBoxA4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxA4.IsModified = false;
            this.editBoxA4.KeyUpDownIndex = 5;
            this.editBoxA4.Location = new System.Drawing.Point(228, 266);
            this.editBoxA4.MaxLength = 21;
            this.editBoxA4.Name = "editBoxA4";
            this.editBoxA4.Size = new System.Drawing.Size(85, 23);
            this.editBoxA4.TabIndex = 32;
            this.editBoxA4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA4.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxA3
            //
            this.editBoxA3.AutoSize = false;
            this.editBoxA3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxA3.IsModified = false;
            this.editBoxA3.KeyUpDownIndex = 4;
            this.editBoxA3.Location = new System.Drawing.Point(228, 243);
            this.editBoxA3.MaxLength = 21;
            this.editBoxA3.Name = "editBoxA3";
            this.editBoxA3.Size = new System.Drawing.Size(85, 23);
            this.editBoxA3.TabIndex = 24;
            this.editBoxA3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA3.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxA2
            //
            this.editBoxA2.AutoSize = false;
            this.editBoxA2.Enabled = false;
            this.editBoxA2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxA2.IsModified = false;
            this.editBoxA2.KeyUpDownIndex = 3;
            this.editBoxA2.Location = new System.Drawing.Point(228, 220);
            this.editBoxA2.MaxLength = 21;
            this.editBoxA2.Name = "editBoxA2";
            this.editBoxA2.Size = new System.Drawing.Size(85, 23);
            this.editBoxA2.TabIndex = 16;
            this.editBoxA2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA2.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxA1
            //
            this.editBoxA1.AutoSize = false;
            this.editBoxA1.Enabled = false;
            this.editBoxA1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxA1.IsModified = false;
            this.editBoxA1.KeyUpDownIndex = 2;
            this.editBoxA1.Location = new System.Drawing.Point(228, 197);
            this.editBoxA1.MaxLength = 21;
            this.editBoxA1.Name = "editBoxA1";
            this.editBoxA1.Size = new System.Drawing.Size(85, 23);
            this.editBoxA1.TabIndex = 8;
            this.editBoxA1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA1.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxA0
            //
            this.editBoxA0.AutoSize = false;
            this.editBoxA0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxA0.IsModified = false;
            this.editBoxA0.KeyUpDownIndex = 1;
            this.editBoxA0.Location = new System.Drawing.Point(228, 174);
            this.editBoxA0.MaxLength = 21;
            this.editBoxA0.Name = "editBoxA0";
            this.editBoxA0.Size = new System.Drawing.Size(85, 23);
            this.editBoxA0.TabIndex = 0;
            this.editBoxA0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA0.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxC5
            //
            this.editBoxC5.AutoSize = false;
            this.editBoxC5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxC5.IsModified = false;
            this.editBoxC5.KeyUpDownIndex = 18;
            this.editBoxC5.Location = new System.Drawing.Point(398, 289);
            this.editBoxC5.MaxLength = 21;
            this.editBoxC5.Name = "editBoxC5";
            this.editBoxC5.Size = new System.Drawing.Size(85, 23);
            this.editBoxC5.TabIndex = 42;
            this.editBoxC5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC5.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxC4
            //
            this.editBoxC4.AutoSize = false;
            this.editBoxC4.Enabled = false;
            this.editBoxC4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxC4.IsModified = false;
            this.editBoxC4.KeyUpDownIndex = 17;
            this.editBoxC4.Location = new System.Drawing.Point(398, 266);
            this.editBoxC4.MaxLength = 21;
            this.editBoxC4.Name = "editBoxC4";
            this.editBoxC4.Size = new System.Drawing.Size(85, 23);
            this.editBoxC4.TabIndex = 34;
            this.editBoxC4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC4.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxC3
            //
            this.editBoxC3.AutoSize = false;
            this.editBoxC3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxC3.IsModified = false;
            this.editBoxC3.KeyUpDownIndex = 16;
            this.editBoxC3.Location = new System.Drawing.Point(398, 243);
            this.editBoxC3.MaxLength = 21;
            this.editBoxC3.Name = "editBoxC3";
            this.editBoxC3.Size = new System.Drawing.Size(85, 23);
            this.editBoxC3.TabIndex = 26;
            this.editBoxC3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC3.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxC2
            //
            this.editBoxC2.AutoSize = false;
            this.editBoxC2.Enabled = false;
            this.editBoxC2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxC2.IsModified = false;
            this.editBoxC2.KeyUpDownIndex = 15;
            this.editBoxC2.Location = new System.Drawing.Point(398, 220);
            this.editBoxC2.MaxLength = 21;
            this.editBoxC2.Name = "editBoxC2";
            this.editBoxC2.Size = new System.Drawing.Size(85, 23);
            this.editBoxC2.TabIndex = 18;
            this.editBoxC2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC2.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxC1
            //
            this.editBoxC1.AutoSize = false;
            this.editBoxC1.Enabled = false;
            this.editBoxC1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxC1.IsModified = false;
            this.editBoxC1.KeyUpDownIndex = 14;
            this.editBoxC1.Location = new System.Drawing.Point(398, 197);
            this.editBoxC1.MaxLength = 21;
            this.editBoxC1.Name = "editBoxC1";
            this.editBoxC1.Size = new System.Drawing.Size(85, 23);
            this.editBoxC1.TabIndex = 10;
            this.editBoxC1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC1.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxC0
            //
            this.editBoxC0.AutoSize = false;
            this.editBoxC0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxC0.IsModified = false;
            this.editBoxC0.KeyUpDownIndex = 13;
            this.editBoxC0.Location = new System.Drawing.Point(398, 174);
            this.editBoxC0.MaxLength = 21;
            this.editBoxC0.Name = "editBoxC0";
            this.editBoxC0.Size = new System.Drawing.Size(85, 23);
            this.editBoxC0.TabIndex = 2;
            this.editBoxC0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC0.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxF2
            //
            this.editBoxF2.AutoSize = false;
            this.editBoxF2.Enabled = false;
            this.editBoxF2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxF2.IsModified = false;
            this.editBoxF2.KeyUpDownIndex = 33;
            this.editBoxF2.Location = new System.Drawing.Point(653, 220);
            this.editBoxF2.MaxLength = 21;
            this.editBoxF2.Name = "editBoxF2";
            this.editBoxF2.Size = new System.Drawing.Size(85, 23);
            this.editBoxF2.TabIndex = 21;
            this.editBoxF2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF2.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxF1
            //
            this.editBoxF1.AutoSize = false;
            this.editBoxF1.Enabled = false;
            this.editBoxF1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxF1.IsModified = false;
            this.editBoxF1.KeyUpDownIndex = 32;
            this.editBoxF1.Location = new System.Drawing.Point(653, 197);
            this.editBoxF1.MaxLength = 21;
            this.editBoxF1.Name = "editBoxF1";
            this.editBoxF1.Size = new System.Drawing.Size(85, 23);
            this.editBoxF1.TabIndex = 13;
            this.editBoxF1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF1.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxF0
            //
            this.editBoxF0.AutoSize = false;
            this.editBoxF0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxF0.IsModified = false;
            this.editBoxF0.KeyUpDownIndex = 31;
            this.editBoxF0.Location = new System.Drawing.Point(653, 174);
            this.editBoxF0.MaxLength = 21;
            this.editBoxF0.Name = "editBoxF0";
            this.editBoxF0.Size = new System.Drawing.Size(85, 23);
            this.editBoxF0.TabIndex = 5;
            this.editBoxF0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF0.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxF3
            //
            this.editBoxF3.AutoSize = false;
            this.editBoxF3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxF3.IsModified = false;
            this.editBoxF3.KeyUpDownIndex = 34;
            this.editBoxF3.Location = new System.Drawing.Point(653, 243);
            this.editBoxF3.MaxLength = 21;
            this.editBoxF3.Name = "editBoxF3";
            this.editBoxF3.Size = new System.Drawing.Size(85, 23);
            this.editBoxF3.TabIndex = 29;
            this.editBoxF3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF3.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxG5
            //
            this.editBoxG5.AutoSize = false;
            this.editBoxG5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxG5.IsModified = false;
            this.editBoxG5.Location = new System.Drawing.Point(738, 289);
            this.editBoxG5.MaxLength = 21;
            this.editBoxG5.Name = "editBoxG5";
            this.editBoxG5.Size = new System.Drawing.Size(85, 23);
            this.editBoxG5.TabIndex = 46;
            this.editBoxG5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG5.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxG4
            //
            this.editBoxG4.AutoSize = false;
            this.editBoxG4.Enabled = false;
            this.editBoxG4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxG4.IsModified = false;
            this.editBoxG4.KeyUpDownIndex = 7;
            this.editBoxG4.Location = new System.Drawing.Point(738, 266);
            this.editBoxG4.MaxLength = 21;
            this.editBoxG4.Name = "editBoxG4";
            this.editBoxG4.Size = new System.Drawing.Size(85, 23);
            this.editBoxG4.TabIndex = 38;
            this.editBoxG4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG4.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxG3
            //
            this.editBoxG3.AutoSize = false;
            this.editBoxG3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxG3.IsModified = false;
            this.editBoxG3.Location = new System.Drawing.Point(738, 243);
            this.editBoxG3.MaxLength = 21;
            this.editBoxG3.Name = "editBoxG3";
            this.editBoxG3.Size = new System.Drawing.Size(85, 23);
            this.editBoxG3.TabIndex = 30;
            this.editBoxG3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG3.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxG2
            //
            this.editBoxG2.AutoSize = false;
            this.editBoxG2.Enabled = false;
            this.editBoxG2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxG2.IsModified = false;
            this.editBoxG2.KeyUpDownIndex = 3;
            this.editBoxG2.Location = new System.Drawing.Point(738, 220);
            this.editBoxG2.MaxLength = 21;
            this.editBoxG2.Name = "editBoxG2";
            this.editBoxG2.Size = new System.Drawing.Size(85, 23);
            this.editBoxG2.TabIndex = 22;
            this.editBoxG2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG2.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxG1
            //
            this.editBoxG1.AutoSize = false;
            this.editBoxG1.Enabled = false;
            this.editBoxG1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxG1.IsModified = false;
            this.editBoxG1.KeyUpDownIndex = 2;
            this.editBoxG1.Location = new System.Drawing.Point(738, 197);
            this.editBoxG1.MaxLength = 21;
            this.editBoxG1.Name = "editBoxG1";
            this.editBoxG1.Size = new System.Drawing.Size(85, 23);
            this.editBoxG1.TabIndex = 14;
            this.editBoxG1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG1.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // editBoxG0
            //
            this.editBoxG0.AutoSize = false;
            this.editBoxG0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.editBoxG0.IsModified = false;
            this.editBoxG0.KeyUpDownIndex = 1;
            this.editBoxG0.Location = new System.Drawing.Point(738, 174);
            this.editBoxG0.MaxLength = 21;
            this.editBoxG0.Name = "editBoxG0";
            this.editBoxG0.Size = new System.Drawing.Size(85, 23);
            this.editBoxG0.TabIndex = 6;
            this.editBoxG0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG0.TextChanged += new System.EventHandler(this.editBox_Changed);
            //
            // ProductionSalesReportControl
            //
            this.BackColor = System.Drawing.SystemColors.Info;
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "ProductionSalesReportControl";
            this.Size = new System.Drawing.Size(936, 392);
            this.Load += new System.EventHandler(this.ProductionSalesReportControl_Load);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// 保存申报表
        /// </summary>
        /// <param name="sender">申报表对象</param>
        public override void Save(object sender)
        {
            label1.Focus();
            // sender must be the filing object, and its Body must already exist, because only
            // DataFB069 is created here.
            XfsxqcSB xfsxqcsb = sender as XfsxqcSB;
            // The FB069 table is filled only when the filing month is January. In any other month
            // the whole section is set to null on the filing object.
            if (NsrEnvironment.SBNY.Date.Month == 1)
            {
                if (xfsxqcsb.Body.DataFB069 == null)
                    xfsxqcsb.Body.DataFB069 = new XfsxqcSBBodyDataFB069();
                // The head is rebuilt on every save, so any loaded head values are replaced. Its
                // FBDM matches XSLKey.
                xfsxqcsb.Body.DataFB069.DataHead = new XfsxqcSBBodyDataFB069DataHead();
                xfsxqcsb.Body.DataFB069.DataHead.FBDM = "FB069";
                xfsxqcsb.Body.DataFB069.DataHead.NSRMC = NsrEnvironment.Nsrmc;
                // The period spans the whole previous calendar year. For a filing month in year N,
                // SKSSQS is N-1 followed by 0101 and SKSSQZ is N-1 followed by 1231.
                xfsxqcsb.Body.DataFB069.DataHead.SKSSQS = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy")
                     + "0101";
                xfsxqcsb.Body.DataFB069.DataHead.SKSSQZ = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy")
                    + "1231";
                xfsxqcsb.Body.DataFB069.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
                // Eight fresh rows, one per column, replace any rows that were loaded.
                xfsxqcsb.Body.DataFB069.DataRows = new XfsxqcSBBodyDataFB069DataRowsFB069Row[8] { 
               new XfsxqcSBBodyDataFB069DataRowsFB069Row(),
                new XfsxqcSBBodyDataFB069DataRowsFB069Row(),
                new XfsxqcSBBodyDataFB069DataRowsFB069Row(),
                new XfsxqcSBBodyDataFB069DataRowsFB069Row(),
                new XfsxqcSBBodyDataFB069DataRowsFB069Row(),
                new XfsxqcSBBodyDataFB069DataRowsFB069Row(),
                new XfsxqcSBBodyDataFB069DataRowsFB069Row(),
                new XfsxqcSBBodyDataFB069DataRowsFB069Row()};
                // MXXH numbers the rows "1" to "8", and setValue maps the same number to a column:
                // 1 is A, 3 is C, 8 is H.
                for (Int32 index = 0; index < 8; index++)
                {
                    xfsxqcsb.Body.DataFB069.DataRows[index].MXXH = (index + 1) + "";
                    setValue(xfsxqcsb.Body.DataFB069.DataRows[index], index + 1);
                }
            }
            else
                xfsxqcsb.Body.DataFB069 = null;
                // This line runs in both branches, so every cell is marked unedited after a save
                // whatever the month.
                Modified = false;
        }
        /// <summary>
        /// 动态获得控件对象
        /// </summary>
        /// <param name="controlname">控件名称</param>
        /// <returns>匹配的控件对象</returns>
        private Control getControl(String controlname)
        {
            // Only the direct children of panelContent are searched, using a case-sensitive name
            // match. The first match is returned, or null when nothing matches; setValue and
            // dealKeys build the names passed in.
            foreach (Control ctr in panelContent.Controls)
            {
                if (ctr.Name.Equals(controlname))
                    return ctr;
            }
            return null;

        }
        /// <summary>
        /// 获得EDITBOX控件的值，并为DATAROW中的各个成员赋值
        /// </summary>
        /// <param name="dataRow">操作的资源对象</param>
        /// <param name="index">哪行数据</param>
        private void setValue(XfsxqcSBBodyDataFB069DataRowsFB069Row dataRow , int index)
        {
            // The row number 1–8 picks the column letter for both prefixes. For example, index 3
            // gives editBoxC and labelC, and labelC's Tag is 1112. An index outside 1–8 leaves the
            // bare prefixes, which match no control.
            String editBoxStr = "editBox";
            String labelStr = "label";
            switch (index)
            {
                case 1:
                    editBoxStr += "A";
                    labelStr += "A";
                    break;
                case 2:
                    editBoxStr += "B";
                    labelStr += "B";
                    break;
                case 3:
                    editBoxStr += "C";
                    labelStr += "C";
                    break;
                case 4:
                    editBoxStr += "D";
                    labelStr += "D";
                    break;
                case 5:
                    editBoxStr += "E";
                    labelStr += "E";
                    break;
                case 6:
                    editBoxStr += "F";
                    labelStr += "F";
                    break;
                case 7:
                    editBoxStr += "G";
                    labelStr += "G";
                    break;
                case 8:
                    editBoxStr += "H";
                    labelStr += "H";
                    break;
            }
            Label label = (Label)getControl(labelStr);
            // The header label's Tag holds the class code written to ZSPMDM. LoadZenmetorFile maps the
            // same codes back to columns, so a Tag and the matching case there must be changed
            // together.
            dataRow.ZSPMDM = label.Tag.ToString();
            // ZSPMMC takes the header label's visible text, so editing that text changes the saved
            // name.
            dataRow.ZSPMMC = label.Text.ToString();
            // Row digits 0 to 5 map to SCSL, XSSL, WTJGZJXSSL, WTJGZJXSE, CKMSXSSL and CKMSXSE in
            // that order, the same mapping LoadZenmetorFile uses when reading back. Each value is
            // the box's decimal Value turned into a string.
            dataRow.SCSL = ((EditBox)getControl(editBoxStr + "0")).Value.ToString();
            dataRow.XSSL = ((EditBox)getControl(editBoxStr + "1")).Value.ToString();
            dataRow.WTJGZJXSSL = ((EditBox)getControl(editBoxStr + "2")).Value.ToString();
            dataRow.WTJGZJXSE = ((EditBox)getControl(editBoxStr + "3")).Value.ToString();
            dataRow.CKMSXSSL = ((EditBox)getControl(editBoxStr + "4")).Value.ToString();
            dataRow.CKMSXSE = ((EditBox)getControl(editBoxStr + "5")).Value.ToString();

        }
        /// <summary>
        /// 表名
        /// </summary>
        public override String Title
        {
            get
            {
                // The title is the heading label's text, so changing that label changes the table
                // name this control reports.
                return labelhead.Text;
            }
        }
        /// <summary>
        /// 设置为不可用状态
        /// </summary>
        /// <param name="disable">状态</param>
        public void SetDisabledMode(bool disable)
        {
            // Disabling locks every edit box, paints it with the inactive colour and turns the
            // five value labels black. Enabling unlocks every edit box, including those the
            // designer created disabled (row digits 1, 2 and 4), and gives the value labels the
            // title colour.
            if (disable)
            {
                foreach (Control ctr in panelContent.Controls)
                {
                    if (ctr is EditBox)
                    {
                        (ctr as EditBox).Enabled = false;
                        (ctr as EditBox).ReadOnly = true;
                        (ctr as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
                    }
                    // The five names are the labels for period start, period end, taxpayer name,
                    // identification number and fill date. Labels with any other name keep their
                    // colour.
                    if (ctr is Label)
                        if (ctr.Name == "dateTimePickerSssj1" || ctr.Name == "dateTimePickerSssj2" || ctr.Name == "label5" || ctr.Name == "textBoxSwdjh" || ctr.Name == "label7")
                            (ctr as Label).ForeColor = Color.Black;
                }
            }
            else
            {
                foreach (Control ctr in panelContent.Controls)
                {
                    if (ctr is EditBox)
                    {
                        (ctr as EditBox).Enabled = true;
                        (ctr as EditBox).ReadOnly = false;
                        (ctr as EditBox).BackColor = Color.White;
                        (ctr as EditBox).EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
                    }
                    if (ctr is Label)
                        if (ctr.Name == "dateTimePickerSssj1" || ctr.Name == "dateTimePickerSssj2" || ctr.Name == "label5" || ctr.Name == "textBoxSwdjh" || ctr.Name == "label7")
                            (ctr as Label).ForeColor = SbxmBase.TitleForColor;
                }
            }
        }

        /// <summary>
        /// 显示申报表界面
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // The flag is set after the base call, undoing the reset that LoadZenmetorData made
            // before reloading.
            base.LoadZenmetorControl();
            ZenmetorControlLoaded = true;
            // Cells are editable only in the write folder; any other folder shows the filing
            // read-only.
            SetDisabledMode(!(NsrEnvironment.CurFolder == FolderType.WriteZENMETOR));
            // Only the year of SSQS and SSQZ is used, and the month and day are fixed. The period
            // therefore always reads January 1 to December 31 of those years, overwriting the raw
            // text set by LoadZenmetorFile.
            dateTimePickerSssj1.Text = SSQS.ToString("yyyy年") + "01月01日";
            dateTimePickerSssj2.Text = SSQZ.ToString("yyyy年") + "12月31日";
            label5.Text = NsrEnvironment.Nsrmc;
            textBoxSwdjh.Text = NsrBasicInfor.Nsrsbh;
            if (NsrEnvironment.CurFolder == FolderType.WriteZENMETOR)
                label7.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
            else
            {
                // For a saved filing, the fill date comes from the first eight characters of the
                // head's SBRQ, parsed as yyyyMMdd. This needs zenmetorData and its Head to be
                // present.
                label7.Text = DateTime.ParseExact(zenmetorData.Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString("yyyy年MM月dd日");
            }
            // Clears edit flags, so filling the form on display does not count as a change.
            Modified = false;
        }

        /// <summary>
        /// 是否修改
        /// </summary>
        public bool Modified
        {
            get
            {
                // Reports a change as soon as any control in the panel has the TextBoxBase
                // Modified flag or the EditBox IsModified flag set, and returns false when none
                // does.
                foreach (Control ctr in panelContent.Controls)
                {
                    TextBoxBase txtBox = ctr as TextBoxBase;
                    if (txtBox != null && txtBox.Modified)
                        return true;
                    EditBox ctrEdit = ctr as EditBox;
                    if (ctrEdit != null && ctrEdit.IsModified)
                        return true;
                }
                return false;
            }
            set
            {
                // Setting true flags only editBoxA0, which is enough for the getter to report a
                // change. Setting false clears both flags on every control in the panel.
                if (value)
                    editBoxA0.Modified = true;
                else
                {
                    foreach (Control ctr in panelContent.Controls)
                    {
                        TextBoxBase txtBox = ctr as TextBoxBase;
                        if (txtBox != null && txtBox.Modified)
                            txtBox.Modified = false;
                        EditBox ctrEdit = ctr as EditBox;
                        if (ctrEdit != null && ctrEdit.IsModified)
                            ctrEdit.IsModified = false;
                    }
                }
            }

        }


        /// <summary>
        /// 加载申报表数据
        /// </summary>
        public override void LoadZenmetorData()
        {
            
            // Cleared before the data is reloaded; LoadZenmetorControl sets it back once the layout is
            // shown.
            ZenmetorControlLoaded = false;
            // Every cell is zeroed first, so a column whose code is missing from the loaded rows
            // shows 0 rather than values left over from a previous filing.
            ClearAllData();
            if(zenmetorData !=null)
                LoadZenmetorFile();
            else
                IsZenmetorFileLoaded=false;


            // Only a filing still being written gets empty placeholder sections. For saved filings
            // zenmetorData stays as loaded and may be null.
            if (NsrEnvironment.CurFolder == FolderType.WriteZENMETOR)
            {
                // Assigning ZenmetorData makes zenmetorData non-null from here on, because the
                // latter is a cast of the former.
                if (zenmetorData == null)
                    ZenmetorData = new XfsxqcSB();
                if (zenmetorData.Head == null)
                    zenmetorData.Head = new XfsxqcSBHead();
                if (zenmetorData.Body == null)
                    zenmetorData.Body = new XfsxqcSBBody();
                if (zenmetorData.Body.DataHead == null)
                    zenmetorData.Body.DataHead = new XfsxqcSBBodyDataHead();
                if (zenmetorData.Body.DataFB069 == null)
                {
                    zenmetorData.Body.DataFB069 = new XfsxqcSBBodyDataFB069();
                    zenmetorData.Body.DataFB069.DataHead = new XfsxqcSBBodyDataFB069DataHead();
                    // The eight row slots are left null. Save later either replaces this array
                    // with eight built rows or drops the section.
                    zenmetorData.Body.DataFB069.DataRows = new XfsxqcSBBodyDataFB069DataRowsFB069Row[8];
                }
            }
            
        }

        /// <summary>
        /// 清除表格数据
        /// </summary>
        private void ClearAllData()
        {

            // Only EditBox children of panelContent are reset; labels keep their text.
            foreach (Control ctr in panelContent.Controls)
                if (ctr is EditBox)
                    (ctr as EditBox).Value = 0;
        }

        private void ProductionSalesReportControl_Load(object sender, EventArgs e)
        {
            // The background image is applied only when one was supplied, but the colour is
            // applied in every case. If colorGround was never set, the panel and labels get the
            // default Color value.
            if (imgGround != null)
                this.BackgroundImage = imgGround;

            panelContent.BackColor = colorGround;
            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                // The prefix test matches labelhead, labelA to labelH, labelCASignTitle,
                // labelCASignContent and the numbered labels. It does not match
                // dateTimePickerSssj1, dateTimePickerSssj2 or textBoxSwdjh, which are labels with
                // other names and keep their colour.
                if (panelContent.Controls[i].Name.ToString().StartsWith("label"))
                    panelContent.Controls[i].BackColor = colorGround;

            }
        }
        /// <summary>
        /// 加载申报表数据
        /// </summary>
        private void LoadZenmetorFile()
        {
            if (zenmetorData != null && zenmetorData.Head != null)
            {
                // A null NSRMC or NSRSBH keeps the label's current text instead of blanking it.
                label5.Text = zenmetorData.Head.NSRMC == null ? label5.Text : zenmetorData.Head.NSRMC;
                textBoxSwdjh.Text = zenmetorData.Head.NSRSBH == null ? textBoxSwdjh.Text : zenmetorData.Head.NSRSBH;
                // The period labels show the saved SSQS and SSQZ exactly as stored, with no
                // reformatting. LoadZenmetorControl later overwrites them with the formatted dates.
                dateTimePickerSssj1.Text = zenmetorData.Head.SSQS;
                dateTimePickerSssj2.Text = zenmetorData.Head.SSQZ;
            }
            if (zenmetorData != null && zenmetorData.Body != null && zenmetorData.Body.DataFB069!=null && zenmetorData.Body.DataFB069.DataRows != null)
            {
                // Each row goes by its ZSPMDM code to the column whose header Tag holds the same
                // code; for example, a row with 1112 fills editBoxC0 to editBoxC5. Rows with any
                // other code are skipped, and when two rows share a code the later one overwrites
                // the earlier.
                for (int j = 0; j < zenmetorData.Body.DataFB069.DataRows.Length; j++)
                {
                        switch (zenmetorData.Body.DataFB069.DataRows[j].ZSPMDM)
                        {

                            case "1115"://A
                                editBoxA0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].SCSL);
                                editBoxA1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].XSSL);
                                editBoxA2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSSL);
                                editBoxA3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSE);
                                editBoxA4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSSL);
                                editBoxA5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSE);
                                break;
                            case "1113"://B
                                editBoxB0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].SCSL);
                                editBoxB1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].XSSL);
                                editBoxB2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSSL);
                                editBoxB3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSE);
                                editBoxB4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSSL);
                                editBoxB5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSE);
                                break;
                            case "1112"://C
                                editBoxC0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].SCSL);
                                editBoxC1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].XSSL);
                                editBoxC2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSSL);
                                editBoxC3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSE);
                                editBoxC4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSSL);
                                editBoxC5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSE);
                                break;
                            case "1111"://D
                                editBoxD0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].SCSL);
                                editBoxD1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].XSSL);
                                editBoxD2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSSL);
                                editBoxD3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSE);
                                editBoxD4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSSL);
                                editBoxD5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSE);
                                break;
                            case "1110"://E
                                editBoxE0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].SCSL);
                                editBoxE1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].XSSL);
                                editBoxE2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSSL);
                                editBoxE3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSE);
                                editBoxE4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSSL);
                                editBoxE5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSE);
                                break;
                            case "1116"://F
                                editBoxF0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].SCSL);
                                editBoxF1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].XSSL);
                                editBoxF2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSSL);
                                editBoxF3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSE);
                                editBoxF4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSSL);
                                editBoxF5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSE);
                                break;
                            case "1117"://G
                                editBoxG0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].SCSL);
                                editBoxG1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].XSSL);
                                editBoxG2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSSL);
                                editBoxG3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSE);
                                editBoxG4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSSL);
                                editBoxG5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSE);
                                break;
                            case "1114"://H
                                editBoxH0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].SCSL);
                                editBoxH1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].XSSL);
                                editBoxH2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSSL);
                                editBoxH3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].WTJGZJXSE);
                                editBoxH4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSSL);
                                editBoxH5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB069.DataRows[j].CKMSXSE);
                                break;
                        }
                }
            }
            // The flag is set to true even when Head or rows were missing. Modified = false then
            // clears any change flags raised while the boxes were filled.
            IsZenmetorFileLoaded = true;
            Modified = false;
        }

        /// <summary>
        /// 校验单元格数值，超出范围或为负数时提示并清零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cell_Validated(object sender, EventArgs e)
        {
            EditBox cell = (EditBox)sender;
            // The accepted range is 0 to 999999999999999999.99 inclusive. For example, -5 or 1E18
            // shows the prompt and resets the cell to 0.
            if (cell.Value > 999999999999999999.99M || cell.Value < 0)
            {
                StaticLib.PromptMsg("请输入正确的数值");
                cell.Value = 0;
            }
        }
        /// <summary>
        /// 处理回车键和上下方向键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        private void dealKeys(System.Windows.Forms.Message msg, Keys keyData)
        {
            // Enter is replaced by a Tab keystroke, so focus moves to the next control in tab
            // order.
            if (keyData.Equals(Keys.Enter))
                SendKeys.Send("{TAB}");
            else
            {
                Control theActiveControl = ActiveControl;
                // When the active control has an empty name its parent is used instead, so a key
                // pressed in an unnamed inner part of an edit box still resolves to the named box.
                if (theActiveControl.Name.Equals(""))
                    theActiveControl = theActiveControl.Parent;  // 防止按下键盘没有反映在edit的name上
                if (theActiveControl == null)
                    return;

                String theName = theActiveControl.Name;
                if (theName.IndexOf("editBox") >= 0)
                {
                    // The names have a fixed length. In editBoxC3, Substring(8) is the row digit 3
                    // and Substring(0, 8) is editBoxC, so Up gives editBoxC2 and Down gives
                    // editBoxC4. Going above row 0 or below row 5 builds a name such as editBoxC-1
                    // or editBoxC6, which getControl does not find, so focus stays where it is.
                    int theIndex = int.Parse(theName.Substring(8));
                    if (keyData.Equals(Keys.Up))//向上方向键
                        theIndex--;
                    else if (keyData.Equals(Keys.Down))//向下方向键
                        theIndex++;
                    String tempName = theName.Substring(0, 8) + theIndex;
                    Control theControl = getControl(tempName);
                    if (theControl != null)
                        theControl.Focus();
                }
            }

        }
        /// <summary>
        /// 窗体出栈前事件，判断用户是否按下回车键或者向上,下方向键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Enter, Up and Down get the custom handling first, and the base is still called for
            // every key, so each key also takes its normal path.
            if (keyData.Equals(Keys.Down) || keyData.Equals(Keys.Up) || keyData.Equals(Keys.Enter))
                dealKeys(msg, keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void editBox_Changed(object sender, System.EventArgs e)
        {
            // Any text change in a cell marks the form changed and hides the signature display and
            // its label through the base class.
            Modified = true;
            HideCA();
            DisableCALabel();
        }
        protected override Label caLabel
        {
            get { return this.labelCASignContent; }
        }
        public override Point CALocation
        {
            get { return new Point(10, 2); }
        }

        protected override string XSLKey
        {
            // FB069 is the key ZenmetorCASignItem uses to find this table's signature, and it
            // matches the FBDM that Save writes.
            get { return "FB069"; }
        }

        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // Returns the first BDList entry whose BDID equals XSLKey. It returns null when
                // the data is not an XfsxqcSB, has no signature block, has an empty list, or has
                // no matching entry.
                if (ZenmetorData is XfsxqcSB
                    && ((XfsxqcSB)ZenmetorData).CASign != null && ((XfsxqcSB)ZenmetorData).CASign.BDList != null
                    && ((XfsxqcSB)ZenmetorData).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in ((XfsxqcSB)ZenmetorData).CASign.BDList)
                        if (item.BDID == XSLKey)
                            return item;

                    return null;
                }
                return null;
            }
        }

        protected override Control caRefreshControl
        {
            // label1 is the control handed to the base class as caRefreshControl.
            get { return label1; }
        }
	}
}
