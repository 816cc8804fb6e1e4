/*
 * Collects one withheld-tax entry in a modal dialog: a temporary taxpayer, a collection item and a
 * sub-item chosen from XML definition files, an amount or a quantity, and relief, with tax due
 * worked out as it is typed. Set Environment first, then call InitCombobox, which reads files from
 * curEnv.HedsjDirectory to fill the taxpayer and item combos. Choosing an item calls LodZSPM,
 * which fills the sub-items and their rates. Each combo has ListBoxes that are never added to the
 * form and hold the matching codes or rates at the same indexes. The TextChanged handlers
 * recompute tax due, and OK closes the dialog only after Check passes.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using System.Xml;
namespace Bravotix.Qyd.Sbxm.Dkdj
{
	/// <summary>
	/// FormLR 的摘要说明。
	/// </summary>
	public class FormLR : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ComboBox comboBoxNSR;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBoxNSRDM;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		public System.Windows.Forms.ComboBox comboBoxZSXM;
		public Bravotix.Qyd.Forms.EditBox textBoxJSJE;
		public Bravotix.Qyd.Forms.EditBox textBoxJSSL;
		public System.Windows.Forms.TextBox textBoxSLSE;
		public Bravotix.Qyd.Forms.EditBox textBoxJMSE;
		public Bravotix.Qyd.Forms.EditBox textBoxYZSE;
		/// <summary>
		/// Raised with null event args whenever one of the three definition files is missing, so
		/// handlers must not read e.
		/// </summary>
		public event EventHandler OnNoExistsHD;
		/// <summary>
		/// These four lists are never shown. Each keeps, at the same index, the code or rate for
		/// the name in its combo, and their SelectedIndex is kept equal to that combo's.
		/// </summary>
		public ListBox listBoxNSRDM=new ListBox();
		public ListBox listBoxZSXMDM=new ListBox();
		public ListBox listBoxZSPMDM=new ListBox();
		public ListBox listBoxSL=new ListBox();
		public Bravotix.Qyd.Data.Hd.DM_SB_ZSPM dmZspms;
		public ComboBox comboBoxZSPM;

		
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Passed as Directory.GetFiles search patterns, where each * matches any run of
		/// characters, so any file whose name contains the text is found.
		/// </summary>
		public static string LszsFileNamePattern="*SB_LSZS*";
		public static string DMSBZspm="*DM_SB_ZSPM*";
		public static string DMSBZsxm="*DM_SB_ZSXM*";
		public static string ZSXMDM ="";
		private NsrBasicInfor NsrBasicInfo = new NsrBasicInfor();
		
		
		/// <summary>
		/// Replaced through the Environment property. It must be set before InitCombobox or LodZSPM
		/// runs, because both search its HedsjDirectory.
		/// </summary>
		private NsrEnvironment  curEnv = new NsrEnvironment();
		/// <summary>
		/// Only builds the controls. The combos and code lists stay empty until InitCombobox is
		/// called.
		/// </summary>
		public FormLR()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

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


		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxNSR = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxNSRDM = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.comboBoxZSPM = new System.Windows.Forms.ComboBox();
			this.comboBoxZSXM = new System.Windows.Forms.ComboBox();
			this.textBoxJSJE = new Bravotix.Qyd.Forms.EditBox();
			this.textBoxJSSL = new Bravotix.Qyd.Forms.EditBox();
			this.textBoxSLSE = new System.Windows.Forms.TextBox();
			this.textBoxJMSE = new Bravotix.Qyd.Forms.EditBox();
			this.textBoxYZSE = new Bravotix.Qyd.Forms.EditBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(40, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "临时纳税人";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxNSR
			// 
			this.comboBoxNSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNSR.Location = new System.Drawing.Point(120, 16);
			this.comboBoxNSR.Name = "comboBoxNSR";
			this.comboBoxNSR.Size = new System.Drawing.Size(168, 20);
			this.comboBoxNSR.TabIndex = 1;
			this.comboBoxNSR.SelectedIndexChanged += new System.EventHandler(this.comboBoxNSR_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(14, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "临时纳税人代码";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNSRDM
			// 
			this.textBoxNSRDM.Location = new System.Drawing.Point(120, 44);
			this.textBoxNSRDM.Name = "textBoxNSRDM";
			this.textBoxNSRDM.Size = new System.Drawing.Size(168, 21);
			this.textBoxNSRDM.TabIndex = 3;
			this.textBoxNSRDM.Text = "";
			this.textBoxNSRDM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNSRDM_KeyDown);
			this.textBoxNSRDM.LostFocus += new System.EventHandler(this.textBoxNSRDM_LostFocus);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 77);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "征收项目";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(56, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "征收品目";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(36, 135);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 6;
			this.label5.Text = "计税金额";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(37, 168);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 16);
			this.label6.TabIndex = 7;
			this.label6.Text = "课税数量";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(24, 197);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 16);
			this.label7.TabIndex = 8;
			this.label7.Text = "税率%（税额）";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(18, 227);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 16);
			this.label8.TabIndex = 9;
			this.label8.Text = "减免税额";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(18, 260);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(88, 16);
			this.label9.TabIndex = 10;
			this.label9.Text = "应征税额";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(88, 304);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(48, 24);
			this.buttonOK.TabIndex = 11;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(216, 304);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(48, 24);
			this.buttonCancel.TabIndex = 12;
			this.buttonCancel.Text = "取消";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// comboBoxZSPM
			// 
			this.comboBoxZSPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxZSPM.Location = new System.Drawing.Point(120, 104);
			this.comboBoxZSPM.Name = "comboBoxZSPM";
			this.comboBoxZSPM.Size = new System.Drawing.Size(168, 20);
			this.comboBoxZSPM.TabIndex = 13;
			this.comboBoxZSPM.SelectedIndexChanged += new System.EventHandler(this.comboBoxZSPM_SelectedIndexChanged);
			// 
			// comboBoxZSXM
			// 
			this.comboBoxZSXM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxZSXM.Location = new System.Drawing.Point(119, 73);
			this.comboBoxZSXM.Name = "comboBoxZSXM";
			this.comboBoxZSXM.Size = new System.Drawing.Size(168, 20);
			this.comboBoxZSXM.TabIndex = 14;
			this.comboBoxZSXM.SelectedIndexChanged += new System.EventHandler(this.comboBoxZSXM_SelectedIndexChanged);
			// 
			// textBoxJSJE
			// 
			this.textBoxJSJE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxJSJE.Enabled = false;
			this.textBoxJSJE.IsModified = false;
			this.textBoxJSJE.Location = new System.Drawing.Point(120, 132);
			this.textBoxJSJE.Name = "textBoxJSJE";
			this.textBoxJSJE.Size = new System.Drawing.Size(168, 21);
			this.textBoxJSJE.TabIndex = 15;
			this.textBoxJSJE.TextChanged += new System.EventHandler(this.textBoxJSJE_TextChanged);
			this.textBoxJSJE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxJSJE_KeyDown);
			this.textBoxJSJE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxJSJE_KeyPress);
			// 
			// textBoxJSSL
			// 
			this.textBoxJSSL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxJSSL.Enabled = false;
			this.textBoxJSSL.IsModified = false;
			this.textBoxJSSL.Location = new System.Drawing.Point(119, 164);
			this.textBoxJSSL.Name = "textBoxJSSL";
			this.textBoxJSSL.Size = new System.Drawing.Size(168, 21);
			this.textBoxJSSL.TabIndex = 16;
			this.textBoxJSSL.TextChanged += new System.EventHandler(this.textBoxJSSL_TextChanged);
			this.textBoxJSSL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxJSSL_KeyDown);
			this.textBoxJSSL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxJSSL_KeyPress);
			// 
			// textBoxSLSE
			// 
			this.textBoxSLSE.Location = new System.Drawing.Point(119, 194);
			this.textBoxSLSE.Name = "textBoxSLSE";
			this.textBoxSLSE.ReadOnly = true;
			this.textBoxSLSE.Size = new System.Drawing.Size(168, 21);
			this.textBoxSLSE.TabIndex = 17;
			this.textBoxSLSE.Text = "";
			this.textBoxSLSE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxJMSE
			// 
			this.textBoxJMSE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxJMSE.IsModified = false;
			this.textBoxJMSE.Location = new System.Drawing.Point(120, 224);
			this.textBoxJMSE.Name = "textBoxJMSE";
			this.textBoxJMSE.Size = new System.Drawing.Size(168, 21);
			this.textBoxJMSE.TabIndex = 18;
			this.textBoxJMSE.TextChanged += new System.EventHandler(this.textBoxJMSE_TextChanged);
			// 
			// textBoxYZSE
			// 
			this.textBoxYZSE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxYZSE.IsModified = false;
			this.textBoxYZSE.Location = new System.Drawing.Point(120, 256);
			this.textBoxYZSE.Name = "textBoxYZSE";
			this.textBoxYZSE.ReadOnly = true;
			this.textBoxYZSE.Size = new System.Drawing.Size(168, 21);
			this.textBoxYZSE.TabIndex = 19;
			// 
			// FormLR
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(354, 358);
			this.Controls.Add(this.textBoxYZSE);
			this.Controls.Add(this.textBoxJMSE);
			this.Controls.Add(this.textBoxSLSE);
			this.Controls.Add(this.textBoxNSRDM);
			this.Controls.Add(this.textBoxJSSL);
			this.Controls.Add(this.textBoxJSJE);
			this.Controls.Add(this.comboBoxZSXM);
			this.Controls.Add(this.comboBoxZSPM);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBoxNSR);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLR";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "代扣代缴税费";
			this.Load += new System.EventHandler(this.FormLR_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormLR_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loading fills nothing, so an empty dialog means InitCombobox has not run.
		/// </summary>
		private void FormLR_Load(object sender, System.EventArgs e)
		{
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// On a modal form, setting DialogResult closes it and returns Cancel to the caller.
			this.DialogResult=DialogResult.Cancel;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The dialog closes with OK only after every check passes; a failed check leaves it
			// open.
			if(Check())
			{
				this.DialogResult=DialogResult.OK;
			}
		}

		/// <summary>
		/// The taxpayer file is read first, and the item file is read only when the taxpayer file
		/// was found. Sub-items are loaded later, per item, by LodZSPM.
		/// </summary>
		public void InitCombobox()
		{
			XmlDocument dom=new XmlDocument();
			// No resolver is set, so loading never fetches external DTDs or entities.
			dom.XmlResolver=null;
			// The last file name the directory search returns is the one read.
			string[] files=Directory.GetFiles(curEnv.HedsjDirectory,LszsFileNamePattern);
			if(files.Length>0)
			{
				// Encoding.Default reads the file in the system's ANSI code page.
				StreamReader sr=new StreamReader(files[files.Length-1],System.Text.Encoding.Default);
				// The taxpayer document is parsed into dom here. Every Row must have LSNSRDM and
				// LSNSRMC children, or reading InnerText below fails on a null node.
				dom.LoadXml(sr.ReadToEnd());
				sr.Close();
				// Names and codes are cleared together to keep their indexes aligned.
				this.comboBoxNSR.Items.Clear();
				this.listBoxNSRDM.Items.Clear();
				// Clears any typed code, because its match in listBoxNSRDM is rebuilt below.
				textBoxNSRDM.Text =null;
				foreach(XmlNode node in dom.SelectNodes("/SB_LSZS/LSZS/Row"))
				{
					string nsrdm=node.SelectSingleNode("LSNSRDM").InnerText;
					// Only codes starting with "#" are listed. Check rejects any typed code
					// without that prefix.
					if(nsrdm.StartsWith("#"))
					{
						string item=node.SelectSingleNode("LSNSRMC").InnerText;
						// The combo box and listBoxNSRDM are parallel lists that share indexes. A
						// repeated name is skipped along with its code, so the first code for a
						// name wins.
						if(!comboBoxNSR.Items.Contains(item))
						{
							comboBoxNSR.Items.Add(item);
							listBoxNSRDM.Items.Add(nsrdm);
						}
					}
				}
				// Items are loaded only when the taxpayer file exists. Both missing-file branches
				// raise OnNoExistsHD with null event args.
				string[] filesA=Directory.GetFiles(curEnv.HedsjDirectory,DMSBZsxm);
				if(filesA.Length>0)
				{
					StreamReader srA=new StreamReader(filesA[filesA.Length-1],System.Text.Encoding.Default);
					// The same dom is reused: LoadXml drops the taxpayer document and parses the
					// item document in its place.
					dom.LoadXml(srA.ReadToEnd());
					srA.Close();
					comboBoxZSXM.Items.Clear();
					listBoxZSXMDM.Items.Clear();
					// As with taxpayers, a repeated item name is skipped together with its code,
					// so listBoxZSXMDM stays aligned with comboBoxZSXM.
					foreach(XmlNode node in dom.SelectNodes("/DM_SB_ZSXM/Row"))
					{
						string item=node.SelectSingleNode("ZSXMMC").InnerText;
						if(!comboBoxZSXM.Items.Contains(item))
						{
							comboBoxZSXM.Items.Add(item);
							listBoxZSXMDM.Items.Add(node.SelectSingleNode("ZSXMDM").InnerText);
						}
					}

				}
				else
				{
					MessageBox.Show(this,"征收项目核定文件不存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					if(OnNoExistsHD!=null)
					{
						OnNoExistsHD(this,null);
					}
				}
			}
			else
			{
				MessageBox.Show(this,"临时纳税人核定文件不存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				if(OnNoExistsHD!=null)
				{
					OnNoExistsHD(this,null);
				}
			}
		}

		/// <summary>
		/// Supplies the directory that every definition file is searched in.
		/// </summary>
		public Bravotix.Qyd.Data.NsrEnvironment Environment
		{
			set{curEnv=value;}
			get{return curEnv;}
		}

		public NsrBasicInfor NsrBasicInfor
		{
			set{NsrBasicInfo=value;}
			get{return NsrBasicInfo;}
		}
		/// <summary>
		/// Returns true only when taxpayer, item and sub-item are chosen, the code starts with "#",
		/// amount or quantity is filled and not negative, and relief does not exceed the computed
		/// tax.
		/// </summary>
		private bool Check()
		{
			// The checks run in order and stop at the first failure, showing one message each.
			if(comboBoxNSR.SelectedIndex<0)
			{
				MessageBox.Show(this,"尚未选择临时纳税人！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
			if(comboBoxZSXM.SelectedIndex<0)
			{
				MessageBox.Show(this,"尚未选择征收项目！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
			if(comboBoxZSPM.SelectedIndex<0)
			{
				MessageBox.Show(this,"尚未选择征收品目！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
			if(textBoxNSRDM.Text!=null)
			{
				if(!textBoxNSRDM.Text.StartsWith("#"))
				{
					MessageBox.Show(this,"临时纳税人代码有误！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return false;
				}
			}
			else
			{
				MessageBox.Show(this,"临时纳税人代码有误！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
			//判断计算金额和课税数量是否有值
			if(textBoxJSJE.Text == "" && textBoxJSSL.Text == "")
			{
				MessageBox.Show(this,"计税金额和课税数量不能都为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return false;
			}
			else if(textBoxJSJE.Text==null && textBoxJSSL.Text==null)
			{
				MessageBox.Show(this,"计税金额和课税数量不能都为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
				//计算金额和课税数量为负判断
			else if(textBoxJSJE.Text!=null&&textBoxJSJE.Value<0)
			{
				MessageBox.Show(this,"计税金额不能为负！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
			else if(textBoxJSSL.Text!=null&&textBoxJSSL.Value<0)
			{
				MessageBox.Show(this,"课税数量不能为负！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
			if(textBoxSLSE.Text==null)
			{
				MessageBox.Show(this,"税率尚未填写！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
				
			}
			// With amount 1000 and rate 0.03 the tax is 30, so relief of 40 is refused and relief
			// of 30 passes, leaving 0 due.
			if(textBoxJMSE.Text!=null)
			{
				decimal yzse=0;
				// Relief may not exceed amount or quantity times the rate. Amount is tested first,
				// as in the TextChanged handlers.
				if(textBoxJSJE.Text!=null&&textBoxJSJE.Text!=""&&textBoxJSJE.Value>0)
				{
					// listBoxSL has a selection here, because the sub-item check above has already
					// passed.
					yzse=textBoxJSJE.Value*decimal.Parse(listBoxSL.SelectedItem.ToString());
					if(textBoxJMSE.Value>yzse)
					{
						MessageBox.Show(this,"应征税额不得为负！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return false;
					}
				}
				else if(textBoxJSSL.Text!=null&&textBoxJSSL.Text!="")
				{
					yzse=textBoxJSSL.Value*decimal.Parse(listBoxSL.SelectedItem.ToString());
					if(textBoxJMSE.Value>yzse)
					{
						MessageBox.Show(this,"应征税额不得为负！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return false;
					}
				}
			}
			return true;

		}
		/// <summary>
		/// Only the ten ASCII digits are tested. Other keys, such as the separator, pass through
		/// unchecked.
		/// </summary>
		private void textBoxJSJE_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char[] a={'0','1','2','3','4','5','6','7','8','9'};
			foreach(char n in a)
			{
				if(e.KeyChar==n)
				{
					// Amount and quantity exclude each other. A digit is refused here while
					// quantity is above zero. Only digit keys are checked.
					if(textBoxJSSL.Text!=null&&textBoxJSSL.Value>0)
					{
						MessageBox.Show(this,"如需按“计税金额”计征税额，请先把“课税数量”改为0，再填写“计税金额”。","提示");
						e.Handled=true;
					}
				}
			}
		}

		private void textBoxJSSL_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char[] a={'0','1','2','3','4','5','6','7','8','9'};
			foreach(char n in a)
			{
				if(e.KeyChar==n)
				{
					if(textBoxJSJE.Text!=null&&textBoxJSJE.Value>0)
					{
						MessageBox.Show(this,"如需按“课税数量”计征税额，请先把“计税金额”改为0，再填写“课税数量”。","提示");
						e.Handled=true;
					}
				}
			}
		}

		private void comboBoxZSXM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The entry boxes stay disabled until taxpayer, item and sub-item are all chosen. Each
			// of the three handlers checks the other two.
			if(comboBoxNSR.SelectedIndex>=0&&comboBoxZSPM.SelectedIndex>=0)
			{
				if(!textBoxJSJE.Enabled)
					textBoxJSJE.Enabled=true;
				if(!textBoxJSSL.Enabled)
					textBoxJSSL.Enabled=true;
			}
			// This must run before LodZSPM, which filters sub-items by the item code selected
			// here.
			this.listBoxZSXMDM.SelectedIndex=this.comboBoxZSXM.SelectedIndex;
			LodZSPM();
		}

		/// <summary>
		/// Copies the chosen taxpayer's stored code into textBoxNSRDM, so picking a name also fills
		/// in its code.
		/// </summary>
		private void comboBoxNSR_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(comboBoxNSR.SelectedIndex>=0)
			{
				listBoxNSRDM.SelectedIndex=comboBoxNSR.SelectedIndex;
				this.textBoxNSRDM.Text=this.listBoxNSRDM.SelectedItem.ToString();
			}
			if(comboBoxZSXM.SelectedIndex>=0&&comboBoxZSPM.SelectedIndex>=0)
			{
				if(!textBoxJSJE.Enabled)
					textBoxJSJE.Enabled=true;
				if(!textBoxJSSL.Enabled)
					textBoxJSSL.Enabled=true;
			}
		}
		/// <summary>
		/// Rebuilds the sub-item combo and its code and rate lists from the rows whose ZSXMDM
		/// equals the selected item code. This needs an item to be selected, since
		/// listBoxZSXMDM.SelectedItem is read for each row.
		/// </summary>
		private void LodZSPM()
		{
			string[] filesP=Directory.GetFiles(curEnv.HedsjDirectory,DMSBZspm);
			if(filesP.Length>0)
			{
				StreamReader sr=new StreamReader(filesP[filesP.Length-1],System.Text.Encoding.Default);
				XmlDocument dom=new XmlDocument();
				dom.XmlResolver=null;
				try
				{
					dom.LoadXml(sr.ReadToEnd());
				}
				finally
				{
					sr.Close();
				}
				// The three lists are cleared together so that their indexes stay aligned after
				// the rebuild.
				comboBoxZSPM.Items.Clear();
				listBoxZSPMDM.Items.Clear();
				listBoxSL.Items.Clear();
				foreach(XmlNode node in dom.SelectNodes("/DM_SB_ZSPM/Row"))
				{
					string zsxmdm=node.SelectSingleNode("ZSXMDM").InnerText;
					if(zsxmdm.Equals(listBoxZSXMDM.SelectedItem.ToString()))
					{
						string item=node.SelectSingleNode("ZSPMMC").InnerText;
						if(!comboBoxZSPM.Items.Contains(item))
						{
							comboBoxZSPM.Items.Add(item);
							listBoxZSPMDM.Items.Add(node.SelectSingleNode("ZSPMDM").InnerText);
							// The rate is stored as raw text and is parsed again with
							// decimal.Parse wherever a tax figure is worked out.
							listBoxSL.Items.Add(node.SelectSingleNode("SL").InnerText);
						}
					}
				}
			}
			else
			{
				MessageBox.Show(this,"征收品目核定文件不存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				if(OnNoExistsHD!=null)
				{
					OnNoExistsHD(this,null);
				}
			}
		}
		/// <summary>
		/// Runs on every sub-item choice to refresh the rate display and the tax due.
		/// </summary>
		private void comboBoxZSPM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The sub-item combo, listBoxZSPMDM and listBoxSL are filled together, so one index
			// selects the matching code and rate.
			this.listBoxZSPMDM.SelectedIndex=this.comboBoxZSPM.SelectedIndex;
			this.listBoxSL.SelectedIndex=this.comboBoxZSPM.SelectedIndex;
			string st=listBoxSL.SelectedItem.ToString();
			// A rate that is not a valid number throws here.
			Decimal sls= Decimal.Parse(st);
			// Rates below 1 are shown as a percentage and anything else as a whole amount. The int
			// cast truncates, so 0.035 shows as "3" and 2.5 shows as "2". The tax figures never
			// read this box; they parse the raw rate held in listBoxSL.
			if(sls<1)
			{
				sls=sls*100;
				this.textBoxSLSE.Text =((int)sls).ToString();
			}
			else
				textBoxSLSE.Text =((int)sls).ToString();
			if(comboBoxNSR.SelectedIndex>=0&&comboBoxZSXM.SelectedIndex>=0)
			{
				if(!textBoxJSJE.Enabled)
					textBoxJSJE.Enabled=true;
				if(!textBoxJSSL.Enabled)
					textBoxJSSL.Enabled=true;
			}
			// Recomputes tax due with the new rate, through the same path as a relief change.
			textBoxJMSE_TextChanged(sender,e);
		}

		/// <summary>
		/// Pressing Enter in either base box moves the focus to the relief box.
		/// </summary>
		private void textBoxJSSL_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
				this.textBoxJMSE.Focus();
		}

		private void textBoxJSJE_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
				this.textBoxJMSE.Focus();
		}

		private void FormLR_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Tax due is the quantity with commas removed, times the rate, minus relief. For 12 at
		/// rate 5 with no relief, that is 60. Text that does not parse sets tax due to 0.
		/// </summary>
		private void textBoxJSSL_TextChanged(object sender, System.EventArgs e)
		{
			decimal jssl;
			if(this.textBoxJSSL.Text!=null&&this.textBoxJSSL.Text!=""&&listBoxSL.SelectedItem!=null&&decimal.TryParse(this.textBoxJSSL.Text.Replace(",",""),out jssl))
				this.textBoxYZSE.Value=jssl*decimal.Parse(listBoxSL.SelectedItem.ToString())-this.textBoxJMSE.Value;
			else
				this.textBoxYZSE.Value=0;
		}

		private void textBoxJSJE_TextChanged(object sender, System.EventArgs e)
		{
			// Tax due is the amount with commas removed, times the rate, minus relief. For 1,000
			// at rate 0.03 with relief 5, that is 1000 × 0.03 − 5 = 25.
			decimal jsje;
			if(this.textBoxJSJE.Text!=null&&this.textBoxJSJE.Text!=""&&this.listBoxSL.SelectedItem!=null&&decimal.TryParse(this.textBoxJSJE.Text.Replace(",",""),out jsje))
				this.textBoxYZSE.Value=jsje*decimal.Parse(this.listBoxSL.SelectedItem.ToString())-this.textBoxJMSE.Value;
			else
				this.textBoxYZSE.Value=0;
		}

		/// <summary>
		/// Pressing Enter looks up the typed code among the loaded codes and selects the matching
		/// taxpayer. Nothing happens when no codes are loaded.
		/// </summary>
		private void textBoxNSRDM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int i=0;
			string s=string.Empty;
			if(e.KeyCode==Keys.Enter&&this.listBoxNSRDM.Items.Count>0)
			{
				s=this.textBoxNSRDM.Text ;
				this.listBoxNSRDM.SelectedIndex=i;
				// This is a linear search for the typed code, and the single & evaluates both
				// sides. With no match, i ends at Items.Count; with 3 codes, i is 3 and the
				// taxpayer selection is cleared.
				while((this.listBoxNSRDM.SelectedItem.ToString())!=s&i<this.listBoxNSRDM.Items.Count)
				{
					i++;
					if(i<this.listBoxNSRDM.Items.Count)
					{
						this.listBoxNSRDM.SelectedIndex=i;
					}					
				}				
				// Because the code and name lists share indexes, the match found in listBoxNSRDM
				// is also the taxpayer's index in the combo.
				if(i<=this.comboBoxNSR.Items.Count -1)
				{
					// Setting the index raises comboBoxNSR_SelectedIndexChanged, which writes the
					// stored code back into textBoxNSRDM.
					this.comboBoxNSR.SelectedIndex =i;
				}
				else
				{
					// With no match, the taxpayer selection is cleared, so Check then fails on the
					// taxpayer.
					this.comboBoxNSR.SelectedIndex =-1;

				}
				// The focus moves to the item combo whether or not a match was found.
				this.comboBoxZSXM.Focus();
			
			}
		}

		/// <summary>
		/// Runs the same lookup when the focus leaves the box, so a typed code without Enter still
		/// selects its taxpayer.
		/// </summary>
		private void textBoxNSRDM_LostFocus(object sender, System.EventArgs e)
		{
			int i=0;
			string s=string.Empty;
			if(this.textBoxNSRDM.Text!=null&&this.listBoxNSRDM.Items.Count>0)
			{
				s=this.textBoxNSRDM.Text ;
				this.listBoxNSRDM.SelectedIndex=i;
				// This repeats the Enter-key search so that leaving the box also syncs the
				// taxpayer selection.
				while((this.listBoxNSRDM.SelectedItem.ToString())!=s&i<this.listBoxNSRDM.Items.Count)
				{
					i++;
					if(i<this.listBoxNSRDM.Items.Count)
					{
						this.listBoxNSRDM.SelectedIndex=i;
					}					
				}				
				if(i<=this.comboBoxNSR.Items.Count -1)
				{
					this.comboBoxNSR.SelectedIndex =i;
				}
				else
				{
					this.comboBoxNSR.SelectedIndex =-1;

				}
				// Moving the focus here after the lookup means leaving the code box always lands
				// on the item combo.
				this.comboBoxZSXM.Focus();
			}
		}
			
		/// <summary>
		/// Unlike the amount and quantity handlers, this one reads the bases through their Value
		/// properties rather than by parsing their text.
		/// </summary>
		private void textBoxJMSE_TextChanged(object sender, System.EventArgs e)
		{
			// When relief changes, tax due is recomputed from amount if it is positive, else from
			// quantity. If neither is positive, or no sub-item (rate) is chosen, tax due keeps its
			// old value. Relief text that is not a number yet ("", "-", ".") counts as 0.
			if(this.listBoxSL.SelectedItem==null)
				return;
			decimal jmse;
			if(!decimal.TryParse(this.textBoxJMSE.Text.Replace(",",""),out jmse))
				jmse=0;
			if(this.textBoxJSJE.Value>0)
				this.textBoxYZSE.Value=this.textBoxJSJE.Value*decimal.Parse(listBoxSL.SelectedItem.ToString())-jmse;
			else if(textBoxJSSL.Value>0)
				this.textBoxYZSE.Value=this.textBoxJSSL.Value*decimal.Parse(this.listBoxSL.SelectedItem.ToString())-jmse;
		}

	}
}
