/*
 * Shows a taxpayer's basic registration details as read-only caption and value label pairs.
 * InitializeComponent builds a group box that fills the control and holds a scrolling panel of
 * labels. OnLoad then copies each value from Account.DJ_NSRXX07 into its label, so Account must be
 * assigned before the control loads.
 */
namespace Bravotix.Qyd.UIControl.AccountProperty
{
	/// <summary>
	/// 纳税人基本信息显示控件。
	/// </summary>
	public class UserControlNSRXX : System.Windows.Forms.UserControl
	{
		#region 控件变量

		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label labelJYDZ;
		private System.Windows.Forms.Label labelZCDZ;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label labelFRXM;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label labelZZSQYLBDM;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label_NSRXX_GLJG;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label_NSRXX_NSRJC;
		private System.Windows.Forms.Label label_NSRXX_DLJNLZS;
		private System.Windows.Forms.Label label_NSRXX_LSGX;
		private System.Windows.Forms.Label label_NSRXX_DJZT;
		private System.Windows.Forms.Label label_NSRXX_DJLX;
		private System.Windows.Forms.Label label_NSRXX_ZZSNSLX;
		private System.Windows.Forms.Label label_NSRXX_GMJJHY;
		private System.Windows.Forms.Label label_NSRXX_ZCLX;
		private System.Windows.Forms.Label label_NSRXX_NSRMC;
		private System.Windows.Forms.Label label_NSRXX_NSRSBM;
		private System.Windows.Forms.Label label_NSRXX_NSRDM;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Record source read by OnLoad through its DJ_NSRXX07 member; OnLoad dereferences it
		/// directly, so it has to be set before the control loads.
		/// </summary>
		public Bravotix.Qyd.Manager.Account Account;

		#endregion

		/// <summary>
		/// Nothing in this class assigns it, so it stays null unless set elsewhere; Dispose checks
		/// for that before disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlNSRXX()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			//
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the component container; with disposing
			// false, control passes straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Lays out a two-column grid. Captions sit at x=4, 133 wide and right-aligned; values sit
		/// at x=152, 256 wide and left-aligned. Each row is 17 high, and a caption and its value
		/// share a y, for example 282 for the registered address. Layout is suspended first so all
		/// positions apply in one pass at ResumeLayout.
		/// </summary>
		void InitializeComponent()
		{
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelJYDZ = new System.Windows.Forms.Label();
			this.labelZCDZ = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.labelFRXM = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.labelZZSQYLBDM = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label_NSRXX_GLJG = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label_NSRXX_NSRJC = new System.Windows.Forms.Label();
			this.label_NSRXX_DLJNLZS = new System.Windows.Forms.Label();
			this.label_NSRXX_LSGX = new System.Windows.Forms.Label();
			this.label_NSRXX_DJZT = new System.Windows.Forms.Label();
			this.label_NSRXX_DJLX = new System.Windows.Forms.Label();
			this.label_NSRXX_ZZSNSLX = new System.Windows.Forms.Label();
			this.label_NSRXX_GMJJHY = new System.Windows.Forms.Label();
			this.label_NSRXX_ZCLX = new System.Windows.Forms.Label();
			this.label_NSRXX_NSRMC = new System.Windows.Forms.Label();
			this.label_NSRXX_NSRSBM = new System.Windows.Forms.Label();
			this.label_NSRXX_NSRDM = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			
			this.groupBox3.Controls .Add (this.panel2);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill ;
			this.groupBox3.Location = new System.Drawing.Point(4, 4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(456, 416);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "基本信息";

			this.panel2.AutoScroll = true;
			this.panel2.Controls.Add (this.labelJYDZ);
			this.panel2.Controls.Add (this.labelZCDZ);
			this.panel2.Controls.Add (this.label34);
			this.panel2.Controls.Add (this.label35);
			this.panel2.Controls.Add (this.labelFRXM);
			this.panel2.Controls.Add (this.label41);
			this.panel2.Controls.Add (this.labelZZSQYLBDM);
			this.panel2.Controls.Add (this.label14);
			this.panel2.Controls.Add (this.label_NSRXX_GLJG);
			this.panel2.Controls.Add (this.label38);
			this.panel2.Controls.Add (this.label_NSRXX_NSRJC);
			this.panel2.Controls.Add (this.label_NSRXX_DLJNLZS);
			this.panel2.Controls.Add (this.label_NSRXX_LSGX);
			this.panel2.Controls.Add (this.label_NSRXX_DJZT);
			this.panel2.Controls.Add (this.label_NSRXX_DJLX);
			this.panel2.Controls.Add (this.label_NSRXX_ZZSNSLX);
			this.panel2.Controls.Add (this.label_NSRXX_GMJJHY);
			this.panel2.Controls.Add (this.label_NSRXX_ZCLX);
			this.panel2.Controls.Add (this.label_NSRXX_NSRMC);
			this.panel2.Controls.Add (this.label_NSRXX_NSRSBM);
			this.panel2.Controls.Add (this.label_NSRXX_NSRDM);
			this.panel2.Controls.Add (this.label23);
			this.panel2.Controls.Add (this.label24);
			this.panel2.Controls.Add (this.label19);
			this.panel2.Controls.Add (this.label20);
			this.panel2.Controls.Add (this.label21);
			this.panel2.Controls.Add (this.label18);
			this.panel2.Controls.Add (this.label13);
			this.panel2.Controls.Add (this.label12);
			this.panel2.Controls.Add (this.label11);
			this.panel2.Controls.Add (this.label10);
			this.panel2.Controls.Add (this.label9);
			this.panel2.Location = new System.Drawing.Point(8, 17);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(440, 391);
			this.panel2.TabIndex = 0;

			this.labelJYDZ.BackColor = System.Drawing.SystemColors.Control ;
			this.labelJYDZ.Location = new System.Drawing.Point(152, 300);
			this.labelJYDZ.Name = "labelJYDZ";
			this.labelJYDZ.Size = new System.Drawing.Size(256, 17);
			this.labelJYDZ.TabIndex = 92;
			this.labelJYDZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.labelZCDZ.BackColor = System.Drawing.SystemColors.Control ;
			this.labelZCDZ.Location = new System.Drawing.Point(152, 282);
			this.labelZCDZ.Name = "labelZCDZ";
			this.labelZCDZ.Size = new System.Drawing.Size(256, 17);
			this.labelZCDZ.TabIndex = 91;
			this.labelZCDZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label34.Location = new System.Drawing.Point(4, 300);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(133, 17);
			this.label34.TabIndex = 90;
			this.label34.Text = "经营地址";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label35.Location = new System.Drawing.Point(4, 282);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(133, 17);
			this.label35.TabIndex = 89;
			this.label35.Text = "注册地址";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.labelFRXM.BackColor = System.Drawing.SystemColors.Control ;
			this.labelFRXM.Location = new System.Drawing.Point(152, 264);
			this.labelFRXM.Name = "labelFRXM";
			this.labelFRXM.Size = new System.Drawing.Size(256, 17);
			this.labelFRXM.TabIndex = 88;
			this.labelFRXM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label41.Location = new System.Drawing.Point(4, 264);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(133, 17);
			this.label41.TabIndex = 87;
			this.label41.Text = "法定代表人姓名";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.labelZZSQYLBDM.BackColor = System.Drawing.SystemColors.Control ;
			this.labelZZSQYLBDM.Location = new System.Drawing.Point(152, 238);
			this.labelZZSQYLBDM.Name = "labelZZSQYLBDM";
			this.labelZZSQYLBDM.Size = new System.Drawing.Size(256, 17);
			this.labelZZSQYLBDM.TabIndex = 86;
			this.labelZZSQYLBDM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label14.Location = new System.Drawing.Point(4, 238);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(133, 17);
			this.label14.TabIndex = 85;
			this.label14.Text = "增值税企业类别";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label_NSRXX_GLJG.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_GLJG.Location = new System.Drawing.Point(152, 220);
			this.label_NSRXX_GLJG.Name = "label_NSRXX_GLJG";
			this.label_NSRXX_GLJG.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_GLJG.TabIndex = 84;
			this.label_NSRXX_GLJG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label38.Location = new System.Drawing.Point(4, 220);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(133, 17);
			this.label38.TabIndex = 82;
			this.label38.Text = "管理机关";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label_NSRXX_NSRJC.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_NSRJC.Location = new System.Drawing.Point(152, 55);
			this.label_NSRXX_NSRJC.Name = "label_NSRXX_NSRJC";
			this.label_NSRXX_NSRJC.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_NSRJC.TabIndex = 75;
			this.label_NSRXX_NSRJC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label_NSRXX_DLJNLZS.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_DLJNLZS.Location = new System.Drawing.Point(152, 194);
			this.label_NSRXX_DLJNLZS.Name = "label_NSRXX_DLJNLZS";
			this.label_NSRXX_DLJNLZS.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_DLJNLZS.TabIndex = 74;
			this.label_NSRXX_DLJNLZS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label_NSRXX_LSGX.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_LSGX.Location = new System.Drawing.Point(152, 176);
			this.label_NSRXX_LSGX.Name = "label_NSRXX_LSGX";
			this.label_NSRXX_LSGX.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_LSGX.TabIndex = 72;
			this.label_NSRXX_LSGX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label_NSRXX_DJZT.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_DJZT.Location = new System.Drawing.Point(152, 158);
			this.label_NSRXX_DJZT.Name = "label_NSRXX_DJZT";
			this.label_NSRXX_DJZT.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_DJZT.TabIndex = 71;
			this.label_NSRXX_DJZT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label_NSRXX_DJLX.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_DJLX.Location = new System.Drawing.Point(152, 133);
			this.label_NSRXX_DJLX.Name = "label_NSRXX_DJLX";
			this.label_NSRXX_DJLX.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_DJLX.TabIndex = 70;
			this.label_NSRXX_DJLX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label_NSRXX_ZZSNSLX.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_ZZSNSLX.Location = new System.Drawing.Point(152, 115);
			this.label_NSRXX_ZZSNSLX.Name = "label_NSRXX_ZZSNSLX";
			this.label_NSRXX_ZZSNSLX.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_ZZSNSLX.TabIndex = 64;
			this.label_NSRXX_ZZSNSLX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label_NSRXX_GMJJHY.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_GMJJHY.Location = new System.Drawing.Point(152, 97);
			this.label_NSRXX_GMJJHY.Name = "label_NSRXX_GMJJHY";
			this.label_NSRXX_GMJJHY.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_GMJJHY.TabIndex = 63;
			this.label_NSRXX_GMJJHY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label_NSRXX_ZCLX.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_ZCLX.Location = new System.Drawing.Point(152, 79);
			this.label_NSRXX_ZCLX.Name = "label_NSRXX_ZCLX";
			this.label_NSRXX_ZCLX.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_ZCLX.TabIndex = 62;
			this.label_NSRXX_ZCLX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label_NSRXX_NSRMC.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_NSRMC.Location = new System.Drawing.Point(152, 19);
			this.label_NSRXX_NSRMC.Name = "label_NSRXX_NSRMC";
			this.label_NSRXX_NSRMC.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_NSRMC.TabIndex = 61;
			this.label_NSRXX_NSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label_NSRXX_NSRSBM.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_NSRSBM.Location = new System.Drawing.Point(152, 37);
			this.label_NSRXX_NSRSBM.Name = "label_NSRXX_NSRSBM";
			this.label_NSRXX_NSRSBM.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_NSRSBM.TabIndex = 60;
			this.label_NSRXX_NSRSBM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label_NSRXX_NSRDM.BackColor = System.Drawing.SystemColors.Control ;
			this.label_NSRXX_NSRDM.Location = new System.Drawing.Point(152, 1);
			this.label_NSRXX_NSRDM.Name = "label_NSRXX_NSRDM";
			this.label_NSRXX_NSRDM.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_NSRDM.TabIndex = 59;
			this.label_NSRXX_NSRDM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.label23.BackColor = System.Drawing.Color.White ;
			this.label23.Location = new System.Drawing.Point(4, 55);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(133, 17);
			this.label23.TabIndex = 56;
			this.label23.Text = "纳税人简称";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label24.Location = new System.Drawing.Point(4, 194);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(133, 17);
			this.label24.TabIndex = 55;
			this.label24.Text = "独立缴纳流转税标志";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label19.Location = new System.Drawing.Point(4, 176);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(133, 17);
			this.label19.TabIndex = 53;
			this.label19.Text = "隶属关系";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label20.Location = new System.Drawing.Point(4, 158);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(133, 17);
			this.label20.TabIndex = 52;
			this.label20.Text = "登记状态";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label21.Location = new System.Drawing.Point(4, 133);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(133, 17);
			this.label21.TabIndex = 51;
			this.label21.Text = "登记类型";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label18.Location = new System.Drawing.Point(4, 115);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(133, 17);
			this.label18.TabIndex = 45;
			this.label18.Text = "增值税纳税类型";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label13.Location = new System.Drawing.Point(4, 97);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(133, 17);
			this.label13.TabIndex = 44;
			this.label13.Text = "国民经济行业";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label12.Location = new System.Drawing.Point(4, 79);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(133, 17);
			this.label12.TabIndex = 43;
			this.label12.Text = "注册类型";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label11.Location = new System.Drawing.Point(4, 19);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(133, 17);
			this.label11.TabIndex = 42;
			this.label11.Text = "纳税人名称";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label10.Location = new System.Drawing.Point(4, 37);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(133, 17);
			this.label10.TabIndex = 41;
			this.label10.Text = "纳税人识别码";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.label9.Location = new System.Drawing.Point(4, 1);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(133, 17);
			this.label9.TabIndex = 40;
			this.label9.Text = "纳税人代码";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.BackColor = System.Drawing.Color.White ;
			this.Controls.Add (this.groupBox3);
			this.DockPadding.All = 4;
			this.Name = "UserControlNSRXX";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		protected override void OnLoad( System.EventArgs e )
		{

			// Each value label takes its DJ_NSRXX07 field, and a null field is turned into an
			// empty string, so that row shows blank.
			label_NSRXX_NSRMC.Text = (Account.DJ_NSRXX07.NSRMC == null) ? "" : Account.DJ_NSRXX07.NSRMC;

			label_NSRXX_NSRSBM.Text = (Account.DJ_NSRXX07.NSRSBM == null) ? "" : Account.DJ_NSRXX07.NSRSBM;

			label_NSRXX_NSRDM.Text = (Account.DJ_NSRXX07.NSRNM == null) ? "" : Account.DJ_NSRXX07.NSRNM;

			label_NSRXX_ZZSNSLX.Text = (Account.DJ_NSRXX07.ZZSNSLXDM_MC == null) ? "" : Account.DJ_NSRXX07.ZZSNSLXDM_MC;

			label_NSRXX_GMJJHY.Text = (Account.DJ_NSRXX07.GMJJHYDM_MC == null) ? "" : Account.DJ_NSRXX07.GMJJHYDM_MC;

			label_NSRXX_ZCLX.Text = (Account.DJ_NSRXX07.ZCLXDM_MC == null) ? "" : Account.DJ_NSRXX07.ZCLXDM_MC;

			label_NSRXX_NSRJC.Text = (Account.DJ_NSRXX07.NSRJC == null) ? "" : Account.DJ_NSRXX07.NSRJC;

			label_NSRXX_DJLX.Text = (Account.DJ_NSRXX07.DJLXDM_MC == null) ? "" : Account.DJ_NSRXX07.DJLXDM_MC;

			label_NSRXX_DJZT.Text =  (Account.DJ_NSRXX07.DJZTDM_MC == null) ? "" : Account.DJ_NSRXX07.DJZTDM_MC;

			label_NSRXX_LSGX.Text = (Account.DJ_NSRXX07.LSGXDM_MC == null) ? "" : Account.DJ_NSRXX07.LSGXDM_MC;

			// This row shows the flag field itself, while most other rows show a field ending in
			// _MC.
			label_NSRXX_DLJNLZS.Text = (Account.DJ_NSRXX07.DLJNLZSBZ  == null) ? "" : Account.DJ_NSRXX07.DLJNLZSBZ;

			label_NSRXX_GLJG.Text = (Account.DJ_NSRXX07.GLJGDM_MC == null) ? "" : Account.DJ_NSRXX07.GLJGDM_MC;

			labelZZSQYLBDM.Text = (Account.DJ_NSRXX07.ZZSQYLBDM_MC == null) ? "" : Account.DJ_NSRXX07.ZZSQYLBDM_MC;

			labelFRXM.Text = (Account.DJ_NSRXX07.FRXM == null) ? "" : Account.DJ_NSRXX07.FRXM;

			labelZCDZ.Text = (Account.DJ_NSRXX07.ZCDZ == null) ? "" : Account.DJ_NSRXX07.ZCDZ;

			labelJYDZ.Text = (Account.DJ_NSRXX07.JYDZ == null) ? "" : Account.DJ_NSRXX07.JYDZ;
		}
	}
}
