/*
 * Shows the previous period's data from the newest matching XML file in an account's directory as
 * a three-column list inside a titled group box. Setting Account resets the title and list, loads
 * the file whose name sorts last, appends that file's period range to the title, and adds one list
 * row per Row node. GetPMMC turns each row's item code into a display name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Bravotix.Qyd.UIControl {
	public class UserControlSB074 : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;

		private System.ComponentModel.Container components = null;

		public UserControlSB074()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(392, 352);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "废旧电器基金表上期数据";
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(3, 17);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(386, 332);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "征收品目";
			this.columnHeader1.Width = 127;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "扣除数量";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader2.Width = 125;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "基金额";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// UserControlSB074
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox1);
			this.DockPadding.All = 4;
			this.Name = "UserControlSB074";
			this.Size = new System.Drawing.Size(400, 360);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Write-only property, and each set rebuilds the view from scratch. The title is reset
		/// first so repeated sets don't keep appending period suffixes. A null account or no
		/// matching file leaves an empty list under the plain title.
		/// </summary>
		public Bravotix.Qyd.Manager.Account Account
		{
			set 
			{
				this.groupBox1.Text = "废旧电器基金表上期数据";
				this.listView1.Items.Clear();

				if(value == null)
					return;

				string[] f = Directory.GetFiles(value.HDSJDirectory,"*SB_SB074*.xml");
				if(f.Length == 0)
					return;

				// After sorting by file name, the last entry is the one loaded.
				Array.Sort(f);

				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(f[f.Length - 1]);

				// SelectSingleNode returns null when the element is absent, so a file without SSQS
				// or SSQZ makes InnerText throw.
				string ssqs = xmlDoc.DocumentElement.SelectSingleNode("/SB_SB074/SSQS").InnerText;
				string ssqz = xmlDoc.DocumentElement.SelectSingleNode("/SB_SB074/SSQZ").InnerText;
				groupBox1.Text += "（" + ssqs + "-" + ssqz +"）";

				XmlNodeList nodes = xmlDoc.DocumentElement.SelectNodes("/SB_SB074/SYS/Row");
				ListViewItem item;
				foreach (XmlNode node in nodes)
				{
					item = listView1.Items.Add(GetPMMC(node["ZSPMDM"].InnerText));
					item.SubItems.Add(node["KCSL"].InnerText);
					item.SubItems.Add(node["JE"].InnerText);
				}

				// A width of -2 sizes each of the first two columns to fit the wider of its header
				// and its contents.
				listView1.Columns[0].Width = listView1.Columns[1].Width = -2;
			}
		}

		/// <summary>
		/// Only the five listed codes map to names. Any other code, such as "0600", returns an
		/// empty string, so that row's first column is blank.
		/// </summary>
		private string GetPMMC(string dm)
		{
			string pmmc = "";
			switch(dm)
			{
				case "0100":
					pmmc = "电视机";
					break;
				case "0200":
					pmmc = "电冰箱";
					break;
				case "0300":
					pmmc = "洗衣机";
					break;
				case "0400":
					pmmc = "房间空调器";
					break;
				case "0500":
					pmmc = "微型计算机";
					break;
			}
			return pmmc;
		}
	}
}
