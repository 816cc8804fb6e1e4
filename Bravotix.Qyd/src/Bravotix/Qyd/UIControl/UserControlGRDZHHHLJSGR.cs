/*
 * Lists the per-investor cumulative figures held in an SB_GRDZHHHLJSGR object. Setting the
 * property clears the rows, stores the object, puts its period in the group box title and adds one
 * row per LJS entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.UIControl {
	public class UserControlGRDZHHHLJSGR : System.Windows.Forms.UserControl {
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private Bravotix.Qyd.Data.Hd07.SB_GRDZHHHLJSGR sb_grdzhhhljsgr;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlGRDZHHHLJSGR() {
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(134)));
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 336);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "个人独资和合伙累计数(个人部分)";
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader2,
																						this.columnHeader1,
																						this.columnHeader3});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(134)));
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(3, 17);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(450, 316);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "投资人证件号";
			this.columnHeader2.Width = 100;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "行次";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "累计数";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader3.Width = 100;
			// 
			// UserControlGRDZHHHLJSGR
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox1);
			this.DockPadding.All = 4;
			this.Name = "UserControlGRDZHHHLJSGR";
			this.Size = new System.Drawing.Size(464, 344);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public SB_GRDZHHHLJSGR SB_GRDZHHHLJSGR {
			get{ return this.sb_grdzhhhljsgr;}
			set {
				this.listView1.Items.Clear();
				// 按月申报标题
				this.groupBox1.Text = "个人独资和合伙累计数（个人部分）";
				// The field ends up holding value, unless an Equals-equal object is already
				// stored, in which case that instance is kept.
				if(this.sb_grdzhhhljsgr == null || value == null || !this.sb_grdzhhhljsgr.Equals(value))
					this.sb_grdzhhhljsgr = value;	

				if(sb_grdzhhhljsgr == null)
					return;	

				// 按月申报标题		
			    this.groupBox1.Text = "个人独资和合伙累计数（个人部分" + DateTime.ParseExact(this.sb_grdzhhhljsgr.SSQ, "yyyyMM", null).ToString("y") +"）";	 

				foreach(typeGRRow row in this.sb_grdzhhhljsgr.LJS) {					
					// TZRZJH, HCMC and LJ fill the columns in the order AddRange added them:
					// columnHeader2, columnHeader1, then columnHeader3.
					ListViewItem item = this.listView1.Items.Add(row.TZRZJH);
					item.SubItems.Add(row.HCMC);
					item.SubItems.Add(row.LJ);
				}
			}
		}
	}
}
