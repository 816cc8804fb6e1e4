/*
 * Shows the account's tax items in two linked lists. The upper list holds each distinct ZSXMDM
 * from Account.DJ_SZPM07.SZPM once. The lower list holds the SZPM rows of one chosen item. OnLoad
 * fills the upper list, shows the rows for the first SZPM entry's item, then subscribes to
 * selection changes so that picking another item refills the lower list through FileListViewSzpm.
 * The item code travels in a zero-width first column of the upper list, which the handler reads
 * back as the filter.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl.AccountProperty
{
	public class UserControlSZPM : System.Windows.Forms.UserControl
	{
		public Manager.Account Account;

		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ListView listViewZsxm;
		private System.Windows.Forms.ColumnHeader columnHeader23;
		private System.Windows.Forms.ColumnHeader columnHeader24;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.ListView listViewZspm;
		private System.Windows.Forms.ColumnHeader columnHeader32;
		private System.Windows.Forms.ColumnHeader columnHeader38;
		private System.Windows.Forms.ColumnHeader columnHeader26;
		private System.Windows.Forms.ColumnHeader columnHeader27;
		private System.Windows.Forms.ColumnHeader columnHeader116;
		private System.Windows.Forms.ColumnHeader columnHeader35;
		private System.Windows.Forms.ColumnHeader columnHeader36;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader39;
		private System.Windows.Forms.ColumnHeader columnHeader56;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        private System.Drawing.Color gridcolor = System.Drawing.Color.FromArgb(247,243,233);
		
		public UserControlSZPM()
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
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.listViewZsxm = new System.Windows.Forms.ListView();
			this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.listViewZspm = new System.Windows.Forms.ListView();
			this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader116 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
			this.groupBox5.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.listViewZsxm);
			this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox5.Location = new System.Drawing.Point(4, 4);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(456, 192);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "征收项目";
			// 
			// listViewZsxm
			// 
			this.listViewZsxm.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewZsxm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeader23,
																						   this.columnHeader24});
			this.listViewZsxm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZsxm.FullRowSelect = true;
			this.listViewZsxm.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZsxm.Location = new System.Drawing.Point(3, 17);
			this.listViewZsxm.Name = "listViewZsxm";
			this.listViewZsxm.Size = new System.Drawing.Size(450, 172);
			this.listViewZsxm.TabIndex = 0;
			this.listViewZsxm.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "ZSXMDM";
			this.columnHeader23.Width = 0;
			// 
			// columnHeader24
			// 
			this.columnHeader24.Text = "征收项目";
			this.columnHeader24.Width = 100;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.listViewZspm);
			this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox9.Location = new System.Drawing.Point(4, 196);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(456, 224);
			this.groupBox9.TabIndex = 2;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "征收品目";
			// 
			// listViewZspm
			// 
			this.listViewZspm.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewZspm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeader32,
																						   this.columnHeader38,
																						   this.columnHeader26,
																						   this.columnHeader27,
																						   this.columnHeader116,
																						   this.columnHeader35,
																						   this.columnHeader36,
																						   this.columnHeader2,
																						   this.columnHeader39,
																						   this.columnHeader56});
			this.listViewZspm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZspm.FullRowSelect = true;
			this.listViewZspm.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZspm.Location = new System.Drawing.Point(3, 17);
			this.listViewZspm.Name = "listViewZspm";
			this.listViewZspm.Size = new System.Drawing.Size(450, 204);
			this.listViewZspm.TabIndex = 1;
			this.listViewZspm.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader32
			// 
			this.columnHeader32.Text = "征收品目";
			this.columnHeader32.Width = 120;
			// 
			// columnHeader38
			// 
			this.columnHeader38.Text = "税率";
			this.columnHeader38.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader26
			// 
			this.columnHeader26.Text = "纳税期限";
			// 
			// columnHeader27
			// 
			this.columnHeader27.Text = "征收方式";
			// 
			// columnHeader116
			// 
			this.columnHeader116.Text = "经营项目";
			// 
			// columnHeader35
			// 
			this.columnHeader35.Text = "开始申报年月";
			this.columnHeader35.Width = 90;
			// 
			// columnHeader36
			// 
			this.columnHeader36.Text = "结束申报年月";
			this.columnHeader36.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "核定销售";
			// 
			// columnHeader39
			// 
			this.columnHeader39.Text = "双定户";
			// 
			// columnHeader56
			// 
			this.columnHeader56.Text = "特征标志";
			// 
			// UserControlSZPM
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox9);
			this.Controls.Add(this.groupBox5);
			this.DockPadding.All = 4;
			this.Name = "UserControlSZPM";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox5.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			if (this.Account != null && this.Account.DJ_SZPM07 != null && this.Account.DJ_SZPM07.SZPM != null)
			{
				// i counts only the items actually added. Duplicates are skipped, so the loop
				// position does not match the item index used for striping.
				int i=0;
				listViewZsxm.Items.Clear();
				ArrayList ls = new ArrayList();
				foreach (Qyd.Data.Hd07.DJ_SZPMRow dz in this.Account.DJ_SZPM07.SZPM)
				{
					// ls remembers the codes already listed, so rows sharing a ZSXMDM produce a
					// single entry in order of first appearance; for example, codes A, B, A, C
					// give the three items A, B, C.
					if (ls.IndexOf(dz.ZSXMDM) >= 0)
						continue;
					ls.Add(dz.ZSXMDM);
					// Column 0 holds the code but has zero width, so it stays hidden yet readable
					// by listViewZsxm_SelectedIndexChanged.
					ListViewItem item=listViewZsxm.Items.Add(dz.ZSXMDM);
					item.SubItems.Add(dz.ZSXMDM_MC);
					if (i%2==1)
						listViewZsxm.Items[i].SubItems[0].BackColor = this.gridcolor;
					i++;
				}
                // A width of -1 sizes the name column to its longest entry.
                listViewZsxm.Columns[1].Width = -1;
			}
            // No item is selected yet, so the first SZPM row decides which rows the lower list
            // starts with; the Length check avoids indexing an empty array.
            if (this.Account != null && this.Account.DJ_SZPM07 != null && this.Account.DJ_SZPM07.SZPM != null && this.Account.DJ_SZPM07.SZPM.Length > 0)
            {
                this.groupBox9.Text = string.Format("{0}-征收品目",this.Account.DJ_SZPM07.SZPM[0].ZSXMDM_MC);
                this.FileListViewSzpm(this.Account.DJ_SZPM07.SZPM[0].ZSXMDM);
            }

            this.listViewZsxm.SelectedIndexChanged += new EventHandler(listViewZsxm_SelectedIndexChanged);
            this.listViewZsxm_SelectedIndexChanged(null,null);
		}

		private void listViewZsxm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listViewZsxm.SelectedItems.Count > 0)
			{
                // Sub-item 1 is the display name used in the group title, and sub-item 0 is the
                // hidden code used as the filter.
                this.groupBox9.Text = string.Format("{0}-征收品目", this.listViewZsxm.SelectedItems[0].SubItems[1].Text);
				FileListViewSzpm(this.listViewZsxm.SelectedItems[0].SubItems[0].Text);
			}
		}
		private void FileListViewSzpm(string zsxmdm)
		{
			if (this.Account != null && this.Account.DJ_SZPM07 != null && this.Account.DJ_SZPM07.SZPM != null)
			{
				listViewZspm.Items.Clear();
				int i=0;
				for (int k=0;k<this.Account.DJ_SZPM07.SZPM.Length;k++)
				{
					Qyd.Data.Hd07.DJ_SZPMRow dz = this.Account.DJ_SZPM07.SZPM[k];
					// Matching uses ordinal string equality, and every matching row is listed in
					// array order.
					if (dz.ZSXMDM == zsxmdm)
					{
						ListViewItem item=listViewZspm.Items.Add(dz.ZSPMDM_MC);
						if (dz.SL != null && dz.SL.Length > 0)
						{
                            decimal d = decimal.Parse(dz.SL);
                            // Values above 1 are shown as plain numbers and anything else as a
                            // percentage: "17" shows as "17", "0.13" as "13%" and "1" as "100%".
                            if (d > 1)
                                item.SubItems.Add(d.ToString());
                            else
                                item.SubItems.Add(decimal.Parse(dz.SL).ToString("#0.###%"));
						}
						else
							item.SubItems.Add(dz.SL);

						item.SubItems.Add(dz.NSQXDM_MC);
						item.SubItems.Add(dz.ZSFSDM_MC);
						item.SubItems.Add(dz.JYXMDM_MC);
					
						item.SubItems.Add(dz.KSSBNY);
						item.SubItems.Add(dz.JSSBNY);
						item.SubItems.Add(dz.HDXS);
                        item.SubItems.Add(dz.SDHBZ_MC);
						item.SubItems.Add(dz.TZBZ);



                        if (i%2==1)
							listViewZspm.Items[i].SubItems[0].BackColor = System.Drawing.Color.FromArgb(247,243,233);
						i++;
					}
				}
			}
		}
	}
}
