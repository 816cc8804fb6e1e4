/*
 * A modal dialog collects one withheld-tax entry. InitCombobox must run before the dialog is used,
 * since it loads the newest DJ_SDSZPM file and an SB_LSZS file from Environment.HedsjDirectory and
 * fills the client combo; the empty Load handler does not call it. Picking a client runs LodZSPM,
 * which fills the product combo for that client. Picking a product sets the displayed rate and
 * IsBlsl, and text_Validated then recomputes the composite price and the tax. Hidden list boxes
 * hold the codes that sit behind each combo entry at the same index.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using Bravotix.Qyd.Data.Hd;

namespace Bravotix.Qyd.Sbxm07.SB064
{
	public class FormLR : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ComboBox comboBoxNSR;

		/// <summary>
		/// These list boxes are never added to Controls. They act as lists that run parallel to the
		/// combos, so a combo index also picks the code, rate or SDBZDM at that position.
		/// </summary>
		public System.Windows.Forms.ListBox listBoxNSRDM = new System.Windows.Forms.ListBox();
		public System.Windows.Forms.ListBox listBoxZSXMDM = new System.Windows.Forms.ListBox();
		public System.Windows.Forms.ListBox listBoxZSPMDM = new System.Windows.Forms.ListBox();
		public System.Windows.Forms.ListBox listBoxSL = new System.Windows.Forms.ListBox();
        public System.Windows.Forms.ListBox listBoxSDFS = new System.Windows.Forms.ListBox();
		
		private NsrBasicInfor NsrBasicInfo = new NsrBasicInfor() ;
        /// <summary>
        /// Supplies HedsjDirectory for the file search and SBNY for the period filter, so a
        /// replacement must be assigned before InitCombobox runs.
        /// </summary>
        private NsrEnvironment curEnv = new NsrEnvironment();
        public NsrEnvironment Environment
		{
			get
			{
				return this.curEnv;
			}
			set
			{
				this.curEnv = value;
			}
		}
		public NsrBasicInfor NsrBasicInfor
		{
			get
			{
				return this.NsrBasicInfo ;
			}
			set
			{
				this.NsrBasicInfo = value ;
			}
		}

		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		public DM_SB_ZSPM dmZspms ;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		public Bravotix.Qyd.Forms.EditBox textBoxSTJGSL;
		public Bravotix.Qyd.Forms.EditBox textBoxTLCPXSJG;
		public Bravotix.Qyd.Forms.EditBox textBoxCLCB;
		public Bravotix.Qyd.Forms.EditBox textBoxBQDSDJSK;
		public Bravotix.Qyd.Forms.EditBox editBoxJGF;
		public Bravotix.Qyd.Forms.EditBox editBoxZCJSJG;
		public Bravotix.Qyd.Forms.EditBox editBoxSYSL;
		/// <summary>
		/// Stays null until InitCombobox creates it, and both combo handlers query it.
		/// </summary>
		private XmlDocument sdszpmDocument;
		/// <summary>
		/// Holds the code of the chosen client. InitCombobox resets it to null, the client handler
		/// sets it, and LodZSPM inserts it into its XPath. A null value concatenates as an empty
		/// string.
		/// </summary>
		public string NSRDM;

		public static string LszsFileNamePattern = "*SB_LSZS*" ;

		public static string DMSBZspm = "*DM1_SB_ZSPM*" ;
		public static string DMSBZsxm = "*DM1_SB_ZSXM*" ;
		/// <summary>
		/// Receives the SDBZDM of the chosen product row.
		/// </summary>
		public  string SDFSDM ;
		public static string ZSXMDM ="";
		/// <summary>
		/// Chooses the branch in text_Validated. True means the displayed rate is a percentage.
		/// </summary>
		public bool IsBlsl  = false;
		public System.Windows.Forms.ComboBox comboBoxZSPM;
		private System.EventHandler noExistsHDHandler;
		
		public bool CanSend = false ;

		/// <summary>
		/// Add and remove are synchronized on the instance, so subscriptions from other threads do
		/// not lose handlers.
		/// </summary>
		public event EventHandler OnNoExistsHD
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				noExistsHDHandler += value;

			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				 
				noExistsHDHandler -= value ;
			}
		}

		public FormLR()
		{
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxNSR = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.comboBoxZSPM = new System.Windows.Forms.ComboBox();
			this.textBoxSTJGSL = new Bravotix.Qyd.Forms.EditBox();
			this.textBoxTLCPXSJG = new Bravotix.Qyd.Forms.EditBox();
			this.textBoxCLCB = new Bravotix.Qyd.Forms.EditBox();
			this.textBoxBQDSDJSK = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxJGF = new Bravotix.Qyd.Forms.EditBox();
			this.label10 = new System.Windows.Forms.Label();
			this.editBoxZCJSJG = new Bravotix.Qyd.Forms.EditBox();
			this.label11 = new System.Windows.Forms.Label();
			this.editBoxSYSL = new Bravotix.Qyd.Forms.EditBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(23, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "委托方单位名称";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxNSR
			// 
			this.comboBoxNSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNSR.Location = new System.Drawing.Point(128, 16);
			this.comboBoxNSR.Name = "comboBoxNSR";
			this.comboBoxNSR.Size = new System.Drawing.Size(168, 20);
			this.comboBoxNSR.TabIndex = 1;
			this.comboBoxNSR.SelectedIndexChanged += new System.EventHandler(this.comboBoxNSR_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(23, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(91, 17);
			this.label4.TabIndex = 5;
			this.label4.Text = "应税消费品名称";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(35, 112);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(79, 17);
			this.label5.TabIndex = 6;
			this.label5.Text = "受托加工数量";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 152);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(103, 17);
			this.label6.TabIndex = 7;
			this.label6.Text = "同类产品销售价格";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(64, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 17);
			this.label7.TabIndex = 8;
			this.label7.Text = "适用税率";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(60, 184);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 17);
			this.label8.TabIndex = 9;
			this.label8.Text = "材料成本";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 280);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(103, 17);
			this.label9.TabIndex = 10;
			this.label9.Text = "本期代收代缴税款";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(104, 320);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(90, 25);
			this.buttonOK.TabIndex = 11;
			this.buttonOK.Text = "确定(&O)";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(208, 320);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(90, 25);
			this.buttonCancel.TabIndex = 12;
			this.buttonCancel.Text = "取消(&C)";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// comboBoxZSPM
			// 
			this.comboBoxZSPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxZSPM.Location = new System.Drawing.Point(128, 48);
			this.comboBoxZSPM.Name = "comboBoxZSPM";
			this.comboBoxZSPM.Size = new System.Drawing.Size(168, 20);
			this.comboBoxZSPM.TabIndex = 13;
			this.comboBoxZSPM.SelectedIndexChanged += new System.EventHandler(this.comboBoxZSPM_SelectedIndexChanged);
			// 
			// textBoxSTJGSL
			// 
			this.textBoxSTJGSL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxSTJGSL.Enabled = false;
			this.textBoxSTJGSL.IsModified = false;
			this.textBoxSTJGSL.Location = new System.Drawing.Point(128, 112);
			this.textBoxSTJGSL.Name = "textBoxSTJGSL";
			this.textBoxSTJGSL.Size = new System.Drawing.Size(168, 21);
			this.textBoxSTJGSL.TabIndex = 15;
			this.textBoxSTJGSL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editBox_KeyDown);
			this.textBoxSTJGSL.Validated += new System.EventHandler(this.text_Validated);
			// 
			// textBoxTLCPXSJG
			// 
			this.textBoxTLCPXSJG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxTLCPXSJG.Enabled = false;
			this.textBoxTLCPXSJG.IsModified = false;
			this.textBoxTLCPXSJG.Location = new System.Drawing.Point(128, 144);
			this.textBoxTLCPXSJG.Name = "textBoxTLCPXSJG";
			this.textBoxTLCPXSJG.Size = new System.Drawing.Size(168, 21);
			this.textBoxTLCPXSJG.TabIndex = 16;
			this.textBoxTLCPXSJG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editBox_KeyDown);
			this.textBoxTLCPXSJG.Validated += new System.EventHandler(this.text_Validated);
			// 
			// textBoxCLCB
			// 
			this.textBoxCLCB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxCLCB.IsModified = false;
			this.textBoxCLCB.Location = new System.Drawing.Point(128, 184);
			this.textBoxCLCB.Name = "textBoxCLCB";
			this.textBoxCLCB.Size = new System.Drawing.Size(168, 21);
			this.textBoxCLCB.TabIndex = 18;
			this.textBoxCLCB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editBox_KeyDown);
			this.textBoxCLCB.Validated += new System.EventHandler(this.text_Validated);
			// 
			// textBoxBQDSDJSK
			// 
			this.textBoxBQDSDJSK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxBQDSDJSK.IsModified = false;
			this.textBoxBQDSDJSK.Location = new System.Drawing.Point(128, 280);
			this.textBoxBQDSDJSK.Name = "textBoxBQDSDJSK";
			this.textBoxBQDSDJSK.ReadOnly = true;
			this.textBoxBQDSDJSK.Size = new System.Drawing.Size(168, 21);
			this.textBoxBQDSDJSK.TabIndex = 19;
			// 
			// editBoxJGF
			// 
			this.editBoxJGF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.editBoxJGF.IsModified = false;
			this.editBoxJGF.Location = new System.Drawing.Point(128, 216);
			this.editBoxJGF.Name = "editBoxJGF";
			this.editBoxJGF.Size = new System.Drawing.Size(168, 21);
			this.editBoxJGF.TabIndex = 21;
			this.editBoxJGF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editBox_KeyDown);
			this.editBoxJGF.Validated += new System.EventHandler(this.text_Validated);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(72, 216);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(42, 17);
			this.label10.TabIndex = 20;
			this.label10.Text = "加工费";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// editBoxZCJSJG
			// 
			this.editBoxZCJSJG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.editBoxZCJSJG.IsModified = false;
			this.editBoxZCJSJG.Location = new System.Drawing.Point(128, 248);
			this.editBoxZCJSJG.Name = "editBoxZCJSJG";
			this.editBoxZCJSJG.ReadOnly = true;
			this.editBoxZCJSJG.Size = new System.Drawing.Size(168, 21);
			this.editBoxZCJSJG.TabIndex = 23;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(32, 248);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(79, 17);
			this.label11.TabIndex = 22;
			this.label11.Text = "组成计税价格";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// editBoxSYSL
			// 
			this.editBoxSYSL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.editBoxSYSL.DecimalFormat = "###0.#0";
			this.editBoxSYSL.DecimalRound = 6;
			this.editBoxSYSL.IsModified = false;
			this.editBoxSYSL.Location = new System.Drawing.Point(128, 80);
			this.editBoxSYSL.Name = "editBoxSYSL";
			this.editBoxSYSL.ReadOnly = true;
			this.editBoxSYSL.Size = new System.Drawing.Size(168, 21);
			this.editBoxSYSL.TabIndex = 24;
			// 
			// FormLR
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(338, 360);
			this.Controls.Add(this.editBoxSYSL);
			this.Controls.Add(this.editBoxZCJSJG);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.editBoxJGF);
			this.Controls.Add(this.textBoxBQDSDJSK);
			this.Controls.Add(this.textBoxCLCB);
			this.Controls.Add(this.textBoxTLCPXSJG);
			this.Controls.Add(this.textBoxSTJGSL);
			this.Controls.Add(this.comboBoxZSPM);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.comboBoxNSR);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLR";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "代扣代缴税费";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormLR_Closing);
			this.Load += new System.EventHandler(this.FormLR_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormLR_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Setting DialogResult closes the modal dialog with Cancel.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel ;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal dialog. It is left unset while either
			// selection is missing.
			if (Check())
			{
				DialogResult =  DialogResult.OK;
			}
		}
		public void InitCombobox()
		{

			// A fresh document replaces any earlier one, so a second call reloads from disk rather
			// than merging.
			sdszpmDocument 	= new XmlDocument() ;
			// File names are sorted so the last one is taken. When no file matches, the user is
			// told and nothing is loaded.
			string[] sdszpm = Directory.GetFiles(Environment.HedsjDirectory,"*DJ_SDSZPM*.xml");
			if (sdszpm.Length > 0)
			{
				Array.Sort(sdszpm);
				StreamReader srszpm = new StreamReader(sdszpm[sdszpm.Length-1],Encoding.Default);
				sdszpmDocument.LoadXml(srszpm.ReadToEnd());
				srszpm.Close();
			}

			XmlDocument lszsDocument = new XmlDocument() ;
			string[] lszss = Directory.GetFiles(Environment.HedsjDirectory,LszsFileNamePattern);
			// The client list is built only when both kinds of file exist. If only the DJ file
			// exists, it is still loaded into sdszpmDocument, but the message below is shown and
			// the combo stays as it was.
			if (sdszpm.Length > 0 && lszss.Length > 0)
			{
				StreamReader sr2 = new StreamReader(lszss[lszss.Length-1],Encoding.Default);
				lszsDocument.LoadXml(sr2.ReadToEnd());
				sr2.Close();
				
				comboBoxNSR.Items.Clear() ;
				listBoxNSRDM.Items.Clear();
				NSRDM = null;
				// Only rows with ZSXMDM '03' can contribute clients.
				foreach (XmlNode xn in sdszpmDocument.SelectNodes("/DJ_SDSZPM/SDSZPM/Row[ZSXMDM='03']"))
				{
					string kssbny = (string) xn.SelectSingleNode ("KSSBNY").InnerText;
					string jssbny = (string) xn.SelectSingleNode ("JSSBNY").InnerText;
					// 去掉所有不属于本期的记录
					if (kssbny != string.Empty )
					{
						// Periods are yyyyMM strings compared with the month before SBNY. Fixed
						// width keeps string order equal to month order. A row is kept when start
						// <= that month <= end, and an empty bound is open.
						if  (kssbny.CompareTo(Environment.SBNY.AddMonths(-1).ToString("yyyyMM")) > 0) 
							continue ;
					}
					if (jssbny != string.Empty)
					{
						// An end month earlier than the comparison month drops the row. With both
						// bounds empty the row is always kept.
						if (jssbny.CompareTo(Environment.SBNY.AddMonths(-1).ToString("yyyyMM"))<0) 
							continue;
					}
					string lsnsrdm = xn.SelectSingleNode("LSNSRDM").InnerText ;
					string nsrmc = "";
					// If the client code has no LSZS row, nsrmc stays empty and the check below
					// skips the client.
					XmlNode x = lszsDocument.SelectSingleNode("/SB_LSZS/LSZS/Row[LSNSRDM='"+lsnsrdm+"']") ;
					if (x != null )
						nsrmc  = x.SelectSingleNode("LSNSRMC").InnerText;
					// A client is listed once, and only if it has a name in the LSZS file. The
					// combo index and the listBoxNSRDM index stay paired.
					if (!listBoxNSRDM.Items.Contains(lsnsrdm) && nsrmc !=null && nsrmc != "" )
					{
						comboBoxNSR.Items.Add(nsrmc) ;  
						listBoxNSRDM.Items.Add(lsnsrdm) ; 
					}
					
				}
			}
			else
			{
				// The message and the event fire whenever either file is missing.
				MessageBox.Show(this,"临时纳税人核定文件不存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				// Subscribers receive null EventArgs.
				if ( noExistsHDHandler != null)
				{
					noExistsHDHandler(this,null);
				}
			}
			
		}

		/// <summary>
		/// 检查输入是否正确
		/// </summary>
		private bool Check()
		{
			// Both combos must have a selection. Each failure shows its own message and stops at
			// the first one found.
			if (comboBoxNSR.SelectedIndex < 0)
			{
				MessageBox.Show(this,"尚未选择临时纳税人！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false ;
			}
			if (comboBoxZSPM.SelectedIndex < 0)
			{
				MessageBox.Show(this,"尚未选择应税消费品！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false ;
			}
			return true ;
		}


		private void comboBoxNSR_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// When the index is -1, the lookup is skipped and NSRDM keeps its previous value,
			// which LodZSPM then uses.
			if (comboBoxNSR.SelectedIndex >= 0 )
			{
				listBoxNSRDM.SelectedIndex = comboBoxNSR.SelectedIndex ;
				// LodZSPM filters by this code, so it must be set before the call below.
				NSRDM = listBoxNSRDM.SelectedItem.ToString() ;

				XmlNodeList xnl =sdszpmDocument.SelectNodes("/DJ_SDSZPM/SDSZPM/Row[LSNSRDM='"+NSRDM+"']") ;
				foreach ( XmlNode xn in xnl )
				{
					string kssbny = (string) xn.SelectSingleNode ("KSSBNY").InnerText;
					string jssbny = (string) xn.SelectSingleNode ("JSSBNY").InnerText;
					// 去掉所有不属于本期的记录
					if (kssbny != string.Empty )
					{
						if  (kssbny.CompareTo(Environment.SBNY.AddMonths(-1).ToString("yyyyMM")) > 0) 
							continue ;
					}
					if (jssbny != string.Empty)
					{
						if (jssbny.CompareTo(Environment.SBNY.AddMonths(-1).ToString("yyyyMM"))<0) 
							continue;
					}				
				}
			}
			this.LodZSPM();
		}
		private void LodZSPM()
		{
			// All four lists are cleared together so that their indexes restart in step.
			comboBoxZSPM.Items.Clear() ;
			listBoxZSPMDM.Items.Clear();
			listBoxSL.Items.Clear();
			listBoxSDFS.Items.Clear();
			// Only rows with ZSXMDM '03' are offered, the same filter InitCombobox uses for
			// clients.
			XmlNodeList xnl =sdszpmDocument.SelectNodes("/DJ_SDSZPM/SDSZPM/Row[LSNSRDM='"+NSRDM+"' and ZSXMDM='03']") ;
			foreach ( XmlNode xn in xnl)
			{ 
				string kssbny = (string) xn.SelectSingleNode ("KSSBNY").InnerText;
				string jssbny = (string) xn.SelectSingleNode ("JSSBNY").InnerText;
				// 去掉所有不属于本期的记录
				if (kssbny != string.Empty )
				{
					if  (kssbny.CompareTo(Environment.SBNY.AddMonths(-1).ToString("yyyyMM")) > 0) 
						continue ;
				}
				if (jssbny != string.Empty)
				{
					if (jssbny.CompareTo(Environment.SBNY.AddMonths(-1).ToString("yyyyMM"))<0) 
						continue;
				}
				// The XmlNode indexer returns the first child element with that name. The name
				// picks the combo entry, and ZSPMDM, SL and SDBZDM are read from the same row.
				string zspm = (string)xn["ZSPMDM_MC"].InnerText ;
				// A product name seen twice keeps its first row, so the parallel lists never get
				// out of step.
				if (!(comboBoxZSPM.Items.Contains(zspm)))
				{
					comboBoxZSPM.Items.Add(zspm);
					listBoxZSPMDM.Items.Add(xn["ZSPMDM"].InnerText);
					listBoxSL.Items.Add(xn["SL"].InnerText);
                    listBoxSDFS.Items.Add(xn["SDBZDM"].InnerText);
				}
                
			}
		}
		/// <summary>
		/// All four lists are filled together in LodZSPM, so one index addresses the name, code,
		/// rate and SDBZDM of the same row.
		/// </summary>
		private void comboBoxZSPM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			listBoxZSPMDM.SelectedIndex = comboBoxZSPM.SelectedIndex;
			listBoxSL.SelectedIndex = comboBoxZSPM.SelectedIndex;
			string sl = listBoxSL.SelectedItem.ToString() ;
            listBoxSDFS.SelectedIndex = comboBoxZSPM.SelectedIndex;
            this.SDFSDM = listBoxSDFS.SelectedItem.ToString();
			// SL must parse as a decimal in the current culture, or this throws.
			decimal syslv = decimal.Parse(sl);
			if (DmIsBlsl(listBoxZSPMDM.SelectedItem.ToString()) )
			{
				// For example, an SL of 0.3 is shown as 30, and text_Validated divides it back by
				// 100.
				syslv = syslv *100 ;
				editBoxSYSL.Value = syslv ;
				IsBlsl = true;
			}
			else
			{
				editBoxSYSL.Value = syslv ;
				IsBlsl = false;
			}
			// The amount fields unlock only once a client is also chosen.
			if (comboBoxNSR.SelectedIndex >= 0)
			{
				if (!editBoxJGF.Enabled) editBoxJGF.Enabled = true;
				if (!editBoxZCJSJG.Enabled) editBoxZCJSJG.Enabled = true;
				if (!textBoxTLCPXSJG.Enabled) textBoxTLCPXSJG.Enabled = true;
				if (!textBoxSTJGSL.Enabled) textBoxSTJGSL.Enabled = true;                
			}
			// Recomputing at once keeps the read-only result boxes in line with the newly chosen
			// rate.
			text_Validated(sender, e);
		}


		private void FormLR_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
		}

		/// <summary>
		/// Pressing Enter searches listBoxNSRDM for NSRDM. For items A and B with NSRDM C, index
		/// climbs from 0 to 2 and the loop stops at the count, so 2 exceeds the last combo index 1
		/// and the client combo is cleared. On a match, the combo takes the matching index. Focus
		/// then moves to the product combo either way.
		/// </summary>
		private void textBoxNSRDM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int index = 0 ;
			string DM = string.Empty;
			if (e.KeyCode == Keys.Enter && listBoxNSRDM.Items.Count > 0)
			{
				DM = NSRDM;
				listBoxNSRDM.SelectedIndex = index ;
				while (listBoxNSRDM.SelectedItem.ToString() != DM && index < listBoxNSRDM.Items.Count )
				{
					index ++;
					if (index < listBoxNSRDM.Items.Count )
						listBoxNSRDM.SelectedIndex =index;
				}
				if ( index <= comboBoxNSR.Items.Count -1 )
					comboBoxNSR.SelectedIndex = index;
				else
					comboBoxNSR.SelectedIndex = -1;
				comboBoxZSPM.Focus();	
			}
		}
		/// <summary>
		/// Enter walks quantity, then same-product price, then material cost, then processing fee.
		/// Enter in editBoxJGF moves nothing.
		/// </summary>
		private void editBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Enter moves focus by control Name, so renaming a box breaks this chain.
				if ((sender as EditBox).Name == "textBoxSTJGSL")
					this.textBoxTLCPXSJG.Focus();
				if ((sender as EditBox).Name == "textBoxTLCPXSJG")
					this.textBoxCLCB.Focus();
				if ((sender as EditBox).Name == "textBoxCLCB")
					this.editBoxJGF.Focus();
        			}
		}

		/// <summary>
		/// Returns false only for the listed codes. Every other code is treated as a proportional
		/// rate, which the caller multiplies by 100 for display and divides by 100 again in
		/// text_Validated.
		/// </summary>
		public bool DmIsBlsl(string pmdm)
		{
			// Any code outside this list, including null, returns true.
			if ( pmdm=="0109" || pmdm =="0110" || pmdm =="0207" || pmdm =="0208" || pmdm =="0211" || pmdm =="0212" || pmdm =="0203" || 
				pmdm =="0827" || pmdm =="0831" || pmdm =="0828" || pmdm =="0829" || pmdm =="0830" || pmdm =="0833" || pmdm =="0832" || 
				pmdm =="0820" || pmdm =="0824" || pmdm =="0821" || pmdm =="0822" || pmdm =="0823" || pmdm =="0826" || pmdm =="0825" || 
				pmdm =="0812" || pmdm =="0816" || pmdm =="0813" || pmdm =="0814" || pmdm =="0815" || pmdm =="0818" || pmdm =="0817" || 
				pmdm =="0811" || pmdm =="0810" || pmdm =="0805" || pmdm =="0806" || pmdm =="0807" || pmdm =="0808" || pmdm =="0809" )
				return false;
			else
				return true;

		}
		/// <summary>
		/// Runs on Validated of the four editable boxes and after each product choice, so the two
		/// read-only results always reflect the latest inputs.
		/// </summary>
		private void text_Validated(object sender, System.EventArgs e)
		{
			if (IsBlsl)
			{
				//组成计税价格=（材料成本+加工费）/（1-消费比例税率）
				editBoxZCJSJG.Value = (textBoxCLCB.Value + editBoxJGF.Value )/(1-editBoxSYSL.Value/100);
				// A positive same-product price takes precedence: the tax is then price * quantity
				// * rate / 100, and the composite price does not enter it.
				if (textBoxTLCPXSJG.Value > Decimal.Zero )
				{
					// For example, a price of 50, a quantity of 10 and a rate of 30 give
					// 50*10*30/100 = 150.
					textBoxBQDSDJSK.Value =textBoxTLCPXSJG.Value * textBoxSTJGSL.Value * editBoxSYSL.Value/100;
				}
				else
				{
					// For example, a material cost of 700, a fee of 300 and a rate of 30 give a
					// composite price of 1000/0.7 ≈ 1428.57 and a tax of about 428.57. A displayed
					// rate of 100 makes the divisor above zero, and decimal division then throws
					// DivideByZeroException.
					textBoxBQDSDJSK.Value = editBoxZCJSJG.Value * editBoxSYSL.Value/100 ;
				}

			}
			else
			{
				//代收代缴税款=受托加工数量*适用税率
				textBoxBQDSDJSK.Value = textBoxSTJGSL.Value * editBoxSYSL.Value;
				// In this branch the rate is an amount per unit, so a quantity of 10 at 0.5 gives
				// 5. The composite price is just cost plus fee and does not feed into the tax.
				editBoxZCJSJG.Value = textBoxCLCB.Value + editBoxJGF.Value;
			}
		}
	}
}
