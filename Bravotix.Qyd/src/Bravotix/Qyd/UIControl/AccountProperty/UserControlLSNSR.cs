/*
 * Shows an account's temporary taxpayers in an upper list and, for the selected one, its tax item
 * rows in a lower list. OnLoad fills the upper list from the account's SB_LSZS07 data, selects the
 * first entry, then attaches and invokes the selection handler. On each call, the handler refills
 * the lower list from the DJ_SDSZPM XML file in the account's HDSJDirectory whose name sorts last.
 * It keeps only the rows whose taxpayer code equals the selected item's first column.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;
using Bravotix.Qyd.Util;

using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.UIControl.AccountProperty
{
	public class UserControlLSNSR : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.ListView listViewSDSZPM;
		private System.Windows.Forms.ListView listViewLSNRS;
		private System.Windows.Forms.ColumnHeader columnHeader103;
		private System.Windows.Forms.ColumnHeader columnHeader104;
		private System.Windows.Forms.ColumnHeader columnHeader105;
		private System.Windows.Forms.ColumnHeader columnHeader106;
		private System.Windows.Forms.ColumnHeader columnHeader107;
		private System.Windows.Forms.ColumnHeader columnHeader108;
		private System.Windows.Forms.ColumnHeader columnHeader109;
		private System.Windows.Forms.ColumnHeader columnHeader110;
		private System.Windows.Forms.ColumnHeader columnHeader111;
		private System.Windows.Forms.ColumnHeader columnHeader112;
		private System.Windows.Forms.ColumnHeader columnHeader113;
		private System.Windows.Forms.ColumnHeader columnHeader114;
		private System.Windows.Forms.ColumnHeader columnHeader115;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader75;
		private System.Windows.Forms.ColumnHeader columnHeader76;
		private System.Windows.Forms.ColumnHeader columnHeader77;
		private System.Windows.Forms.ColumnHeader columnHeader78;
		private System.Windows.Forms.ColumnHeader columnHeader79;
		private System.Windows.Forms.ColumnHeader columnHeader80;
		/// <summary>
		/// Account read by OnLoad and by the selection handler. Both use it without a null check,
		/// so it must be set before the control loads.
		/// </summary>
		public  Bravotix.Qyd.Manager.Account Account=null;

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlLSNSR()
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
				if( components != null )
					components.Dispose();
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
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.listViewSDSZPM = new System.Windows.Forms.ListView();
			this.columnHeader103 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader104 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader105 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader106 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader107 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader108 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader109 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader110 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader111 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader112 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader113 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader114 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader115 = new System.Windows.Forms.ColumnHeader();
			this.listViewLSNRS = new System.Windows.Forms.ListView();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader75 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader76 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader77 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader78 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader79 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader80 = new System.Windows.Forms.ColumnHeader();
			this.groupBox17.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.listViewLSNRS);
			this.groupBox17.Controls.Add(this.listViewSDSZPM);
			this.groupBox17.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox17.Location = new System.Drawing.Point(4, 4);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(456, 416);
			this.groupBox17.TabIndex = 1;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "临时纳税人";
			// 
			// listViewSDSZPM
			// 
			this.listViewSDSZPM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewSDSZPM.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader103,
																							 this.columnHeader104,
																							 this.columnHeader105,
																							 this.columnHeader106,
																							 this.columnHeader107,
																							 this.columnHeader108,
																							 this.columnHeader109,
																							 this.columnHeader110,
																							 this.columnHeader111,
																							 this.columnHeader112,
																							 this.columnHeader113,
																							 this.columnHeader114,
																							 this.columnHeader115});
			this.listViewSDSZPM.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listViewSDSZPM.FullRowSelect = true;
			this.listViewSDSZPM.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewSDSZPM.Location = new System.Drawing.Point(3, 205);
			this.listViewSDSZPM.Name = "listViewSDSZPM";
			this.listViewSDSZPM.Size = new System.Drawing.Size(450, 208);
			this.listViewSDSZPM.TabIndex = 1;
			this.listViewSDSZPM.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader103
			// 
			this.columnHeader103.Text = "征收项目";
			// 
			// columnHeader104
			// 
			this.columnHeader104.Text = "征收品目";
			// 
			// columnHeader105
			// 
			this.columnHeader105.Text = "经营项目";
			// 
			// columnHeader106
			// 
			this.columnHeader106.Text = "计税依据";
			// 
			// columnHeader107
			// 
			this.columnHeader107.Text = "核定销售(计税金额)";
			// 
			// columnHeader108
			// 
			this.columnHeader108.Text = "速算扣除数";
			// 
			// columnHeader109
			// 
			this.columnHeader109.Text = "应纳税额";
			// 
			// columnHeader110
			// 
			this.columnHeader110.Text = "纳税期限";
			// 
			// columnHeader111
			// 
			this.columnHeader111.Text = "征收方式";
			// 
			// columnHeader112
			// 
			this.columnHeader112.Text = "开始申报年月";
			// 
			// columnHeader113
			// 
			this.columnHeader113.Text = "结束申报日期";
			// 
			// columnHeader114
			// 
			this.columnHeader114.Text = "三代标志";
			// 
			// columnHeader115
			// 
			this.columnHeader115.Text = "税率";
			// 
			// listViewLSNRS
			// 
			this.listViewLSNRS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewLSNRS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader12,
																							this.columnHeader75,
																							this.columnHeader76,
																							this.columnHeader77,
																							this.columnHeader78,
																							this.columnHeader79,
																							this.columnHeader80});
			this.listViewLSNRS.Dock = System.Windows.Forms.DockStyle.Top;
			this.listViewLSNRS.FullRowSelect = true;
			this.listViewLSNRS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewLSNRS.HideSelection = false;
			this.listViewLSNRS.Location = new System.Drawing.Point(3, 17);
			this.listViewLSNRS.Name = "listViewLSNRS";
			this.listViewLSNRS.Size = new System.Drawing.Size(450, 188);
			this.listViewLSNRS.TabIndex = 0;
			this.listViewLSNRS.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "临时纳税人代码";
			// 
			// columnHeader75
			// 
			this.columnHeader75.Text = "临时纳税人名称";
			// 
			// columnHeader76
			// 
			this.columnHeader76.Text = "国民经济行业";
			// 
			// columnHeader77
			// 
			this.columnHeader77.Text = "注册类型";
			// 
			// columnHeader78
			// 
			this.columnHeader78.Text = "隶属关系";
			// 
			// columnHeader79
			// 
			this.columnHeader79.Text = "开始申报年月";
			// 
			// columnHeader80
			// 
			this.columnHeader80.Text = "结束申报日期";
			// 
			// UserControlLSNSR
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox17);
			this.DockPadding.All = 4;
			this.Name = "UserControlLSNSR";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox17.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			//临时纳税人
			if(Account.SB_LSZS07!=null)
			{
				ListViewItem li;
				foreach(Bravotix.Qyd.Data.Hd07.SB_LSZSLSZSRow row in Account.SB_LSZS07.LSZS)
				{
					li = this.listViewLSNRS.Items.Add(row.LSNSRDM);
					li.SubItems.Add(row.LSNSRMC);
					li.SubItems.Add(row.GMJJHYDM_MC);
					li.SubItems.Add(row.ZCLXDM_MC);
					li.SubItems.Add(row.LSGXDM_MC);
					li.SubItems.Add(row.KSSBNY);
					li.SubItems.Add(row.JSSBNY);
				}
				// A width of -2 makes WinForms auto-size the column to fit its heading. Columns 4
				// and 6 keep their default width.
				listViewLSNRS.Columns[0].Width=-2;
				listViewLSNRS.Columns[1].Width=-2;
				listViewLSNRS.Columns[2].Width=-2;
				listViewLSNRS.Columns[3].Width=-2;
				listViewLSNRS.Columns[5].Width=-2;
			}
			// Selecting an item before the handler is attached does not run the handler. So the
			// handler is attached afterwards and called once directly with null arguments, which
			// fills the lower list for the first item. With no items, that call only clears the
			// lower list.
			if(listViewLSNRS.Items.Count>0)listViewLSNRS.Items[0].Selected=true;
			listViewLSNRS.SelectedIndexChanged += new EventHandler(listViewLSNRS_SelectedIndexChanged);
			listViewLSNRS_SelectedIndexChanged(null,null);
			
		}

		private void listViewLSNRS_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Because the list is cleared first, a deselection, which also raises this event,
			// leaves the lower list empty.
			listViewSDSZPM.Items.Clear();
			if(this.listViewLSNRS.SelectedItems.Count==0)return;
			string lsnsrdm = listViewLSNRS.SelectedItems[0].SubItems[0].Text;
			// Every selection change searches the directory again and deserializes the chosen file
			// again. When no file matches, the lower list stays empty.
			string[] files = System.IO.Directory.GetFiles(Account.HDSJDirectory,"*DJ_SDSZPM*.xml");
			if(files.Length>0)
			{
				// Sorting the names and taking the last one picks the file whose name sorts
				// highest. For example, of files ending in _1.xml and _2.xml, it reads the _2.xml
				// file.
				System.Array.Sort(files);
				DJ_SDSZPM data = (DJ_SDSZPM)Bravotix.Qyd.Util.StaticLib.DeSerialize(files[files.Length-1],typeof(DJ_SDSZPM));
				ListViewItem li;
				foreach(DJ_SDSZPMSDSZPMRow row in data.SDSZPM)
					if(row.LSNSRDM==lsnsrdm)
					{
						li = listViewSDSZPM.Items.Add(row.ZSXMDM_MC);
						li.SubItems.Add(row.ZSPMDM_MC);
						li.SubItems.Add(row.JYXMDM_MC);
						li.SubItems.Add(row.JSYJBZ);
						li.SubItems.Add(row.HDXS);
						li.SubItems.Add(row.SSKCS);
						li.SubItems.Add(row.YNSE);
						li.SubItems.Add(row.NSQXDM_MC);
						li.SubItems.Add(row.ZSFSDM_MC);
						li.SubItems.Add(row.KSSBNY);
						li.SubItems.Add(row.JSSBNY);
						li.SubItems.Add(row.SDBZDM_MC);
						li.SubItems.Add(row.SL);
					}
				// All thirteen columns are auto-sized to their headings after each refill, before
				// the items are sorted.
				listViewSDSZPM.Columns[0].Width=-2;
				listViewSDSZPM.Columns[1].Width=-2;
				listViewSDSZPM.Columns[2].Width=-2;
				listViewSDSZPM.Columns[3].Width=-2;
				listViewSDSZPM.Columns[4].Width=-2;
				listViewSDSZPM.Columns[5].Width=-2;
				listViewSDSZPM.Columns[6].Width=-2;
				listViewSDSZPM.Columns[7].Width=-2;
				listViewSDSZPM.Columns[8].Width=-2;
				listViewSDSZPM.Columns[9].Width=-2;
				listViewSDSZPM.Columns[10].Width=-2;
				listViewSDSZPM.Columns[11].Width=-2;
				listViewSDSZPM.Columns[12].Width=-2;
				listViewSDSZPM.ListViewItemSorter=new ListViewItemComparer(0);
				listViewSDSZPM.Sort();
			}
		}
	

	}
}
