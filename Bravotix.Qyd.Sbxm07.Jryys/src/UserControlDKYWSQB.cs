/*
 * Shows and edits a loan-business tax return as a grid of 13 rows by 12 columns, where column 1 is
 * a fixed caption and columns 2 to 12 are EditBox cells built when the single shared instance is
 * constructed. LoadZenmetorControl copies one data row into the cells by reflecting on field names
 * such as "YSQBSR1" or "SL3". editBox_Validated then cascades each edit through the derived
 * columns, and CalculateSum writes the sum of rows 1 to 7 into total row 13. Save rebuilds the
 * data row from the cells. The suspendCalculateSum and ZenmetorControlLoaded flags stop loading
 * from re-summing or raising change events. Printing goes through a DevExpress PrintingSystem that
 * calls back into CreateArea to draw the panel scaled to the page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Jryys;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Sbxm07.Jryys
{
	using Jryys = Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys;
	using TypeHead = Bravotix.Qyd.Data.Zenmetor.Jryys.TypeHead;
	/// <summary>
	/// UserControlDKYWSQB 的摘要说明。
	/// </summary>
	public class UserControlDKYWSQB : UserControlSBXMBase, IPrintable
	{
		#region 控件数组
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelTBRQ;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label labelNSRSBH;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelSSRQ;
		private System.Windows.Forms.Label labelNSRMC;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label label79;
		private System.Windows.Forms.Label label78;
		private System.Windows.Forms.Label label77;
		private System.Windows.Forms.Label label76;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Label labelCASignTitle;
		private System.Windows.Forms.Label labelC1;
		private System.Windows.Forms.Label labelR1;
		private System.Windows.Forms.Label labelC8;
		private System.Windows.Forms.Label labelC6;
		private System.Windows.Forms.Label labelC7;
		private System.Windows.Forms.Label labelC5;
		private System.Windows.Forms.Label labelC4;
		private System.Windows.Forms.Label labelC3;
		private System.Windows.Forms.Label labelC2;
		private System.Windows.Forms.Label labelC12;
		private System.Windows.Forms.Label labelC10;
		private System.Windows.Forms.Label labelC11;
		private System.Windows.Forms.Label labelC9;
        #endregion

		#region 字段
		/// <summary>
		/// Disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 行列长度
		/// </summary>
		private const int rowsLength = 13, columnLength = 12;

		/// <summary>
		/// 只读列（行列均为1作为非标格对齐值起始）
		/// </summary>
		private int[] readOnlyColumns = { 4, 7, 9, 10, 12};

		/// <summary>
		/// 文本框数组 -- 按行列排列
		/// </summary>
		private EditBox[] editBoxs = new EditBox[rowsLength * (columnLength-1)];
		/// <summary>
		/// 暂停统计标志
		/// </summary>
		private bool suspendCalculateSum = false;
		/// <summary>
		/// 字段名集合（与实体字段名对应）
		/// </summary>
		private string[] fieldNames
			= { "YSQBSR", "YSJCXME", "YSYYE", "MSQBSR", "MSJCXME", "MSYYE",
				  "SL","YNSE", "MJSE", "YINSE", "YBTSE" };
		/// <summary>
		/// 当前文本框
		/// </summary>
		private EditBox currentEditBox = null;
		#endregion

		#region 构造函数和系统重载函数
		/// <summary>
		/// The designer labels must exist before CreateTextBoxes runs, because every box takes its
		/// position and size from them.
		/// </summary>
		private UserControlDKYWSQB()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			CreateTextBoxes();
		}

		/// <summary>
		/// Holds the one shared control, so cell values, zspmdm and currentEditBox carry over
		/// between uses until the next load.
		/// </summary>
		private static UserControlDKYWSQB instance = null;		
		/// <summary>
		/// Creates the control on first access and returns the same object on every later call.
		/// </summary>
		public static UserControlDKYWSQB Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlDKYWSQB();
				return instance;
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
		#endregion

		#region 设计器生成的代码
		/// <summary>
		/// Lays out the header and the captions. The numbered column row labelC1 to labelC12 sits
		/// at y 167, and the row captions run from labelR1 at y 188 down in steps of 21, so row 13
		/// lands at 188 + 12 × 21 = 440. CreateTextBoxes copies these positions, so moving a
		/// caption label moves its cells.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTBRQ = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.labelNSRSBH = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSSRQ = new System.Windows.Forms.Label();
            this.labelNSRMC = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.labelC12 = new System.Windows.Forms.Label();
            this.labelC10 = new System.Windows.Forms.Label();
            this.labelC11 = new System.Windows.Forms.Label();
            this.labelC9 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.labelC8 = new System.Windows.Forms.Label();
            this.labelC6 = new System.Windows.Forms.Label();
            this.labelC7 = new System.Windows.Forms.Label();
            this.labelC5 = new System.Windows.Forms.Label();
            this.labelC4 = new System.Windows.Forms.Label();
            this.labelC3 = new System.Windows.Forms.Label();
            this.labelC2 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.labelC1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelR1 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.label62);
            this.panelContent.Controls.Add(this.label63);
            this.panelContent.Controls.Add(this.label24);
            this.panelContent.Controls.Add(this.label23);
            this.panelContent.Controls.Add(this.label22);
            this.panelContent.Controls.Add(this.label19);
            this.panelContent.Controls.Add(this.label17);
            this.panelContent.Controls.Add(this.label15);
            this.panelContent.Controls.Add(this.label14);
            this.panelContent.Controls.Add(this.label13);
            this.panelContent.Controls.Add(this.label12);
            this.panelContent.Controls.Add(this.label11);
            this.panelContent.Controls.Add(this.labelR1);
            this.panelContent.Controls.Add(this.label61);
            this.panelContent.Controls.Add(this.label60);
            this.panelContent.Controls.Add(this.label59);
            this.panelContent.Controls.Add(this.label58);
            this.panelContent.Controls.Add(this.label57);
            this.panelContent.Controls.Add(this.label56);
            this.panelContent.Controls.Add(this.label55);
            this.panelContent.Controls.Add(this.label54);
            this.panelContent.Controls.Add(this.label53);
            this.panelContent.Controls.Add(this.label52);
            this.panelContent.Controls.Add(this.label51);
            this.panelContent.Controls.Add(this.label50);
            this.panelContent.Controls.Add(this.labelC12);
            this.panelContent.Controls.Add(this.labelC10);
            this.panelContent.Controls.Add(this.labelC11);
            this.panelContent.Controls.Add(this.labelC9);
            this.panelContent.Controls.Add(this.label79);
            this.panelContent.Controls.Add(this.label78);
            this.panelContent.Controls.Add(this.label77);
            this.panelContent.Controls.Add(this.label76);
            this.panelContent.Controls.Add(this.label75);
            this.panelContent.Controls.Add(this.labelC8);
            this.panelContent.Controls.Add(this.labelC6);
            this.panelContent.Controls.Add(this.labelC7);
            this.panelContent.Controls.Add(this.labelC5);
            this.panelContent.Controls.Add(this.labelC4);
            this.panelContent.Controls.Add(this.labelC3);
            this.panelContent.Controls.Add(this.labelC2);
            this.panelContent.Controls.Add(this.label32);
            this.panelContent.Controls.Add(this.label31);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.label28);
            this.panelContent.Controls.Add(this.label27);
            this.panelContent.Controls.Add(this.label26);
            this.panelContent.Controls.Add(this.label25);
            this.panelContent.Controls.Add(this.labelC1);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.labelSSRQ);
            this.panelContent.Controls.Add(this.labelNSRMC);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.labelTBRQ);
            this.panelContent.Controls.Add(this.label29);
            this.panelContent.Controls.Add(this.labelNSRSBH);
            this.panelContent.Controls.Add(this.label3);
            this.panelContent.Controls.Add(this.labelTitle);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1296, 550);
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(1296, 48);
            this.labelTitle.TabIndex = 130;
            this.labelTitle.Text = "贷款业务申报表";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(1117, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 16);
            this.label2.TabIndex = 146;
            this.label2.Text = "金额单位：元（列至角分）";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTBRQ
            // 
            this.labelTBRQ.ForeColor = System.Drawing.Color.Navy;
            this.labelTBRQ.Location = new System.Drawing.Point(416, 56);
            this.labelTBRQ.Name = "labelTBRQ";
            this.labelTBRQ.Size = new System.Drawing.Size(136, 16);
            this.labelTBRQ.TabIndex = 145;
            this.labelTBRQ.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(344, 56);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(72, 16);
            this.label29.TabIndex = 144;
            this.label29.Text = "填表日期：";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNSRSBH
            // 
            this.labelNSRSBH.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelNSRSBH.Location = new System.Drawing.Point(104, 56);
            this.labelNSRSBH.Name = "labelNSRSBH";
            this.labelNSRSBH.Size = new System.Drawing.Size(144, 16);
            this.labelNSRSBH.TabIndex = 143;
            this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 16);
            this.label3.TabIndex = 142;
            this.label3.Text = "纳税人识别号：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSSRQ
            // 
            this.labelSSRQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSSRQ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSSRQ.Location = new System.Drawing.Point(857, 83);
            this.labelSSRQ.Name = "labelSSRQ";
            this.labelSSRQ.Size = new System.Drawing.Size(420, 21);
            this.labelSSRQ.TabIndex = 150;
            this.labelSSRQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNSRMC
            // 
            this.labelNSRMC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelNSRMC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNSRMC.Location = new System.Drawing.Point(112, 83);
            this.labelNSRMC.Name = "labelNSRMC";
            this.labelNSRMC.Size = new System.Drawing.Size(745, 21);
            this.labelNSRMC.TabIndex = 148;
            this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(8, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 21);
            this.label4.TabIndex = 147;
            this.label4.Text = "纳税人名称：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(824, 120);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(32, 16);
            this.label61.TabIndex = 1141;
            this.label61.Text = "税率";
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(824, 144);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(24, 15);
            this.label60.TabIndex = 1140;
            this.label60.Text = "(%)";
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(1224, 150);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(16, 16);
            this.label59.TabIndex = 1139;
            this.label59.Text = "额";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(1192, 134);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(72, 16);
            this.label58.TabIndex = 1138;
            this.label58.Text = "应补(退)税";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(664, 150);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(32, 16);
            this.label57.TabIndex = 1137;
            this.label57.Text = "目额";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(648, 134);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(66, 16);
            this.label56.TabIndex = 1136;
            this.label56.Text = "免税减除项";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(568, 150);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(21, 16);
            this.label55.TabIndex = 1135;
            this.label55.Text = "入";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(544, 134);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(69, 16);
            this.label54.TabIndex = 1134;
            this.label54.Text = "免税全部收";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(360, 150);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(32, 16);
            this.label53.TabIndex = 1133;
            this.label53.Text = "目额";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(344, 134);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(69, 16);
            this.label52.TabIndex = 1132;
            this.label52.Text = "应税减除项";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(248, 150);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(32, 16);
            this.label51.TabIndex = 1131;
            this.label51.Text = "收入";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(232, 134);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(56, 16);
            this.label50.TabIndex = 1130;
            this.label50.Text = "应税全部";
            // 
            // labelC12
            // 
            this.labelC12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC12.Location = new System.Drawing.Point(1172, 167);
            this.labelC12.Name = "labelC12";
            this.labelC12.Size = new System.Drawing.Size(105, 21);
            this.labelC12.TabIndex = 1129;
            this.labelC12.Text = "12=9-11";
            this.labelC12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC10
            // 
            this.labelC10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC10.Location = new System.Drawing.Point(962, 167);
            this.labelC10.Name = "labelC10";
            this.labelC10.Size = new System.Drawing.Size(105, 21);
            this.labelC10.TabIndex = 1128;
            this.labelC10.Text = "10=7×8";
            this.labelC10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC11
            // 
            this.labelC11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC11.Location = new System.Drawing.Point(1067, 167);
            this.labelC11.Name = "labelC11";
            this.labelC11.Size = new System.Drawing.Size(105, 21);
            this.labelC11.TabIndex = 1127;
            this.labelC11.Text = "11";
            this.labelC11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC9
            // 
            this.labelC9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC9.Location = new System.Drawing.Point(857, 167);
            this.labelC9.Name = "labelC9";
            this.labelC9.Size = new System.Drawing.Size(105, 21);
            this.labelC9.TabIndex = 1126;
            this.labelC9.Text = "9=4×8";
            this.labelC9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label79
            // 
            this.label79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label79.Location = new System.Drawing.Point(857, 104);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(420, 21);
            this.label79.TabIndex = 1125;
            this.label79.Text = "本      期";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label78
            // 
            this.label78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label78.Location = new System.Drawing.Point(1172, 125);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(105, 42);
            this.label78.TabIndex = 1124;
            this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label77
            // 
            this.label77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label77.Location = new System.Drawing.Point(1067, 125);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(105, 42);
            this.label77.TabIndex = 1123;
            this.label77.Text = "已纳税额";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label76
            // 
            this.label76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label76.Location = new System.Drawing.Point(962, 125);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(105, 42);
            this.label76.TabIndex = 1122;
            this.label76.Text = "免(减)税额";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label75.Location = new System.Drawing.Point(857, 125);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(105, 42);
            this.label75.TabIndex = 1121;
            this.label75.Text = "应纳税额";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC8
            // 
            this.labelC8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC8.Location = new System.Drawing.Point(817, 167);
            this.labelC8.Name = "labelC8";
            this.labelC8.Size = new System.Drawing.Size(40, 21);
            this.labelC8.TabIndex = 1120;
            this.labelC8.Text = "8";
            this.labelC8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC6
            // 
            this.labelC6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC6.Location = new System.Drawing.Point(624, 167);
            this.labelC6.Name = "labelC6";
            this.labelC6.Size = new System.Drawing.Size(98, 21);
            this.labelC6.TabIndex = 1119;
            this.labelC6.Text = "6";
            this.labelC6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC7
            // 
            this.labelC7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC7.Location = new System.Drawing.Point(722, 167);
            this.labelC7.Name = "labelC7";
            this.labelC7.Size = new System.Drawing.Size(95, 21);
            this.labelC7.TabIndex = 1118;
            this.labelC7.Text = "7=5-6";
            this.labelC7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC5
            // 
            this.labelC5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC5.Location = new System.Drawing.Point(524, 167);
            this.labelC5.Name = "labelC5";
            this.labelC5.Size = new System.Drawing.Size(100, 21);
            this.labelC5.TabIndex = 1117;
            this.labelC5.Text = "5";
            this.labelC5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC4
            // 
            this.labelC4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC4.Location = new System.Drawing.Point(419, 167);
            this.labelC4.Name = "labelC4";
            this.labelC4.Size = new System.Drawing.Size(105, 21);
            this.labelC4.TabIndex = 1116;
            this.labelC4.Text = "4=2-3";
            this.labelC4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC3
            // 
            this.labelC3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC3.Location = new System.Drawing.Point(314, 167);
            this.labelC3.Name = "labelC3";
            this.labelC3.Size = new System.Drawing.Size(105, 21);
            this.labelC3.TabIndex = 1115;
            this.labelC3.Text = "3";
            this.labelC3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC2
            // 
            this.labelC2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC2.Location = new System.Drawing.Point(209, 167);
            this.labelC2.Name = "labelC2";
            this.labelC2.Size = new System.Drawing.Size(105, 21);
            this.labelC2.TabIndex = 1114;
            this.labelC2.Text = "2";
            this.labelC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Location = new System.Drawing.Point(817, 104);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(40, 63);
            this.label32.TabIndex = 1113;
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.Location = new System.Drawing.Point(624, 125);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(98, 42);
            this.label31.TabIndex = 1112;
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(722, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 42);
            this.label1.TabIndex = 1111;
            this.label1.Text = "免税营业额";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(524, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 42);
            this.label5.TabIndex = 1110;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label28.Location = new System.Drawing.Point(419, 125);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(105, 42);
            this.label28.TabIndex = 1109;
            this.label28.Text = "应税营业额";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Location = new System.Drawing.Point(314, 125);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(105, 42);
            this.label27.TabIndex = 1108;
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Location = new System.Drawing.Point(209, 125);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(105, 42);
            this.label26.TabIndex = 1107;
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Location = new System.Drawing.Point(209, 104);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(608, 21);
            this.label25.TabIndex = 1106;
            this.label25.Text = "营    业    额";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelC1
            // 
            this.labelC1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelC1.Location = new System.Drawing.Point(8, 167);
            this.labelC1.Name = "labelC1";
            this.labelC1.Size = new System.Drawing.Size(201, 21);
            this.labelC1.TabIndex = 1105;
            this.labelC1.Text = "1";
            this.labelC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(8, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(201, 63);
            this.label6.TabIndex = 1104;
            this.label6.Text = "经营项目";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label62
            // 
            this.label62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label62.Location = new System.Drawing.Point(8, 377);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(201, 21);
            this.label62.TabIndex = 2107;
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label63
            // 
            this.label63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label63.Location = new System.Drawing.Point(8, 398);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(201, 21);
            this.label63.TabIndex = 2106;
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Location = new System.Drawing.Point(8, 419);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(201, 21);
            this.label24.TabIndex = 2105;
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Location = new System.Drawing.Point(8, 356);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(201, 21);
            this.label23.TabIndex = 2104;
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Location = new System.Drawing.Point(8, 335);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(201, 21);
            this.label22.TabIndex = 2103;
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Location = new System.Drawing.Point(8, 314);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(201, 21);
            this.label19.TabIndex = 2100;
            this.label19.Text = " 县及县以下地区的农村商业银行";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Location = new System.Drawing.Point(8, 440);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(201, 21);
            this.label17.TabIndex = 2098;
            this.label17.Text = " 贷款业务合计";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Location = new System.Drawing.Point(8, 230);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(201, 21);
            this.label15.TabIndex = 2096;
            this.label15.Text = " 村镇银行";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Location = new System.Drawing.Point(8, 272);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(201, 21);
            this.label14.TabIndex = 2095;
            this.label14.Text = " 银行全资贷款公司";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Location = new System.Drawing.Point(8, 251);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(201, 21);
            this.label13.TabIndex = 2094;
            this.label13.Text = " 农村资金互助社";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(8, 293);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(201, 21);
            this.label12.TabIndex = 2093;
            this.label12.Text = " 县及县以下地区的农村合作银行";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(8, 209);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(201, 21);
            this.label11.TabIndex = 2092;
            this.label11.Text = " 农村信用社";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR1
            // 
            this.labelR1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelR1.Location = new System.Drawing.Point(8, 188);
            this.labelR1.Name = "labelR1";
            this.labelR1.Size = new System.Drawing.Size(201, 21);
            this.labelR1.TabIndex = 2091;
            this.labelR1.Text = " 一般贷款";
            this.labelR1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(208, 488);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(1068, 48);
            this.labelCASignContent.TabIndex = 2109;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(8, 488);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(201, 48);
            this.labelCASignTitle.TabIndex = 2108;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserControlDKYWSQB
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlDKYWSQB";
            this.Size = new System.Drawing.Size(1320, 576);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Finds the caption label above column col by its field name, matching case-insensitively.
        /// A field that is not a Label yields null.
        /// </summary>
        public System.Windows.Forms.Label GetColLabel(int col)
        {
            // The column header labels are found by name, "labelC" plus the number, so
            // CreateTextBoxes needs labelC2 through labelC12 to exist and to be created before
            // this call.
            Label tb = this.GetType().InvokeMember(
                "labelC" + col.ToString(),
                System.Reflection.BindingFlags.IgnoreCase |
                System.Reflection.BindingFlags.Public |
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.GetField,
                null, this, null) as Label;
            return tb;
        }
        /// <summary>
        /// 按行列访问文本框
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private EditBox EditBox(int row, int col)
        {
            // The array holds columns 2..columnLength only, with columnLength-1 = 11 slots per
            // row. For example, row 2, column 4 maps to (2-1)*11 + 4-2 = 13. Column 1 is the label
            // column and has no box.
            return editBoxs[(row - 1) * (columnLength - 1) + col - 2];
        }
        #region Create Textboxes
        /// <summary>
        /// Builds all 143 cells. The loop runs column-first, but each cell is stored row-major at
        /// the same index that EditBox(row, col) computes.
        /// </summary>
        private void CreateTextBoxes()
		{
            
            for (int col = 2; col <= columnLength; col++)
			{
				// This caption supplies the x position and width for every cell in the column.
				Label lbl = this.GetColLabel(col);
				for (int row=1; row <= rowsLength; row++)
				{
					EditBox tb = new EditBox();
					tb.AutoSize = false;
					tb.BorderStyle = BorderStyle.FixedSingle;
					tb.Anchor = AnchorStyles.Top | AnchorStyles.Left;
					// The name encodes the cell's row and column, for example textBoxR3C9.
					// editBox_Validated parses it back to find the cell.
					tb.Name = "textBoxR" + row.ToString() + "C" + col.ToString();
					tb.Left = lbl.Left;
                    // Each box sits directly under the column-number header row, one label height
                    // per row.
                    tb.Top = this.labelC1.Bottom + (row - 1) *labelR1.Height;
					tb.Width = lbl.Width;
                    tb.Height = this.labelR1.Height;
					// The tab order follows the same row-major order as the editBoxs index, plus
					// an offset.
					tb.TabIndex = (row-1)*(columnLength-1) + col;
					// Rows after 7 and the derived columns start out read-only. LoadZenmetorControl
					// recomputes ReadOnly per row, but only boxes that were editable here get the
					// Validated and Enter handlers.
					if (row > 7 || col == 4 || col == 7 || col == 8 || col == 9 || col == 10 || col == columnLength)
						tb.ReadOnly = true;
					if (!tb.ReadOnly)
					{
						tb.Validated += new EventHandler(editBox_Validated);
						tb.Enter += new EventHandler(editBox_Enter);
					}
					editBoxs[(row-1)*(columnLength-1) + (col - 2)] = tb;
					// The boxes go into the same content panel that CreateArea prints.
					this.PanelContent.Controls.Add(tb);
				}
			}
		}
		#endregion

		#region 文件-打印设置，打印与预览
		/// <summary>
		/// Loads page settings saved under this type's name in the account directory. Creating the
		/// document makes the link call back into CreateArea to draw the panel, and then the
		/// preview opens as a modal dialog owned by this control.
		/// </summary>
		public void PrintPreview()
		{
			PrintingSystem printingSystem = new PrintingSystem();
			string folderName = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup fsbbps = new FormZenmetorPageSetup(
				this.GetType().Name,
				folderName);
			fsbbps.ZenmetorPageSetup(ref printingSystem);
			// When no saved page setup exists, the default is landscape with margins of 1, because
			// the panel is 1296 pixels wide.
			if(!fsbbps.ExistConfig)
			{
				printingSystem.PageSettings.LeftMargin =
					printingSystem.PageSettings.RightMargin = 1;
				printingSystem.PageSettings.Landscape = true;
			}
            BasicFun.ToolBarHintToChinese(printingSystem);
            Bravotix.Qyd.Print.ZenmetorPrintLink link = new Bravotix.Qyd.Print.ZenmetorPrintLink(printingSystem);
            printingSystem.Links.Add(link);
            link.Component = this;
            link.CreateDocument(printingSystem);
            // The preview toolbar's customize button is hidden before the dialog opens.
            printingSystem.PreviewForm.PrintPreviewBar.btnCustomize.Visible = false;
            printingSystem.PreviewForm.ShowDialog(this);
		}

		/// <summary>
		/// Builds the same document as PrintPreview with the same page defaults, but opens the
		/// print dialog instead of a preview.
		/// </summary>
		public void Print()
		{
			PrintingSystem printingSystem = new PrintingSystem();
			string folderName = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup fsbbps = new FormZenmetorPageSetup(
				this.GetType().Name,
				folderName);
			fsbbps.ZenmetorPageSetup(ref printingSystem);
			if(!fsbbps.ExistConfig)
			{
				printingSystem.PageSettings.LeftMargin =
					printingSystem.PageSettings.RightMargin = 1;
				printingSystem.PageSettings.Landscape = true;
			}
            BasicFun.ToolBarHintToChinese(printingSystem);
            Bravotix.Qyd.Print.ZenmetorPrintLink link = new Bravotix.Qyd.Print.ZenmetorPrintLink(printingSystem);
            printingSystem.Links.Add(link);
            link.Component = this;
            link.CreateDocument(printingSystem);
			printingSystem.PrintDlg();
		}

		/// <summary>
		/// These IPrintable members are empty or report no property editor and no help. Only
		/// CreateArea adds content to the printout.
		/// </summary>
		public void RejectChanges()
		{
			
		}

		public void ShowHelp()
		{
			
		}

		public bool HasPropertyEditor()
		{
			return false;
		}

		public bool SupportsHelp()
		{
			return false;
		}

		public UserControl PropertyEditorControl
		{
			get
			{
				return null;
			}
		}

		public void AcceptChanges()
		{
			
		}

		public void Initialize(IPrintingSystem ps, ILink link)
		{
			
		}

		public void CreateArea(string areaName, IBrickGraphics graph)
		{
			// Only the "Detail" area is drawn. The panel is scaled separately in width and height
			// to fill the printable page, and the signature image is drawn on top.
			switch (areaName)
			{
				// For example, a client page 1100 wide stretches the 1296-wide panel by a factor
				// of about 0.85 horizontally.
				case "Detail":
					Bravotix.Qyd.Print.ZenmetorPrintLink.PrintControl(
						(graph as DevExpress.XtraPrinting.BrickGraphics),
						(graph as DevExpress.XtraPrinting.BrickGraphics).
						ClientPageSize.Width * 1.0f / this.panelContent.Width,
						(graph as DevExpress.XtraPrinting.BrickGraphics).
						ClientPageSize.Height * 1.0f / this.panelContent.Height,
						this.panelContent
						);
					// The signature image is drawn at a scale of 1, unlike the panel, which is
					// stretched.
					this.DrawCAImage(
						graph as DevExpress.XtraPrinting.BrickGraphics,
						1f);
					break;
			}
		}
		#endregion

		#region ValueAssign
		private void AssignValue(EditBox editBox, decimal decimalValue)
		{
			// Values are assigned only on change, which keeps the cascade and the totals from
			// firing needlessly.
			if (editBox.Value != decimalValue)
			{
				editBox.Value = decimalValue;
				editBox.IsModified = true;
				// Re-running validation on the assigned box cascades the recalculation. For
				// example, changing column 2 updates column 4, that update refreshes column 9, and
				// that in turn refreshes column 12. The equality check stops the chain once a
				// value no longer changes.
				editBox_Validated(editBox, null);
			}
		}
		#endregion

        /// <summary>
        /// Returns the column's cell in total row 13. CalculateSum keeps that cell equal to the sum
        /// of rows 1 to 7, except for column 8, which is never summed.
        /// </summary>
        public decimal GetSum(int column)
        {
            return EditBox(rowsLength, column).Value;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
            // When the message's WParam equals 13 (rowsLength), it is turned into a Tab so the key
            // moves to the next box. The comparison reuses the constant rather than a key code.
            if ((int)msg.WParam == rowsLength)
            {
                SendKeys.Send("{Tab}");
                return true;
            } 
            else
                return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// A fixed caption that matches the title label.
		/// </summary>
		public override string Title
		{
			get
			{
				return "贷款业务申报表";
			}
		}
        /// <summary>
        /// Scans the tax item table for the first entry that belongs to the current tax category
        /// NsrEnvironment.SBSZDM and has the given item code. It returns null when nothing matches.
        /// LoadZenmetorControl calls it with the codes 3111 to 3117.
        /// </summary>
        public DJ_SZPMRow GetSZPMRow(string szpmdm)
        {
            for (int i = 0; i < DJ_SZPM07.SZPM.Length; i++)
            {
                if (DJ_SZPM07.SZPM[i].ZSXMDM != NsrEnvironment.SBSZDM)
                    continue;
                if (DJ_SZPM07.SZPM[i].ZSPMDM == szpmdm)
                    return DJ_SZPM07.SZPM[i];
            }
            return null;
        }
		/// <summary>
		/// The first matching tax item code found during a web-server load. Save writes it into the
		/// data row's ZSPMDM field.
		/// </summary>
		private string zspmdm;
        public string ZSPMDM
        {
            get { return zspmdm; }
        }
		/// <summary>
		/// Resets state only. It marks the control as not loaded, so CalculateSum raises no change
		/// events, and it empties zspmdm, whose Length LoadZenmetorControl reads before filling it.
		/// </summary>
		public override void LoadZenmetorData()
		{
			ZenmetorControlLoaded = false;
			zspmdm = String.Empty;
		}
		/// <summary>
		/// Fills the grid from ZenmetorData, which is cast to Jryys. In the web-server folder it
		/// refreshes the header and the rates from current taxpayer and tax item data, then
		/// rebuilds the totals. In other folders it shows the stored values, including the stored
		/// totals, so Head and Body must already be present.
		/// </summary>
		public override void LoadZenmetorControl()
		{
            base.LoadZenmetorControl();
            currentEditBox = null;
			Jryys theZenmetorData = ZenmetorData as Jryys;
			if (NsrEnvironment.CurFolder == FolderType.WebServer)
			{
				//取新的表头数据
				if (theZenmetorData.Head == null)
					theZenmetorData.Head = new TypeHead();
				theZenmetorData.Head.NSRMC = NsrBasicInfor.Nsrmc;
				theZenmetorData.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
				theZenmetorData.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
				if (theZenmetorData.Body == null)
					theZenmetorData.Body = new TypeBody();
				if (theZenmetorData.Body.Datadkmx == null)
				{
					theZenmetorData.Body.Datadkmx = new DataDKMX();
					// A missing detail block is replaced by one empty data row, which the rate
					// loop below fills.
					theZenmetorData.Body.Datadkmx.DataRows = new FB019Row[1];
					theZenmetorData.Body.Datadkmx.DataRows[0] = new FB019Row();
				}
				// Rows 1 to 7 take their rate and tax item code from the item whose code is "311"
				// plus the row number. When no item matches, the rate is "0" and the code is
				// empty, which leaves that row read-only. zspmdm keeps the first matching code for
				// the data row header.
				for (int i = 1; i <= 7; i++)
				{
					DJ_SZPMRow szpmRow = GetSZPMRow("311" + i.ToString());
					if (zspmdm.Length == 0 && szpmRow != null)
						zspmdm = szpmRow.ZSPMDM;
					// GetFieldName(i, 8) yields "SL" plus the row number, so this step writes the
					// rate string into SL1 to SL7.
					theZenmetorData.Body.Datadkmx.DataRows[0].GetType().InvokeMember(
						GetFieldName(i, 8),
						System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.Instance |
						System.Reflection.BindingFlags.SetField,
						null,
						theZenmetorData.Body.Datadkmx.DataRows[0],
						new object[] { szpmRow == null ? "0" : szpmRow.SL }
						);
					theZenmetorData.Body.Datadkmx.DataRows[0].GetType().InvokeMember(
						"ZSPMDM" + i.ToString(),
						System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.Instance |
						System.Reflection.BindingFlags.SetField,
						null,
						theZenmetorData.Body.Datadkmx.DataRows[0],
						new object[] { szpmRow == null ? string.Empty : szpmRow.ZSPMDM }
						);
				}
			}
			this.labelNSRMC.Text = theZenmetorData.Head.NSRMC;
			this.labelNSRSBH.Text = theZenmetorData.Head.NSRSBH;
			// The period text comes from the base class's SSQS and SSQZ dates.
			this.labelSSRQ.Text = "税款所属时间：自 " + this.SSQS.ToString("yyyy 年 M 月 d 日") + " 至 "
				+ this.SSQZ.ToString("yyyy 年 M 月 d 日");
			// SBRQ must hold at least 8 characters in yyyyMMdd form, or parsing throws.
			this.labelTBRQ.Text = System.DateTime.ParseExact(
				theZenmetorData.Head.SBRQ.Substring(0, 8),
				"yyyyMMdd",
				null).ToString("yyyy 年 M 月 d 日");

			// Totals are suspended while boxes are filled so that each validation does not re-sum
			// partial data and raise change events mid-load. The WebServer branch below then sums
			// every column once.
			suspendCalculateSum = true;
			for (int i = 1; i<= rowsLength; i++)
			{
				// Rows 8 to 12 are skipped because they have no entity fields; only rows 1 to 7
				// and the total row 13 are loaded and saved. On the web server the total is not
				// read from the data, since CalculateSum rebuilds it below.
				if (
					(i > 7 && i < rowsLength) ||
					(NsrEnvironment.CurFolder == FolderType.WebServer && i == rowsLength)
					)
					continue;

				// value is the row's stored rate, read from its SL field. It decides both whether
				// the row is editable and whether it is blanked. Rates are stored as fractions and
				// shown as percentages: a stored 0.05 appears as 5, and Save divides by 100 again.
				decimal value = StaticLib.ToDecimal(theZenmetorData.Body.Datadkmx.DataRows[0].GetType().InvokeMember(
					GetFieldName(i, 8),
					System.Reflection.BindingFlags.Public |
					System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.GetField,
					null,
					theZenmetorData.Body.Datadkmx.DataRows[0],
					null
					) as string);

				for (int j = 2; j <= columnLength; j++)
				{
					EditBox editBox = editBoxs[(i - 1)*(columnLength - 1) + (j - 2)];
					// A cell is editable only outside the Normal folder, on a row whose rate is
					// non-zero, and outside the derived columns 4, 7, 9, 10 and 12. The last
					// column is always read-only.
					editBox.ReadOnly = !(NsrEnvironment.CurFolder != FolderType.Normal &&
						value != 0 &&
						j != 4 && j != 7 && j != 8 && j != 9 && j != 10) ||
						j == columnLength;
					// The rate cell keeps the row's tax item code in Tag, so Save can write it
					// back without another lookup.
					if (j == 8)
						editBox.Tag = theZenmetorData.Body.Datadkmx.DataRows[0].GetType().InvokeMember(
							"ZSPMDM" + i.ToString(),
							System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.Instance |
							System.Reflection.BindingFlags.GetField,
							null,
							theZenmetorData.Body.Datadkmx.DataRows[0],
							null);
					// A row with a zero rate is blanked to 0 on every column, so income cannot be
					// entered or kept for a line that carries no tax item.
					if ((value == 0 && i < rowsLength)||
						theZenmetorData.Body.Datadkmx == null)
						editBox.Value = 0;
                    else if (j == 8)
                        editBox.Value = value * 100;
                    else
                        editBox.Value = StaticLib.ToDecimal(theZenmetorData.Body.Datadkmx.DataRows[0].GetType().InvokeMember(
						GetFieldName(i, j),
						System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.Instance |
						System.Reflection.BindingFlags.GetField,
						null,
						theZenmetorData.Body.Datadkmx.DataRows[0],
						null) as string);
					// On the web server each editable cell is passed to editBox_Validated. Any
					// cell flagged as modified then updates its derived columns for the refreshed
					// rates, while totals stay suspended.
					if (NsrEnvironment.CurFolder == FolderType.WebServer && !editBox.ReadOnly)
						editBox_Validated(editBox, null);
				}
			}
			// Disabled or read-only cells get the inactive background colour; all other cells are
			// white.
			foreach (EditBox editBox in this.editBoxs)
				editBox.BackColor = !(editBox.Enabled && !editBox.ReadOnly) ? SbxmBase.InActiveTextBoxBackColor : System.Drawing.Color.White;
			if (NsrEnvironment.CurFolder == FolderType.WebServer)
			{
				for (int j = 2; j <= columnLength; j++)
					CalculateSum(j);
			}
			// The flags are restored only after the last CalculateSum, so from here on edits
			// re-sum their columns and raise change events.
			suspendCalculateSum = false;
			ZenmetorControlLoaded = true;
		}

		/// <summary>
		/// Recomputes the cells that depend on the edited cell, then refreshes that column's total.
		/// Each derived cell is set through AssignValue, which calls back into this method. So one
		/// edit walks the chain: 2 or 3 to 4, 4 to 9, 5 or 6 to 7, 7 to 10, 8 to 9 and 10, 9 or 11
		/// to 12. Every cell the chain reaches re-sums its own column.
		/// </summary>
		private void editBox_Validated(object sender, EventArgs e)
		{
            if (!(sender is EditBox))
                return;
            EditBox editBox = sender as EditBox;
            // Clearing currentEditBox stops Save from validating this cell a second time.
            currentEditBox = null;
            if (!editBox.IsModified)
                return;
        // Only boxes whose IsModified flag is set trigger recalculation; AssignValue sets that
        // flag on the boxes it derives.
        int figureRIndex = editBox.Name.IndexOf("R");
        int figureCIndex = editBox.Name.IndexOf("C");
        // Row and column are parsed back out of the name "textBoxR{row}C{col}" set in
        // CreateTextBoxes; renaming the boxes breaks every recalculation. The "R" and "C" lookups
        // take the first occurrence, which works because the prefix "textBox" has neither capital
        // letter.
        int row = int.Parse(editBox.Name.Substring(figureRIndex + 1, figureCIndex - figureRIndex - 1));
        int column = int.Parse(editBox.Name.Substring(figureCIndex + 1));
        // Cells in total row 13 hold sums, not inputs, so they skip the row formulas.
        if (row != rowsLength)
        {
            switch (column)
            {
                // For example, take 1000 in column 2, 200 in column 3 and a rate of 5. Column 4
                // becomes 800 and column 9 becomes 40. With 10 in column 11, column 12 then
                // becomes 30.
                case 2:
                case 3:
                    this.AssignValue(
                        EditBox(row, 4),
                        EditBox(row, 2).Value - EditBox(row, 3).Value);
                    break;
                case 4:
                    this.AssignValue(
                        EditBox(row, 9),
                        EditBox(row, 4).Value * EditBox(row, 8).Value / 100M);
                    break;
                case 5:
                case 6:
                    this.AssignValue(
                        EditBox(row, 7),
                        EditBox(row, 5).Value - EditBox(row, 6).Value);
                    break;
                case 7:
                    this.AssignValue(
                        EditBox(row, 10),
                        EditBox(row, 7).Value * EditBox(row, 8).Value / 100M);
                    break;
                // A rate change feeds both tax columns: 9 = 4 × rate / 100 and 10 = 7 × rate /
                // 100. For example, 1000 × 5 / 100 gives 50.
                case 8:
                    this.AssignValue(
                    EditBox(row, 9),
                    EditBox(row, 4).Value * EditBox(row, 8).Value / 100M);
                    this.AssignValue(
                        EditBox(row, 10),
                        EditBox(row, 7).Value * EditBox(row, 8).Value / 100M);
                    break;
                // Columns 10 and 12 have no case here, so the chain ends when it reaches them.
                case 9:
                case 11:
                    this.AssignValue(
                        EditBox(row, columnLength),
                        EditBox(row, 9).Value - EditBox(row, 11).Value);
                    break;
            }
        }
			// The rate column is not summed, and the total row never re-sums itself, which would
			// otherwise recurse.
			if (!suspendCalculateSum && column != 8 && row != rowsLength)
                this.CalculateSum(column);
		}

		private void CalculateSum(int column)
		{
			// The total row leaves the rate column untouched because rates are not additive.
			if (column == 8)
				return;
			// For example, 40 in rows 1 and 2 of column 9 and 0 in rows 3 to 7 give 80 in row 13.
			decimal sum = 0 ;
			// Only rows 1 to 7 feed the total; rows 8 to 12 always remain 0.
			for (int i=1; i <= 7; i++)
			{
				sum += EditBox(i, column).Value;
			}
			AssignValue(EditBox(rowsLength, column), sum);
			// The change event is raised only after loading has finished, so that filling the form
			// does not mark it as modified.
			if (ZenmetorControlLoaded)
				TrigZenmetorChangedEvent();
		}

		/// <summary>
		/// 获取实体字段名
		/// </summary>
		/// <param name="row"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		private string GetFieldName(int row, int col)
		{
			// Maps columns 2 to 12 onto the eleven base names and appends the row number. So (3,
			// 8) gives "SL3" and (13, 12) gives "YBTSE13". Column 1 or any column above 12 falls
			// outside the array.
			return fieldNames[col - 2] + row.ToString();
		}

		public override void Save(object sender)
		{
			// The focused box may not have raised Validated yet, so it is validated here so that
			// its last edit reaches the totals before they are written.
			if (this.currentEditBox != null && currentEditBox.Focused)
				editBox_Validated(currentEditBox, null);
			Jryys theZenmetorData = sender as Jryys;
			// The detail data is rebuilt from scratch on every save; nothing from the loaded data
			// row survives except what the boxes hold.
			theZenmetorData.Body.Datadkmx = new DataDKMX();
			theZenmetorData.Body.Datadkmx.DataHead = new FBHead();
			// The form code is the same value that XSLKey returns.
			theZenmetorData.Body.Datadkmx.DataHead.FBDM = "FB019";
			theZenmetorData.Body.Datadkmx.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			theZenmetorData.Body.Datadkmx.DataHead.SKSSQ = String.Empty;
			theZenmetorData.Body.Datadkmx.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			theZenmetorData.Body.Datadkmx.DataRows = new FB019Row[1];
			theZenmetorData.Body.Datadkmx.DataRows[0] = new FB019Row();
			// The single data row carries the sequence number "1".
			theZenmetorData.Body.Datadkmx.DataRows[0].XH = "1";
			theZenmetorData.Body.Datadkmx.DataRows[0].ZSPMDM = zspmdm ;
				
			// Only rows 1 to 7 and total row 13 are written.
			for (int i = 1; i <= rowsLength; i++)
			{
				if (i > 7 && i < rowsLength)
				{
					continue;
				}
				for (int j=2; j <= columnLength; j++)
				{
					// The rate column is divided by 100 again, so a displayed 5 is stored as 0.05.
					// All other cells are written as their decimal strings.
					theZenmetorData.Body.Datadkmx.DataRows[0].GetType().InvokeMember(
						GetFieldName(i, j),
						System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.Instance |
						System.Reflection.BindingFlags.SetField,
						null,
						theZenmetorData.Body.Datadkmx.DataRows[0],
						new object[] { j == 8? (EditBox(i, j).Value/100) . ToString() : EditBox(i, j).Value.ToString()});
				}
                
                // The tax item code is carried in the rate box's Tag from load. A non-string Tag
                // is saved as empty.
                object zspmdm = EditBox(i, 8).Tag;
                theZenmetorData.Body.Datadkmx.DataRows[0].GetType().InvokeMember(
					"ZSPMDM" + i.ToString(),
					System.Reflection.BindingFlags.Public |
					System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.SetField,
					null,
					theZenmetorData.Body.Datadkmx.DataRows[0],
					new object[] { zspmdm is string? zspmdm as string : string.Empty });
			}
		}

		/// <summary>
		/// The code "FB019" selects this form's stylesheet and is also the key for the signature
		/// lookup in ZenmetorCASignItem.
		/// </summary>
		protected override string XSLKey
		{
			get
			{
				return "FB019";
			}
		}
		protected override string XslVersion
		{
			get
			{
				return "1.0";
			}
		}
		#region 电子签名
		/// <summary>
		/// The base class writes the signature text into this label.
		/// </summary>
		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}
		/// <summary>
		/// Returns null when the data is not a Jryys, has no signature list, or has no entry whose
		/// BDID equals XSLKey. Otherwise it returns the first matching entry.
		/// </summary>
		protected override CASignItem ZenmetorCASignItem
		{
			get
			{
				if (ZenmetorData is Jryys &&
					(ZenmetorData as Jryys).CASign != null &&
					(ZenmetorData as Jryys).CASign.BDList != null &&
					(ZenmetorData as Jryys).CASign.BDList.Length > 0)
				{
					// The signature entry matching this form is the one whose BDID equals XSLKey,
					// "FB019".
					foreach (CASignItem now in (ZenmetorData as Jryys).CASign.BDList)
						if (now.BDID == this.XSLKey)
							return now;
					return null;
				}
				else
					return null;
			}
		}
		#endregion
        /// <summary>
        /// Remembers the cell that gained focus, so Save can validate it if it still has focus.
        /// </summary>
        private void editBox_Enter(object sender, EventArgs e)
        {
            currentEditBox = sender as EditBox;
        }
	}
}
