/*
 * Shows an account's property tax records in two linked lists: the upper list has one row per
 * property, and selecting a row fills the lower list with that property's tax relief entries.
 * OnLoad loads the XML document named by Account.GetHedsjFileName("DJ_FCS"), keeps it in
 * realEtateDoc, then fills the upper list from Account.DJ_FCS07.FCS. The selection handler reads
 * relief fields straight from that XML by matching the selected list index to the same position
 * among FCS/Row elements, so the array and the XML rows must be in the same order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Hd07;
//
// 用户房产税的UserControl，该文件中含有：
//    包含房产信息的所有类。
//


namespace Bravotix.Qyd.UIControl.AccountProperty    //命名空间
{

	// UserControlFCS 的摘要说明。
	public class UserControlFCS : System.Windows.Forms.UserControl
	{
		#region 声明和构造函数
		
		/// <summary>
		/// 账户信息
		/// </summary>
		public Account Account;

		/// <summary>
		/// XML 
		/// </summary>
		private XmlDocument realEtateDoc;

		void InitializeComponent()
		{
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.listViewFcs = new System.Windows.Forms.ListView();
			this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader89 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader90 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.listViewDeduction = new System.Windows.Forms.ListView();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox6
			// 
			this.groupBox6.BackColor = System.Drawing.Color.White;
			this.groupBox6.Controls.Add(this.listViewDeduction);
			this.groupBox6.Controls.Add(this.listViewFcs);
			this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox6.Location = new System.Drawing.Point(4, 4);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(456, 416);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "房产税";
			// 
			// listViewFcs
			// 
			this.listViewFcs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewFcs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeader46,
																						   this.columnHeader5,
																						   this.columnHeader7,
																						   this.columnHeader8,
																						   this.columnHeader89,
																						   this.columnHeader90,
																						   this.columnHeader9,
																						   this.columnHeader10,
																						   this.columnHeader11});
			this.listViewFcs.Dock = System.Windows.Forms.DockStyle.Top;
			this.listViewFcs.FullRowSelect = true;
			this.listViewFcs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewFcs.Location = new System.Drawing.Point(3, 17);
			this.listViewFcs.Name = "listViewFcs";
			this.listViewFcs.Size = new System.Drawing.Size(450, 295);
			this.listViewFcs.TabIndex = 0;
			this.listViewFcs.View = System.Windows.Forms.View.Details;
			this.listViewFcs.SelectedIndexChanged += new System.EventHandler(this.listViewFcs_SelectedIndexChanged);
			// 
			// columnHeader46
			// 
			this.columnHeader46.Text = "房权证号";
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "征收项目";
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "征收品目";
			this.columnHeader7.Width = 120;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "房屋及土地坐落地址";
			this.columnHeader8.Width = 90;
			// 
			// columnHeader89
			// 
			this.columnHeader89.Text = "房屋来源";
			// 
			// columnHeader90
			// 
			this.columnHeader90.Text = "房屋结构和用途";
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "房屋账面原值";
			this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader9.Width = 85;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "出租房产原值";
			this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "应纳税额";
			this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// listViewDeduction
			// 
			this.listViewDeduction.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewDeduction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.columnHeader16,
																							   this.columnHeader18,
																							   this.columnHeader19,
																							   this.columnHeader20,
																							   this.columnHeader21});
			this.listViewDeduction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewDeduction.FullRowSelect = true;
			this.listViewDeduction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewDeduction.Location = new System.Drawing.Point(3, 312);
			this.listViewDeduction.Name = "listViewDeduction";
			this.listViewDeduction.Size = new System.Drawing.Size(450, 101);
			this.listViewDeduction.TabIndex = 1;
			this.listViewDeduction.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "减免性质代码";
			this.columnHeader16.Width = 89;
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "起始月份";
			this.columnHeader18.Width = 73;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "终止月份";
			this.columnHeader19.Width = 74;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "减免税土地面积";
			this.columnHeader20.Width = 105;
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "月减免税金额";
			this.columnHeader21.Width = 97;
			// 
			// UserControlFCS
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox6);
			this.DockPadding.All = 4;
			this.Name = "UserControlFCS";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox6.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.ListView listViewFcs;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.ColumnHeader columnHeader46;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader89;
		private System.Windows.Forms.ColumnHeader columnHeader90;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ListView listViewDeduction;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		private System.ComponentModel.Container components = null;
		private Color gridcolor=Color.FromArgb(247,243,233);

		public UserControlFCS()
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

		protected override void OnLoad(EventArgs e)
		{
			listViewFcs.Items.Clear();
			// If the file name is null or empty, or StaticLib.LoadXmlDocument returns null, the
			// method stops here with the upper list left empty.
			String filename = Account.GetHedsjFileName("DJ_FCS");
			if (filename==null || filename.Length==0)
				return;
			realEtateDoc = StaticLib.LoadXmlDocument ( filename);
			if (realEtateDoc == null)
				return ;
				
			if(Account.DJ_FCS07!=null)
				if(Account.DJ_FCS07.FCS!=null)
				{
					for (int i=0;i<Account.DJ_FCS07.FCS.Length;i++)
					{
						DJ_FCSFCSRow fsc07 = Account.DJ_FCS07.FCS[i];
						ListViewItem Item = listViewFcs.Items.Add(fsc07.FQZH);
						Item.SubItems.Add(fsc07.ZSXMDM_MC);
						Item.SubItems.Add(fsc07.ZSPMDM_MC);
						Item.SubItems.Add(fsc07.FWJTDDZ);
						Item.SubItems.Add(fsc07.FWLY);
						// Maps the structure code to text: "0" shows 地上, "1" shows 地下工业用, and any
						// other value, including an empty one, shows 地下商业用.
						switch(fsc07.FWJGHYT)
						{
							case "0":
								Item.SubItems.Add("地上");
								break;
							case "1":
								Item.SubItems.Add("地下工业用");
								break;
							default:
								Item.SubItems.Add("地下商业用");
								break;
						}
						Item.SubItems.Add(fsc07.FWZMYZ);
						Item.SubItems.Add(fsc07.CZFCYZJE);
						Item.SubItems.Add(fsc07.YNSE);
						// Odd indexes get the stripe colour; index i matches array row i because
						// the list was cleared at the start.
						if(i%2==1)
							listViewFcs.Items[i].SubItems[0].BackColor=gridcolor;
					}
				}
		}

		private void listViewFcs_SelectedIndexChanged(object sender, EventArgs e)
		{
			listViewDeduction.Items.Clear();
			if(listViewFcs.SelectedItems.Count==0)
				return;

			// Selecting the third list row (Index 2) reads the third FCS/Row element of the XML,
			// not the DJ_FCS07 array.
			XmlNode fcsItem = realEtateDoc.DocumentElement.SelectNodes("FCS/Row")[listViewFcs.SelectedItems[0].Index];	
			string fwlb = fcsItem["FWLX"].InnerText;
			// The lower list's columns are rebuilt on every selection and depend on FWLX. A value
			// of "1" gives five columns and up to three relief entries, and any other value gives
			// two columns and at most one entry; the first selection replaces the designer's
			// columns.
			if(fwlb == "1")
			{
				listViewDeduction.Columns.Clear();
				listViewDeduction.Columns.Add("减免性质代码",89,HorizontalAlignment.Left);
				listViewDeduction.Columns.Add("起始月份",73,HorizontalAlignment.Left);
				listViewDeduction.Columns.Add("终止月份",73,HorizontalAlignment.Left);
				listViewDeduction.Columns.Add("减免税房产原值",105,HorizontalAlignment.Left);
				listViewDeduction.Columns.Add("月减免税金额",90,HorizontalAlignment.Left);

				// Fields carry the suffixes 1 to 3, for example JMSXZ_DM2 and JMS_QSRQ2 for the
				// second entry. A slot with an empty relief code is skipped, so two filled slots
				// give two rows.
				for(int i = 1;i<=3;i++)
				{
					string jmsxzdm = fcsItem["JMSXZ_DM"+i.ToString()].InnerText;
					if(jmsxzdm.Length==0)
						continue;
					ListViewItem Item = listViewDeduction.Items.Add(jmsxzdm);
					Item.SubItems.Add(fcsItem["JMS_QSRQ"+i.ToString()].InnerText);
					Item.SubItems.Add(fcsItem["JMS_ZZRQ"+i.ToString()].InnerText);
					Item.SubItems.Add(fcsItem["JMSFCYZ"+i.ToString()].InnerText);
					Item.SubItems.Add(fcsItem["YJMSJE"+i.ToString()].InnerText);
				}
			}
			else
			{
				listViewDeduction.Columns.Clear();
				listViewDeduction.Columns.Add("减免性质代码",90,HorizontalAlignment.Left);
				listViewDeduction.Columns.Add("减免税租金收入",105,HorizontalAlignment.Left);

				// An empty relief code leaves the two headers with no rows.
				string jmsxzdm = fcsItem["JMSXZDM"].InnerText;
				if(jmsxzdm.Length==0)
					return;
				ListViewItem Item = listViewDeduction.Items.Add(jmsxzdm);
				Item.SubItems.Add(fcsItem["JMSZJSR"].InnerText);
			}

		}
	}
}
