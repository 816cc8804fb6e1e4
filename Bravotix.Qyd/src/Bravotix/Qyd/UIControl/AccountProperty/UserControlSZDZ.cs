/*
 * Lists the account's 税种带征 rows for reading. On load, each entry of Account.DJ_SZDZ07.SZDZ becomes
 * one row of a nine-column details list, with values added in the same order as the headers built
 * in InitializeComponent. Rates are reformatted as percentages and every second row is tinted with
 * gridcolor. If the table or its SZDZ array is null, the list is left untouched.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl.AccountProperty
{
	public class UserControlSZDZ : System.Windows.Forms.UserControl
	{
		public Manager.Account Account;

		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.ListView listViewSZDZ;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader25;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		private System.Windows.Forms.ColumnHeader columnHeader33;
		private System.Windows.Forms.ColumnHeader columnHeader34;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Light tint applied to every second row to stripe the list.
        /// </summary>
        private System.Drawing.Color gridcolor = System.Drawing.Color.FromArgb(247,243,233);
		
		public UserControlSZDZ()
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
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.listViewSZDZ = new System.Windows.Forms.ListView();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox7
			// 
			this.groupBox7.BackColor = System.Drawing.Color.White;
			this.groupBox7.Controls.Add(this.listViewSZDZ);
			this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox7.Location = new System.Drawing.Point(4, 4);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(456, 416);
			this.groupBox7.TabIndex = 1;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "税种带征";
			// 
			// listViewSZDZ
			// 
			this.listViewSZDZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewSZDZ.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader13,
																							this.columnHeader14,
																							this.columnHeader15,
																							this.columnHeader16,
																							this.columnHeader3,
																							this.columnHeader25,
																							this.columnHeader21,
																							this.columnHeader33,
																							this.columnHeader34});
			this.listViewSZDZ.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewSZDZ.FullRowSelect = true;
			this.listViewSZDZ.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewSZDZ.Location = new System.Drawing.Point(3, 17);
			this.listViewSZDZ.Name = "listViewSZDZ";
			this.listViewSZDZ.Size = new System.Drawing.Size(450, 396);
			this.listViewSZDZ.TabIndex = 0;
			this.listViewSZDZ.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "征收项目";
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "征收品目";
			this.columnHeader14.Width = 90;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "带征征收项目";
			this.columnHeader15.Width = 120;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "带征征收品目（附加税）";
			this.columnHeader16.Width = 150;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "开始申报年月";
			// 
			// columnHeader25
			// 
			this.columnHeader25.Text = "结束申报日期";
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "核定税率";
			this.columnHeader21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader33
			// 
			this.columnHeader33.Text = "应纳税额";
			this.columnHeader33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader34
			// 
			this.columnHeader34.Text = "经营项目";
			// 
			// UserControlSZDZ
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox7);
			this.DockPadding.All = 4;
			this.Name = "UserControlSZDZ";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			// Account itself is dereferenced here, so it must be assigned before the control
			// loads. The list is cleared and refilled only when both the table and its rows exist.
			if (this.Account.DJ_SZDZ07 != null && this.Account.DJ_SZDZ07.SZDZ != null)
			{
				listViewSZDZ.Items.Clear();
				for (int i = 0; i < this.Account.DJ_SZDZ07.SZDZ.Length; i++)
				{
                    Qyd.Data.Hd07.TypeSzdzRow dz = this.Account.DJ_SZDZ07.SZDZ[i];
					ListViewItem item=listViewSZDZ.Items.Add(dz.ZSXMDM_MC);
                    item.SubItems.Add(dz.ZSPMDM_MC);
                    item.SubItems.Add(dz.DZZSXMDM_MC);
                    item.SubItems.Add(dz.DZZSPM_MC);
                    item.SubItems.Add(dz.KSSBNY);
                    item.SubItems.Add(dz.JSSBNY);
                    // HDSL holds a fraction as text: for example "0.07" parses to 0.07 and shows
                    // as "7%", and "0.00125" shows as "0.125%". Null or empty text is added
                    // unchanged, so later columns stay aligned.
                    if (dz.HDSL != null && dz.HDSL.Length > 0)
                        item.SubItems.Add(decimal.Parse(dz.HDSL).ToString("#0.###%"));
                    else
                        item.SubItems.Add(dz.HDSL);

                    if (dz.YNSE != null && dz.YNSE.Length > 0)
                        item.SubItems.Add(dz.YNSE);
                    else
                        item.SubItems.Add(dz.YNSE);
                    item.SubItems.Add(dz.JYXMDM_MC);

					// Items were cleared before the loop and one is added per entry, so i is also
					// the item's index. Tinting sub-item 0 on odd indexes stripes rows 1, 3, 5 and
					// so on.
					if (i%2==1)
						listViewSZDZ.Items[i].SubItems[0].BackColor = this.gridcolor;
				}
			}
			
		}

	}
}
