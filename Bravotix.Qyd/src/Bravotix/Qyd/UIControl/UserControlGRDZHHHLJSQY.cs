/*
 * Shows a fixed two-column table of 40 labelled cumulative amounts for the enterprise part.
 * InitializeComponent creates the label rows, and the constructor adds an empty value cell to each
 * and shades alternate rows. The SB_GRDZHHHLJSQY setter blanks those cells, stores the object,
 * adds its period to the title and copies each LJS field into its row. The setter relies on the
 * constructor having run, since it writes to the last sub-item of each row and addresses rows 0 to
 * 39 by position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.UIControl {
	public class UserControlGRDZHHHLJSQY : System.Windows.Forms.UserControl {
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		/// <summary>
		/// Last object given to the setter; the property has no getter, so only the setter reads
		/// this field.
		/// </summary>
		private Bravotix.Qyd.Data.Hd07.SB_GRDZHHHLJSQY sb_grdzhhhljsqy;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlGRDZHHHLJSQY() {
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Runs once, after InitializeComponent has created the 40 label rows.
			for (int i=0; i < listView1.Items.Count; i++) 
			{
				// Odd indexes, meaning the second, fourth and later rows, get a light background
				// so the rows alternate.
				if (i%2!=0) 
				{
					listView1.Items[i].BackColor = Color.WhiteSmoke;
				}
				// Gives each row a second cell. Without it, SubItems.Count - 1 in the setter would
				// be 0, and the setter would overwrite the row label instead of filling an amount.
				listView1.Items[i].SubItems.Add(string.Empty);
			}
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
			System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("收入总额");
			System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("成本");
			System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("费用及税金");
			System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("营业外支出");
			System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("企业利润总额");
			System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem("纳税调整增加额");
			System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem("超过规定标准扣除的项目");
			System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem("从业人员工资支出");
			System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem("职工福利费");
			System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem("职工教育经费");
			System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem("工会经费");
			System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem("利息支出");
			System.Windows.Forms.ListViewItem listViewItem23 = new System.Windows.Forms.ListViewItem("广告费");
			System.Windows.Forms.ListViewItem listViewItem24 = new System.Windows.Forms.ListViewItem("业务招待费");
			System.Windows.Forms.ListViewItem listViewItem25 = new System.Windows.Forms.ListViewItem("教育和公益事业损赠");
			System.Windows.Forms.ListViewItem listViewItem26 = new System.Windows.Forms.ListViewItem("提取折旧费");
			System.Windows.Forms.ListViewItem listViewItem27 = new System.Windows.Forms.ListViewItem("无形资产摊销");
			System.Windows.Forms.ListViewItem listViewItem28 = new System.Windows.Forms.ListViewItem("其它");
			System.Windows.Forms.ListViewItem listViewItem29 = new System.Windows.Forms.ListViewItem("不允许扣除的项目");
			System.Windows.Forms.ListViewItem listViewItem30 = new System.Windows.Forms.ListViewItem("资本性支出");
			System.Windows.Forms.ListViewItem listViewItem31 = new System.Windows.Forms.ListViewItem("无形资产受让、开发支出");
			System.Windows.Forms.ListViewItem listViewItem32 = new System.Windows.Forms.ListViewItem("违法经营罚款和被没收财物损失");
			System.Windows.Forms.ListViewItem listViewItem33 = new System.Windows.Forms.ListViewItem("税收滞纳金、罚金、罚款");
			System.Windows.Forms.ListViewItem listViewItem34 = new System.Windows.Forms.ListViewItem("灾情事故损失赔偿");
			System.Windows.Forms.ListViewItem listViewItem35 = new System.Windows.Forms.ListViewItem("非教育和公益事业捐赠");
			System.Windows.Forms.ListViewItem listViewItem36 = new System.Windows.Forms.ListViewItem("各种赞助支出");
			System.Windows.Forms.ListViewItem listViewItem37 = new System.Windows.Forms.ListViewItem("计提的各种准备金");
			System.Windows.Forms.ListViewItem listViewItem38 = new System.Windows.Forms.ListViewItem("投资者的工资");
			System.Windows.Forms.ListViewItem listViewItem39 = new System.Windows.Forms.ListViewItem("与收入无关的支出");
			System.Windows.Forms.ListViewItem listViewItem40 = new System.Windows.Forms.ListViewItem("应税收益项目");
			System.Windows.Forms.ListViewItem listViewItem41 = new System.Windows.Forms.ListViewItem("少计应税收益");
			System.Windows.Forms.ListViewItem listViewItem42 = new System.Windows.Forms.ListViewItem("未计应税收益");
			System.Windows.Forms.ListViewItem listViewItem43 = new System.Windows.Forms.ListViewItem("纳税调整减少额");
			System.Windows.Forms.ListViewItem listViewItem44 = new System.Windows.Forms.ListViewItem("弥补亏损");
			System.Windows.Forms.ListViewItem listViewItem45 = new System.Windows.Forms.ListViewItem("国库券利息收入");
			System.Windows.Forms.ListViewItem listViewItem46 = new System.Windows.Forms.ListViewItem("投资者标准费用扣除额");
			System.Windows.Forms.ListViewItem listViewItem47 = new System.Windows.Forms.ListViewItem("其他");
			System.Windows.Forms.ListViewItem listViewItem48 = new System.Windows.Forms.ListViewItem("经纳税调整后的生产经营所得");
			System.Windows.Forms.ListViewItem listViewItem49 = new System.Windows.Forms.ListViewItem("年平均职工人数");
			System.Windows.Forms.ListViewItem listViewItem50 = new System.Windows.Forms.ListViewItem("工资总额");
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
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
			this.groupBox1.Size = new System.Drawing.Size(448, 432);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "个人独资和合伙累计数(企业部分)";
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(134)));
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					  listViewItem11,
																					  listViewItem12,
																					  listViewItem13,
																					  listViewItem14,
																					  listViewItem15,
																					  listViewItem16,
																					  listViewItem17,
																					  listViewItem18,
																					  listViewItem19,
																					  listViewItem20,
																					  listViewItem21,
																					  listViewItem22,
																					  listViewItem23,
																					  listViewItem24,
																					  listViewItem25,
																					  listViewItem26,
																					  listViewItem27,
																					  listViewItem28,
																					  listViewItem29,
																					  listViewItem30,
																					  listViewItem31,
																					  listViewItem32,
																					  listViewItem33,
																					  listViewItem34,
																					  listViewItem35,
																					  listViewItem36,
																					  listViewItem37,
																					  listViewItem38,
																					  listViewItem39,
																					  listViewItem40,
																					  listViewItem41,
																					  listViewItem42,
																					  listViewItem43,
																					  listViewItem44,
																					  listViewItem45,
																					  listViewItem46,
																					  listViewItem47,
																					  listViewItem48,
																					  listViewItem49,
																					  listViewItem50});
			this.listView1.Location = new System.Drawing.Point(3, 17);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(442, 412);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 180;
			// 
			// columnHeader2
			// 
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// UserControlGRDZHHHLJSQY
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox1);
			this.DockPadding.All = 4;
			this.Name = "UserControlGRDZHHHLJSQY";
			this.Size = new System.Drawing.Size(456, 440);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// 经营所得对应表属性
		/// </summary>
		public SB_GRDZHHHLJSQY SB_GRDZHHHLJSQY {
			// Blanking the last cell of every row first means a null value leaves all labels with
			// empty amounts rather than stale ones.
			set {
				foreach(ListViewItem item in this.listView1.Items)
					item.SubItems[item.SubItems.Count - 1].Text = string.Empty;
				// 按月申报标题
				this.groupBox1.Text = "个人独资和合伙累计数（企业部分）";
				// Value is stored unless an Equals-equal object is already held; in that case the
				// held instance is kept.
				if(this.sb_grdzhhhljsqy == null || value == null || !this.sb_grdzhhhljsqy.Equals(value))
					this.sb_grdzhhhljsqy = value;

				// The title keeps no period and the cells stay blank when there is nothing to
				// show.
				if(sb_grdzhhhljsqy == null)
					return;

				// 按月申报标题
				this.groupBox1.Text = "个人独资和合伙累计数（企业部分" + DateTime.ParseExact(this.sb_grdzhhhljsqy.SSQ, "yyyyMM", null).ToString("y") +"）";

				// Rows are matched by position to the order in InitializeComponent: index 0 is
				// 收入总额 and takes SRZE, and index 39 is 工资总额 and takes GZZE. Inserting or
				// reordering a label row needs the same change here.
				this.listView1.Items[0].SubItems[this.listView1.Items[0].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.SRZE;
				this.listView1.Items[1].SubItems[this.listView1.Items[1].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.CB;
				this.listView1.Items[2].SubItems[this.listView1.Items[2].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.FYJSJ;
				this.listView1.Items[3].SubItems[this.listView1.Items[3].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.YYWZC;
				this.listView1.Items[4].SubItems[this.listView1.Items[4].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.QYLRZE;
				this.listView1.Items[5].SubItems[this.listView1.Items[5].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.NSTZZJE;
				this.listView1.Items[6].SubItems[this.listView1.Items[6].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.CGGDBZKCDXM;
				this.listView1.Items[7].SubItems[this.listView1.Items[7].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.CYRYGZZC;
				this.listView1.Items[8].SubItems[this.listView1.Items[8].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.ZGFLF;
				this.listView1.Items[9].SubItems[this.listView1.Items[9].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.ZGJYJF;
				this.listView1.Items[10].SubItems[this.listView1.Items[10].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.GHJF;
				this.listView1.Items[11].SubItems[this.listView1.Items[11].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.LXZC;
				this.listView1.Items[12].SubItems[this.listView1.Items[12].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.GGF;
				this.listView1.Items[13].SubItems[this.listView1.Items[13].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.YWZDF;
				this.listView1.Items[14].SubItems[this.listView1.Items[14].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.JYHGYSYJZ;
				this.listView1.Items[15].SubItems[this.listView1.Items[15].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.TQZJF;
				this.listView1.Items[16].SubItems[this.listView1.Items[16].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.WXZCTX;
				// Row 17 is the 其它 line under the items deducted beyond the standard and takes
				// QTA; row 36, the 其他 line under the reduction items, takes QT.
				this.listView1.Items[17].SubItems[this.listView1.Items[17].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.QTA;
				this.listView1.Items[18].SubItems[this.listView1.Items[18].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.BYXKCDXM;
				this.listView1.Items[19].SubItems[this.listView1.Items[19].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.ZBXZC;
				this.listView1.Items[20].SubItems[this.listView1.Items[20].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.WXZCSRKFZC;
				this.listView1.Items[21].SubItems[this.listView1.Items[21].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.WFJYFKBMSCWSS;
				this.listView1.Items[22].SubItems[this.listView1.Items[22].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.SSZNJFJFK;
				this.listView1.Items[23].SubItems[this.listView1.Items[23].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.ZQSGSSPC;
				this.listView1.Items[24].SubItems[this.listView1.Items[24].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.FJYHGYSYJZ;
				this.listView1.Items[25].SubItems[this.listView1.Items[25].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.GZZZZC;
				this.listView1.Items[26].SubItems[this.listView1.Items[26].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.JTDGZZBJ;
				this.listView1.Items[27].SubItems[this.listView1.Items[27].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.TZZGZ;
				this.listView1.Items[28].SubItems[this.listView1.Items[28].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.YSRWGZC;
				this.listView1.Items[29].SubItems[this.listView1.Items[29].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.YSSYXM;
				this.listView1.Items[30].SubItems[this.listView1.Items[30].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.SJYSSY;
				this.listView1.Items[31].SubItems[this.listView1.Items[31].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.WJYSSY;
				this.listView1.Items[32].SubItems[this.listView1.Items[32].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.NSTZJSE;
				this.listView1.Items[33].SubItems[this.listView1.Items[33].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.MBKS;
				this.listView1.Items[34].SubItems[this.listView1.Items[34].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.GKJLXSR;
				this.listView1.Items[35].SubItems[this.listView1.Items[35].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.TZZBZFYKCE;
				this.listView1.Items[36].SubItems[this.listView1.Items[36].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.QT;
				this.listView1.Items[37].SubItems[this.listView1.Items[37].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.JNSTZHDSCJYSD;
				this.listView1.Items[38].SubItems[this.listView1.Items[38].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.NPJZGRS;
				this.listView1.Items[39].SubItems[this.listView1.Items[39].SubItems.Count - 1].Text = sb_grdzhhhljsqy.LJS.GZZE;
				// Width -2 refits the amount column to the values just written.
				this.listView1.Columns[1].Width = -2;
			}
		}
	}
}
