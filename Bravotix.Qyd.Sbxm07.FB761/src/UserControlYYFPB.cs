/*
 * A WinForms control that lays out a statement form in two side-by-side column groups, each row
 * pairing a title label with an amount EditBox. The xhs array links each row number to a labelT
 * field and an editBoxJE field found by reflection. Save builds a fresh head and one row per xhs
 * entry in the FB761 object. LoadZenmetorControl reads those rows back by the same index, or
 * zeroes the boxes when there is no data. Edits raise the base change event only once loading has
 * finished and the current folder is sb. The period date picker always settles on a month's last
 * day and feeds SSQS.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.FB761;
using Bravotix.Qyd.Data;


namespace Bravotix.Qyd.Sbxm07.FB761
{
	/// <summary>
	/// Inherits panelContent, SSQS, ZenmetorData, NsrBasicInfor and the loaded flag from
	/// UserControlSBXMBase.
	/// </summary>
	public class UserControlYYFPB : Bravotix.Qyd.Data.UserControlSBXMBase
	{
        private Label label2;
        private Label label1;
        private Label labelTitle;
        private Label label59;
        private Label label58;
        private Label label109;
        private Label label16;
        private Label label19;
        private Label label24;
        private Label label28;
        private Label label36;
        private Label label40;
        private Label label41;
        private Label label45;
        private Label label46;
        private Label label48;
        private Label label50;
        private Label label57;
        private Label label8;
        private Label label42;
        private Label label43;
        private Label label49;
        private EditBox editBoxJE10;
        private EditBox editBoxJE1;
        private Label label39;
        private Label label33;
        private Label label32;
        private Label label29;
        private Label label27;
        private Label labelT10;
        private Label labelT1;
        private Label label30;
        private Label label6;
        private Label label7;
        private Label label5;
        private Label label9;
        private Label label10;
        private Label label26;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label labelCASignContent;
        private Label labelCASignTitle;
        private EditBox editBoxJE28;
        private Label labelT28;
        private Label labelT18;
        private EditBox editBoxJE22;
        private EditBox editBoxJE24;
        private EditBox editBoxJE23;
        private EditBox editBoxJE21;
        private EditBox editBoxJE18;
        private EditBox editBoxJE17;
        private EditBox editBoxJE16;
        private Label labelT24;
        private Label labelT23;
        private Label labelT22;
        private Label labelT21;
        private Label labelT17;
        private Label labelT16;
        private EditBox editBoxJE15;
        private Label labelT15;
        private Label labelT2;
        private EditBox editBoxJE6;
        private EditBox editBoxJE12;
        private EditBox editBoxJE11;
        private Label labelT12;
        private Label labelT11;
        private EditBox editBoxJE5;
        private EditBox editBoxJE2;
        private Label labelT6;
        private Label labelT5;
        private Label labelBZDW;
        private DateTimePicker dateTimePickerSsq;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Row numbers of the statement, in the order rows are written and read. Each entry must
        /// have a matching labelT and editBoxJE field, or GetControlByXh returns null and Save or
        /// LoadZenmetorControl fails.
        /// </summary>
        string[] xhs = { "1", "2", "5", "6", "10", "11", "12", "15", "16", "17", "18", "21", "22", "23", "24", "28" };
		/// <summary>
		/// TextChanged is hooked once, here, only on boxes that are not read-only at this point;
		/// later ReadOnly changes in LoadZenmetorControl neither add nor remove the handler.
		/// </summary>
		public UserControlYYFPB()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            foreach (Control ctrl in this.panelContent .Controls )
            {
                if (ctrl is EditBox && (ctrl as EditBox).ReadOnly == false)
                    ctrl.TextChanged += new EventHandler(control_TextChanged);
            }

            

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
        }
     
        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.labelBZDW = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.editBoxJE28 = new Bravotix.Qyd.Forms.EditBox();
            this.label16 = new System.Windows.Forms.Label();
            this.labelT28 = new System.Windows.Forms.Label();
            this.labelT18 = new System.Windows.Forms.Label();
            this.editBoxJE22 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE24 = new Bravotix.Qyd.Forms.EditBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.editBoxJE23 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE21 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE18 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE17 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE16 = new Bravotix.Qyd.Forms.EditBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.labelT24 = new System.Windows.Forms.Label();
            this.labelT23 = new System.Windows.Forms.Label();
            this.labelT22 = new System.Windows.Forms.Label();
            this.labelT21 = new System.Windows.Forms.Label();
            this.labelT17 = new System.Windows.Forms.Label();
            this.labelT16 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.editBoxJE15 = new Bravotix.Qyd.Forms.EditBox();
            this.label8 = new System.Windows.Forms.Label();
            this.labelT15 = new System.Windows.Forms.Label();
            this.labelT2 = new System.Windows.Forms.Label();
            this.editBoxJE6 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE12 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE11 = new Bravotix.Qyd.Forms.EditBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.labelT12 = new System.Windows.Forms.Label();
            this.labelT11 = new System.Windows.Forms.Label();
            this.editBoxJE10 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE5 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE2 = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE1 = new Bravotix.Qyd.Forms.EditBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.labelT10 = new System.Windows.Forms.Label();
            this.labelT6 = new System.Windows.Forms.Label();
            this.labelT5 = new System.Windows.Forms.Label();
            this.labelT1 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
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
            this.panelContent.Controls.Add(this.label11);
            this.panelContent.Controls.Add(this.label12);
            this.panelContent.Controls.Add(this.label13);
            this.panelContent.Controls.Add(this.label59);
            this.panelContent.Controls.Add(this.label58);
            this.panelContent.Controls.Add(this.label109);
            this.panelContent.Controls.Add(this.editBoxJE28);
            this.panelContent.Controls.Add(this.label16);
            this.panelContent.Controls.Add(this.labelT28);
            this.panelContent.Controls.Add(this.labelT18);
            this.panelContent.Controls.Add(this.editBoxJE22);
            this.panelContent.Controls.Add(this.editBoxJE24);
            this.panelContent.Controls.Add(this.label19);
            this.panelContent.Controls.Add(this.label24);
            this.panelContent.Controls.Add(this.label28);
            this.panelContent.Controls.Add(this.label36);
            this.panelContent.Controls.Add(this.editBoxJE23);
            this.panelContent.Controls.Add(this.editBoxJE21);
            this.panelContent.Controls.Add(this.editBoxJE18);
            this.panelContent.Controls.Add(this.editBoxJE17);
            this.panelContent.Controls.Add(this.editBoxJE16);
            this.panelContent.Controls.Add(this.label40);
            this.panelContent.Controls.Add(this.label41);
            this.panelContent.Controls.Add(this.label45);
            this.panelContent.Controls.Add(this.label46);
            this.panelContent.Controls.Add(this.label48);
            this.panelContent.Controls.Add(this.label50);
            this.panelContent.Controls.Add(this.labelT24);
            this.panelContent.Controls.Add(this.labelT23);
            this.panelContent.Controls.Add(this.labelT22);
            this.panelContent.Controls.Add(this.labelT21);
            this.panelContent.Controls.Add(this.labelT17);
            this.panelContent.Controls.Add(this.labelT16);
            this.panelContent.Controls.Add(this.label57);
            this.panelContent.Controls.Add(this.editBoxJE15);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.labelT15);
            this.panelContent.Controls.Add(this.labelT2);
            this.panelContent.Controls.Add(this.editBoxJE6);
            this.panelContent.Controls.Add(this.editBoxJE12);
            this.panelContent.Controls.Add(this.editBoxJE11);
            this.panelContent.Controls.Add(this.label42);
            this.panelContent.Controls.Add(this.label43);
            this.panelContent.Controls.Add(this.label49);
            this.panelContent.Controls.Add(this.labelT12);
            this.panelContent.Controls.Add(this.labelT11);
            this.panelContent.Controls.Add(this.editBoxJE10);
            this.panelContent.Controls.Add(this.editBoxJE5);
            this.panelContent.Controls.Add(this.editBoxJE2);
            this.panelContent.Controls.Add(this.editBoxJE1);
            this.panelContent.Controls.Add(this.label39);
            this.panelContent.Controls.Add(this.label33);
            this.panelContent.Controls.Add(this.label32);
            this.panelContent.Controls.Add(this.label29);
            this.panelContent.Controls.Add(this.label27);
            this.panelContent.Controls.Add(this.labelT10);
            this.panelContent.Controls.Add(this.labelT6);
            this.panelContent.Controls.Add(this.labelT5);
            this.panelContent.Controls.Add(this.labelT1);
            this.panelContent.Controls.Add(this.label30);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.label7);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.label9);
            this.panelContent.Controls.Add(this.label10);
            this.panelContent.Controls.Add(this.label26);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.labelBZDW);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(816, 422);
            // 
            // labelBZDW
            // 
            this.labelBZDW.Location = new System.Drawing.Point(24, 72);
            this.labelBZDW.Name = "labelBZDW";
            this.labelBZDW.Size = new System.Drawing.Size(328, 23);
            this.labelBZDW.TabIndex = 13;
            this.labelBZDW.Text = "编制单位：";
            this.labelBZDW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(700, 72);
            this.label2.Name = "label2";
            this.label2.TabIndex = 12;
            this.label2.Text = "单位：元";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(700, 48);
            this.label1.Name = "label1";
            this.label1.TabIndex = 11;
            this.label1.Text = "会农社02表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.Location = new System.Drawing.Point(8, 8);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(816, 40);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "盈余及盈余分配表";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label59
            // 
            this.label59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label59.Location = new System.Drawing.Point(680, 304);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(120, 21);
            this.label59.TabIndex = 17;
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label58
            // 
            this.label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label58.Location = new System.Drawing.Point(680, 136);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(120, 21);
            this.label58.TabIndex = 1411;
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label109
            // 
            this.label109.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label109.Location = new System.Drawing.Point(288, 157);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(120, 21);
            this.label109.TabIndex = 1410;
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editBoxJE28
            // 
            this.editBoxJE28.IsModified = false;
            this.editBoxJE28.KeyUpDownIndex = 11;
            this.editBoxJE28.Location = new System.Drawing.Point(680, 325);
            this.editBoxJE28.Name = "editBoxJE28";
            this.editBoxJE28.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE28.TabIndex = 16;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Location = new System.Drawing.Point(644, 325);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(36, 21);
            this.label16.TabIndex = 1409;
            this.label16.Text = "28";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelT28
            // 
            this.labelT28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT28.Location = new System.Drawing.Point(408, 325);
            this.labelT28.Name = "labelT28";
            this.labelT28.Size = new System.Drawing.Size(236, 21);
            this.labelT28.TabIndex = 1408;
            this.labelT28.Text = "六、年末未分配盈余";
            this.labelT28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT18
            // 
            this.labelT18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT18.Location = new System.Drawing.Point(408, 199);
            this.labelT18.Name = "labelT18";
            this.labelT18.Size = new System.Drawing.Size(236, 21);
            this.labelT18.TabIndex = 1406;
            this.labelT18.Text = "      其他转入";
            this.labelT18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editBoxJE22
            // 
            this.editBoxJE22.IsModified = false;
            this.editBoxJE22.KeyUpDownIndex = 6;
            this.editBoxJE22.Location = new System.Drawing.Point(680, 241);
            this.editBoxJE22.Name = "editBoxJE22";
            this.editBoxJE22.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE22.TabIndex = 12;
            // 
            // editBoxJE24
            // 
            this.editBoxJE24.IsModified = false;
            this.editBoxJE24.KeyUpDownIndex = 8;
            this.editBoxJE24.Location = new System.Drawing.Point(680, 283);
            this.editBoxJE24.Name = "editBoxJE24";
            this.editBoxJE24.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE24.TabIndex = 14;
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Location = new System.Drawing.Point(644, 304);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(36, 21);
            this.label19.TabIndex = 1405;
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Location = new System.Drawing.Point(644, 283);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(36, 21);
            this.label24.TabIndex = 1402;
            this.label24.Text = "24";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label28.Location = new System.Drawing.Point(644, 262);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(36, 21);
            this.label28.TabIndex = 1401;
            this.label28.Text = "23";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label36.Location = new System.Drawing.Point(408, 304);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(236, 21);
            this.label36.TabIndex = 1400;
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editBoxJE23
            // 
            this.editBoxJE23.IsModified = false;
            this.editBoxJE23.KeyUpDownIndex = 7;
            this.editBoxJE23.Location = new System.Drawing.Point(680, 262);
            this.editBoxJE23.Name = "editBoxJE23";
            this.editBoxJE23.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE23.TabIndex = 13;
            // 
            // editBoxJE21
            // 
            this.editBoxJE21.IsModified = false;
            this.editBoxJE21.KeyUpDownIndex = 5;
            this.editBoxJE21.Location = new System.Drawing.Point(680, 220);
            this.editBoxJE21.Name = "editBoxJE21";
            this.editBoxJE21.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE21.TabIndex = 11;
            // 
            // editBoxJE18
            // 
            this.editBoxJE18.IsModified = false;
            this.editBoxJE18.KeyUpDownIndex = 4;
            this.editBoxJE18.Location = new System.Drawing.Point(680, 199);
            this.editBoxJE18.Name = "editBoxJE18";
            this.editBoxJE18.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE18.TabIndex = 10;
            // 
            // editBoxJE17
            // 
            this.editBoxJE17.IsModified = false;
            this.editBoxJE17.KeyUpDownIndex = 3;
            this.editBoxJE17.Location = new System.Drawing.Point(680, 178);
            this.editBoxJE17.Name = "editBoxJE17";
            this.editBoxJE17.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE17.TabIndex = 9;
            // 
            // editBoxJE16
            // 
            this.editBoxJE16.IsModified = false;
            this.editBoxJE16.KeyUpDownIndex = 2;
            this.editBoxJE16.Location = new System.Drawing.Point(680, 157);
            this.editBoxJE16.Name = "editBoxJE16";
            this.editBoxJE16.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE16.TabIndex = 8;
            // 
            // label40
            // 
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label40.Location = new System.Drawing.Point(644, 241);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(36, 21);
            this.label40.TabIndex = 1397;
            this.label40.Text = "22";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label41.Location = new System.Drawing.Point(644, 220);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(36, 21);
            this.label41.TabIndex = 1396;
            this.label41.Text = "21";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label45
            // 
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label45.Location = new System.Drawing.Point(644, 199);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(36, 21);
            this.label45.TabIndex = 1395;
            this.label45.Text = "18";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label46
            // 
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label46.Location = new System.Drawing.Point(644, 178);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(36, 21);
            this.label46.TabIndex = 1394;
            this.label46.Text = "17";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label48
            // 
            this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label48.Location = new System.Drawing.Point(644, 157);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(36, 21);
            this.label48.TabIndex = 1393;
            this.label48.Text = "16";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label50
            // 
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label50.Location = new System.Drawing.Point(644, 136);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(36, 21);
            this.label50.TabIndex = 1392;
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelT24
            // 
            this.labelT24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT24.Location = new System.Drawing.Point(408, 283);
            this.labelT24.Name = "labelT24";
            this.labelT24.Size = new System.Drawing.Size(236, 21);
            this.labelT24.TabIndex = 1391;
            this.labelT24.Text = "      剩余盈余分配";
            this.labelT24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT23
            // 
            this.labelT23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT23.Location = new System.Drawing.Point(408, 262);
            this.labelT23.Name = "labelT23";
            this.labelT23.Size = new System.Drawing.Size(236, 21);
            this.labelT23.TabIndex = 1390;
            this.labelT23.Text = "      盈余返还";
            this.labelT23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT22
            // 
            this.labelT22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT22.Location = new System.Drawing.Point(408, 241);
            this.labelT22.Name = "labelT22";
            this.labelT22.Size = new System.Drawing.Size(236, 21);
            this.labelT22.TabIndex = 1389;
            this.labelT22.Text = "  减：提取盈余公积";
            this.labelT22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT21
            // 
            this.labelT21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT21.Location = new System.Drawing.Point(408, 220);
            this.labelT21.Name = "labelT21";
            this.labelT21.Size = new System.Drawing.Size(236, 21);
            this.labelT21.TabIndex = 1388;
            this.labelT21.Text = "五、可分配盈余";
            this.labelT21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT17
            // 
            this.labelT17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT17.Location = new System.Drawing.Point(408, 178);
            this.labelT17.Name = "labelT17";
            this.labelT17.Size = new System.Drawing.Size(236, 21);
            this.labelT17.TabIndex = 1387;
            this.labelT17.Text = "  加：年初未分配盈余";
            this.labelT17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT16
            // 
            this.labelT16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT16.Location = new System.Drawing.Point(408, 157);
            this.labelT16.Name = "labelT16";
            this.labelT16.Size = new System.Drawing.Size(236, 21);
            this.labelT16.TabIndex = 1386;
            this.labelT16.Text = "四、本年盈余";
            this.labelT16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label57
            // 
            this.label57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label57.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label57.Location = new System.Drawing.Point(408, 136);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(236, 21);
            this.label57.TabIndex = 1385;
            this.label57.Text = "盈余分配";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editBoxJE15
            // 
            this.editBoxJE15.IsModified = false;
            this.editBoxJE15.KeyUpDownIndex = 11;
            this.editBoxJE15.Location = new System.Drawing.Point(288, 325);
            this.editBoxJE15.Name = "editBoxJE15";
            this.editBoxJE15.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE15.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(252, 325);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 21);
            this.label8.TabIndex = 1375;
            this.label8.Text = "15";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelT15
            // 
            this.labelT15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT15.Location = new System.Drawing.Point(16, 325);
            this.labelT15.Name = "labelT15";
            this.labelT15.Size = new System.Drawing.Size(236, 21);
            this.labelT15.TabIndex = 1374;
            this.labelT15.Text = "三、本年盈余";
            this.labelT15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT2
            // 
            this.labelT2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT2.Location = new System.Drawing.Point(16, 199);
            this.labelT2.Name = "labelT2";
            this.labelT2.Size = new System.Drawing.Size(236, 21);
            this.labelT2.TabIndex = 1372;
            this.labelT2.Text = "  加：投资收益";
            this.labelT2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editBoxJE6
            // 
            this.editBoxJE6.IsModified = false;
            this.editBoxJE6.KeyUpDownIndex = 6;
            this.editBoxJE6.Location = new System.Drawing.Point(288, 241);
            this.editBoxJE6.Name = "editBoxJE6";
            this.editBoxJE6.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE6.TabIndex = 3;
            // 
            // editBoxJE12
            // 
            this.editBoxJE12.IsModified = false;
            this.editBoxJE12.KeyUpDownIndex = 11;
            this.editBoxJE12.Location = new System.Drawing.Point(288, 304);
            this.editBoxJE12.Name = "editBoxJE12";
            this.editBoxJE12.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE12.TabIndex = 6;
            // 
            // editBoxJE11
            // 
            this.editBoxJE11.IsModified = false;
            this.editBoxJE11.KeyUpDownIndex = 10;
            this.editBoxJE11.Location = new System.Drawing.Point(288, 283);
            this.editBoxJE11.Name = "editBoxJE11";
            this.editBoxJE11.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE11.TabIndex = 5;
            // 
            // label42
            // 
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label42.Location = new System.Drawing.Point(252, 304);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(36, 21);
            this.label42.TabIndex = 1371;
            this.label42.Text = "12";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label43.Location = new System.Drawing.Point(252, 283);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(36, 21);
            this.label43.TabIndex = 1370;
            this.label43.Text = "11";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label49
            // 
            this.label49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label49.Location = new System.Drawing.Point(252, 262);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(36, 21);
            this.label49.TabIndex = 1367;
            this.label49.Text = "10";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelT12
            // 
            this.labelT12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT12.Location = new System.Drawing.Point(16, 304);
            this.labelT12.Name = "labelT12";
            this.labelT12.Size = new System.Drawing.Size(236, 21);
            this.labelT12.TabIndex = 1366;
            this.labelT12.Text = "  减：其他支出";
            this.labelT12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT11
            // 
            this.labelT11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT11.Location = new System.Drawing.Point(16, 283);
            this.labelT11.Name = "labelT11";
            this.labelT11.Size = new System.Drawing.Size(236, 21);
            this.labelT11.TabIndex = 1365;
            this.labelT11.Text = "  加：其他收入";
            this.labelT11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editBoxJE10
            // 
            this.editBoxJE10.IsModified = false;
            this.editBoxJE10.KeyUpDownIndex = 7;
            this.editBoxJE10.Location = new System.Drawing.Point(288, 262);
            this.editBoxJE10.Name = "editBoxJE10";
            this.editBoxJE10.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE10.TabIndex = 4;
            // 
            // editBoxJE5
            // 
            this.editBoxJE5.IsModified = false;
            this.editBoxJE5.KeyUpDownIndex = 5;
            this.editBoxJE5.Location = new System.Drawing.Point(288, 220);
            this.editBoxJE5.Name = "editBoxJE5";
            this.editBoxJE5.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE5.TabIndex = 2;
            // 
            // editBoxJE2
            // 
            this.editBoxJE2.IsModified = false;
            this.editBoxJE2.KeyUpDownIndex = 4;
            this.editBoxJE2.Location = new System.Drawing.Point(288, 199);
            this.editBoxJE2.Name = "editBoxJE2";
            this.editBoxJE2.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE2.TabIndex = 1;
            // 
            // editBoxJE1
            // 
            this.editBoxJE1.IsModified = false;
            this.editBoxJE1.KeyUpDownIndex = 2;
            this.editBoxJE1.Location = new System.Drawing.Point(288, 178);
            this.editBoxJE1.Name = "editBoxJE1";
            this.editBoxJE1.Size = new System.Drawing.Size(120, 21);
            this.editBoxJE1.TabIndex = 0;
            // 
            // label39
            // 
            this.label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label39.Location = new System.Drawing.Point(252, 241);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(36, 21);
            this.label39.TabIndex = 1363;
            this.label39.Text = "6";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label33.Location = new System.Drawing.Point(252, 220);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(36, 21);
            this.label33.TabIndex = 1362;
            this.label33.Text = "5";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Location = new System.Drawing.Point(252, 199);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(36, 21);
            this.label32.TabIndex = 1361;
            this.label32.Text = "2";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Location = new System.Drawing.Point(252, 178);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(36, 21);
            this.label29.TabIndex = 1359;
            this.label29.Text = "1";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Location = new System.Drawing.Point(252, 157);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(36, 21);
            this.label27.TabIndex = 1358;
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelT10
            // 
            this.labelT10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT10.Location = new System.Drawing.Point(16, 262);
            this.labelT10.Name = "labelT10";
            this.labelT10.Size = new System.Drawing.Size(236, 21);
            this.labelT10.TabIndex = 1356;
            this.labelT10.Text = "二、经营收益";
            this.labelT10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT6
            // 
            this.labelT6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT6.Location = new System.Drawing.Point(16, 241);
            this.labelT6.Name = "labelT6";
            this.labelT6.Size = new System.Drawing.Size(236, 21);
            this.labelT6.TabIndex = 1355;
            this.labelT6.Text = "      管理费用";
            this.labelT6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT5
            // 
            this.labelT5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT5.Location = new System.Drawing.Point(16, 220);
            this.labelT5.Name = "labelT5";
            this.labelT5.Size = new System.Drawing.Size(236, 21);
            this.labelT5.TabIndex = 1354;
            this.labelT5.Text = "  减：经营支出";
            this.labelT5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelT1
            // 
            this.labelT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelT1.Location = new System.Drawing.Point(16, 178);
            this.labelT1.Name = "labelT1";
            this.labelT1.Size = new System.Drawing.Size(236, 21);
            this.labelT1.TabIndex = 1352;
            this.labelT1.Text = "一、经营收入";
            this.labelT1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(16, 157);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(236, 21);
            this.label30.TabIndex = 1351;
            this.label30.Text = "本年盈余";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(680, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 32);
            this.label6.TabIndex = 1340;
            this.label6.Text = "金额";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(644, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 32);
            this.label7.TabIndex = 1339;
            this.label7.Text = "行次";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(408, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(236, 32);
            this.label5.TabIndex = 1338;
            this.label5.Text = "项目";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(288, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 32);
            this.label9.TabIndex = 1337;
            this.label9.Text = "金额";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(252, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 32);
            this.label10.TabIndex = 1336;
            this.label10.Text = "行次";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Location = new System.Drawing.Point(16, 104);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(236, 32);
            this.label26.TabIndex = 1335;
            this.label26.Text = "项目";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(288, 136);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 21);
            this.label11.TabIndex = 1415;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(252, 136);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 21);
            this.label12.TabIndex = 1414;
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Location = new System.Drawing.Point(16, 136);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(236, 21);
            this.label13.TabIndex = 1413;
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(96, 352);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(704, 48);
            this.labelCASignContent.TabIndex = 2115;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(16, 352);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(80, 48);
            this.labelCASignTitle.TabIndex = 2114;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePickerSsq
            // 
            this.dateTimePickerSsq.Location = new System.Drawing.Point(352, 40);
            this.dateTimePickerSsq.Name = "dateTimePickerSsq";
            this.dateTimePickerSsq.Size = new System.Drawing.Size(119, 21);
            this.dateTimePickerSsq.TabIndex = 2134;
            this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
            // 
            // UserControlYYFPB
            // 
            this.Controls.Add(this.labelTitle);
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlYYFPB";
            this.Size = new System.Drawing.Size(840, 448);
            this.Controls.SetChildIndex(this.panelContent, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        public override string Title
        {
            get { return "盈余及盈余分配表"; }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key is read from msg.WParam rather than keyData. Enter is turned into Tab so it
            // moves focus to the next control, and returning true stops any further handling of
            // Enter.
            if (msg.WParam.ToInt32() == (int)Keys.Return)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reads the private instance field named prefix plus row number, so ("15", "editBoxJE")
        /// yields editBoxJE15. Callers cast the result with as, so a field of another type comes
        /// back as null.
        /// </summary>
        private object GetControlByXh(string xh, string prefix)
        {
            return this.GetType().InvokeMember(prefix + xh, System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, this, null);
        }
        
     
        /// <summary>
        /// Replaces YYFPB on every call rather than merging into it. Row i takes its HC from
        /// xhs[i], its XMMC from the label text, and its JE from the box value as a string.
        /// LoadZenmetorControl reads rows by position, so keep this order.
        /// </summary>
        public override void Save(object sender)
        {
            Bravotix.Qyd.Data.Zenmetor07.FB761.FB761 sbData = sender as Bravotix.Qyd.Data.Zenmetor07.FB761.FB761;

            //申报表数据初始化
          
            sbData.Body.YYFPB = new Yyfpb();
            sbData.Body.YYFPB.YyfpbHead = new YyfpbHead(); 
    
            sbData.Body.YYFPB.YyfpbHead.FBDM = this.XSLKey;
            // The same Nsrmc value is shown in labelBZDW when there is no loaded data.
            sbData.Body.YYFPB.YyfpbHead.BZDW = this.NsrBasicInfor.Nsrmc;
            sbData.Body.YYFPB.YyfpbHead.NSRNM = this.NsrBasicInfor.Nsrnm;
            sbData.Body.YYFPB.YyfpbHead.NSRSBH = this.NsrBasicInfor.Nsrsbh;
            // Only the year of the period start is stored.
            sbData.Body.YYFPB.YyfpbHead.SSND = this.SSQS.Year.ToString();


            sbData.Body.YYFPB.YyfpbRow = new YyfpbRow[xhs.Length];
            for (int i = 0; i < xhs.Length; i++)
            {
                sbData.Body.YYFPB.YyfpbRow[i] = new YyfpbRow();
                sbData.Body.YYFPB.YyfpbRow[i].HC = xhs[i];
                sbData.Body.YYFPB.YyfpbRow[i].XMMC = (GetControlByXh(xhs[i], "labelT") as Label).Text;
                sbData.Body.YYFPB.YyfpbRow[i].JE = (GetControlByXh(xhs[i], "editBoxJE") as EditBox).Value.ToString();
            }
            
        }

    
        public override void LoadZenmetorData()
        {
            // Only marks the control as not loaded. The boxes are filled later in LoadZenmetorControl.
            this.ZenmetorControlLoaded = false;
        }
        /// <summary>
        /// The boxes are filled before ZenmetorControlLoaded is set to true. The TextChanged events
        /// fired while filling them therefore do not reach TrigZenmetorChangedEvent.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            this.panelContent.BackColor = this.BackGroundColor;
                
            if (this.ZenmetorData != null)
            {

                Bravotix.Qyd.Data.Zenmetor07.FB761.FB761 zenmetorData = this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB761.FB761;

                for (int i = 0; i < xhs.Length; i++) 
                {
                    EditBox ctrl = this.GetControlByXh(xhs[i], "editBoxJE") as EditBox;
                    // JE is parsed with decimal.Parse, which throws on text that is not a number.
                    // The stored rows must number at least xhs.Length and follow xhs order.
                    ctrl.Value = decimal.Parse(zenmetorData.Body.YYFPB.YyfpbRow[i].JE);
                    // Boxes are locked when viewing the yjs folder and editable everywhere else.
                    ctrl.ReadOnly = NsrEnvironment.CurFolder == FolderType.yjs ? true : false;
                }
                this.labelBZDW.Text = "编制单位：" + zenmetorData.Body.YYFPB.YyfpbHead.BZDW;
               
            }
            else
            {
                // With no data, every EditBox in the panel is zeroed and unlocked, including any
                // that xhs does not list.
                foreach (Control ctrl in this.panelContent.Controls )
                {
                    if (ctrl is EditBox)
                    {
                        (ctrl as EditBox).Value = 0;
                        (ctrl as EditBox).ReadOnly = false;
                    }
                    
                }
                this.labelBZDW.Text = "编制单位：" + this.NsrBasicInfor.Nsrmc;
                                   
            }
            // The period can only be changed in the sb folder. It is then set through
            // SetDateTimePickerSsq so that loading does not run the snapping handler.
            this.dateTimePickerSsq.Enabled = NsrEnvironment.CurFolder == FolderType.sb;
            this.SetDateTimePickerSsq(SSQS);
            this.ZenmetorControlLoaded = true;
        }
        protected override Label caLabel
        {
            get { return this.labelCASignContent; }
        }
        /// <summary>
        /// Written to FBDM by Save and matched against BDID when looking up the signature item.
        /// </summary>
        protected override string XSLKey
        {
            get
            {
                return "FB762";
            }
        }
        /// <summary>
        /// Returns the first BDList item whose BDID equals XSLKey. It returns null when the data is
        /// not FB761, when CASign or BDList is missing or empty, or when nothing matches.
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                if (this.ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.FB761.FB761 && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB761.FB761).CASign != null && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB761.FB761).CASign.BDList != null && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB761.FB761).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB761.FB761).CASign.BDList)
                    {
                        if (item.BDID == this.XSLKey)
                            return item;
                    }
                    return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Fires only after loading is done and in the sb folder, so programmatic fills and other
        /// folders never mark the form changed.
        /// </summary>
        private void control_TextChanged(object sender, EventArgs e)
        {
            if (this.ZenmetorControlLoaded == true && NsrEnvironment.CurFolder == FolderType.sb)
                this.TrigZenmetorChangedEvent();
        }

        #region 申报表开始日期
        /// <summary>
        /// Snaps any chosen day to the last day of its month. One month is added, the value is cut
        /// to the first day of that later month through the yyyyMM string, and one day is taken
        /// away. If that later month comes after SBNY's month, the value becomes the last day of
        /// the month before SBNY instead. Setting Value here runs the handler again, and it settles
        /// because a month's last day maps to itself.
        /// </summary>
        private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
        {
           
            DateTime sbny = dateTimePickerSsq.Value.AddMonths(1);
            if (sbny.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
                this.dateTimePickerSsq.Value = DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            else
                this.dateTimePickerSsq.Value = DateTime.ParseExact(sbny.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            this.SSQS = dateTimePickerSsq.Value;
            // Listeners get this control as sender and null event args.
            if (this.SSQChanged != null)
                this.SSQChanged(this, null);
        }
        internal event EventHandler SSQChanged;

        public void SetDateTimePickerSsq(DateTime date)
        {
            // Detaching first keeps a programmatic set from being snapped or capped and from
            // raising SSQChanged. SSQS is not updated here.
            this.dateTimePickerSsq.ValueChanged -= new EventHandler(this.dateTimePickerSsq_ValueChanged);
            this.dateTimePickerSsq.Value = date;
            this.dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);
        }
        #endregion

        /// <summary>
        /// Exposes the amount in row 15 to other code.
        /// </summary>
        public decimal LRZE
        {
            get { return this.editBoxJE15.Value; }
        }
    }
}
