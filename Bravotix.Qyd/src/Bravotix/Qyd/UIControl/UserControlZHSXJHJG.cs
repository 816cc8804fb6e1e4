/*
 * A WinForms panel that shows the deduction audit result held on an Account: a fixed four-row
 * summary list on top and one tabbed detail list per document kind below. The designer method
 * builds every control and gives the summary list four rows that carry only a label. The caller
 * sets Account and then calls LoadMyData. LoadMyData reads the account's SB_DKJHJG object, writes
 * the period into the summary caption, fills the summary cells and rebuilds each detail list.
 * Calling LoadMyData again replaces everything the last call showed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// Shows the audit comparison for one filing period. The upper list holds a count, amount and
	/// tax row per document kind, and the tabs below list the detail rows for each kind.
	/// </summary>
	public class UserControlZHSXJHJG : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Docked to the top of the control, above the detail group; LoadMyData overwrites the
		/// designer caption with a title that includes the period.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxDKJHJG;
		/// <summary>
		/// LoadMyData reaches this list's rows by index 0 to 3, so adding, removing or reordering
		/// its designer rows moves values into the wrong row.
		/// </summary>
		private System.Windows.Forms.ListView listViewDKJHJG;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader75;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		/// <summary>
		/// Fills whatever height the top group leaves, because it is docked Fill and added to
		/// Controls before the top group.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxJHJGMX;
		/// <summary>
		/// Seven columns: code, number, date, seller taxpayer number, amount, tax and remark,
		/// matching the seven values LoadMyData adds per row.
		/// </summary>
		private System.Windows.Forms.ListView listViewZzszyfp;
		private System.Windows.Forms.TabControl tabControlJHJGMX;
		private System.Windows.Forms.TabPage tabPageZzszyfp;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.TabPage tabPageHgwspz;
		private System.Windows.Forms.TabPage tabPageFjwzfp;
		private System.Windows.Forms.TabPage tabPageHwysfp;
		private System.Windows.Forms.ListView listViewHgwspz;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ListView listViewFjwzfp;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		private System.Windows.Forms.ColumnHeader columnHeader22;
		private System.Windows.Forms.ColumnHeader columnHeader23;
		private System.Windows.Forms.ColumnHeader columnHeader24;
		private System.Windows.Forms.ColumnHeader columnHeader25;
		private System.Windows.Forms.ColumnHeader columnHeader26;
		private System.Windows.Forms.ColumnHeader columnHeader27;
		private System.Windows.Forms.ColumnHeader columnHeader28;
		private System.Windows.Forms.ColumnHeader columnHeader30;
		private System.Windows.Forms.ColumnHeader columnHeader31;
		/// <summary>
		/// Ten columns, the widest of the detail lists; its header widths add up to far more than
		/// the 426-pixel tab page.
		/// </summary>
		private System.Windows.Forms.ListView listViewHwysfp;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader32;
		private System.Windows.Forms.ColumnHeader columnHeader33;
		private System.Windows.Forms.ColumnHeader columnHeader34;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Backing field for Account; LoadMyData reads it both directly and through the property,
		/// which return the same reference.
		/// </summary>
		private Bravotix.Qyd.Manager.Account account;

		/// <summary>
		/// Builds the controls only; the lists stay label-only and empty until Account is set and
		/// LoadMyData runs.
		/// </summary>
		public UserControlZHSXJHJG()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call also disposes the child controls, including every list view built by
			// the designer method.
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("增值税专用发票", -1);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("海关完税凭证", -1);
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("废旧物资发票");
			System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("货物运输发票");
			this.groupBoxDKJHJG = new System.Windows.Forms.GroupBox();
			this.listViewDKJHJG = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader75 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxJHJGMX = new System.Windows.Forms.GroupBox();
			this.tabControlJHJGMX = new System.Windows.Forms.TabControl();
			this.tabPageZzszyfp = new System.Windows.Forms.TabPage();
			this.listViewZzszyfp = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.tabPageHgwspz = new System.Windows.Forms.TabPage();
			this.listViewHgwspz = new System.Windows.Forms.ListView();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.tabPageFjwzfp = new System.Windows.Forms.TabPage();
			this.listViewFjwzfp = new System.Windows.Forms.ListView();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
			this.tabPageHwysfp = new System.Windows.Forms.TabPage();
			this.listViewHwysfp = new System.Windows.Forms.ListView();
			this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxDKJHJG.SuspendLayout();
			this.groupBoxJHJGMX.SuspendLayout();
			this.tabControlJHJGMX.SuspendLayout();
			this.tabPageZzszyfp.SuspendLayout();
			this.tabPageHgwspz.SuspendLayout();
			this.tabPageFjwzfp.SuspendLayout();
			this.tabPageHwysfp.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxDKJHJG
			// 
			this.groupBoxDKJHJG.Controls.Add(this.listViewDKJHJG);
			this.groupBoxDKJHJG.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxDKJHJG.Location = new System.Drawing.Point(8, 8);
			this.groupBoxDKJHJG.Name = "groupBoxDKJHJG";
			this.groupBoxDKJHJG.Size = new System.Drawing.Size(440, 128);
			this.groupBoxDKJHJG.TabIndex = 1;
			this.groupBoxDKJHJG.TabStop = false;
			this.groupBoxDKJHJG.Text = "抵扣稽核结果";
			// 
			// listViewDKJHJG
			// 
			this.listViewDKJHJG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewDKJHJG.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader4,
																							  this.columnHeader75,
																							  this.columnHeader6,
																							  this.columnHeader12});
			this.listViewDKJHJG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewDKJHJG.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewDKJHJG.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																						   listViewItem2,
																						   listViewItem3,
																						   listViewItem4,
																						   listViewItem5});
			this.listViewDKJHJG.Location = new System.Drawing.Point(3, 17);
			this.listViewDKJHJG.Name = "listViewDKJHJG";
			this.listViewDKJHJG.Size = new System.Drawing.Size(434, 108);
			this.listViewDKJHJG.TabIndex = 0;
			this.listViewDKJHJG.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "";
			this.columnHeader4.Width = 150;
			// 
			// columnHeader75
			// 
			this.columnHeader75.Text = "份数";
			this.columnHeader75.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "金额";
			this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader6.Width = 108;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "税额";
			this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader12.Width = 100;
			// 
			// groupBoxJHJGMX
			// 
			this.groupBoxJHJGMX.Controls.Add(this.tabControlJHJGMX);
			this.groupBoxJHJGMX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxJHJGMX.Location = new System.Drawing.Point(8, 136);
			this.groupBoxJHJGMX.Name = "groupBoxJHJGMX";
			this.groupBoxJHJGMX.Size = new System.Drawing.Size(440, 272);
			this.groupBoxJHJGMX.TabIndex = 2;
			this.groupBoxJHJGMX.TabStop = false;
			this.groupBoxJHJGMX.Text = "稽核结果明细";
			// 
			// tabControlJHJGMX
			// 
			this.tabControlJHJGMX.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabControlJHJGMX.Controls.Add(this.tabPageZzszyfp);
			this.tabControlJHJGMX.Controls.Add(this.tabPageHgwspz);
			this.tabControlJHJGMX.Controls.Add(this.tabPageFjwzfp);
			this.tabControlJHJGMX.Controls.Add(this.tabPageHwysfp);
			this.tabControlJHJGMX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlJHJGMX.Location = new System.Drawing.Point(3, 17);
			this.tabControlJHJGMX.Name = "tabControlJHJGMX";
			this.tabControlJHJGMX.SelectedIndex = 0;
			this.tabControlJHJGMX.Size = new System.Drawing.Size(434, 252);
			this.tabControlJHJGMX.TabIndex = 7;
			// 
			// tabPageZzszyfp
			// 
			this.tabPageZzszyfp.Controls.Add(this.listViewZzszyfp);
			this.tabPageZzszyfp.Location = new System.Drawing.Point(4, 4);
			this.tabPageZzszyfp.Name = "tabPageZzszyfp";
			this.tabPageZzszyfp.Size = new System.Drawing.Size(426, 227);
			this.tabPageZzszyfp.TabIndex = 0;
			this.tabPageZzszyfp.Text = "增值税专用发票";
			// 
			// listViewZzszyfp
			// 
			this.listViewZzszyfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewZzszyfp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.columnHeader1,
																							   this.columnHeader2,
																							   this.columnHeader3,
																							   this.columnHeader5,
																							   this.columnHeader7,
																							   this.columnHeader8,
																							   this.columnHeader9});
			this.listViewZzszyfp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZzszyfp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZzszyfp.Location = new System.Drawing.Point(0, 0);
			this.listViewZzszyfp.Name = "listViewZzszyfp";
			this.listViewZzszyfp.Size = new System.Drawing.Size(426, 227);
			this.listViewZzszyfp.TabIndex = 6;
			this.listViewZzszyfp.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "发票代码";
			this.columnHeader1.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "发票号码";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "开票日期";
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "销方纳税人识别号";
			this.columnHeader5.Width = 115;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "金额";
			this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader7.Width = 82;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "税额";
			this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "备注";
			// 
			// tabPageHgwspz
			// 
			this.tabPageHgwspz.Controls.Add(this.listViewHgwspz);
			this.tabPageHgwspz.Location = new System.Drawing.Point(4, 4);
			this.tabPageHgwspz.Name = "tabPageHgwspz";
			this.tabPageHgwspz.Size = new System.Drawing.Size(426, 227);
			this.tabPageHgwspz.TabIndex = 1;
			this.tabPageHgwspz.Text = "海关完税凭证";
			// 
			// listViewHgwspz
			// 
			this.listViewHgwspz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewHgwspz.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader10,
																							  this.columnHeader11,
																							  this.columnHeader13,
																							  this.columnHeader14,
																							  this.columnHeader15,
																							  this.columnHeader17});
			this.listViewHgwspz.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewHgwspz.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewHgwspz.Location = new System.Drawing.Point(0, 0);
			this.listViewHgwspz.Name = "listViewHgwspz";
			this.listViewHgwspz.Size = new System.Drawing.Size(426, 227);
			this.listViewHgwspz.TabIndex = 7;
			this.listViewHgwspz.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "专用缴款书号码";
			this.columnHeader10.Width = 99;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "进口口岸代码";
			this.columnHeader11.Width = 88;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "进口口岸名称";
			this.columnHeader13.Width = 89;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "填发日期";
			this.columnHeader14.Width = 84;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "税额";
			this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader15.Width = 68;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "备注";
			// 
			// tabPageFjwzfp
			// 
			this.tabPageFjwzfp.Controls.Add(this.listViewFjwzfp);
			this.tabPageFjwzfp.Location = new System.Drawing.Point(4, 4);
			this.tabPageFjwzfp.Name = "tabPageFjwzfp";
			this.tabPageFjwzfp.Size = new System.Drawing.Size(426, 227);
			this.tabPageFjwzfp.TabIndex = 2;
			this.tabPageFjwzfp.Text = "废旧物资发票";
			// 
			// listViewFjwzfp
			// 
			this.listViewFjwzfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewFjwzfp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader18,
																							  this.columnHeader19,
																							  this.columnHeader20,
																							  this.columnHeader21,
																							  this.columnHeader24,
																							  this.columnHeader22,
																							  this.columnHeader23});
			this.listViewFjwzfp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewFjwzfp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewFjwzfp.Location = new System.Drawing.Point(0, 0);
			this.listViewFjwzfp.Name = "listViewFjwzfp";
			this.listViewFjwzfp.Size = new System.Drawing.Size(426, 227);
			this.listViewFjwzfp.TabIndex = 7;
			this.listViewFjwzfp.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "发票代码";
			this.columnHeader18.Width = 90;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "发票号码";
			this.columnHeader19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "开票日期";
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "销方纳税人识别号";
			this.columnHeader21.Width = 115;
			// 
			// columnHeader24
			// 
			this.columnHeader24.Text = "销货方纳税人主管税务机关代码";
			this.columnHeader24.Width = 180;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "金额";
			this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader22.Width = 82;
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "税额";
			this.columnHeader23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tabPageHwysfp
			// 
			this.tabPageHwysfp.Controls.Add(this.listViewHwysfp);
			this.tabPageHwysfp.Location = new System.Drawing.Point(4, 4);
			this.tabPageHwysfp.Name = "tabPageHwysfp";
			this.tabPageHwysfp.Size = new System.Drawing.Size(426, 227);
			this.tabPageHwysfp.TabIndex = 3;
			this.tabPageHwysfp.Text = "货物运输发票";
			// 
			// listViewHwysfp
			// 
			this.listViewHwysfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewHwysfp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader25,
																							  this.columnHeader26,
																							  this.columnHeader27,
																							  this.columnHeader16,
																							  this.columnHeader28,
																							  this.columnHeader32,
																							  this.columnHeader33,
																							  this.columnHeader30,
																							  this.columnHeader31,
																							  this.columnHeader34});
			this.listViewHwysfp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewHwysfp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewHwysfp.Location = new System.Drawing.Point(0, 0);
			this.listViewHwysfp.Name = "listViewHwysfp";
			this.listViewHwysfp.Size = new System.Drawing.Size(426, 227);
			this.listViewHwysfp.TabIndex = 7;
			this.listViewHwysfp.View = System.Windows.Forms.View.Details;
			this.listViewHwysfp.SelectedIndexChanged += new System.EventHandler(this.listView3_SelectedIndexChanged);
			// 
			// columnHeader25
			// 
			this.columnHeader25.Text = "发票种类";
			this.columnHeader25.Width = 66;
			// 
			// columnHeader26
			// 
			this.columnHeader26.Text = "发票号码";
			this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader27
			// 
			this.columnHeader27.Text = "开票日期";
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "承运单位名称";
			this.columnHeader16.Width = 84;
			// 
			// columnHeader28
			// 
			this.columnHeader28.Text = "承运单位纳税人识别号";
			this.columnHeader28.Width = 134;
			// 
			// columnHeader32
			// 
			this.columnHeader32.Text = "承运单位主管地方税务机关名称";
			this.columnHeader32.Width = 180;
			// 
			// columnHeader33
			// 
			this.columnHeader33.Text = "承运单位主管地方税务机关名称代码";
			this.columnHeader33.Width = 206;
			// 
			// columnHeader30
			// 
			this.columnHeader30.Text = "运费金额";
			this.columnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader30.Width = 120;
			// 
			// columnHeader31
			// 
			this.columnHeader31.Text = "允许计算抵扣的运费金额";
			this.columnHeader31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader31.Width = 144;
			// 
			// columnHeader34
			// 
			this.columnHeader34.Text = "计算抵扣的进项税额";
			this.columnHeader34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader34.Width = 121;
			// 
			// UserControlZHSXJHJG
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.groupBoxJHJGMX);
			this.Controls.Add(this.groupBoxDKJHJG);
			this.DockPadding.All = 8;
			this.Name = "UserControlZHSXJHJG";
			this.Size = new System.Drawing.Size(456, 416);
			this.Load += new System.EventHandler(this.UserControlZHSXJHJG_Load);
			this.groupBoxDKJHJG.ResumeLayout(false);
			this.groupBoxJHJGMX.ResumeLayout(false);
			this.tabControlJHJGMX.ResumeLayout(false);
			this.tabPageZzszyfp.ResumeLayout(false);
			this.tabPageHgwspz.ResumeLayout(false);
			this.tabPageFjwzfp.ResumeLayout(false);
			this.tabPageHwysfp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void UserControlZHSXJHJG_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Hidden from the designer's property grid, so it is only set in code at run time.
		/// </summary>
		[
		System.ComponentModel.Browsable(false)
		]
		public Account Account
		{
			get
			{
				return account;
			}
			// Assigning an account does not refresh the display; LoadMyData must be called
			// afterwards.
			set
			{
				account=value;
			}
		}

		/// <summary>
		/// Fills the panel from account.SB_DKJHJG in a fixed order. First it writes the caption,
		/// trims the summary rows and adds values per kind. Then it sizes the summary columns.
		/// Last, each detail list is cleared and rebuilt from its array.
		/// </summary>
		public void LoadMyData()
		{
			// Account must be set before this call; a null account throws NullReferenceException
			// here. With no comparison result, nothing on the panel changes.
			if(account.SB_DKJHJG!=null)
			{

				// SSQ must be exactly year plus month, as in yyyyMM, or ParseExact throws
				// FormatException. A null provider means the current culture, and "y" prints that
				// culture's year-month pattern.
				groupBoxDKJHJG.Text="稽核比对结果（"+DateTime.ParseExact(Account.SB_DKJHJG.SSQ,"yyyyMM",null).ToString("y")+"）";
				// Keeps only subitem 0, the row label. For example, a row holding a label and
				// three earlier values has four subitems, and RemoveAt(1) runs three times until
				// the count is 1.
				foreach(ListViewItem row in listViewDKJHJG.Items)
				{
					while(row.SubItems.Count>1)
						row.SubItems.RemoveAt(1);
				}
				// When a kind's summary object is null, its row keeps only the label and its three
				// value cells show blank.
				if(Account.SB_DKJHJG.ZZS!=null)
				{
					// Rows 0 to 3 are the designer rows in fixed order (special invoice, customs
					// receipt, scrap invoice, freight invoice) and start with only their label.
					// These adds append after it; each call first trims every row back to its
					// label, so a second call replaces the old values.
					listViewDKJHJG.Items[0].SubItems.Add(Account.SB_DKJHJG.ZZS.FS);
					// "n" uses the current culture's group separator and two decimals, so 1234.5
					// shows as 1,234.50 under en-US.
					listViewDKJHJG.Items[0].SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(Account.SB_DKJHJG.ZZS.JE).ToString("n"));
					listViewDKJHJG.Items[0].SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(Account.SB_DKJHJG.ZZS.SE).ToString("n"));
				}
				if(Account.SB_DKJHJG.HGWSPZ!=null)
				{
					listViewDKJHJG.Items[1].SubItems.Add(Account.SB_DKJHJG.HGWSPZ.FS);
					listViewDKJHJG.Items[1].SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(Account.SB_DKJHJG.HGWSPZ.JE).ToString("n"));
					listViewDKJHJG.Items[1].SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(Account.SB_DKJHJG.HGWSPZ.SE).ToString("n"));
				}
				if(Account.SB_DKJHJG.FJWZ!=null)
				{
					listViewDKJHJG.Items[2].SubItems.Add(Account.SB_DKJHJG.FJWZ.FS);
					listViewDKJHJG.Items[2].SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(Account.SB_DKJHJG.FJWZ.JE).ToString("n"));
					listViewDKJHJG.Items[2].SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(Account.SB_DKJHJG.FJWZ.SE).ToString("n"));
				}
				if(Account.SB_DKJHJG.HYFP!=null)
				{
					listViewDKJHJG.Items[3].SubItems.Add(Account.SB_DKJHJG.HYFP.FS);
					listViewDKJHJG.Items[3].SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(Account.SB_DKJHJG.HYFP.JE).ToString("n"));
					listViewDKJHJG.Items[3].SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(Account.SB_DKJHJG.HYFP.SE).ToString("n"));
				}
				// A width of -2 sizes each column to fit both header and contents, so this must
				// run after the rows are filled.
				listViewDKJHJG.Columns[3].Width=-2;
				// Each column is auto-sized on its own, so the order of these four assignments
				// does not change the result.
				listViewDKJHJG.Columns[2].Width=-2;
				listViewDKJHJG.Columns[1].Width=-2;
				listViewDKJHJG.Columns[0].Width=-2;
								
				// Clearing before the null check means a list also loses stale rows when the new
				// result has no details for that kind.
				listViewZzszyfp.Items.Clear();
				// A null or empty detail array leaves the list empty after the Clear above.
				if(account.SB_DKJHJG.ZZSMX!=null && account.SB_DKJHJG.ZZSMX.Length>0)
				{
					for(int i=0;i<account.SB_DKJHJG.ZZSMX.Length;i++)
					{
						TypeDdkfpZzs item=account.SB_DKJHJG.ZZSMX[i];
						// Subitems must be added in the same order as this list's column headers,
						// or values land under the wrong heading.
						ListViewItem lvi=listViewZzszyfp.Items.Add(item.FPDM);
						lvi.SubItems.Add(item.FPHM);
						lvi.SubItems.Add(item.KPRQ);
						lvi.SubItems.Add(item.XFSBH);
						lvi.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(item.JE).ToString("n"));
						lvi.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(item.SE).ToString("n"));
						lvi.SubItems.Add(item.BZ);
					}
				}
				// Same clear-then-fill pattern as the special invoice list, with six values per
				// row to match six columns.
				listViewHgwspz.Items.Clear();
				if(account.SB_DKJHJG.HGWSPZMX!=null && account.SB_DKJHJG.HGWSPZMX.Length>0)
				{
					for(int i=0;i<account.SB_DKJHJG.HGWSPZMX.Length;i++)
					{
						TypeDdkfpHgwspz item=account.SB_DKJHJG.HGWSPZMX[i];
						// The first subitem is added on the same line, after the document number
						// that fills the first column.
						ListViewItem lvi=listViewHgwspz.Items.Add(item.FPHM);						lvi.SubItems.Add(item.JKKADM);
						lvi.SubItems.Add(item.JKKAMC);
						lvi.SubItems.Add(item.TFRQ);
						lvi.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(item.SE).ToString("n"));
						lvi.SubItems.Add(item.BZ);
					}
				}
				// Seven values per row: code, number, date, seller taxpayer number, seller tax
				// office code, then amount and tax.
				listViewFjwzfp.Items.Clear();
				if(account.SB_DKJHJG.FJWZMX!=null && account.SB_DKJHJG.FJWZMX.Length>0)
				{
					for(int i=0;i<account.SB_DKJHJG.FJWZMX.Length;i++)
					{
						TypeDdkfpFjwz item=account.SB_DKJHJG.FJWZMX[i];
						ListViewItem lvi=listViewFjwzfp.Items.Add(item.FPDM);
						lvi.SubItems.Add(item.FPHM);
						lvi.SubItems.Add(item.KPRQ);
						lvi.SubItems.Add(item.XHFSWSBH);
						lvi.SubItems.Add(item.XHFSWJG);
						// The amount comes from the FPJE field, not JE as in the other lists.
						decimal je=Bravotix.Qyd.Util.StaticLib.ParseDecimalString(item.FPJE);
						// A parsed amount of zero shows as a blank cell instead of 0.00. The tax
						// column after it always shows a number.
						if(je==0)
							lvi.SubItems.Add("");
						else
							lvi.SubItems.Add(je.ToString("n"));
						// JSDKSE goes under the tax heading, the seventh and last column.
						lvi.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(item.JSDKSE).ToString("n"));
					}
				}
				// The first column holds the invoice kind rather than an invoice code, unlike the
				// other invoice lists.
				listViewHwysfp.Items.Clear();
				if(account.SB_DKJHJG.HYFPMX!=null && account.SB_DKJHJG.HYFPMX.Length>0)
				{
					for(int i=0;i<account.SB_DKJHJG.HYFPMX.Length;i++)
					{
						TypeDdkfpHy item=account.SB_DKJHJG.HYFPMX[i];
						// Ten values fill ten columns: kind, number and date, then the carrier's
						// name, taxpayer number, tax office name and tax office code, then three
						// amounts.
						ListViewItem lvi=listViewHwysfp.Items.Add(item.FPZL);
						lvi.SubItems.Add(item.FPHM);
						lvi.SubItems.Add(item.KPRQ);
						lvi.SubItems.Add(item.YSDWMC);
						lvi.SubItems.Add(item.YSDWSWSBH);
						lvi.SubItems.Add(item.YSDWSWJGMC);
						// The tax office code goes after the office name, matching the header
						// order in the designer.
						lvi.SubItems.Add(item.YSDWSWJG);
						lvi.SubItems.Add(Bravotix.Qyd.Util.StaticLib.ParseDecimalString(item.YFJE).ToString("n"));
						decimal yxdkyfje=Bravotix.Qyd.Util.StaticLib.ParseDecimalString(item.YXDKYFJE);
						// As with the scrap invoices, a zero allowed freight amount is left blank.
						if(yxdkyfje==0)
							lvi.SubItems.Add("");
						else
							lvi.SubItems.Add(yxdkyfje.ToString("n"));
						// The variable is reused for the deductible input tax, which always shows
						// a number, zero included.
						yxdkyfje=Bravotix.Qyd.Util.StaticLib.ParseDecimalString(item.JXSE);
						lvi.SubItems.Add(yxdkyfje.ToString("n"));
					}
				}
			}
		}

		private void listView3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
