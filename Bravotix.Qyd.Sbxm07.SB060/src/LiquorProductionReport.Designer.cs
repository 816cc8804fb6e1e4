#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.SB060;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.WinControls;
using Bravotix.Qyd.Data.Zenmetor07.SB060;
using Bravotix.Qyd.Data.Hd07;

#endregion

namespace Bravotix.Qyd.Sbxm07.SB060
{
	public class LiquorProductionReport : UserControlSBXMBase
    {
        public Image imgGroundColor
        {
            get { return imgGround; }
            set { imgGround = value; }
        }
        public Color colorGround
        {
            get { return colGround; }
            set { colGround=value;}
        }
        private Image imgGround;
        private Color colGround;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label dateTimePickerSssj1;
        private System.Windows.Forms.Label dateTimePickerSssj2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label textBoxSwdjh;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelhead;
        private TopLeftLabel label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label labelCASignContent;
        private System.Windows.Forms.Label labelCASignTitle;
        private System.Windows.Forms.Label labelF;
        private System.Windows.Forms.Label labelC;
        private EditBox editBoxG5;
        private EditBox editBoxG4;
        private EditBox editBoxG3;
        private EditBox editBoxG2;
        private EditBox editBoxG1;
        private EditBox editBoxG0;
        private EditBox editBoxF5;
        private EditBox editBoxF4;
        private EditBox editBoxE5;
        private EditBox editBoxE4;
        private EditBox editBoxE3;
        private EditBox editBoxE2;
        private EditBox editBoxE1;
        private EditBox editBoxE0;
        private EditBox editBoxD5;
        private EditBox editBoxD4;
        private EditBox editBoxD3;
        private EditBox editBoxD2;
        private EditBox editBoxD1;
        private EditBox editBoxD0;
        private EditBox editBoxB5;
        private EditBox editBoxB4;
        private EditBox editBoxB3;
        private EditBox editBoxB2;
        private EditBox editBoxB1;
        private EditBox editBoxB0;
        private EditBox editBoxA5;
        private EditBox editBoxA4;
        private EditBox editBoxA3;
        private EditBox editBoxA2;
        private EditBox editBoxA1;
        private EditBox editBoxA0;
        private EditBox editBoxC5;
        private EditBox editBoxC4;
        private EditBox editBoxC3;
        private EditBox editBoxC2;
        private EditBox editBoxC0;
        private EditBox editBoxF2;
        private EditBox editBoxF1;
        private EditBox editBoxF0;
        private EditBox editBoxF3;
        private System.Windows.Forms.Label labelA;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelD;
        private System.Windows.Forms.Label labelE;
        private System.Windows.Forms.Label labelG;
        private EditBox editBoxC1;

        private SB_XFSFBSJ hd_xfsFb = null;
        private System.ComponentModel.Container components = null;

        public LiquorProductionReport()
        {
            InitializeComponent();
        }

        #region 单例模式
        private static LiquorProductionReport instance;
        public static LiquorProductionReport Instance
        {
            get
            {
                if (instance == null)
                    instance = new LiquorProductionReport();
                return instance;
            }
        }
        #endregion

        private SB_XFSFBSJ Hd_XfsFb
        {
            get 
            {
                if (hd_xfsFb == null)
                {
                    string path = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "SB_XFSFBSJ");
                    if (System.IO.File.Exists(path))
                        hd_xfsFb = StaticLib.DeSerialize(path,typeof(SB_XFSFBSJ)) as SB_XFSFBSJ;
                }
                return hd_xfsFb;
            }
            set
            {
                hd_xfsFb = value;
            }
        }

        public bool Modified
        {
            get
            {
                foreach (Control ctrl in panelContent.Controls)
                {
                    TextBoxBase tx = (ctrl as TextBoxBase);
                    if (tx != null && tx.Modified)
                        return true;
                    EditBox eb = (ctrl as EditBox);
                    if (eb != null && eb.IsModified)
                        return true;
                }
                return false;
            }
            set
            {
                if (value)
                    this.editBoxA0.Modified = true;
                else
                    foreach (Control ctrl in panelContent.Controls)
                    {
                        TextBoxBase tx = (ctrl as TextBoxBase);
                        if (tx != null && tx.Modified)
                            tx.Modified = false;
                        EditBox eb = (ctrl as EditBox);
                        if (eb != null && eb.IsModified)
                            eb.IsModified = false;
                    }
            }
        }


        private BeerWineDeclaration zenmetorData
        {
            get { return this.ZenmetorData as BeerWineDeclaration; }
        }
        #region auto-generated code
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
            this.editBoxG5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG4 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxG0 = new Bravotix.Qyd.Forms.EditBox();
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
            this.editBoxC0 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF1 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF0 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxF3 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxC1 = new Bravotix.Qyd.Forms.EditBox();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Controls.Add(this.editBoxC1);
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
            this.panelContent.Controls.Add(this.editBoxC0);
            this.panelContent.Controls.Add(this.editBoxF2);
            this.panelContent.Controls.Add(this.editBoxF1);
            this.panelContent.Controls.Add(this.editBoxF0);
            this.panelContent.Controls.Add(this.editBoxF3);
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
            this.panelContent.Size = new System.Drawing.Size(816, 358);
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
            this.label5.Size = new System.Drawing.Size(351, 16);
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
            this.dateTimePickerSssj1.Location = new System.Drawing.Point(343, 40);
            this.dateTimePickerSssj1.Name = "dateTimePickerSssj1";
            this.dateTimePickerSssj1.Size = new System.Drawing.Size(96, 18);
            this.dateTimePickerSssj1.TabIndex = 2127;
            this.dateTimePickerSssj1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerSssj2
            // 
            this.dateTimePickerSssj2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerSssj2.Location = new System.Drawing.Point(468, 40);
            this.dateTimePickerSssj2.Name = "dateTimePickerSssj2";
            this.dateTimePickerSssj2.Size = new System.Drawing.Size(93, 18);
            this.dateTimePickerSssj2.TabIndex = 2128;
            this.dateTimePickerSssj2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(442, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 16);
            this.label2.TabIndex = 2126;
            this.label2.Text = "至";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(255, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 2125;
            this.label1.Text = "税款所属期：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSwdjh
            // 
            this.textBoxSwdjh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxSwdjh.Location = new System.Drawing.Point(699, 69);
            this.textBoxSwdjh.Name = "textBoxSwdjh";
            this.textBoxSwdjh.Size = new System.Drawing.Size(105, 16);
            this.textBoxSwdjh.TabIndex = 2124;
            this.textBoxSwdjh.Text = "310106123456789";
            this.textBoxSwdjh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(651, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 16);
            this.label10.TabIndex = 2122;
            this.label10.Text = "金额单位：元(列至角分)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(606, 69);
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
            this.labelhead.Location = new System.Drawing.Point(303, 12);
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
            this.labelF.Location = new System.Drawing.Point(638, 117);
            this.labelF.Name = "labelF";
            this.labelF.Size = new System.Drawing.Size(85, 42);
            this.labelF.TabIndex = 2186;
            this.labelF.Tag = "0205";
            this.labelF.Text = "其他酒";
            this.labelF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC
            // 
            this.labelC.BackColor = System.Drawing.SystemColors.Info;
            this.labelC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelC.Location = new System.Drawing.Point(383, 117);
            this.labelC.Name = "labelC";
            this.labelC.Size = new System.Drawing.Size(85, 42);
            this.labelC.TabIndex = 2185;
            this.labelC.Tag = "0212";
            this.labelC.Text = "啤酒（适用税率250元/吨）";
            this.labelC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.Info;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(9, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(204, 42);
            this.label11.TabIndex = 2215;
            this.label11.Text = "                应税消费品名称            项目";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.Info;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(9, 159);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(204, 23);
            this.label9.TabIndex = 2216;
            this.label9.Text = "生产数量";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.Info;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(9, 182);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(204, 23);
            this.label13.TabIndex = 2217;
            this.label13.Text = "销售数量";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.Info;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(9, 205);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(204, 23);
            this.label14.TabIndex = 2218;
            this.label14.Text = "委托加工收回酒及酒精直接销售数量";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.SystemColors.Info;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(9, 228);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(204, 23);
            this.label16.TabIndex = 2219;
            this.label16.Text = "委托加工收回酒及酒精直接销售额";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.SystemColors.Info;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Font = new System.Drawing.Font("宋体", 9F);
            this.label17.Location = new System.Drawing.Point(9, 251);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(204, 23);
            this.label17.TabIndex = 2220;
            this.label17.Text = "出口免税销售数量";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.SystemColors.Info;
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Font = new System.Drawing.Font("宋体", 9F);
            this.label29.Location = new System.Drawing.Point(9, 274);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(204, 23);
            this.label29.TabIndex = 2231;
            this.label29.Text = "出口免税销售额";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(213, 297);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(595, 48);
            this.labelCASignContent.TabIndex = 2244;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(9, 297);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(204, 48);
            this.labelCASignTitle.TabIndex = 2243;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelA
            // 
            this.labelA.BackColor = System.Drawing.SystemColors.Info;
            this.labelA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelA.Location = new System.Drawing.Point(213, 117);
            this.labelA.Name = "labelA";
            this.labelA.Size = new System.Drawing.Size(85, 42);
            this.labelA.TabIndex = 2251;
            this.labelA.Tag = "0207";
            this.labelA.Text = "粮食白酒";
            this.labelA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelB
            // 
            this.labelB.BackColor = System.Drawing.SystemColors.Info;
            this.labelB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelB.Location = new System.Drawing.Point(298, 117);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(85, 42);
            this.labelB.TabIndex = 2258;
            this.labelB.Tag = "0208";
            this.labelB.Text = "薯类白酒";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelD
            // 
            this.labelD.BackColor = System.Drawing.SystemColors.Info;
            this.labelD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelD.Location = new System.Drawing.Point(468, 117);
            this.labelD.Name = "labelD";
            this.labelD.Size = new System.Drawing.Size(85, 42);
            this.labelD.TabIndex = 2265;
            this.labelD.Tag = "0211";
            this.labelD.Text = "啤酒（适用税率220元/吨）";
            this.labelD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelE
            // 
            this.labelE.BackColor = System.Drawing.SystemColors.Info;
            this.labelE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelE.Location = new System.Drawing.Point(553, 117);
            this.labelE.Name = "labelE";
            this.labelE.Size = new System.Drawing.Size(85, 42);
            this.labelE.TabIndex = 2272;
            this.labelE.Tag = "0203";
            this.labelE.Text = "黄酒";
            this.labelE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.BackColor = System.Drawing.SystemColors.Info;
            this.labelG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelG.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelG.Location = new System.Drawing.Point(723, 117);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(85, 42);
            this.labelG.TabIndex = 2279;
            this.labelG.Tag = "0206";
            this.labelG.Text = "酒精";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editBoxG5
            // 
            this.editBoxG5.AutoSize = false;
            this.editBoxG5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxG5.IsModified = false;
            this.editBoxG5.KeyUpDownIndex = 42;
            this.editBoxG5.Location = new System.Drawing.Point(723, 274);
            this.editBoxG5.MaxLength = 21;
            this.editBoxG5.Name = "editBoxG5";
            this.editBoxG5.Size = new System.Drawing.Size(85, 23);
            this.editBoxG5.TabIndex = 41;
            this.editBoxG5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxG4
            // 
            this.editBoxG4.AutoSize = false;
            this.editBoxG4.Enabled = false;
            this.editBoxG4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxG4.IsModified = false;
            this.editBoxG4.KeyUpDownIndex = 41;
            this.editBoxG4.Location = new System.Drawing.Point(723, 251);
            this.editBoxG4.MaxLength = 21;
            this.editBoxG4.Name = "editBoxG4";
            this.editBoxG4.Size = new System.Drawing.Size(85, 23);
            this.editBoxG4.TabIndex = 34;
            this.editBoxG4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxG3
            // 
            this.editBoxG3.AutoSize = false;
            this.editBoxG3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxG3.IsModified = false;
            this.editBoxG3.KeyUpDownIndex = 40;
            this.editBoxG3.Location = new System.Drawing.Point(723, 228);
            this.editBoxG3.MaxLength = 21;
            this.editBoxG3.Name = "editBoxG3";
            this.editBoxG3.Size = new System.Drawing.Size(85, 23);
            this.editBoxG3.TabIndex = 27;
            this.editBoxG3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxG2
            // 
            this.editBoxG2.AutoSize = false;
            this.editBoxG2.Enabled = false;
            this.editBoxG2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxG2.IsModified = false;
            this.editBoxG2.KeyUpDownIndex = 39;
            this.editBoxG2.Location = new System.Drawing.Point(723, 205);
            this.editBoxG2.MaxLength = 21;
            this.editBoxG2.Name = "editBoxG2";
            this.editBoxG2.Size = new System.Drawing.Size(85, 23);
            this.editBoxG2.TabIndex = 20;
            this.editBoxG2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxG1
            // 
            this.editBoxG1.AutoSize = false;
            this.editBoxG1.Enabled = false;
            this.editBoxG1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxG1.IsModified = false;
            this.editBoxG1.KeyUpDownIndex = 38;
            this.editBoxG1.Location = new System.Drawing.Point(723, 182);
            this.editBoxG1.MaxLength = 21;
            this.editBoxG1.Name = "editBoxG1";
            this.editBoxG1.Size = new System.Drawing.Size(85, 23);
            this.editBoxG1.TabIndex = 13;
            this.editBoxG1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxG0
            // 
            this.editBoxG0.AutoSize = false;
            this.editBoxG0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxG0.IsModified = false;
            this.editBoxG0.KeyUpDownIndex = 37;
            this.editBoxG0.Location = new System.Drawing.Point(723, 159);
            this.editBoxG0.MaxLength = 21;
            this.editBoxG0.Name = "editBoxG0";
            this.editBoxG0.Size = new System.Drawing.Size(85, 23);
            this.editBoxG0.TabIndex = 6;
            this.editBoxG0.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxG0.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxF5
            // 
            this.editBoxF5.AutoSize = false;
            this.editBoxF5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF5.IsModified = false;
            this.editBoxF5.KeyUpDownIndex = 36;
            this.editBoxF5.Location = new System.Drawing.Point(638, 274);
            this.editBoxF5.MaxLength = 21;
            this.editBoxF5.Name = "editBoxF5";
            this.editBoxF5.Size = new System.Drawing.Size(85, 23);
            this.editBoxF5.TabIndex = 40;
            this.editBoxF5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxF4
            // 
            this.editBoxF4.AutoSize = false;
            this.editBoxF4.Enabled = false;
            this.editBoxF4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF4.IsModified = false;
            this.editBoxF4.KeyUpDownIndex = 35;
            this.editBoxF4.Location = new System.Drawing.Point(638, 251);
            this.editBoxF4.MaxLength = 21;
            this.editBoxF4.Name = "editBoxF4";
            this.editBoxF4.Size = new System.Drawing.Size(85, 23);
            this.editBoxF4.TabIndex = 33;
            this.editBoxF4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE5
            // 
            this.editBoxE5.AutoSize = false;
            this.editBoxE5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE5.IsModified = false;
            this.editBoxE5.KeyUpDownIndex = 30;
            this.editBoxE5.Location = new System.Drawing.Point(553, 274);
            this.editBoxE5.MaxLength = 21;
            this.editBoxE5.Name = "editBoxE5";
            this.editBoxE5.Size = new System.Drawing.Size(85, 23);
            this.editBoxE5.TabIndex = 39;
            this.editBoxE5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE4
            // 
            this.editBoxE4.AutoSize = false;
            this.editBoxE4.Enabled = false;
            this.editBoxE4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE4.IsModified = false;
            this.editBoxE4.KeyUpDownIndex = 29;
            this.editBoxE4.Location = new System.Drawing.Point(553, 251);
            this.editBoxE4.MaxLength = 21;
            this.editBoxE4.Name = "editBoxE4";
            this.editBoxE4.Size = new System.Drawing.Size(85, 23);
            this.editBoxE4.TabIndex = 32;
            this.editBoxE4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE3
            // 
            this.editBoxE3.AutoSize = false;
            this.editBoxE3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE3.IsModified = false;
            this.editBoxE3.KeyUpDownIndex = 28;
            this.editBoxE3.Location = new System.Drawing.Point(553, 228);
            this.editBoxE3.MaxLength = 21;
            this.editBoxE3.Name = "editBoxE3";
            this.editBoxE3.Size = new System.Drawing.Size(85, 23);
            this.editBoxE3.TabIndex = 25;
            this.editBoxE3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE2
            // 
            this.editBoxE2.AutoSize = false;
            this.editBoxE2.Enabled = false;
            this.editBoxE2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE2.IsModified = false;
            this.editBoxE2.KeyUpDownIndex = 27;
            this.editBoxE2.Location = new System.Drawing.Point(553, 205);
            this.editBoxE2.MaxLength = 21;
            this.editBoxE2.Name = "editBoxE2";
            this.editBoxE2.Size = new System.Drawing.Size(85, 23);
            this.editBoxE2.TabIndex = 18;
            this.editBoxE2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE1
            // 
            this.editBoxE1.AutoSize = false;
            this.editBoxE1.Enabled = false;
            this.editBoxE1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE1.IsModified = false;
            this.editBoxE1.KeyUpDownIndex = 26;
            this.editBoxE1.Location = new System.Drawing.Point(553, 182);
            this.editBoxE1.MaxLength = 21;
            this.editBoxE1.Name = "editBoxE1";
            this.editBoxE1.Size = new System.Drawing.Size(85, 23);
            this.editBoxE1.TabIndex = 11;
            this.editBoxE1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxE1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxE0
            // 
            this.editBoxE0.AutoSize = false;
            this.editBoxE0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxE0.IsModified = false;
            this.editBoxE0.KeyUpDownIndex = 25;
            this.editBoxE0.Location = new System.Drawing.Point(553, 159);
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
            this.editBoxD5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD5.IsModified = false;
            this.editBoxD5.KeyUpDownIndex = 24;
            this.editBoxD5.Location = new System.Drawing.Point(468, 274);
            this.editBoxD5.MaxLength = 21;
            this.editBoxD5.Name = "editBoxD5";
            this.editBoxD5.Size = new System.Drawing.Size(85, 23);
            this.editBoxD5.TabIndex = 38;
            this.editBoxD5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxD4
            // 
            this.editBoxD4.AutoSize = false;
            this.editBoxD4.Enabled = false;
            this.editBoxD4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD4.IsModified = false;
            this.editBoxD4.KeyUpDownIndex = 23;
            this.editBoxD4.Location = new System.Drawing.Point(468, 251);
            this.editBoxD4.MaxLength = 21;
            this.editBoxD4.Name = "editBoxD4";
            this.editBoxD4.Size = new System.Drawing.Size(85, 23);
            this.editBoxD4.TabIndex = 31;
            this.editBoxD4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxD3
            // 
            this.editBoxD3.AutoSize = false;
            this.editBoxD3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD3.IsModified = false;
            this.editBoxD3.KeyUpDownIndex = 22;
            this.editBoxD3.Location = new System.Drawing.Point(468, 228);
            this.editBoxD3.MaxLength = 21;
            this.editBoxD3.Name = "editBoxD3";
            this.editBoxD3.Size = new System.Drawing.Size(85, 23);
            this.editBoxD3.TabIndex = 24;
            this.editBoxD3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxD2
            // 
            this.editBoxD2.AutoSize = false;
            this.editBoxD2.Enabled = false;
            this.editBoxD2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD2.IsModified = false;
            this.editBoxD2.KeyUpDownIndex = 21;
            this.editBoxD2.Location = new System.Drawing.Point(468, 205);
            this.editBoxD2.MaxLength = 21;
            this.editBoxD2.Name = "editBoxD2";
            this.editBoxD2.Size = new System.Drawing.Size(85, 23);
            this.editBoxD2.TabIndex = 17;
            this.editBoxD2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxD1
            // 
            this.editBoxD1.AutoSize = false;
            this.editBoxD1.Enabled = false;
            this.editBoxD1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD1.IsModified = false;
            this.editBoxD1.KeyUpDownIndex = 20;
            this.editBoxD1.Location = new System.Drawing.Point(468, 182);
            this.editBoxD1.MaxLength = 21;
            this.editBoxD1.Name = "editBoxD1";
            this.editBoxD1.Size = new System.Drawing.Size(85, 23);
            this.editBoxD1.TabIndex = 10;
            this.editBoxD1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxD1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxD0
            // 
            this.editBoxD0.AutoSize = false;
            this.editBoxD0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxD0.IsModified = false;
            this.editBoxD0.KeyUpDownIndex = 19;
            this.editBoxD0.Location = new System.Drawing.Point(468, 159);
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
            this.editBoxB5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB5.IsModified = false;
            this.editBoxB5.KeyUpDownIndex = 12;
            this.editBoxB5.Location = new System.Drawing.Point(298, 274);
            this.editBoxB5.MaxLength = 21;
            this.editBoxB5.Name = "editBoxB5";
            this.editBoxB5.Size = new System.Drawing.Size(85, 23);
            this.editBoxB5.TabIndex = 36;
            this.editBoxB5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxB4
            // 
            this.editBoxB4.AutoSize = false;
            this.editBoxB4.Enabled = false;
            this.editBoxB4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB4.IsModified = false;
            this.editBoxB4.KeyUpDownIndex = 11;
            this.editBoxB4.Location = new System.Drawing.Point(298, 251);
            this.editBoxB4.MaxLength = 21;
            this.editBoxB4.Name = "editBoxB4";
            this.editBoxB4.Size = new System.Drawing.Size(85, 23);
            this.editBoxB4.TabIndex = 29;
            this.editBoxB4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxB3
            // 
            this.editBoxB3.AutoSize = false;
            this.editBoxB3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB3.IsModified = false;
            this.editBoxB3.KeyUpDownIndex = 10;
            this.editBoxB3.Location = new System.Drawing.Point(298, 228);
            this.editBoxB3.MaxLength = 21;
            this.editBoxB3.Name = "editBoxB3";
            this.editBoxB3.Size = new System.Drawing.Size(85, 23);
            this.editBoxB3.TabIndex = 22;
            this.editBoxB3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxB2
            // 
            this.editBoxB2.AutoSize = false;
            this.editBoxB2.Enabled = false;
            this.editBoxB2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB2.IsModified = false;
            this.editBoxB2.KeyUpDownIndex = 9;
            this.editBoxB2.Location = new System.Drawing.Point(298, 205);
            this.editBoxB2.MaxLength = 21;
            this.editBoxB2.Name = "editBoxB2";
            this.editBoxB2.Size = new System.Drawing.Size(85, 23);
            this.editBoxB2.TabIndex = 15;
            this.editBoxB2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxB1
            // 
            this.editBoxB1.AutoSize = false;
            this.editBoxB1.Enabled = false;
            this.editBoxB1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB1.IsModified = false;
            this.editBoxB1.KeyUpDownIndex = 8;
            this.editBoxB1.Location = new System.Drawing.Point(298, 182);
            this.editBoxB1.MaxLength = 21;
            this.editBoxB1.Name = "editBoxB1";
            this.editBoxB1.Size = new System.Drawing.Size(85, 23);
            this.editBoxB1.TabIndex = 8;
            this.editBoxB1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxB1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxB0
            // 
            this.editBoxB0.AutoSize = false;
            this.editBoxB0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxB0.IsModified = false;
            this.editBoxB0.KeyUpDownIndex = 7;
            this.editBoxB0.Location = new System.Drawing.Point(298, 159);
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
            this.editBoxA5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA5.IsModified = false;
            this.editBoxA5.KeyUpDownIndex = 6;
            this.editBoxA5.Location = new System.Drawing.Point(213, 274);
            this.editBoxA5.MaxLength = 21;
            this.editBoxA5.Name = "editBoxA5";
            this.editBoxA5.Size = new System.Drawing.Size(85, 23);
            this.editBoxA5.TabIndex = 35;
            this.editBoxA5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA4
            // 
            this.editBoxA4.AutoSize = false;
            this.editBoxA4.Enabled = false;
            this.editBoxA4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA4.IsModified = false;
            this.editBoxA4.KeyUpDownIndex = 5;
            this.editBoxA4.Location = new System.Drawing.Point(213, 251);
            this.editBoxA4.MaxLength = 21;
            this.editBoxA4.Name = "editBoxA4";
            this.editBoxA4.Size = new System.Drawing.Size(85, 23);
            this.editBoxA4.TabIndex = 28;
            this.editBoxA4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA3
            // 
            this.editBoxA3.AutoSize = false;
            this.editBoxA3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA3.IsModified = false;
            this.editBoxA3.KeyUpDownIndex = 4;
            this.editBoxA3.Location = new System.Drawing.Point(213, 228);
            this.editBoxA3.MaxLength = 21;
            this.editBoxA3.Name = "editBoxA3";
            this.editBoxA3.Size = new System.Drawing.Size(85, 23);
            this.editBoxA3.TabIndex = 21;
            this.editBoxA3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA2
            // 
            this.editBoxA2.AutoSize = false;
            this.editBoxA2.Enabled = false;
            this.editBoxA2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA2.IsModified = false;
            this.editBoxA2.KeyUpDownIndex = 3;
            this.editBoxA2.Location = new System.Drawing.Point(213, 205);
            this.editBoxA2.MaxLength = 21;
            this.editBoxA2.Name = "editBoxA2";
            this.editBoxA2.Size = new System.Drawing.Size(85, 23);
            this.editBoxA2.TabIndex = 14;
            this.editBoxA2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA1
            // 
            this.editBoxA1.AutoSize = false;
            this.editBoxA1.Enabled = false;
            this.editBoxA1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA1.IsModified = false;
            this.editBoxA1.KeyUpDownIndex = 2;
            this.editBoxA1.Location = new System.Drawing.Point(213, 182);
            this.editBoxA1.MaxLength = 21;
            this.editBoxA1.Name = "editBoxA1";
            this.editBoxA1.Size = new System.Drawing.Size(85, 23);
            this.editBoxA1.TabIndex = 7;
            this.editBoxA1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxA1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxA0
            // 
            this.editBoxA0.AutoSize = false;
            this.editBoxA0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxA0.IsModified = false;
            this.editBoxA0.KeyUpDownIndex = 1;
            this.editBoxA0.Location = new System.Drawing.Point(213, 159);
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
            this.editBoxC5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC5.IsModified = false;
            this.editBoxC5.KeyUpDownIndex = 18;
            this.editBoxC5.Location = new System.Drawing.Point(383, 274);
            this.editBoxC5.MaxLength = 21;
            this.editBoxC5.Name = "editBoxC5";
            this.editBoxC5.Size = new System.Drawing.Size(85, 23);
            this.editBoxC5.TabIndex = 37;
            this.editBoxC5.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC5.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxC4
            // 
            this.editBoxC4.AutoSize = false;
            this.editBoxC4.Enabled = false;
            this.editBoxC4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC4.IsModified = false;
            this.editBoxC4.KeyUpDownIndex = 17;
            this.editBoxC4.Location = new System.Drawing.Point(383, 251);
            this.editBoxC4.MaxLength = 21;
            this.editBoxC4.Name = "editBoxC4";
            this.editBoxC4.Size = new System.Drawing.Size(85, 23);
            this.editBoxC4.TabIndex = 30;
            this.editBoxC4.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC4.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxC3
            // 
            this.editBoxC3.AutoSize = false;
            this.editBoxC3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC3.IsModified = false;
            this.editBoxC3.KeyUpDownIndex = 16;
            this.editBoxC3.Location = new System.Drawing.Point(383, 228);
            this.editBoxC3.MaxLength = 21;
            this.editBoxC3.Name = "editBoxC3";
            this.editBoxC3.Size = new System.Drawing.Size(85, 23);
            this.editBoxC3.TabIndex = 23;
            this.editBoxC3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxC2
            // 
            this.editBoxC2.AutoSize = false;
            this.editBoxC2.Enabled = false;
            this.editBoxC2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC2.IsModified = false;
            this.editBoxC2.KeyUpDownIndex = 15;
            this.editBoxC2.Location = new System.Drawing.Point(383, 205);
            this.editBoxC2.MaxLength = 21;
            this.editBoxC2.Name = "editBoxC2";
            this.editBoxC2.Size = new System.Drawing.Size(85, 23);
            this.editBoxC2.TabIndex = 16;
            this.editBoxC2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxC0
            // 
            this.editBoxC0.AutoSize = false;
            this.editBoxC0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC0.IsModified = false;
            this.editBoxC0.KeyUpDownIndex = 13;
            this.editBoxC0.Location = new System.Drawing.Point(383, 159);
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
            this.editBoxF2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF2.IsModified = false;
            this.editBoxF2.KeyUpDownIndex = 33;
            this.editBoxF2.Location = new System.Drawing.Point(638, 205);
            this.editBoxF2.MaxLength = 21;
            this.editBoxF2.Name = "editBoxF2";
            this.editBoxF2.Size = new System.Drawing.Size(85, 23);
            this.editBoxF2.TabIndex = 19;
            this.editBoxF2.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF2.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxF1
            // 
            this.editBoxF1.AutoSize = false;
            this.editBoxF1.Enabled = false;
            this.editBoxF1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF1.IsModified = false;
            this.editBoxF1.KeyUpDownIndex = 32;
            this.editBoxF1.Location = new System.Drawing.Point(638, 182);
            this.editBoxF1.MaxLength = 21;
            this.editBoxF1.Name = "editBoxF1";
            this.editBoxF1.Size = new System.Drawing.Size(85, 23);
            this.editBoxF1.TabIndex = 12;
            this.editBoxF1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxF0
            // 
            this.editBoxF0.AutoSize = false;
            this.editBoxF0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF0.IsModified = false;
            this.editBoxF0.KeyUpDownIndex = 31;
            this.editBoxF0.Location = new System.Drawing.Point(638, 159);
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
            this.editBoxF3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxF3.IsModified = false;
            this.editBoxF3.KeyUpDownIndex = 34;
            this.editBoxF3.Location = new System.Drawing.Point(638, 228);
            this.editBoxF3.MaxLength = 21;
            this.editBoxF3.Name = "editBoxF3";
            this.editBoxF3.Size = new System.Drawing.Size(85, 23);
            this.editBoxF3.TabIndex = 26;
            this.editBoxF3.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxF3.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // editBoxC1
            // 
            this.editBoxC1.AutoSize = false;
            this.editBoxC1.Enabled = false;
            this.editBoxC1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxC1.IsModified = false;
            this.editBoxC1.KeyUpDownIndex = 20;
            this.editBoxC1.Location = new System.Drawing.Point(383, 182);
            this.editBoxC1.MaxLength = 21;
            this.editBoxC1.Name = "editBoxC1";
            this.editBoxC1.Size = new System.Drawing.Size(85, 23);
            this.editBoxC1.TabIndex = 2280;
            this.editBoxC1.Validated += new System.EventHandler(this.cell_Validated);
            this.editBoxC1.TextChanged += new System.EventHandler(this.editBox_Changed);
            // 
            // LiquorProductionReport
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "LiquorProductionReport";
            this.Size = new System.Drawing.Size(840, 384);
            this.Load += new System.EventHandler(this.LiquorProductionReport_Load);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #endregion
        /// <summary>
        /// 初始化基本上的schema类
        /// </summary>
        public override void Save(object sender)
        {
            this.labelA.Focus();
            BeerWineDeclaration sbbdata = sender as BeerWineDeclaration;
                //如果SCHEMA中的Body.DataFB068为空，则新建一个对象

                if (NsrEnvironment.SBNY.Date.Month == 1)
                {
                    
                    if (sbbdata.Body.DataFB068 == null)
                        sbbdata.Body.DataFB068 = new SpiritFb068Data();
                    sbbdata.Body.DataFB068.DataHead = new XfsJiuSBBodyDataFB068DataHead();
                    XfsJiuSBBodyDataFB068DataHead dataHead = sbbdata.Body.DataFB068.DataHead;
                    //给DATAHEAD赋值
                    dataHead.FBDM = "FB068";
                    dataHead.NSRMC = NsrEnvironment.Nsrmc;
                    dataHead.SKSSQS = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy") + "0101";
                    dataHead.SKSSQZ = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy") + "1231";
                    dataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

                    //给DATAROWS赋值
                    sbbdata.Body.DataFB068.DataRows = new XfsJiuSBBodyDataFB068DataRowsFB068Row[7];

                    for (int i = 0; i < 7; i++)
                    {
                        sbbdata.Body.DataFB068.DataRows[i] = new XfsJiuSBBodyDataFB068DataRowsFB068Row();
                        sbbdata.Body.DataFB068.DataRows[i].MXXH = (i + 1) + "";
                        setValue(sbbdata.Body.DataFB068.DataRows[i], i + 1);
                    }
                }
                else
                    sbbdata.Body.DataFB068 = null;
            Modified = false;            
        }

        private Control getControl(string controlname)
        {
            foreach (Control ctrl in panelContent.Controls)
            {
                if (ctrl.Name.Equals(controlname))
                    return ctrl;
            }
            return null;
        }

        private void setValue(XfsJiuSBBodyDataFB068DataRowsFB068Row dataRow, int index)
        {
            string area = "editBox";
            string title = "label";
            switch (index)
            {
                case 1:
                    area += "A";
                    title += "A";
                    break;
                case 2:
                    area += "B";
                    title += "B";
                    break;
                case 3:
                    area += "C";
                    title += "C";
                    break;
                case 4:
                    area += "D";
                    title += "D";
                    break;
                case 5:
                    area += "E";
                    title += "E";
                    break;
                case 6:
                    area += "F";
                    title += "F";
                    break;
                case 7:
                    area += "G";
                    title += "G";
                    break;
                default:
                    break;
             }
            Label lab=getControl(title) as Label;            
            dataRow.ZSPMDM = lab.Tag.ToString();
            dataRow.ZSPMMC = lab.Text;
            dataRow.SCSL = (getControl(area + "0") as EditBox).Value.ToString();
            dataRow.XSSL = (getControl(area + "1") as EditBox).Value.ToString();
            dataRow.WTJGZJXSSL = (getControl(area + "2") as EditBox).Value.ToString();
            dataRow.WTJGZJXSE = (getControl(area + "3") as EditBox).Value.ToString();
            dataRow.CKMSXSSL = (getControl(area + "4") as EditBox).Value.ToString();
            dataRow.CKMSXSE = (getControl(area + "5") as EditBox).Value.ToString();
        }


		/// <summary>
		/// 表格的标题
		/// </summary>
		public override string Title
		{
			get {return this.labelhead.Text;}
		}

        /// <summary>
        /// 禁用模式时不允许修改
        /// </summary>
        /// <param name="disable"></param>
        public void SetDisabledMode(bool disable)
        {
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
                        if (ctrl.Name == "dateTimePickerSssj1" || ctrl.Name == "dateTimePickerSssj2" ||
                            ctrl.Name == "label5" || ctrl.Name == "textBoxSwdjh" || ctrl.Name == "label7")
                            (ctrl as Label).ForeColor = Color.Black;
                }
            }
            else
            {
                foreach (Control ctrl in this.panelContent.Controls)
                {
                    if (ctrl is EditBox)
                    {
                        (ctrl as EditBox).Enabled = true;
                        (ctrl as EditBox).ReadOnly = false;
                        (ctrl as EditBox).BackColor = Color.White;
                        (ctrl as EditBox).EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
                    }
                    if (ctrl is Label)
                        if (ctrl.Name == "dateTimePickerSssj1" || ctrl.Name == "dateTimePickerSssj2" ||
                            ctrl.Name == "label5" || ctrl.Name == "textBoxSwdjh" || ctrl.Name == "label7")
                            (ctrl as Label).ForeColor = SbxmBase.TitleForColor;
                }
            }
        }

        /// <summary>
        /// 加载数据到界面
        /// </summary>
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			ZenmetorControlLoaded = true;
			//设置表格的编辑模式
			SetDisabledMode(!(NsrEnvironment.CurFolder == FolderType.h0_Temp ));
            dateTimePickerSssj1.Text = SSQS.ToString("yyyy年") + "01月01日";
            dateTimePickerSssj2.Text = SSQZ.ToString("yyyy年") + "12月31日";

            label5.Text = NsrEnvironment.Nsrmc;
            textBoxSwdjh.Text = NsrBasicInfor.Nsrsbh;  
			
            if(NsrEnvironment.CurFolder == FolderType.h0_Temp)
                label7.Text=NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
            else
                label7.Text = System.DateTime.ParseExact(zenmetorData.Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString("yyyy年MM月dd日");

            Modified = false;
		}
        bool IsZenmetorFileLoaded = false;
        /// <summary>
        /// 加载界面到数据
        /// </summary>
		public override void LoadZenmetorData()
		{
            ZenmetorControlLoaded = false;

            ClearAllData();

            //根据编辑的数据文件更新显示数据
            if (this.zenmetorData != null)
                LoadZenmetorFile();
            else
                IsZenmetorFileLoaded = false;

			//如果并不是查看数据文件，则需要新建，并填入计算得到的值
			if(NsrEnvironment.CurFolder == FolderType.h0_Temp )
			{
				//如果SchemaBase对象为空，则应该是新建一个对象
				if(this.zenmetorData == null)
					ZenmetorData = new BeerWineDeclaration();

				//如果SCHEMA中的HEAD为空，则新建一个对象
				if(this.zenmetorData.Head == null)
				    this.zenmetorData.Head = new DeclarationHead();

				//如果SCHEMA中的BODY为空，则新建一个对象
				if(this.zenmetorData.Body == null)
					this.zenmetorData.Body = new DeclarationBody();
				
				//如果SCHEMA中的Body.DataHead为空，则新建一个对象
				if(this.zenmetorData.Body.DataHead == null)
					this.zenmetorData.Body.DataHead = new DataHeadSection();

				//如果SCHEMA中的Body.DataFB068为空，则新建一个对象
				if(this.zenmetorData.Body.DataFB068 == null)
				{
					this.zenmetorData.Body.DataFB068 = new SpiritFb068Data();
                    this.zenmetorData.Body.DataFB068.DataHead = new XfsJiuSBBodyDataFB068DataHead();
                    this.zenmetorData.Body.DataFB068.DataRows = new XfsJiuSBBodyDataFB068DataRowsFB068Row[7];
				}
			}
		}

        #region 清空所有数据
        private void ClearAllData()
        {
            foreach (Control ctrl in panelContent.Controls)
            {
                if (ctrl is EditBox)
                    (ctrl as EditBox).Value = 0;
            }
        }
        #endregion


        #region 根据文件加载数据
        private void LoadZenmetorFile()
        {
            if (this.zenmetorData != null && this.zenmetorData.Head != null)
            {
                if (this.zenmetorData.Head.NSRMC != null)
                    label5.Text = this.zenmetorData.Head.NSRMC;
                if (this.zenmetorData.Head.NSRSBH != null)
                    textBoxSwdjh.Text = this.zenmetorData.Head.NSRSBH;
                dateTimePickerSssj1.Text = this.zenmetorData.Head.SSQS;
                dateTimePickerSssj2.Text = this.zenmetorData.Head.SSQZ;
            }
            if (this.zenmetorData != null && this.zenmetorData.Body != null && this.zenmetorData.Body.DataFB068 != null
                && this.zenmetorData.Body.DataFB068.DataRows!=null)
            {
                for (int j = 0; j < this.zenmetorData.Body.DataFB068.DataRows.Length; j++)
                {
                    switch (this.zenmetorData.Body.DataFB068.DataRows[j].ZSPMDM)
                    {
                        case "0207":
                            {
                                this.editBoxA0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].SCSL);
                                this.editBoxA1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].XSSL);
                                this.editBoxA2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSSL);
                                this.editBoxA3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSE);
                                this.editBoxA4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSSL);
                                this.editBoxA5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSE);
                                break;
                            }
                        case "0208":
                            {
                                this.editBoxB0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].SCSL);
                                this.editBoxB1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].XSSL);
                                this.editBoxB2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSSL);
                                this.editBoxB3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSE);
                                this.editBoxB4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSSL);
                                this.editBoxB5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSE);
                                break;
                            }
                        case "0212":
                            {
                                this.editBoxC0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].SCSL);
                                this.editBoxC1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].XSSL);
                                this.editBoxC2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSSL);
                                this.editBoxC3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSE);
                                this.editBoxC4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSSL);
                                this.editBoxC5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSE);
                                break;
                            }
                        case "0211":
                            {
                                this.editBoxD0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].SCSL);
                                this.editBoxD1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].XSSL);
                                this.editBoxD2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSSL);
                                this.editBoxD3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSE);
                                this.editBoxD4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSSL);
                                this.editBoxD5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSE);
                                break;
                            }
                        case "0203":
                            {
                                this.editBoxE0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].SCSL);
                                this.editBoxE1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].XSSL);
                                this.editBoxE2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSSL);
                                this.editBoxE3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSE);
                                this.editBoxE4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSSL);
                                this.editBoxE5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSE);
                                break;
                            }
                        case "0205":
                            {
                                this.editBoxF0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].SCSL);
                                this.editBoxF1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].XSSL);
                                this.editBoxF2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSSL);
                                this.editBoxF3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSE);
                                this.editBoxF4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSSL);
                                this.editBoxF5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSE);
                                break;
                            }
                        case "0206":
                            {
                                this.editBoxG0.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].SCSL);
                                this.editBoxG1.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].XSSL);
                                this.editBoxG2.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSSL);
                                this.editBoxG3.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].WTJGZJXSE);
                                this.editBoxG4.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSSL);
                                this.editBoxG5.Value = StaticLib.ToDecimal(zenmetorData.Body.DataFB068.DataRows[j].CKMSXSE);
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            IsZenmetorFileLoaded = true;
            Modified = false;
        }
        #endregion



        private void LiquorProductionReport_Load(object sender, System.EventArgs e)
        {
            if (imgGround != null)
            {
                this.BackgroundImage = imgGround;
            }
            panelContent.BackColor = colGround;
            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                if (panelContent.Controls[i].Name.ToString().StartsWith("label"))
                {
                    panelContent.Controls[i].BackColor = colGround;
                }
            }
            
        }
        /// <summary>
        /// 校验录入数值是否正确
        /// </summary>
        private void cell_Validated(object sender, EventArgs e)
        {
            EditBox edit = (EditBox)sender;
            if (edit.Value > 999999999999999999.99M || edit.Value < 0)
            {
                StaticLib.PromptMsg("请输入正确的数值");
                edit.Value = 0;
            }
        }
        #region 处理所有的回车，上下键
        private void dealKeys(Message msg, Keys keyData)
        {
            if (keyData.Equals(Keys.Return))
            {
                SendKeys.Send("{TAB}");
                return;
            }

            Control cur = this.ActiveControl;
            if (cur.Name.Equals(""))
                cur = cur.Parent;
            if (cur == null)
                return;
            string name = cur.Name;

            //在EditBox中按上下键
            if (name.IndexOf("editBox") >= 0)
            {
                int num = int.Parse(name.Substring(8));
                if (keyData.Equals(Keys.Up))
                    num = num - 1;
                else if (keyData.Equals(Keys.Down))
                    num = num + 1;
                else
                    return;
                string aName = name.Substring(0, 8) + num.ToString();
                Control aCtrl = this.getControl(aName);
                if (aCtrl != null)
                    aCtrl.Focus();
            }

        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (
                keyData.Equals(Keys.Down)
                || keyData.Equals(Keys.Up)
                || keyData.Equals(Keys.Return)
               )
                dealKeys(msg, keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 修改CA签名
        private void editBox_Changed(object sender, System.EventArgs e)
        {
            Modified = true;
            HideCA();
            DisableCALabel();
        }
        protected override Label caLabel
        {
            get
            {
                return labelCASignContent;
            }
        }

        public override Point CALocation
        {
            get
            {
                return new Point(10, 2);
            }
        }

        protected override string XSLKey
        {
            get
            {
                return "FB068";
            }
        }
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                if(this.ZenmetorData is BeerWineDeclaration
                    &&(this.ZenmetorData as BeerWineDeclaration).CASign!=null
                    &&(this.ZenmetorData as BeerWineDeclaration).CASign.BDList!=null
                    && (this.ZenmetorData as BeerWineDeclaration).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in (this.ZenmetorData as BeerWineDeclaration).CASign.BDList)
                    {
                        if (item.BDID == XSLKey)
                            return item;
                    }
                    return null;
                }
                else
                    return null;
            }
        }

        protected override Control caRefreshControl
        {
            get
            {
                return label1;

            }
        }

        #endregion 
    }
}
