/*
 * Shows an account's vehicle and vessel tax registrations as a read-only table: the designer code
 * builds one detail-view list with thirteen columns, and OnLoad copies each row of
 * Account.DJ_CCSYS07.CCSYS into it as one list item. The caller must assign Account before the
 * control loads, because OnLoad reads it without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Hd07;
//
// 用户车船使用税的UserControl，该文件中含有：
//    包含车船使用税信息的所有类。
//


namespace Bravotix.Qyd.UIControl.AccountProperty    //命名空间
{

	// UserControlCCSYS 的摘要说明。
	public class UserControlCCSYS : System.Windows.Forms.UserControl
	{
		#region 声明和构造函数

		/// <summary>
		/// 车船使用税税源登记单
		/// </summary>
		public Account Account;

		void InitializeComponent()
		{
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.listViewCcsys = new System.Windows.Forms.ListView();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader88 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader87 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.groupBox12.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox12
			// 
			this.groupBox12.BackColor = System.Drawing.Color.White;
			this.groupBox12.Controls.Add(this.listViewCcsys);
			this.groupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox12.Location = new System.Drawing.Point(4, 4);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(456, 416);
			this.groupBox12.TabIndex = 2;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "车船使用税";
			// 
			// listViewCcsys
			// 
			this.listViewCcsys.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewCcsys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader17,
																							 this.columnHeader18,
																							 this.columnHeader19,
																							 this.columnHeader42,
																							 this.columnHeader44,
																							 this.columnHeader45,
																							 this.columnHeader88,
																							 this.columnHeader87,
																							 this.columnHeader37,
																							 this.columnHeader47,
																							 this.columnHeader48,
																							 this.columnHeader20,
																							 this.columnHeader22});
			this.listViewCcsys.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewCcsys.FullRowSelect = true;
			this.listViewCcsys.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewCcsys.Location = new System.Drawing.Point(3, 17);
			this.listViewCcsys.Name = "listViewCcsys";
			this.listViewCcsys.Size = new System.Drawing.Size(450, 396);
			this.listViewCcsys.TabIndex = 0;
			this.listViewCcsys.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "车架号码";
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "登记起始日期";
			this.columnHeader18.Width = 90;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "登记终止日期";
			this.columnHeader19.Width = 90;
			// 
			// columnHeader42
			// 
			this.columnHeader42.Text = "征收项目";
			// 
			// columnHeader44
			// 
			this.columnHeader44.Text = "征收品目";
			this.columnHeader44.Width = 120;
			// 
			// columnHeader45
			// 
			this.columnHeader45.Text = "车辆种类";
			this.columnHeader45.Width = 90;
			// 
			// columnHeader88
			// 
			this.columnHeader88.Text = "领取车船牌证或转籍过户时间";
			// 
			// columnHeader87
			// 
			this.columnHeader87.Text = "车辆牌号";
			// 
			// columnHeader37
			// 
			this.columnHeader37.Text = "车辆乘坐人数";
			this.columnHeader37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader47
			// 
			this.columnHeader47.Text = "总载重吨位";
			this.columnHeader47.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader47.Width = 75;
			// 
			// columnHeader48
			// 
			this.columnHeader48.Text = "应纳税额";
			this.columnHeader48.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "减免税额";
			this.columnHeader20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "减免原因";
			// 
			// UserControlCCSYS
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox12);
			this.DockPadding.All = 4;
			this.Name = "UserControlCCSYS";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox12.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.ListView listViewCcsys;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader42;
		private System.Windows.Forms.ColumnHeader columnHeader44;
		private System.Windows.Forms.ColumnHeader columnHeader45;
		private System.Windows.Forms.ColumnHeader columnHeader88;
		private System.Windows.Forms.ColumnHeader columnHeader87;
		private System.Windows.Forms.ColumnHeader columnHeader37;
		private System.Windows.Forms.ColumnHeader columnHeader47;
		private System.Windows.Forms.ColumnHeader columnHeader48;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.ColumnHeader columnHeader22;
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Tint for alternate rows; OnLoad applies it to every odd index (second, fourth and so on)
		/// to give a striped table.
		/// </summary>
		private Color gridcolor=Color.FromArgb(247,243,233);

		public UserControlCCSYS()
		{
			InitializeComponent();
		}
		#endregion


		#region 清理资源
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

		/// <summary>
		/// Does nothing when DJ_CCSYS07 or its CCSYS array is null, and any earlier items then stay
		/// in place. Otherwise the list is cleared first, so item index i always matches array
		/// index i.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if(Account.DJ_CCSYS07!=null)
				if(Account.DJ_CCSYS07.CCSYS!=null)
				{
					listViewCcsys.Items.Clear();
					for (int i=0;i<Account.DJ_CCSYS07.CCSYS.Length;i++)
					{
						DJ_CCSYSRow ccsys =Account.DJ_CCSYS07.CCSYS[i];
						// The first value becomes the item text and the next twelve become
						// subitems, in the same order as the column headers. Reordering one
						// without the other shifts values into the wrong columns.
						ListViewItem Item = listViewCcsys.Items.Add(ccsys.CJHM);
						Item.SubItems.Add(ccsys.YXQSRQ);
						Item.SubItems.Add(ccsys.YXZZRQ);
						Item.SubItems.Add(ccsys.ZSXMDM_MC);
						Item.SubItems.Add(ccsys.ZSPMDM_MC);
						Item.SubItems.Add(ccsys.CLZLDM_MC);
						Item.SubItems.Add(ccsys.LQHGHRQ);
						Item.SubItems.Add(ccsys.CLPH);
						Item.SubItems.Add(ccsys.CZRS);
						Item.SubItems.Add(ccsys.ZZZDW);
						Item.SubItems.Add(ccsys.YNSE);
						Item.SubItems.Add(ccsys.JMSE);
						Item.SubItems.Add(ccsys.JMYYDM_MC);
						if(i%2==1)
							listViewCcsys.Items[i].SubItems[0].BackColor=gridcolor;
					}
				}
		}

}
}
