/*
 * Shows an Account's consumption tax data in two read-only detail lists, one for the main table
 * and one for the attachment table, each inside a group box. The caller sets Account and then
 * calls LoadData. LoadData clears both lists, resets the group titles and refills them from the
 * SB_XFSZBSJ and SB_XFSFBSJ rows. Each row's category code becomes display text through
 * GetLBString.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Bravotix.Qyd;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.UIControl
{
	public class UserControlXFSQCSJ : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays null until the caller sets it, and LoadData treats null as no data and leaves both
		/// lists empty.
		/// </summary>
		private Account account = null;

		public UserControlXFSQCSJ()
		{
			//
			// 必需的设计器支持
			//
			InitializeComponent();
		}

		/// <summary>
		/// Hidden from the designer's property grid; assigning it does not redraw anything, so
		/// LoadData must be called afterwards.
		/// </summary>
		[Browsable(false)]
		public Account Account
		{
			get
			{
				return this.account;
			}
			set
			{
				this.account = value;
			}
		}

		#region 组件设计器生成的代码
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.GroupBox groupBoxZB;
		private System.Windows.Forms.ListView listViewZB;
		private System.Windows.Forms.GroupBox groupBoxFB;
		private System.Windows.Forms.ListView listViewFB;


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
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxZB = new System.Windows.Forms.GroupBox();
			this.listViewZB = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxFB = new System.Windows.Forms.GroupBox();
			this.listViewFB = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxZB.SuspendLayout();
			this.groupBoxFB.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxZB
			// 
			this.groupBoxZB.Controls.Add(this.listViewZB);
			this.groupBoxZB.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxZB.Location = new System.Drawing.Point(8, 8);
			this.groupBoxZB.Name = "groupBoxZB";
			this.groupBoxZB.Size = new System.Drawing.Size(440, 176);
			this.groupBoxZB.TabIndex = 0;
			this.groupBoxZB.TabStop = false;
			this.groupBoxZB.Text = "消费税主表数据";
			// 
			// listViewZB
			// 
			this.listViewZB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewZB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
							this.columnHeader1,
							this.columnHeader2,
							this.columnHeader3,
							this.columnHeader4});
			this.listViewZB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZB.FullRowSelect = true;
			this.listViewZB.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZB.Location = new System.Drawing.Point(3, 17);
			this.listViewZB.Name = "listViewZB";
			this.listViewZB.Size = new System.Drawing.Size(434, 156);
			this.listViewZB.TabIndex = 0;
			this.listViewZB.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "类别";
			this.columnHeader1.Width = 48;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "期初未缴税额";
			this.columnHeader2.Width = 97;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "本期缴纳前期应纳税额";
			this.columnHeader3.Width = 145;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "本期预缴税额";
			this.columnHeader4.Width = 98;
			// 
			// groupBoxFB
			// 
			this.groupBoxFB.Controls.Add(this.listViewFB);
			this.groupBoxFB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFB.Location = new System.Drawing.Point(8, 184);
			this.groupBoxFB.Name = "groupBoxFB";
			this.groupBoxFB.Size = new System.Drawing.Size(440, 224);
			this.groupBoxFB.TabIndex = 1;
			this.groupBoxFB.TabStop = false;
			this.groupBoxFB.Text = "消费税附表数据";
			// 
			// listViewFB
			// 
			this.listViewFB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewFB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
							this.columnHeader5,
							this.columnHeader6,
							this.columnHeader7,
							this.columnHeader8,
							this.columnHeader9});
			this.listViewFB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewFB.FullRowSelect = true;
			this.listViewFB.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewFB.Location = new System.Drawing.Point(3, 17);
			this.listViewFB.Name = "listViewFB";
			this.listViewFB.Size = new System.Drawing.Size(434, 204);
			this.listViewFB.TabIndex = 0;
			this.listViewFB.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "类别";
			this.columnHeader5.Width = 48;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "征收品目";
			this.columnHeader6.Width = 74;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "期初库存买价";
			this.columnHeader7.Width = 88;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "期初库存已纳税额";
			this.columnHeader8.Width = 112;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "期初库存数量";
			this.columnHeader9.Width = 88;
			// 
			// UserControlXFSQCSJ
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBoxFB);
			this.Controls.Add(this.groupBoxZB);
			this.DockPadding.All = 8;
			this.Name = "UserControlXFSQCSJ";
			this.Size = new System.Drawing.Size(456, 416);
			this.groupBoxZB.ResumeLayout(false);
			this.groupBoxFB.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Codes other than "1" to "4" and "6", including "5" or null, fall to the default label.
		/// For "6", zb true gives the main-table label, while false gives the same text as the
		/// default.
		/// </summary>
		private string GetLBString(string lb, bool zb)
		{
			switch(lb)
			{
				case "1":
					return "烟类";
				case "2":
					return "酒类";
				case "3":
					return "成品油";
				case "4":
					return "小汽车";
				case "6":
					return zb? "卷烟" : "其他应税消费品";
				default:
					return "其他应税消费品";
			}
		}

		#region 加载数据

		public void LoadData()
		{
			this.listViewFB.Items.Clear();

			this.listViewZB.Items.Clear();

			this.groupBoxFB.Text = "消费税附表数据";

			this.groupBoxZB.Text = "消费税主表数据";
			
			// Each table is checked on its own, so one list can be filled while the other stays
			// empty.
			if(this.account != null && account.SB_XFSZBSJ != null)
			{
				// SSQ must be year and month in yyyyMM form or ParseExact throws; the period is
				// appended in the current culture's year-month pattern.
				this.groupBoxZB.Text = this.groupBoxZB.Text + "（" + DateTime.ParseExact(account.SB_XFSZBSJ.SSQ, "yyyyMM", null).ToString("y") + "）";
				if(account.SB_XFSZBSJ.XFSZBSJ != null)
				{
					foreach(SB_XFSZBSJRow row in account.SB_XFSZBSJ.XFSZBSJ)
					{
						// Sub-items are added in column order, so the three amounts must line up
						// with the second to fourth headers.
						ListViewItem item = this.listViewZB.Items.Add(GetLBString(row.LB, true));
						item.SubItems.Add(row.QCWJSE);
						item.SubItems.Add(row.YIJSKE);
						item.SubItems.Add(row.YUJSKE);
					}
				}
			}
			
			if(this.account != null && account.SB_XFSFBSJ != null)
			{
				this.groupBoxFB.Text = this.groupBoxFB.Text + "（" + DateTime.ParseExact(account.SB_XFSFBSJ.SSQ, "yyyyMM", null).ToString("y") + "）";
				if(account.SB_XFSFBSJ.XFSFBSJ != null)
				{
					foreach(SB_XFSFBSJRow row in account.SB_XFSFBSJ.XFSFBSJ)
					{
						ListViewItem item = this.listViewFB.Items.Add(GetLBString(row.LB, false));
						item.SubItems.Add(row.ZSPMDM_MC);
						item.SubItems.Add(row.QCKCMJ);
						item.SubItems.Add(row.QCKCYNSE);
						item.SubItems.Add(row.QCKCSL);
					}
				}
			}
		}

		#endregion
	}
}
