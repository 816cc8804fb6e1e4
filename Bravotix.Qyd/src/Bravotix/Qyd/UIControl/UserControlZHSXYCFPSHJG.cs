/*
 * A WinForms user control that shows an account's invoice comparison exception results on four
 * left-aligned tabs: VAT special invoices, customs tax payment certificates, scrap material
 * invoices and freight transport invoices. The constructor builds all controls and columns through
 * InitializeComponent. The caller then assigns the public Account field and calls LoadAccountData.
 * That method sets the group box caption to the period, clears all four lists, and fills each list
 * from its detail array on the result object. The order of the columns in InitializeComponent must
 * match the order in which LoadAccountData adds sub-items, or values land under the wrong
 * headings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bravotix.Qyd;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl 
{
	/// <summary>
	/// UserControlZHSXYCFPSHJG 的摘要说明。
	/// </summary>
	public class UserControlZHSXYCFPSHJG : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Holds the four tab pages, each filled by a single details-view ListView; only the first
		/// page starts with Visible set to true.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlJHJGMX;
		private System.Windows.Forms.TabPage tabPageZzszyfp;
		private System.Windows.Forms.ListView listViewZzszyfp;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.TabPage tabPageFjwzfp;
		private System.Windows.Forms.ListView listViewFjwzfp;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		private System.Windows.Forms.ColumnHeader columnHeader22;
		private System.Windows.Forms.ColumnHeader columnHeader24;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.TabPage tabPageHgwspz;
		private System.Windows.Forms.ListView listViewHgwspz;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader25;
		private System.Windows.Forms.ColumnHeader columnHeader26;
		private System.Windows.Forms.ColumnHeader columnHeader27;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader28;
		private System.Windows.Forms.ColumnHeader columnHeader30;
		private System.Windows.Forms.TabPage tabPageHwysfp;
		private System.Windows.Forms.ListView listViewHwysfp;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader29;
		private System.Windows.Forms.ColumnHeader columnHeader35;
		private System.Windows.Forms.ColumnHeader columnHeader36;
		private System.Windows.Forms.ColumnHeader columnHeader37;
		private System.Windows.Forms.ColumnHeader columnHeader38;
		private System.Windows.Forms.ColumnHeader columnHeader39;
		private System.Windows.Forms.ColumnHeader columnHeader40;
		private System.Windows.Forms.ColumnHeader columnHeader23;
		private System.Windows.Forms.ColumnHeader columnHeader41;
		private System.Windows.Forms.ColumnHeader columnHeader42;
		private System.Windows.Forms.ColumnHeader columnHeader43;
		private System.Windows.Forms.ColumnHeader columnHeader44;
		private System.Windows.Forms.ColumnHeader columnHeader31;
		private System.Windows.Forms.ColumnHeader columnHeader32;
		private System.Windows.Forms.ColumnHeader columnHeader33;
		private System.Windows.Forms.ColumnHeader columnHeader34;
		private System.Windows.Forms.ColumnHeader columnHeader45;
		private System.Windows.Forms.ColumnHeader columnHeader46;
		private System.Windows.Forms.ColumnHeader columnHeader47;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Must be assigned before LoadAccountData runs, because that method reads it without a
		/// null check and would throw NullReferenceException.
		/// </summary>
		public Bravotix.Qyd.Manager.Account Account;
		
		/// <summary>
		/// Builds the empty layout only; no rows appear until LoadAccountData is called.
		/// </summary>
		public UserControlZHSXYCFPSHJG()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, when disposing is true;
			// base.Dispose runs in both cases so the control's own resources are still released.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tabControlJHJGMX = new System.Windows.Forms.TabControl();
			this.tabPageZzszyfp = new System.Windows.Forms.TabPage();
			this.listViewZzszyfp = new System.Windows.Forms.ListView();
			this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.tabPageHgwspz = new System.Windows.Forms.TabPage();
			this.listViewHgwspz = new System.Windows.Forms.ListView();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.tabPageFjwzfp = new System.Windows.Forms.TabPage();
			this.listViewFjwzfp = new System.Windows.Forms.ListView();
			this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.tabPageHwysfp = new System.Windows.Forms.TabPage();
			this.listViewHwysfp = new System.Windows.Forms.ListView();
			this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			this.tabControlJHJGMX.SuspendLayout();
			this.tabPageZzszyfp.SuspendLayout();
			this.tabPageHgwspz.SuspendLayout();
			this.tabPageFjwzfp.SuspendLayout();
			this.tabPageHwysfp.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tabControlJHJGMX);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 400);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "比对异常发票审核检查(协查)结果(2005年4月)";
			// 
			// tabControlJHJGMX
			// 
			this.tabControlJHJGMX.Alignment = System.Windows.Forms.TabAlignment.Left;
			this.tabControlJHJGMX.Controls.Add(this.tabPageZzszyfp);
			this.tabControlJHJGMX.Controls.Add(this.tabPageHgwspz);
			this.tabControlJHJGMX.Controls.Add(this.tabPageFjwzfp);
			this.tabControlJHJGMX.Controls.Add(this.tabPageHwysfp);
			this.tabControlJHJGMX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlJHJGMX.Location = new System.Drawing.Point(3, 17);
			this.tabControlJHJGMX.Multiline = true;
			this.tabControlJHJGMX.Name = "tabControlJHJGMX";
			this.tabControlJHJGMX.SelectedIndex = 0;
			this.tabControlJHJGMX.Size = new System.Drawing.Size(434, 380);
			this.tabControlJHJGMX.TabIndex = 8;
			// 
			// tabPageZzszyfp
			// 
			this.tabPageZzszyfp.BackColor = System.Drawing.Color.White;
			this.tabPageZzszyfp.Controls.Add(this.listViewZzszyfp);
			this.tabPageZzszyfp.Location = new System.Drawing.Point(4, 4);
			this.tabPageZzszyfp.Name = "tabPageZzszyfp";
			this.tabPageZzszyfp.Size = new System.Drawing.Size(426, 355);
			this.tabPageZzszyfp.TabIndex = 0;
			this.tabPageZzszyfp.Text = "增值税专用发票";
			// 
			// listViewZzszyfp
			// 
			this.listViewZzszyfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewZzszyfp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.columnHeader31,
																							   this.columnHeader4,
																							   this.columnHeader1,
																							   this.columnHeader2,
																							   this.columnHeader32,
																							   this.columnHeader33,
																							   this.columnHeader34,
																							   this.columnHeader3,
																							   this.columnHeader9,
																							   this.columnHeader5,
																							   this.columnHeader7,
																							   this.columnHeader8});
			this.listViewZzszyfp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZzszyfp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZzszyfp.Location = new System.Drawing.Point(0, 0);
			this.listViewZzszyfp.Name = "listViewZzszyfp";
			this.listViewZzszyfp.Size = new System.Drawing.Size(426, 355);
			this.listViewZzszyfp.TabIndex = 6;
			this.listViewZzszyfp.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader31
			// 
			this.columnHeader31.Text = "序号";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "允许抵扣";
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "发票代码";
			this.columnHeader1.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "发票号码";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader32
			// 
			this.columnHeader32.Text = "比对结果";
			// 
			// columnHeader33
			// 
			this.columnHeader33.Text = "不符类型";
			// 
			// columnHeader34
			// 
			this.columnHeader34.Text = "联别";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "开票日期";
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "购方识别号";
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "销方识别号";
			this.columnHeader5.Width = 115;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "金额";
			this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader7.Width = 82;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "税额";
			this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tabPageHgwspz
			// 
			this.tabPageHgwspz.Controls.Add(this.listViewHgwspz);
			this.tabPageHgwspz.Location = new System.Drawing.Point(4, 4);
			this.tabPageHgwspz.Name = "tabPageHgwspz";
			this.tabPageHgwspz.Size = new System.Drawing.Size(426, 355);
			this.tabPageHgwspz.TabIndex = 1;
			this.tabPageHgwspz.Text = "海关完税凭证";
			this.tabPageHgwspz.Visible = false;
			// 
			// listViewHgwspz
			// 
			this.listViewHgwspz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewHgwspz.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader6,
																							 this.columnHeader12,
																							 this.columnHeader13,
																							 this.columnHeader10,
																							 this.columnHeader11,
																							 this.columnHeader29,
																							 this.columnHeader35,
																							 this.columnHeader14,
																							 this.columnHeader17,
																							 this.columnHeader15});
			this.listViewHgwspz.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewHgwspz.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewHgwspz.Location = new System.Drawing.Point(0, 0);
			this.listViewHgwspz.Name = "listViewHgwspz";
			this.listViewHgwspz.Size = new System.Drawing.Size(426, 355);
			this.listViewHgwspz.TabIndex = 7;
			this.listViewHgwspz.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "序号";
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "允许抵扣";
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "进口口岸名称";
			this.columnHeader13.Width = 89;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "专用缴款书号码";
			this.columnHeader10.Width = 99;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "比对结果";
			// 
			// columnHeader29
			// 
			this.columnHeader29.Text = "不符类型";
			// 
			// columnHeader35
			// 
			this.columnHeader35.Text = "联别";
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "填发日期";
			this.columnHeader14.Width = 84;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "购方识别号";
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "税额";
			this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader15.Width = 68;
			// 
			// tabPageFjwzfp
			// 
			this.tabPageFjwzfp.Controls.Add(this.listViewFjwzfp);
			this.tabPageFjwzfp.Location = new System.Drawing.Point(4, 4);
			this.tabPageFjwzfp.Name = "tabPageFjwzfp";
			this.tabPageFjwzfp.Size = new System.Drawing.Size(426, 355);
			this.tabPageFjwzfp.TabIndex = 2;
			this.tabPageFjwzfp.Text = "废旧物资发票";
			this.tabPageFjwzfp.Visible = false;
			// 
			// listViewFjwzfp
			// 
			this.listViewFjwzfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewFjwzfp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader36,
																							 this.columnHeader37,
																							 this.columnHeader18,
																							 this.columnHeader19,
																							 this.columnHeader38,
																							 this.columnHeader39,
																							 this.columnHeader40,
																							 this.columnHeader20,
																							 this.columnHeader21,
																							 this.columnHeader24,
																							 this.columnHeader22,
																							 this.columnHeader47});
			this.listViewFjwzfp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewFjwzfp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewFjwzfp.Location = new System.Drawing.Point(0, 0);
			this.listViewFjwzfp.Name = "listViewFjwzfp";
			this.listViewFjwzfp.Size = new System.Drawing.Size(426, 355);
			this.listViewFjwzfp.TabIndex = 7;
			this.listViewFjwzfp.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader36
			// 
			this.columnHeader36.Text = "序号";
			// 
			// columnHeader37
			// 
			this.columnHeader37.Text = "允许抵扣";
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "发票代码";
			this.columnHeader18.Width = 90;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "发票号码";
			this.columnHeader19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader38
			// 
			this.columnHeader38.Text = "比对结果";
			// 
			// columnHeader39
			// 
			this.columnHeader39.Text = "不符类型";
			// 
			// columnHeader40
			// 
			this.columnHeader40.Text = "联别";
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "开票日期";
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "购方识别号";
			this.columnHeader21.Width = 115;
			// 
			// columnHeader24
			// 
			this.columnHeader24.Text = "销方识别号";
			this.columnHeader24.Width = 180;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "金额";
			this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader22.Width = 82;
			// 
			// tabPageHwysfp
			// 
			this.tabPageHwysfp.Controls.Add(this.listViewHwysfp);
			this.tabPageHwysfp.Location = new System.Drawing.Point(4, 4);
			this.tabPageHwysfp.Name = "tabPageHwysfp";
			this.tabPageHwysfp.Size = new System.Drawing.Size(426, 355);
			this.tabPageHwysfp.TabIndex = 3;
			this.tabPageHwysfp.Text = "货物运输发票";
			this.tabPageHwysfp.Visible = false;
			// 
			// listViewHwysfp
			// 
			this.listViewHwysfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewHwysfp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader23,
																							 this.columnHeader41,
																							 this.columnHeader25,
																							 this.columnHeader26,
																							 this.columnHeader42,
																							 this.columnHeader43,
																							 this.columnHeader44,
																							 this.columnHeader27,
																							 this.columnHeader16,
																							 this.columnHeader28,
																							 this.columnHeader30,
																							 this.columnHeader45,
																							 this.columnHeader46});
			this.listViewHwysfp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewHwysfp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewHwysfp.Location = new System.Drawing.Point(0, 0);
			this.listViewHwysfp.Name = "listViewHwysfp";
			this.listViewHwysfp.Size = new System.Drawing.Size(426, 355);
			this.listViewHwysfp.TabIndex = 7;
			this.listViewHwysfp.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "序号";
			// 
			// columnHeader41
			// 
			this.columnHeader41.Text = "允许抵扣";
			// 
			// columnHeader25
			// 
			this.columnHeader25.Text = "发票种类";
			this.columnHeader25.Width = 66;
			// 
			// columnHeader26
			// 
			this.columnHeader26.Text = "发票号码";
			this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader42
			// 
			this.columnHeader42.Text = "比对结果";
			// 
			// columnHeader43
			// 
			this.columnHeader43.Text = "不符类型";
			// 
			// columnHeader44
			// 
			this.columnHeader44.Text = "联别";
			// 
			// columnHeader27
			// 
			this.columnHeader27.Text = "开票日期";
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "取得货物单位识别号";
			this.columnHeader16.Width = 84;
			// 
			// columnHeader28
			// 
			this.columnHeader28.Text = "承运单位识别号";
			this.columnHeader28.Width = 134;
			// 
			// columnHeader30
			// 
			this.columnHeader30.Text = "运费金额";
			this.columnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader30.Width = 120;
			// 
			// columnHeader45
			// 
			this.columnHeader45.Text = "允许计算抵扣的运费金额";
			// 
			// columnHeader46
			// 
			this.columnHeader46.Text = "计算抵扣的进项税额";
			// 
			// columnHeader47
			// 
			this.columnHeader47.Text = "计算抵扣税额";
			// 
			// UserControlZHSXYCFPSHJG
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox1);
			this.DockPadding.All = 8;
			this.Name = "UserControlZHSXYCFPSHJG";
			this.Size = new System.Drawing.Size(456, 416);
			this.groupBox1.ResumeLayout(false);
			this.tabControlJHJGMX.ResumeLayout(false);
			this.tabPageZzszyfp.ResumeLayout(false);
			this.tabPageHgwspz.ResumeLayout(false);
			this.tabPageFjwzfp.ResumeLayout(false);
			this.tabPageHwysfp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void LoadAccountData()
		{
			// With no result object the caption uses the account's SBNY. Otherwise SSQ is parsed
			// exactly as yyyyMM, so "200504" becomes April 2005. Both are printed with "y", the
			// current culture's year-month pattern, and an SSQ in any other form throws
			// FormatException.
			if(Account.SB_BDYCJG==null)
				groupBox1.Text = "比对异常发票审核检查(协查)结果("+Account.SBNY.ToString("y")+")";
			else
				groupBox1.Text = "比对异常发票审核检查(协查)结果("+System.DateTime.ParseExact(Account.SB_BDYCJG.SSQ,"yyyyMM",null).ToString("y")+")";
			// The lists are cleared before the null check below, so a control reused for an
			// account with no results shows no rows left over from an earlier load.
			this.listViewZzszyfp.Items.Clear();
			this.listViewFjwzfp.Items.Clear();
			this.listViewHgwspz.Items.Clear();
			this.listViewHwysfp.Items.Clear();
			// With no result object, all four tabs stay empty and column widths keep their
			// designer values.
			if(Account.SB_BDYCJG == null) return;
			if(Account.SB_BDYCJG.ZZSMX!=null)
			{
				// Array.Sort reorders the account's own array in place, so the new order persists
				// in Account. It throws InvalidOperationException if the elements cannot be
				// compared.
				Array.Sort(Account.SB_BDYCJG.ZZSMX);
				
				foreach(Bravotix.Qyd.Data.Hd.TypeFpZzs zzs in Account.SB_BDYCJG.ZZSMX)
				{
					// Items.Add sets the first column, 序号, from XH. Each SubItems.Add fills the
					// next column in the order set by Columns.AddRange.
					System.Windows.Forms.ListViewItem item = this.listViewZzszyfp.Items.Add(zzs.XH);
					item.SubItems.Add(zzs.DKBZString);
					item.SubItems.Add(zzs.FPDM);
					item.SubItems.Add(zzs.FPHM);
					item.SubItems.Add(zzs.BDJG);
					item.SubItems.Add(zzs.BFLX);
					item.SubItems.Add(zzs.LBString);
					item.SubItems.Add(zzs.KPRQ);
					item.SubItems.Add(zzs.GFSBH);
					item.SubItems.Add(zzs.XFSBH);
					// Amount strings are converted to decimal and formatted with "n", which adds
					// group separators and two decimals in the current culture. For example,
					// 12345.6 shows as "12,345.60" under en-US.
					item.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(zzs.JE).ToString("n"));
					item.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(zzs.SE).ToString("n"));
				}
				// Runs after the rows are added, so each column is sized against the loaded data;
				// a width of -2 tells the ListView to size the column automatically, replacing the
				// designer width.
				foreach(ColumnHeader header in this.listViewZzszyfp.Columns)
					header.Width = -2;
			}
			if(Account.SB_BDYCJG.HGWSPZMX!=null)
			{
				Array.Sort(Account.SB_BDYCJG.HGWSPZMX);
				
				foreach(Bravotix.Qyd.Data.Hd.TypeFpHgwspz hgwspz in Account.SB_BDYCJG.HGWSPZMX)
				{
					// The customs list has ten columns. It has no invoice code or seller column,
					// so JKKADM takes the third slot and the tax amount is the last value.
					System.Windows.Forms.ListViewItem item = this.listViewHgwspz.Items.Add(hgwspz.XH);
					item.SubItems.Add(hgwspz.DKBZString);
					item.SubItems.Add(hgwspz.JKKADM);
					item.SubItems.Add(hgwspz.FPHM);
					item.SubItems.Add(hgwspz.BDJG);
					item.SubItems.Add(hgwspz.BFLX);
					item.SubItems.Add(hgwspz.LBString);
					item.SubItems.Add(hgwspz.TFRQ);
					item.SubItems.Add(hgwspz.GFSBH);
					item.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(hgwspz.SE).ToString("n"));
				}
				foreach(ColumnHeader header in this.listViewHgwspz.Columns)
					header.Width = -2;
			}
			if(Account.SB_BDYCJG.FJWZMX!=null)
			{
				Array.Sort(Account.SB_BDYCJG.FJWZMX);
				
				foreach(Bravotix.Qyd.Data.Hd.TypeFpFjwz fjwz in Account.SB_BDYCJG.FJWZMX)
				{
					// The scrap list has twelve columns. Its last header, 计算抵扣税额, is
					// columnHeader47, and it is filled by JSDKSE below.
					System.Windows.Forms.ListViewItem item = listViewFjwzfp.Items.Add(fjwz.XH);
					item.SubItems.Add(fjwz.DKBZString);
					item.SubItems.Add(fjwz.FPDM);
					item.SubItems.Add(fjwz.FPHM);
					item.SubItems.Add(fjwz.BDJG);
					item.SubItems.Add(fjwz.BFLX);
					item.SubItems.Add(fjwz.LBString);
					item.SubItems.Add(fjwz.KPRQ);
					item.SubItems.Add(fjwz.GHFSWSBH);
					item.SubItems.Add(fjwz.XHFSWSBH);
					item.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(fjwz.FPJE).ToString("n"));
					item.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(fjwz.JSDKSE).ToString("n"));
				}
				foreach(ColumnHeader header in this.listViewFjwzfp.Columns)
					header.Width = -2;
			}
			if(Account.SB_BDYCJG.HYFPMX!=null)
			{
				Array.Sort(Account.SB_BDYCJG.HYFPMX);
				
				foreach(Bravotix.Qyd.Data.Hd.TypeFpHy hwys in Account.SB_BDYCJG.HYFPMX)
				{
					// The freight list has thirteen columns. Its last three values are the freight
					// amount, the freight amount allowed for deduction, and the input tax.
					System.Windows.Forms.ListViewItem item = listViewHwysfp.Items.Add(hwys.XH);
					item.SubItems.Add(hwys.DKBZString);
					item.SubItems.Add(hwys.FPZL);
					item.SubItems.Add(hwys.FPHM);
					item.SubItems.Add(hwys.BDJG);
					item.SubItems.Add(hwys.BFLX);
					item.SubItems.Add(hwys.LBString);
					item.SubItems.Add(hwys.KPRQ);
					item.SubItems.Add(hwys.QHDWSWSBH);
					item.SubItems.Add(hwys.YSDWSWSBH);
					item.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(hwys.YFJE).ToString("n"));
					item.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(hwys.YXDKYFJE).ToString("n"));
					item.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(hwys.JXSE).ToString("n"));
				}
				foreach(ColumnHeader header in this.listViewHwysfp.Columns)
					header.Width = -2;
			}
		}
	}
}
