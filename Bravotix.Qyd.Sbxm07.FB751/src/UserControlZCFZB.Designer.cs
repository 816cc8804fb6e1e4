namespace Bravotix.Qyd.Sbxm07.FB751
{
    partial class UserControlZCFZB
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label labelT1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label labelT17;
        private System.Windows.Forms.Label labelT2;
        private System.Windows.Forms.Label labelT3;
        private System.Windows.Forms.Label labelT4;
        private System.Windows.Forms.Label labelT5;
        private System.Windows.Forms.Label labelT6;
        private System.Windows.Forms.Label labelT7;
        private System.Windows.Forms.Label labelT8;
        private System.Windows.Forms.Label labelT9;
        private System.Windows.Forms.Label labelT10;
        private System.Windows.Forms.Label labelT11;
        private System.Windows.Forms.Label labelT12;
        private System.Windows.Forms.Label labelT13;
        private System.Windows.Forms.Label labelT14;
        private System.Windows.Forms.Label labelT15;
        private System.Windows.Forms.Label labelT18;
        private System.Windows.Forms.Label labelT19;
        private System.Windows.Forms.Label labelT20;
        private System.Windows.Forms.Label labelT21;
        private System.Windows.Forms.Label labelT22;
        private System.Windows.Forms.Label labelT23;
        private System.Windows.Forms.Label labelT24;
        private System.Windows.Forms.Label labelT25;
        private System.Windows.Forms.Label labelT26;
        private System.Windows.Forms.Label labelT27;
        private System.Windows.Forms.Label labelT28;
        private System.Windows.Forms.Label labelT29;
        private System.Windows.Forms.Label labelT30;
        private System.Windows.Forms.Label labelT31;
        private System.Windows.Forms.Label labelT32;
        private System.Windows.Forms.Label labelT33;
        private System.Windows.Forms.Label labelT34;
        private System.Windows.Forms.Label labelT35;
        private System.Windows.Forms.Label labelT36;
        private System.Windows.Forms.Label labelT37;
        private System.Windows.Forms.Label labelT38;
        private System.Windows.Forms.Label labelT16;
        private System.Windows.Forms.Label labelCASignContent;
        private System.Windows.Forms.Label labelCASignTitle;
        private System.Windows.Forms.Label labelBZDW;
        private System.Windows.Forms.DateTimePicker dateTimePickerSsq;
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelBZDW = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.labelT17 = new System.Windows.Forms.Label();
            this.labelT1 = new System.Windows.Forms.Label();
            this.labelT2 = new System.Windows.Forms.Label();
            this.labelT3 = new System.Windows.Forms.Label();
            this.labelT4 = new System.Windows.Forms.Label();
            this.labelT5 = new System.Windows.Forms.Label();
            this.labelT6 = new System.Windows.Forms.Label();
            this.labelT7 = new System.Windows.Forms.Label();
            this.labelT8 = new System.Windows.Forms.Label();
            this.labelT9 = new System.Windows.Forms.Label();
            this.labelT10 = new System.Windows.Forms.Label();
            this.labelT11 = new System.Windows.Forms.Label();
            this.labelT12 = new System.Windows.Forms.Label();
            this.labelT13 = new System.Windows.Forms.Label();
            this.labelT14 = new System.Windows.Forms.Label();
            this.labelT15 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.labelT18 = new System.Windows.Forms.Label();
            this.labelT19 = new System.Windows.Forms.Label();
            this.labelT20 = new System.Windows.Forms.Label();
            this.labelT21 = new System.Windows.Forms.Label();
            this.labelT22 = new System.Windows.Forms.Label();
            this.labelT23 = new System.Windows.Forms.Label();
            this.labelT24 = new System.Windows.Forms.Label();
            this.labelT25 = new System.Windows.Forms.Label();
            this.labelT26 = new System.Windows.Forms.Label();
            this.labelT27 = new System.Windows.Forms.Label();
            this.labelT28 = new System.Windows.Forms.Label();
            this.labelT29 = new System.Windows.Forms.Label();
            this.labelT30 = new System.Windows.Forms.Label();
            this.labelT31 = new System.Windows.Forms.Label();
            this.labelT32 = new System.Windows.Forms.Label();
            this.labelT33 = new System.Windows.Forms.Label();
            this.labelT34 = new System.Windows.Forms.Label();
            this.labelT35 = new System.Windows.Forms.Label();
            this.labelT36 = new System.Windows.Forms.Label();
            this.labelT37 = new System.Windows.Forms.Label();
            this.labelT38 = new System.Windows.Forms.Label();
            this.labelT16 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.dateTimePickerSsq = new System.Windows.Forms.DateTimePicker();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.dateTimePickerSsq);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.label60);
            this.panelContent.Controls.Add(this.label61);
            this.panelContent.Controls.Add(this.label62);
            this.panelContent.Controls.Add(this.label63);
            this.panelContent.Controls.Add(this.label64);
            this.panelContent.Controls.Add(this.label65);
            this.panelContent.Controls.Add(this.label59);
            this.panelContent.Controls.Add(this.label58);
            this.panelContent.Controls.Add(this.label57);
            this.panelContent.Controls.Add(this.label56);
            this.panelContent.Controls.Add(this.label55);
            this.panelContent.Controls.Add(this.label54);
            this.panelContent.Controls.Add(this.labelT16);
            this.panelContent.Controls.Add(this.labelT38);
            this.panelContent.Controls.Add(this.labelT37);
            this.panelContent.Controls.Add(this.labelT36);
            this.panelContent.Controls.Add(this.labelT35);
            this.panelContent.Controls.Add(this.labelT34);
            this.panelContent.Controls.Add(this.labelT33);
            this.panelContent.Controls.Add(this.labelT32);
            this.panelContent.Controls.Add(this.labelT31);
            this.panelContent.Controls.Add(this.labelT30);
            this.panelContent.Controls.Add(this.labelT29);
            this.panelContent.Controls.Add(this.labelT28);
            this.panelContent.Controls.Add(this.labelT27);
            this.panelContent.Controls.Add(this.labelT26);
            this.panelContent.Controls.Add(this.labelT25);
            this.panelContent.Controls.Add(this.labelT24);
            this.panelContent.Controls.Add(this.labelT23);
            this.panelContent.Controls.Add(this.labelT22);
            this.panelContent.Controls.Add(this.labelT21);
            this.panelContent.Controls.Add(this.labelT20);
            this.panelContent.Controls.Add(this.labelT19);
            this.panelContent.Controls.Add(this.labelT18);
            this.panelContent.Controls.Add(this.label31);
            this.panelContent.Controls.Add(this.label30);
            this.panelContent.Controls.Add(this.label29);
            this.panelContent.Controls.Add(this.label27);
            this.panelContent.Controls.Add(this.label25);
            this.panelContent.Controls.Add(this.label24);
            this.panelContent.Controls.Add(this.labelT15);
            this.panelContent.Controls.Add(this.labelT14);
            this.panelContent.Controls.Add(this.labelT13);
            this.panelContent.Controls.Add(this.labelT12);
            this.panelContent.Controls.Add(this.labelT11);
            this.panelContent.Controls.Add(this.labelT10);
            this.panelContent.Controls.Add(this.labelT9);
            this.panelContent.Controls.Add(this.labelT8);
            this.panelContent.Controls.Add(this.labelT7);
            this.panelContent.Controls.Add(this.labelT6);
            this.panelContent.Controls.Add(this.labelT5);
            this.panelContent.Controls.Add(this.labelT4);
            this.panelContent.Controls.Add(this.labelT3);
            this.panelContent.Controls.Add(this.labelT2);
            this.panelContent.Controls.Add(this.labelT17);
            this.panelContent.Controls.Add(this.labelT1);
            this.panelContent.Controls.Add(this.label76);
            this.panelContent.Controls.Add(this.label77);
            this.panelContent.Controls.Add(this.label75);
            this.panelContent.Controls.Add(this.label74);
            this.panelContent.Controls.Add(this.label13);
            this.panelContent.Controls.Add(this.label28);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.label9);
            this.panelContent.Controls.Add(this.label26);
            this.panelContent.Controls.Add(this.labelBZDW);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.labelTitle);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(936, 694);
            // 
            // labelBZDW
            // 
            this.labelBZDW.Location = new System.Drawing.Point(16, 72);
            this.labelBZDW.Name = "labelBZDW";
            this.labelBZDW.Size = new System.Drawing.Size(368, 23);
            this.labelBZDW.TabIndex = 12;
            this.labelBZDW.Text = "编制单位：";
            this.labelBZDW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(824, 72);
            this.label2.Name = "label2";
            this.label2.TabIndex = 11;
            this.label2.Text = "单位：元";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(824, 48);
            this.label1.Name = "label1";
            this.label1.TabIndex = 10;
            this.label1.Text = "会典01表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(936, 40);
            this.labelTitle.TabIndex = 9;
            this.labelTitle.Text = "资产负债表";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(804, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 32);
            this.label5.TabIndex = 1343;
            this.label5.Text = "年初余额";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(684, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 32);
            this.label6.TabIndex = 1342;
            this.label6.Text = "期末余额";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(448, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(236, 32);
            this.label4.TabIndex = 1340;
            this.label4.Text = "负债和所有者权益\n（或股东权益）";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(328, 98);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 32);
            this.label8.TabIndex = 1339;
            this.label8.Text = "年初余额";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(208, 98);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 32);
            this.label9.TabIndex = 1338;
            this.label9.Text = "期末余额";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Location = new System.Drawing.Point(16, 98);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(192, 32);
            this.label26.TabIndex = 1336;
            this.label26.Text = "资        产";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label76
            // 
            this.label76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label76.Location = new System.Drawing.Point(804, 130);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(120, 21);
            this.label76.TabIndex = 1423;
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label77
            // 
            this.label77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label77.Location = new System.Drawing.Point(684, 130);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(120, 21);
            this.label77.TabIndex = 1422;
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label75.Location = new System.Drawing.Point(328, 130);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(120, 21);
            this.label75.TabIndex = 1421;
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label74
            // 
            this.label74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label74.Location = new System.Drawing.Point(208, 130);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(120, 21);
            this.label74.TabIndex = 1420;
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Location = new System.Drawing.Point(448, 130);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(236, 21);
            this.label13.TabIndex = 1419;
            this.label13.Text = "负    债：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label28.Location = new System.Drawing.Point(16, 130);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(192, 21);
            this.label28.TabIndex = 1417;
            this.label28.Text = "资    产：";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT17
            // 
            this.labelT17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT17.Location = new System.Drawing.Point(448, 151);
            this.labelT17.Name = "labelT17";
            this.labelT17.Size = new System.Drawing.Size(236, 21);
            this.labelT17.TabIndex = 1429;
            this.labelT17.Text = "  短期借款";
            this.labelT17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT1
            // 
            this.labelT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT1.Location = new System.Drawing.Point(16, 151);
            this.labelT1.Name = "labelT1";
            this.labelT1.Size = new System.Drawing.Size(192, 21);
            this.labelT1.TabIndex = 1428;
            this.labelT1.Text = "  货币资金";
            this.labelT1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT2
            // 
            this.labelT2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT2.Location = new System.Drawing.Point(16, 172);
            this.labelT2.Name = "labelT2";
            this.labelT2.Size = new System.Drawing.Size(192, 21);
            this.labelT2.TabIndex = 1430;
            this.labelT2.Text = "  交易性金融资产";
            this.labelT2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT3
            // 
            this.labelT3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT3.Location = new System.Drawing.Point(16, 193);
            this.labelT3.Name = "labelT3";
            this.labelT3.Size = new System.Drawing.Size(192, 21);
            this.labelT3.TabIndex = 1431;
            this.labelT3.Text = "  衍生金融资产";
            this.labelT3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT4
            // 
            this.labelT4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT4.Location = new System.Drawing.Point(16, 214);
            this.labelT4.Name = "labelT4";
            this.labelT4.Size = new System.Drawing.Size(192, 21);
            this.labelT4.TabIndex = 1432;
            this.labelT4.Text = "  买入返售金融资产";
            this.labelT4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT5
            // 
            this.labelT5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT5.Location = new System.Drawing.Point(16, 235);
            this.labelT5.Name = "labelT5";
            this.labelT5.Size = new System.Drawing.Size(192, 21);
            this.labelT5.TabIndex = 1433;
            this.labelT5.Text = "  应收账款";
            this.labelT5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT6
            // 
            this.labelT6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT6.Location = new System.Drawing.Point(16, 256);
            this.labelT6.Name = "labelT6";
            this.labelT6.Size = new System.Drawing.Size(192, 21);
            this.labelT6.TabIndex = 1434;
            this.labelT6.Text = "  应收利息";
            this.labelT6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT7
            // 
            this.labelT7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT7.Location = new System.Drawing.Point(16, 277);
            this.labelT7.Name = "labelT7";
            this.labelT7.Size = new System.Drawing.Size(192, 21);
            this.labelT7.TabIndex = 1435;
            this.labelT7.Text = "  存货";
            this.labelT7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT8
            // 
            this.labelT8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT8.Location = new System.Drawing.Point(16, 298);
            this.labelT8.Name = "labelT8";
            this.labelT8.Size = new System.Drawing.Size(192, 21);
            this.labelT8.TabIndex = 1436;
            this.labelT8.Text = "  发放贷款和垫款";
            this.labelT8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT9
            // 
            this.labelT9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT9.Location = new System.Drawing.Point(16, 319);
            this.labelT9.Name = "labelT9";
            this.labelT9.Size = new System.Drawing.Size(192, 21);
            this.labelT9.TabIndex = 1437;
            this.labelT9.Text = "  可供出售金融资产";
            this.labelT9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT10
            // 
            this.labelT10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT10.Location = new System.Drawing.Point(16, 340);
            this.labelT10.Name = "labelT10";
            this.labelT10.Size = new System.Drawing.Size(192, 21);
            this.labelT10.TabIndex = 1438;
            this.labelT10.Text = "  持有至到期投资";
            this.labelT10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT11
            // 
            this.labelT11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT11.Location = new System.Drawing.Point(16, 361);
            this.labelT11.Name = "labelT11";
            this.labelT11.Size = new System.Drawing.Size(192, 21);
            this.labelT11.TabIndex = 1439;
            this.labelT11.Text = "  长期股权投资";
            this.labelT11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT12
            // 
            this.labelT12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT12.Location = new System.Drawing.Point(16, 382);
            this.labelT12.Name = "labelT12";
            this.labelT12.Size = new System.Drawing.Size(192, 21);
            this.labelT12.TabIndex = 1440;
            this.labelT12.Text = "  固定资产";
            this.labelT12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT13
            // 
            this.labelT13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT13.Location = new System.Drawing.Point(16, 403);
            this.labelT13.Name = "labelT13";
            this.labelT13.Size = new System.Drawing.Size(192, 21);
            this.labelT13.TabIndex = 1441;
            this.labelT13.Text = "  无形资产";
            this.labelT13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT14
            // 
            this.labelT14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT14.Location = new System.Drawing.Point(16, 424);
            this.labelT14.Name = "labelT14";
            this.labelT14.Size = new System.Drawing.Size(192, 21);
            this.labelT14.TabIndex = 1442;
            this.labelT14.Text = "  递延所得税资产";
            this.labelT14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT15
            // 
            this.labelT15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT15.Location = new System.Drawing.Point(16, 445);
            this.labelT15.Name = "labelT15";
            this.labelT15.Size = new System.Drawing.Size(192, 21);
            this.labelT15.TabIndex = 1443;
            this.labelT15.Text = "  其他资产";
            this.labelT15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Location = new System.Drawing.Point(16, 466);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(192, 21);
            this.label24.TabIndex = 1444;
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Location = new System.Drawing.Point(16, 487);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(192, 21);
            this.label25.TabIndex = 1445;
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Location = new System.Drawing.Point(16, 508);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(192, 21);
            this.label27.TabIndex = 1446;
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Location = new System.Drawing.Point(16, 529);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(192, 21);
            this.label29.TabIndex = 1447;
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Location = new System.Drawing.Point(16, 550);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(192, 21);
            this.label30.TabIndex = 1448;
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.Location = new System.Drawing.Point(16, 571);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(192, 21);
            this.label31.TabIndex = 1449;
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT18
            // 
            this.labelT18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT18.Location = new System.Drawing.Point(448, 172);
            this.labelT18.Name = "labelT18";
            this.labelT18.Size = new System.Drawing.Size(236, 21);
            this.labelT18.TabIndex = 1530;
            this.labelT18.Text = "  交易性金融负债";
            this.labelT18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT19
            // 
            this.labelT19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT19.Location = new System.Drawing.Point(448, 193);
            this.labelT19.Name = "labelT19";
            this.labelT19.Size = new System.Drawing.Size(236, 21);
            this.labelT19.TabIndex = 1531;
            this.labelT19.Text = "  衍生金融负债";
            this.labelT19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT20
            // 
            this.labelT20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT20.Location = new System.Drawing.Point(448, 214);
            this.labelT20.Name = "labelT20";
            this.labelT20.Size = new System.Drawing.Size(236, 21);
            this.labelT20.TabIndex = 1532;
            this.labelT20.Text = "  卖出回购金融资产款";
            this.labelT20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT21
            // 
            this.labelT21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT21.Location = new System.Drawing.Point(448, 235);
            this.labelT21.Name = "labelT21";
            this.labelT21.Size = new System.Drawing.Size(236, 21);
            this.labelT21.TabIndex = 1533;
            this.labelT21.Text = "  应付账款";
            this.labelT21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT22
            // 
            this.labelT22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT22.Location = new System.Drawing.Point(448, 256);
            this.labelT22.Name = "labelT22";
            this.labelT22.Size = new System.Drawing.Size(236, 21);
            this.labelT22.TabIndex = 1534;
            this.labelT22.Text = "  应付职工薪酬";
            this.labelT22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT23
            // 
            this.labelT23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT23.Location = new System.Drawing.Point(448, 277);
            this.labelT23.Name = "labelT23";
            this.labelT23.Size = new System.Drawing.Size(236, 21);
            this.labelT23.TabIndex = 1535;
            this.labelT23.Text = "  应交税费";
            this.labelT23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT24
            // 
            this.labelT24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT24.Location = new System.Drawing.Point(448, 298);
            this.labelT24.Name = "labelT24";
            this.labelT24.Size = new System.Drawing.Size(236, 21);
            this.labelT24.TabIndex = 1536;
            this.labelT24.Text = "  应付利息";
            this.labelT24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT25
            // 
            this.labelT25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT25.Location = new System.Drawing.Point(448, 319);
            this.labelT25.Name = "labelT25";
            this.labelT25.Size = new System.Drawing.Size(236, 21);
            this.labelT25.TabIndex = 1537;
            this.labelT25.Text = "  长期借款";
            this.labelT25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT26
            // 
            this.labelT26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT26.Location = new System.Drawing.Point(448, 340);
            this.labelT26.Name = "labelT26";
            this.labelT26.Size = new System.Drawing.Size(236, 21);
            this.labelT26.TabIndex = 1538;
            this.labelT26.Text = "  预计负债";
            this.labelT26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT27
            // 
            this.labelT27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT27.Location = new System.Drawing.Point(448, 361);
            this.labelT27.Name = "labelT27";
            this.labelT27.Size = new System.Drawing.Size(236, 21);
            this.labelT27.TabIndex = 1539;
            this.labelT27.Text = "  递延所得税负债";
            this.labelT27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT28
            // 
            this.labelT28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT28.Location = new System.Drawing.Point(448, 382);
            this.labelT28.Name = "labelT28";
            this.labelT28.Size = new System.Drawing.Size(236, 21);
            this.labelT28.TabIndex = 1540;
            this.labelT28.Text = "  其他负债";
            this.labelT28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT29
            // 
            this.labelT29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT29.Location = new System.Drawing.Point(448, 403);
            this.labelT29.Name = "labelT29";
            this.labelT29.Size = new System.Drawing.Size(236, 21);
            this.labelT29.TabIndex = 1541;
            this.labelT29.Text = "  负债合计";
            this.labelT29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT30
            // 
            this.labelT30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT30.Location = new System.Drawing.Point(448, 424);
            this.labelT30.Name = "labelT30";
            this.labelT30.Size = new System.Drawing.Size(236, 21);
            this.labelT30.TabIndex = 1542;
            this.labelT30.Text = "  所有者权益（或股东权益）：";
            this.labelT30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT31
            // 
            this.labelT31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT31.Location = new System.Drawing.Point(448, 445);
            this.labelT31.Name = "labelT31";
            this.labelT31.Size = new System.Drawing.Size(236, 21);
            this.labelT31.TabIndex = 1543;
            this.labelT31.Text = "  实收资本（或股本）";
            this.labelT31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT32
            // 
            this.labelT32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT32.Location = new System.Drawing.Point(448, 466);
            this.labelT32.Name = "labelT32";
            this.labelT32.Size = new System.Drawing.Size(236, 21);
            this.labelT32.TabIndex = 1544;
            this.labelT32.Text = "  资本公积";
            this.labelT32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT33
            // 
            this.labelT33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT33.Location = new System.Drawing.Point(448, 487);
            this.labelT33.Name = "labelT33";
            this.labelT33.Size = new System.Drawing.Size(236, 21);
            this.labelT33.TabIndex = 1545;
            this.labelT33.Text = "  减：库存股";
            this.labelT33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT34
            // 
            this.labelT34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT34.Location = new System.Drawing.Point(448, 508);
            this.labelT34.Name = "labelT34";
            this.labelT34.Size = new System.Drawing.Size(236, 21);
            this.labelT34.TabIndex = 1546;
            this.labelT34.Text = "  盈余公积";
            this.labelT34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT35
            // 
            this.labelT35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT35.Location = new System.Drawing.Point(448, 529);
            this.labelT35.Name = "labelT35";
            this.labelT35.Size = new System.Drawing.Size(236, 21);
            this.labelT35.TabIndex = 1547;
            this.labelT35.Text = "  一般风险准备";
            this.labelT35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT36
            // 
            this.labelT36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT36.Location = new System.Drawing.Point(448, 550);
            this.labelT36.Name = "labelT36";
            this.labelT36.Size = new System.Drawing.Size(236, 21);
            this.labelT36.TabIndex = 1548;
            this.labelT36.Text = "  未分配利润";
            this.labelT36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT37
            // 
            this.labelT37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT37.Location = new System.Drawing.Point(448, 571);
            this.labelT37.Name = "labelT37";
            this.labelT37.Size = new System.Drawing.Size(236, 21);
            this.labelT37.TabIndex = 1549;
            this.labelT37.Text = "  所有者权益（或股东权益）合计";
            this.labelT37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT38
            // 
            this.labelT38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT38.Location = new System.Drawing.Point(448, 592);
            this.labelT38.Name = "labelT38";
            this.labelT38.Size = new System.Drawing.Size(236, 32);
            this.labelT38.TabIndex = 1550;
            this.labelT38.Text = "负债和所有者权益\n（或股东权益）总计";
            this.labelT38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelT16
            // 
            this.labelT16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT16.Location = new System.Drawing.Point(16, 592);
            this.labelT16.Name = "labelT16";
            this.labelT16.Size = new System.Drawing.Size(192, 32);
            this.labelT16.TabIndex = 1551;
            this.labelT16.Text = "资产总计";
            this.labelT16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label54
            // 
            this.label54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label54.Location = new System.Drawing.Point(208, 550);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(120, 21);
            this.label54.TabIndex = 1552;
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label55
            // 
            this.label55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label55.Location = new System.Drawing.Point(208, 466);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(120, 21);
            this.label55.TabIndex = 1553;
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label56
            // 
            this.label56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label56.Location = new System.Drawing.Point(208, 487);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(120, 21);
            this.label56.TabIndex = 1554;
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label57
            // 
            this.label57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label57.Location = new System.Drawing.Point(208, 508);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(120, 21);
            this.label57.TabIndex = 1555;
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label58
            // 
            this.label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label58.Location = new System.Drawing.Point(208, 529);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(120, 21);
            this.label58.TabIndex = 1556;
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label59
            // 
            this.label59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label59.Location = new System.Drawing.Point(208, 571);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(120, 21);
            this.label59.TabIndex = 1557;
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label60
            // 
            this.label60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label60.Location = new System.Drawing.Point(328, 571);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(120, 21);
            this.label60.TabIndex = 1563;
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label61
            // 
            this.label61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label61.Location = new System.Drawing.Point(328, 529);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(120, 21);
            this.label61.TabIndex = 1562;
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label62
            // 
            this.label62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label62.Location = new System.Drawing.Point(328, 508);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(120, 21);
            this.label62.TabIndex = 1561;
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label63
            // 
            this.label63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label63.Location = new System.Drawing.Point(328, 487);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(120, 21);
            this.label63.TabIndex = 1560;
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label64
            // 
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label64.Location = new System.Drawing.Point(328, 466);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(120, 21);
            this.label64.TabIndex = 1559;
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label65
            // 
            this.label65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label65.Location = new System.Drawing.Point(328, 550);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(120, 21);
            this.label65.TabIndex = 1558;
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(208, 632);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(716, 48);
            this.labelCASignContent.TabIndex = 2117;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(16, 632);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(192, 48);
            this.labelCASignTitle.TabIndex = 2116;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePickerSsq
            // 
            this.dateTimePickerSsq.Location = new System.Drawing.Point(408, 40);
            this.dateTimePickerSsq.Name = "dateTimePickerSsq";
            this.dateTimePickerSsq.Size = new System.Drawing.Size(119, 21);
            this.dateTimePickerSsq.TabIndex = 2133;
            this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
            // 
            // UserControlZCFZB
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlZCFZB";
            this.Size = new System.Drawing.Size(960, 720);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
