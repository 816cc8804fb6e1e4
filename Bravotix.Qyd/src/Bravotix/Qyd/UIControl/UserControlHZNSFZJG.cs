/*
 * A WinForms user control that displays branch data read from an XML file, as three total labels
 * and a six-column detail list. All loading happens in the write-only Account setter. It resets
 * the title and list, picks the last matching file by name from the account's HDSJDirectory, puts
 * the period elements into the title, fills the totals and adds one list row per Row element. The
 * constructor's InitializeComponent call must run first, because the setter uses the controls it
 * creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Bravotix.Qyd;
using Bravotix.Qyd.Manager;



namespace Bravotix.Qyd.UIControl {
	public class UserControlHZNSFZJG : System.Windows.Forms.UserControl {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// InitializeComponent never adds anything to this container, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label labelZCZE;
        private System.Windows.Forms.Label labelGZZE;
        private System.Windows.Forms.Label labelSRZE;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
		public UserControlHZNSFZJG() {
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

        /// <summary>
        /// The base call also disposes the group box and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
   
		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.labelZCZE = new System.Windows.Forms.Label();
            this.labelGZZE = new System.Windows.Forms.Label();
            this.labelSRZE = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Controls.Add(this.labelZCZE);
            this.groupBox1.Controls.Add(this.labelGZZE);
            this.groupBox1.Controls.Add(this.labelSRZE);
            this.groupBox1.Controls.Add(this.label62);
            this.groupBox1.Controls.Add(this.label63);
            this.groupBox1.Controls.Add(this.label64);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 352);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "企业所得税汇总纳税分支机构所得税相关数据";
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 93);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(386, 256);
            this.listView1.TabIndex = 105;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "纳税人识别号";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "分支机构名称";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "收入额";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "工资额";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "资产额";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "分配比例";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelZCZE
            // 
            this.labelZCZE.BackColor = System.Drawing.SystemColors.Control;
            this.labelZCZE.Location = new System.Drawing.Point(88, 64);
            this.labelZCZE.Name = "labelZCZE";
            this.labelZCZE.Size = new System.Drawing.Size(120, 17);
            this.labelZCZE.TabIndex = 104;
            this.labelZCZE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGZZE
            // 
            this.labelGZZE.BackColor = System.Drawing.SystemColors.Control;
            this.labelGZZE.Location = new System.Drawing.Point(88, 44);
            this.labelGZZE.Name = "labelGZZE";
            this.labelGZZE.Size = new System.Drawing.Size(120, 17);
            this.labelGZZE.TabIndex = 103;
            this.labelGZZE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSRZE
            // 
            this.labelSRZE.BackColor = System.Drawing.SystemColors.Control;
            this.labelSRZE.Location = new System.Drawing.Point(88, 24);
            this.labelSRZE.Name = "labelSRZE";
            this.labelSRZE.Size = new System.Drawing.Size(120, 17);
            this.labelSRZE.TabIndex = 102;
            this.labelSRZE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(16, 64);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(60, 17);
            this.label62.TabIndex = 101;
            this.label62.Text = "资产总额";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(16, 44);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(60, 17);
            this.label63.TabIndex = 100;
            this.label63.Text = "工资总额";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(16, 24);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(60, 17);
            this.label64.TabIndex = 99;
            this.label64.Text = "收入总额";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(-12, 104);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(16, 176);
            this.label32.TabIndex = 98;
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserControlHZNSFZJG
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.DockPadding.All = 4;
            this.Name = "UserControlHZNSFZJG";
            this.Size = new System.Drawing.Size(400, 360);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Setting a null account only resets the title and clears the table; the total labels keep
		/// their previous text.
		/// </summary>
		public Account Account {
			set {
				// The title is rewritten on every assignment so that the period suffix added below
				// never builds up across reloads.
				groupBox1.Text = "企业所得税汇总纳税分支机构所得税相关数据";
				// Rows are cleared before the null check, so an earlier account's rows never
				// survive a reassignment.
				listView1.Items.Clear();
				if(value==null) return;
				// Each assignment reloads from disk: the newest file whose name contains
				// SB_HZNSFZJG in the account's HDSJDirectory is used.
				string[] files=Directory.GetFiles(value.HDSJDirectory,"*SB_HZNSFZJG*.xml");
				// The totals are blanked before the file check, so an account with no matching
				// file shows empty totals instead of another account's.
				labelSRZE.Text=labelGZZE.Text=labelZCZE.Text="";
				if(files.Length==0) return;
				// Ordinal sort makes the last entry the newest only if file names carry a sortable
				// timestamp or sequence.
				Array.Sort(files);
				XmlDocument doc=new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the file are not
				// fetched.
				doc.XmlResolver=null;
				// A malformed or unreadable file throws here, and nothing in this setter catches
				// it.
				doc.Load(files[files.Length-1]);													
				// Each SelectSingleNode assumes the element exists; a missing SSQS, SSQZ or total
				// node throws on InnerText.
				string ssqs=doc.DocumentElement.SelectSingleNode("/SB_HZNSFZJG/SSQS").InnerText;
				string ssqz=doc.DocumentElement.SelectSingleNode("/SB_HZNSFZJG/SSQZ").InnerText;
				// Appends the tax period, e.g. "（20230101-20231231）", to the fixed title reset
				// above.
				groupBox1.Text+="（"+ssqs+"-"+ssqz+"）";
				// The totals are shown as the raw element text, neither parsed nor formatted.
				this.labelSRZE.Text=doc.DocumentElement.SelectSingleNode("/SB_HZNSFZJG/SRZE").InnerText;
				this.labelGZZE.Text=doc.DocumentElement.SelectSingleNode("/SB_HZNSFZJG/GZZE").InnerText;
				this.labelZCZE.Text=doc.DocumentElement.SelectSingleNode("/SB_HZNSFZJG/ZCZE").InnerText;
				ListViewItem item;
				// For each Row, NSRSBH becomes the item text and the other five elements become
				// subitems in column order. With no rows, the list stays empty while the totals
				// still display.
				foreach(XmlNode node in doc.DocumentElement.SelectNodes("/SB_HZNSFZJG/SYS/Row")) {
					// Every Row must contain all six child elements, or the indexer returns null
					// and InnerText throws.
					item=listView1.Items.Add(node["NSRSBH"].InnerText);
					item.SubItems.Add(node["FZJGMC"].InnerText);
					item.SubItems.Add(node["SRE"].InnerText);
					item.SubItems.Add(node["GZE"].InnerText);
					item.SubItems.Add(node["ZCE"].InnerText);
					item.SubItems.Add(node["FPBL"].InnerText);
				}
				// Width -2 sizes a column to fit the wider of its header and contents; the ratio
				// column keeps its designer width.
				listView1.Columns[0].Width=listView1.Columns[1].Width=listView1.Columns[2].Width=listView1.Columns[3].Width=listView1.Columns[4].Width=-2;
			}
		}
    }
}
