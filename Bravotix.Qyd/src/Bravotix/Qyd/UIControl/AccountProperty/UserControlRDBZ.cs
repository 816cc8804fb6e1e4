/*
 * Shows one taxpayer's recognition flags, read from the Account field, which must be set before
 * the control loads. InitializeComponent builds a group box of label pairs: a fixed caption at
 * x=16 and a value label at x=176 on the same row. Below them is a four-column list docked to the
 * bottom. OnLoad is the only code that fills the list and the value labels, so it must run again
 * for a new Account to appear. It fills the list from two row collections, then sizes the columns,
 * then fills the labels from DJ_NSRXX07 and SB_ZZSKWBZ.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//导入核心基础类
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl.AccountProperty
{
	/// <summary>
	/// UserControlRDBZ 的摘要说明。
	/// </summary>
	public class UserControlRDBZ : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox15;
		/// <summary>
		/// Numbered labels such as this one are fixed captions in the left column. Labels named
		/// after a data field hold the matching value in the right column.
		/// </summary>
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label_NSRXX_YSFPZKDKBZ;
		private System.Windows.Forms.Label label_NSRXX_FJWZBZ;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		/// <summary>
		/// Columns are flag type, flag, start date and end date, in that order. Rows come from two
		/// separate sources in OnLoad.
		/// </summary>
		private System.Windows.Forms.ListView listViewRDBZ;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader64;
		private System.Windows.Forms.ColumnHeader columnHeader117;
		private System.Windows.Forms.Label labelFB4BZ;
		private System.Windows.Forms.Label labelFB3BZ;
		private System.Windows.Forms.Label labelJZJTBZ;
		private System.Windows.Forms.Label labelKWNSRBZ;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label labelJYDJBL;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label labelKDQSSZHBZ;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label labelCYQYLB;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label labelBSQQNMYBZ;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label labelHZNSQYLB;
		private System.Windows.Forms.Label label_NSRXX_CWBB;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label_NSRXX_ZDSYBZ;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label labelFB15BZ;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls. No data is read until OnLoad uses Account.
		/// </summary>
		public UserControlRDBZ()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call. Only that path releases the
			// designer components, and the finalizer path skips them.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs on both paths and releases the control and its child controls.
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.label25 = new System.Windows.Forms.Label();
			this.labelFB15BZ = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.labelFB4BZ = new System.Windows.Forms.Label();
			this.labelFB3BZ = new System.Windows.Forms.Label();
			this.labelJZJTBZ = new System.Windows.Forms.Label();
			this.labelKWNSRBZ = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.labelJYDJBL = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.labelKDQSSZHBZ = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.labelCYQYLB = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.labelBSQQNMYBZ = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.labelHZNSQYLB = new System.Windows.Forms.Label();
			this.label_NSRXX_CWBB = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label_NSRXX_ZDSYBZ = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label_NSRXX_YSFPZKDKBZ = new System.Windows.Forms.Label();
			this.label_NSRXX_FJWZBZ = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.listViewRDBZ = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader64 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader117 = new System.Windows.Forms.ColumnHeader();
			this.groupBox15.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.label25);
			this.groupBox15.Controls.Add(this.labelFB15BZ);
			this.groupBox15.Controls.Add(this.label55);
			this.groupBox15.Controls.Add(this.label56);
			this.groupBox15.Controls.Add(this.label65);
			this.groupBox15.Controls.Add(this.label66);
			this.groupBox15.Controls.Add(this.labelFB4BZ);
			this.groupBox15.Controls.Add(this.labelFB3BZ);
			this.groupBox15.Controls.Add(this.labelJZJTBZ);
			this.groupBox15.Controls.Add(this.labelKWNSRBZ);
			this.groupBox15.Controls.Add(this.label52);
			this.groupBox15.Controls.Add(this.labelJYDJBL);
			this.groupBox15.Controls.Add(this.label37);
			this.groupBox15.Controls.Add(this.labelKDQSSZHBZ);
			this.groupBox15.Controls.Add(this.label6);
			this.groupBox15.Controls.Add(this.labelCYQYLB);
			this.groupBox15.Controls.Add(this.label17);
			this.groupBox15.Controls.Add(this.labelBSQQNMYBZ);
			this.groupBox15.Controls.Add(this.label16);
			this.groupBox15.Controls.Add(this.labelHZNSQYLB);
			this.groupBox15.Controls.Add(this.label_NSRXX_CWBB);
			this.groupBox15.Controls.Add(this.label39);
			this.groupBox15.Controls.Add(this.label_NSRXX_ZDSYBZ);
			this.groupBox15.Controls.Add(this.label30);
			this.groupBox15.Controls.Add(this.label_NSRXX_YSFPZKDKBZ);
			this.groupBox15.Controls.Add(this.label_NSRXX_FJWZBZ);
			this.groupBox15.Controls.Add(this.label27);
			this.groupBox15.Controls.Add(this.label28);
			this.groupBox15.Controls.Add(this.listViewRDBZ);
			this.groupBox15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox15.Location = new System.Drawing.Point(4, 4);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(456, 416);
			this.groupBox15.TabIndex = 1;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "纳税人认定标志";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(16, 280);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(156, 17);
			this.label25.TabIndex = 160;
			this.label25.Text = "跨境应税服务标识";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFB15BZ
			// 
			this.labelFB15BZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelFB15BZ.Location = new System.Drawing.Point(176, 280);
			this.labelFB15BZ.Name = "labelFB15BZ";
			this.labelFB15BZ.Size = new System.Drawing.Size(248, 17);
			this.labelFB15BZ.TabIndex = 159;
			this.labelFB15BZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(16, 244);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(156, 17);
			this.label55.TabIndex = 156;
			this.label55.Text = "销售额减除项目金额明细表";
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point(16, 226);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(156, 17);
			this.label56.TabIndex = 155;
			this.label56.Text = "即征即退标志";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label65
			// 
			this.label65.Location = new System.Drawing.Point(16, 208);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(156, 17);
			this.label65.TabIndex = 154;
			this.label65.Text = "营业税改征增值税纳税人";
			this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label66
			// 
			this.label66.Location = new System.Drawing.Point(16, 262);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(156, 17);
			this.label66.TabIndex = 153;
			this.label66.Text = "可抵减税额明细表";
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFB4BZ
			// 
			this.labelFB4BZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelFB4BZ.Location = new System.Drawing.Point(176, 262);
			this.labelFB4BZ.Name = "labelFB4BZ";
			this.labelFB4BZ.Size = new System.Drawing.Size(248, 17);
			this.labelFB4BZ.TabIndex = 152;
			this.labelFB4BZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelFB3BZ
			// 
			this.labelFB3BZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelFB3BZ.Location = new System.Drawing.Point(176, 244);
			this.labelFB3BZ.Name = "labelFB3BZ";
			this.labelFB3BZ.Size = new System.Drawing.Size(248, 17);
			this.labelFB3BZ.TabIndex = 151;
			this.labelFB3BZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelJZJTBZ
			// 
			this.labelJZJTBZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelJZJTBZ.Location = new System.Drawing.Point(176, 226);
			this.labelJZJTBZ.Name = "labelJZJTBZ";
			this.labelJZJTBZ.Size = new System.Drawing.Size(248, 17);
			this.labelJZJTBZ.TabIndex = 150;
			this.labelJZJTBZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelKWNSRBZ
			// 
			this.labelKWNSRBZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelKWNSRBZ.Location = new System.Drawing.Point(176, 208);
			this.labelKWNSRBZ.Name = "labelKWNSRBZ";
			this.labelKWNSRBZ.Size = new System.Drawing.Size(248, 17);
			this.labelKWNSRBZ.TabIndex = 149;
			this.labelKWNSRBZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point(16, 159);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(156, 17);
			this.label52.TabIndex = 148;
			this.label52.Text = "企业所得税就地预缴比例";
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelJYDJBL
			// 
			this.labelJYDJBL.BackColor = System.Drawing.SystemColors.Control;
			this.labelJYDJBL.Location = new System.Drawing.Point(176, 159);
			this.labelJYDJBL.Name = "labelJYDJBL";
			this.labelJYDJBL.Size = new System.Drawing.Size(248, 17);
			this.labelJYDJBL.TabIndex = 147;
			this.labelJYDJBL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(16, 140);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(156, 17);
			this.label37.TabIndex = 146;
			this.label37.Text = "跨地区税收转移企业标志";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelKDQSSZHBZ
			// 
			this.labelKDQSSZHBZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelKDQSSZHBZ.Location = new System.Drawing.Point(176, 140);
			this.labelKDQSSZHBZ.Name = "labelKDQSSZHBZ";
			this.labelKDQSSZHBZ.Size = new System.Drawing.Size(248, 17);
			this.labelKDQSSZHBZ.TabIndex = 145;
			this.labelKDQSSZHBZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 122);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(156, 17);
			this.label6.TabIndex = 144;
			this.label6.Text = "成员企业类别";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCYQYLB
			// 
			this.labelCYQYLB.BackColor = System.Drawing.SystemColors.Control;
			this.labelCYQYLB.Location = new System.Drawing.Point(176, 122);
			this.labelCYQYLB.Name = "labelCYQYLB";
			this.labelCYQYLB.Size = new System.Drawing.Size(248, 17);
			this.labelCYQYLB.TabIndex = 143;
			this.labelCYQYLB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(16, 177);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(156, 17);
			this.label17.TabIndex = 142;
			this.label17.Text = "保税区区内贸易标志";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelBSQQNMYBZ
			// 
			this.labelBSQQNMYBZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelBSQQNMYBZ.Location = new System.Drawing.Point(176, 177);
			this.labelBSQQNMYBZ.Name = "labelBSQQNMYBZ";
			this.labelBSQQNMYBZ.Size = new System.Drawing.Size(248, 17);
			this.labelBSQQNMYBZ.TabIndex = 141;
			this.labelBSQQNMYBZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(16, 104);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(156, 17);
			this.label16.TabIndex = 140;
			this.label16.Text = "汇总纳税企业类别";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelHZNSQYLB
			// 
			this.labelHZNSQYLB.BackColor = System.Drawing.SystemColors.Control;
			this.labelHZNSQYLB.Location = new System.Drawing.Point(176, 104);
			this.labelHZNSQYLB.Name = "labelHZNSQYLB";
			this.labelHZNSQYLB.Size = new System.Drawing.Size(248, 17);
			this.labelHZNSQYLB.TabIndex = 139;
			this.labelHZNSQYLB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_NSRXX_CWBB
			// 
			this.label_NSRXX_CWBB.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_CWBB.Location = new System.Drawing.Point(176, 78);
			this.label_NSRXX_CWBB.Name = "label_NSRXX_CWBB";
			this.label_NSRXX_CWBB.Size = new System.Drawing.Size(248, 17);
			this.label_NSRXX_CWBB.TabIndex = 138;
			this.label_NSRXX_CWBB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(16, 78);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(156, 17);
			this.label39.TabIndex = 137;
			this.label39.Text = "财务报表名称";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_ZDSYBZ
			// 
			this.label_NSRXX_ZDSYBZ.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_ZDSYBZ.Location = new System.Drawing.Point(176, 60);
			this.label_NSRXX_ZDSYBZ.Name = "label_NSRXX_ZDSYBZ";
			this.label_NSRXX_ZDSYBZ.Size = new System.Drawing.Size(248, 17);
			this.label_NSRXX_ZDSYBZ.TabIndex = 136;
			this.label_NSRXX_ZDSYBZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(16, 60);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(156, 17);
			this.label30.TabIndex = 135;
			this.label30.Text = "重点税源标志";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_YSFPZKDKBZ
			// 
			this.label_NSRXX_YSFPZKDKBZ.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_YSFPZKDKBZ.Location = new System.Drawing.Point(176, 42);
			this.label_NSRXX_YSFPZKDKBZ.Name = "label_NSRXX_YSFPZKDKBZ";
			this.label_NSRXX_YSFPZKDKBZ.Size = new System.Drawing.Size(248, 17);
			this.label_NSRXX_YSFPZKDKBZ.TabIndex = 134;
			this.label_NSRXX_YSFPZKDKBZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_NSRXX_FJWZBZ
			// 
			this.label_NSRXX_FJWZBZ.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_FJWZBZ.Location = new System.Drawing.Point(176, 24);
			this.label_NSRXX_FJWZBZ.Name = "label_NSRXX_FJWZBZ";
			this.label_NSRXX_FJWZBZ.Size = new System.Drawing.Size(248, 17);
			this.label_NSRXX_FJWZBZ.TabIndex = 133;
			this.label_NSRXX_FJWZBZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(16, 42);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(156, 17);
			this.label27.TabIndex = 132;
			this.label27.Text = "运输发票自开代开标志";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(16, 24);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(156, 17);
			this.label28.TabIndex = 131;
			this.label28.Text = "废旧物资标志";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// listViewRDBZ
			// 
			this.listViewRDBZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewRDBZ.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeader4,
																						   this.columnHeader6,
																						   this.columnHeader64,
																						   this.columnHeader117});
			this.listViewRDBZ.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listViewRDBZ.FullRowSelect = true;
			this.listViewRDBZ.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewRDBZ.Location = new System.Drawing.Point(3, 309);
			this.listViewRDBZ.Name = "listViewRDBZ";
			this.listViewRDBZ.Size = new System.Drawing.Size(450, 104);
			this.listViewRDBZ.TabIndex = 0;
			this.listViewRDBZ.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "标志类型";
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "认定标志";
			// 
			// columnHeader64
			// 
			this.columnHeader64.Text = "认定时间起";
			this.columnHeader64.Width = 75;
			// 
			// columnHeader117
			// 
			this.columnHeader117.Text = "认定时间止";
			this.columnHeader117.Width = 75;
			// 
			// UserControlRDBZ
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox15);
			this.DockPadding.All = 4;
			this.Name = "UserControlRDBZ";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox15.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Must be set before the control loads, because OnLoad reads it without a null check.
		/// </summary>
		public Bravotix.Qyd.Manager.Account Account;

		//加载
		protected override void OnLoad(EventArgs e)
		{
			// The list is cleared first so that loading the control again does not duplicate the
			// rows.
			this.listViewRDBZ.Items.Clear();
			// Both the table and its row collection are checked. If either is null, these rows are
			// skipped without an error.
			if (Account.DJ_NSRBZ07 != null && Account.DJ_NSRBZ07.NSRBZ != null)
			{
				foreach (Bravotix.Qyd.Data.Hd07.DJ_NSRBZRow nsrbzRow in this.Account.DJ_NSRBZ07.NSRBZ)
				{
					// Rows from DJ_NSRBZ07 fill only the type and flag columns, so their two date
					// columns stay blank.
					System.Windows.Forms.ListViewItem l = this.listViewRDBZ.Items.Add(nsrbzRow.BZLXMC);
					l.SubItems.Add(nsrbzRow.BZMC);
				}
			}
			// This check is independent of the one above, so either source can add rows when the
			// other is missing.
			if (Account.DJ_SBZGRDBZ != null && Account.DJ_SBZGRDBZ.RDBZ != null)
			{
				foreach (Bravotix.Qyd.Data.Hd07.SBZGRDBZRow nsrbzRow in this.Account.DJ_SBZGRDBZ.RDBZ)
				{
					// Each recognition row shows its name in the first column and a fixed "是" in
					// the flag column, followed by its start and end dates.
					System.Windows.Forms.ListViewItem l = this.listViewRDBZ.Items.Add(nsrbzRow.BZMC);
					l.SubItems.Add("是");
					l.SubItems.Add(nsrbzRow.HDSJ_Q);
					l.SubItems.Add(nsrbzRow.HDSJ_Z);
				}
			}
			// A width of -2 makes the column fit its header and contents. It is set after both
			// loops, so the added rows are measured.
			this.listViewRDBZ.Columns[0].Width = -2;
			// Columns 2 and 3 are not resized, so they keep their designer width of 75.
			this.listViewRDBZ.Columns[1].Width = -2;

			// When DJ_NSRXX07 is null, these labels keep their current text, which is empty on the
			// first load because the designer sets no Text for them.
			if (Account.DJ_NSRXX07 != null)
			{
				this.label_NSRXX_YSFPZKDKBZ.Text = Account.DJ_NSRXX07.YSFPZKDKBZ_MC;
				this.label_NSRXX_FJWZBZ.Text = Account.DJ_NSRXX07.FJWZBZ_MC;
				// The code and its name are joined with no separator. For example, "01" and a name
				// give "01" followed directly by that name.
				this.label_NSRXX_CWBB.Text = Account.DJ_NSRXX07.CWBBDM + Account.DJ_NSRXX07.CWBBDM_MC;
				this.label_NSRXX_ZDSYBZ.Text = Account.DJ_NSRXX07.ZDSYBZ_MC;

				// Any code other than "0" to "4", including null, leaves the label empty instead
				// of showing a guess.
				switch (Account.DJ_NSRXX07.HZNSQYLB)
				{
					// For example, HZNSQYLB "2" shows 总机构（合并企业）.
					case "0":
						labelHZNSQYLB.Text = "总机构（汇总企业）";
						break;
					case "1":
						labelHZNSQYLB.Text = "分支机构（汇总缴纳）";
						break;
					case "2":
						labelHZNSQYLB.Text = "总机构（合并企业）";
						break;
					case "3":
						labelHZNSQYLB.Text = "分支机构（合并缴纳）";
						break;
					case "4":
						labelHZNSQYLB.Text = "成员企业（合并缴纳）";
						break;
					default:
						labelHZNSQYLB.Text = "";
						break;
				}

				// Only "0" and "1" map to a level. Any other value clears the label.
				switch (Account.DJ_NSRXX07.CYQYLB)
				{
					case "0":
						labelCYQYLB.Text = "2级";
						break;
					case "1":
						labelCYQYLB.Text = "2级以下";
						break;
					default:
						labelCYQYLB.Text = "";
						break;
				}

				// This maps "0" and "1" the same way BSQQNMYBZ does below, but an unknown value is
				// left blank here instead of showing "否".
				switch (Account.DJ_NSRXX07.KDQSSZHBZ)
				{
					case "0":
						labelKDQSSZHBZ.Text = "否";
						break;
					case "1":
						labelKDQSSZHBZ.Text = "是";
						break;
					default:
						labelKDQSSZHBZ.Text = "";
						break;
				}

				// The ratio is shown exactly as stored, with no formatting or null check.
				this.labelJYDJBL.Text = Account.DJ_NSRXX07.JDYJBL;
				// Unlike the switches above, any value other than "1", including null, shows "否"
				// rather than blank.
				this.labelBSQQNMYBZ.Text = (Account.DJ_NSRXX07.BSQQNMYBZ == "1" ? "是" : "否");
			}

			// If SB_ZZSKWBZ is missing, all five flags below show "否" instead of staying empty.
			this.labelKWNSRBZ.Text = (Account.SB_ZZSKWBZ!=null&&Account.SB_ZZSKWBZ.KWNSR_BZ=="1") ? "是" : "否";
			this.labelJZJTBZ.Text = (Account.SB_ZZSKWBZ!=null&&Account.SB_ZZSKWBZ.JZJT_BZ=="1") ? "是" : "否";
			this.labelFB3BZ.Text = (Account.SB_ZZSKWBZ!=null&&Account.SB_ZZSKWBZ.FB3_BZ=="1") ? "是" : "否";
			this.labelFB4BZ.Text = (Account.SB_ZZSKWBZ!=null&&Account.SB_ZZSKWBZ.FB4_BZ=="1") ? "是" : "否";
			this.labelFB15BZ.Text = (Account.SB_ZZSKWBZ!=null&&Account.SB_ZZSKWBZ.FB15_BZ=="1") ? "是" : "否";
		}
	}
}
