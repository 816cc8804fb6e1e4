/*
 * Lets the user edit and save the paper size, orientation, margins in centimetres and two optional
 * print flags for one declaration form, and applies the saved choice to a DevExpress
 * PrintingSystem. The constructor reads the XML settings file into a working copy and a backup,
 * then finds the entry whose SBBDM matches the form code. The Load handler then copies that entry
 * into the controls. The controls' change events set a single modified flag, and OK writes the
 * working copy back to the file only when that flag is set, appending a new entry if none matched.
 * ZenmetorPageSetup reads the working copy rather than the controls, so it applies what was loaded
 * or last saved.
 */
using System;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using ZenmetorPrintSetup = Bravotix.Qyd.Data.ZenmetorPrintSetup;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using System.IO;

namespace Bravotix.Qyd.AppForms
{
	/// <summary>
	/// Page setup dialog for one declaration form, identified by zenmetorDM. Each form has one entry in
	/// ZenmetorPageSetup.xml under the given folder.
	/// </summary>
	public class FormZenmetorPageSetup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ComboBox comboBoxPaper;
		private System.Windows.Forms.RadioButton radioButtonVer;
		private System.Windows.Forms.RadioButton radioButtonHorz;
		private System.Windows.Forms.NumericUpDown numericUpDownTop;
		private System.Windows.Forms.NumericUpDown numericUpDownLeft;
		private System.Windows.Forms.NumericUpDown numericUpDownRight;
		private System.Windows.Forms.NumericUpDown numericUpDownBottom;
		/// <summary>
		/// Form code compared against each entry's SBBDM, and written into the entry on save.
		/// </summary>
		private string zenmetorDM;
		/// <summary>
		/// Folder that holds the settings file; it is combined with sSetupFileName both when
		/// loading and when saving.
		/// </summary>
		private string sSetupFilePath;
		/// <summary>
		/// Working copy of the whole settings file. OK edits it in place and serializes it, and
		/// ZenmetorPageSetup and AutoWidth read from it.
		/// </summary>
		private ZenmetorPrintSetup.PrintSetup printSetup;
		/// <summary>
		/// Second read of the same file. When OK appends a new entry, the existing entries are
		/// taken from this copy.
		/// </summary>
		private ZenmetorPrintSetup.PrintSetup printSetupBak;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// These names are shown in the combo box, saved as PageSize, and matched by the case
		/// labels in ZenmetorPageSetup. A new name needs a matching case there.
		/// </summary>
		private string[]pageSize = new string[]{"A2",
													 "A3",
													 "A3Extra",
													 "A3ExtraTransverse",
													 "A3Rotated",
													 "A3Transverse",
													 "A4",
													 "A4Extra",
													 "A4Plus",
													 "A4Rotated",
													 "A4Small",
													 "A4Transverse",
													 "A5",
													 "A5Extra",
													 "A5Rotated",
													 "A5Transverse",
													 "A6",
													 "A6Rotated",
													 "APlus",
													 "B4",
													 "B4Envelope",
													 "B4JisRotated",
													 "B5",
													 "B5Envelope",
													 "B5Extra",
													 "B5JisRotated",
													 "B5Transverse",
													 "B6Envelope",
													 "B6Jis",
													 "B6JisRotated",
													 "BPlus",
													 "C3Envelope",
													 "C4Envelope",
													 "C5Envelope",
													 "C65Envelope",
													 "C6Envelope",
													 "CSheet",
													 "Custom",
													 "DLEnvelope",
													 "DSheet",
													 "ESheet",
													 "Executive",
													 "Folio",
													 "GermanLegalFanfold",
													 "GermanStandardFanfold",
													 "InviteEnvelope",
													 "IsoB4",
													 "Ledger",
													 "Legal",
													 "LegalExtra",
													 "Letter",
													 "LetterExtra",
													 "LetterExtraTransverse",
													 "LetterPlus",
													 "LetterRotated",
													 "LetterSmall",
													 "LetterTransverse",
													 "MonarchEnvelope",
													 "Note",
													 "Number10Envelope",
													 "Number11Envelope",
													 "Number12Envelope",
													 "Number14Envelope",
													 "Number9Envelope",
													 "PersonalEnvelope",
													 "Quarto",
													 "Standard10x11",
													 "Standard10x14",
													 "Standard11x17",
													 "Standard12x11",
													 "Standard15x11",
													 "Standard9x11",
													 "Statement",
													 "Tabloid",
													 "TabloidExtra",
													 "USStandardFanfold"};

		/// <summary>
		/// The same name is used by LoadSetup for reading and by buttonOK_Click for writing, so
		/// both touch one file.
		/// </summary>
		private string sSetupFileName = "ZenmetorPageSetup.xml";
		/// <summary>
		/// -1 means the settings file holds no entry for zenmetorDM.
		/// </summary>
		private int iZenmetorIndex = -1;
		/// <summary>
		/// Set only for FB521 and FB501 when their stored entry equals one fixed set of values; it
		/// makes ExistConfig report false so callers treat that entry as absent.
		/// </summary>
		private bool defaultValue = false;
		private System.Windows.Forms.CheckBox checkBoxAutoWidth;
		/// <summary>
		/// Decides whether OK saves at all. The Load handler clears it at its end, because filling
		/// the controls there fires their change events.
		/// </summary>
		private bool bModified = false;
		/// <summary>
		/// Margin snapshot for the Leave check, in the order right, left, top, bottom. The Load
		/// handler replaces these values only when an entry is loaded; otherwise the 2.54 starting
		/// values stay.
		/// </summary>
		private decimal eg1 = (decimal)2.54,eg2 = (decimal)2.54 , eg3 = (decimal)2.54, eg4 =(decimal)2.54;
		private System.Windows.Forms.CheckBox checkBoxPrintCA;
		private System.Windows.Forms.CheckBox checkBoxZoom;
		/// <summary>
		/// The Load handler reads this to shrink the dialog when the option is hidden, and OK saves
		/// PrintCA only when it is shown, so it should be set before the dialog is displayed.
		/// </summary>
		public bool ShowCAOption
		{
			get { return checkBoxPrintCA.Visible; }
			set { checkBoxPrintCA.Visible = value; }
		}
		/// <summary>
		/// Works like ShowCAOption, but for the Zoom check box and the stored Zoom flag.
		/// </summary>
		public bool ShowZoomOption
		{
			get { return checkBoxZoom.Visible; }
			set { checkBoxZoom.Visible = value; }
		}

		/// <summary>
		/// Example: an FB501 entry with margins 2.54, 2.54, 0.01, 0.01, A4 and Landscape "False"
		/// gives false here even though iZenmetorIndex is 0 or more.
		/// </summary>
		public bool ExistConfig
		{
			get
			{
				// 是否有配置，只要是默认配置，都重新设置① iZenmetorIndex >=0  有配置  ② 有配置的情况下，默认一致
				return iZenmetorIndex >=0 && !defaultValue;
			}
		}
		/// <summary>
		/// The file is read before InitializeComponent runs, so only fields are set here; the Load
		/// handler fills the controls later.
		/// </summary>
		public FormZenmetorPageSetup(string sbbdm,string setupfilepath)
		{
			zenmetorDM = sbbdm;
			sSetupFilePath = setupfilepath;
			defaultValue = false;
			// A missing or unreadable file is ignored, so the dialog opens with the designer
			// defaults and iZenmetorIndex stays -1.
			try
			{
				LoadSetup();
				// 记录设置文件中该表单的下标
				if (printSetup != null && printSetup.ZenmetorPrintSetup != null)
				{
					// Stops at the first entry with a matching code, so a later duplicate is never
					// read or updated.
					for (int i=0; i<printSetup.ZenmetorPrintSetup.Length; i++)
						if (printSetup.ZenmetorPrintSetup[i].SBBDM == zenmetorDM)
						{
							// FB521、FB501 保存的是默认设置时，不视为已有配置
							if ((zenmetorDM == "FB521" || zenmetorDM == "FB501") &&
								printSetup.ZenmetorPrintSetup[i].TopMargin == "2.54" &&
								printSetup.ZenmetorPrintSetup[i].BottomMargin == "2.54" &&
								printSetup.ZenmetorPrintSetup[i].LeftMargin == "0.01" &&
								printSetup.ZenmetorPrintSetup[i].RightMargin == "0.01" &&
								printSetup.ZenmetorPrintSetup[i].PageSize == "A4" &&
								printSetup.ZenmetorPrintSetup[i].Landscape == "False")
								defaultValue = true;
							// Recorded both for the FB521/FB501 default case and for an ordinary
							// match; only defaultValue tells them apart.
							iZenmetorIndex = i;
							break;
						}
				}
				
			}
			catch{}
	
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
			this.comboBoxPaper = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.radioButtonVer = new System.Windows.Forms.RadioButton();
			this.radioButtonHorz = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.numericUpDownRight = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownBottom = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownLeft = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownTop = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxAutoWidth = new System.Windows.Forms.CheckBox();
			this.checkBoxPrintCA = new System.Windows.Forms.CheckBox();
			this.checkBoxZoom = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTop)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxPaper
			// 
			this.comboBoxPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPaper.Location = new System.Drawing.Point(80, 16);
			this.comboBoxPaper.Name = "comboBoxPaper";
			this.comboBoxPaper.Size = new System.Drawing.Size(184, 20);
			this.comboBoxPaper.TabIndex = 0;
			this.comboBoxPaper.SelectionChangeCommitted += new System.EventHandler(this.comboBoxPaper_SelectionChangeCommitted);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(38, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "纸型";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// radioButtonVer
			// 
			this.radioButtonVer.Checked = true;
			this.radioButtonVer.Location = new System.Drawing.Point(56, 17);
			this.radioButtonVer.Name = "radioButtonVer";
			this.radioButtonVer.Size = new System.Drawing.Size(59, 25);
			this.radioButtonVer.TabIndex = 3;
			this.radioButtonVer.TabStop = true;
			this.radioButtonVer.Text = "纵向";
			this.radioButtonVer.CheckedChanged += new System.EventHandler(this.radioButtonVer_CheckedChanged);
			// 
			// radioButtonHorz
			// 
			this.radioButtonHorz.Location = new System.Drawing.Point(120, 17);
			this.radioButtonHorz.Name = "radioButtonHorz";
			this.radioButtonHorz.Size = new System.Drawing.Size(62, 25);
			this.radioButtonHorz.TabIndex = 4;
			this.radioButtonHorz.Text = "横向";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonVer);
			this.groupBox1.Controls.Add(this.radioButtonHorz);
			this.groupBox1.Location = new System.Drawing.Point(32, 52);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(237, 51);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "方向";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.numericUpDownRight);
			this.groupBox3.Controls.Add(this.numericUpDownBottom);
			this.groupBox3.Controls.Add(this.numericUpDownLeft);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.numericUpDownTop);
			this.groupBox3.Location = new System.Drawing.Point(32, 112);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(237, 86);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "页边距(厘米)";
			// 
			// numericUpDownRight
			// 
			this.numericUpDownRight.DecimalPlaces = 2;
			this.numericUpDownRight.Increment = new decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   131072});
			this.numericUpDownRight.Location = new System.Drawing.Point(144, 48);
			this.numericUpDownRight.Maximum = new decimal(new int[] {
																		1000,
																		0,
																		0,
																		0});
			this.numericUpDownRight.Name = "numericUpDownRight";
			this.numericUpDownRight.Size = new System.Drawing.Size(67, 21);
			this.numericUpDownRight.TabIndex = 13;
			this.numericUpDownRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownRight.Value = new decimal(new int[] {
																	   254,
																	   0,
																	   0,
																	   131072});
			this.numericUpDownRight.ValueChanged += new System.EventHandler(this.numericUpDownRight_ValueChanged);
			this.numericUpDownRight.Leave += new System.EventHandler(this.numericUpDownTop_Leave);
			// 
			// numericUpDownBottom
			// 
			this.numericUpDownBottom.DecimalPlaces = 2;
			this.numericUpDownBottom.Increment = new decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   131072});
			this.numericUpDownBottom.Location = new System.Drawing.Point(144, 24);
			this.numericUpDownBottom.Maximum = new decimal(new int[] {
																		 1000,
																		 0,
																		 0,
																		 0});
			this.numericUpDownBottom.Name = "numericUpDownBottom";
			this.numericUpDownBottom.Size = new System.Drawing.Size(67, 21);
			this.numericUpDownBottom.TabIndex = 12;
			this.numericUpDownBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownBottom.Value = new decimal(new int[] {
																	   254,
																	   0,
																	   0,
																	   131072});
			this.numericUpDownBottom.ValueChanged += new System.EventHandler(this.numericUpDownBottom_ValueChanged);
			this.numericUpDownBottom.Leave += new System.EventHandler(this.numericUpDownTop_Leave);
			// 
			// numericUpDownLeft
			// 
			this.numericUpDownLeft.DecimalPlaces = 2;
			this.numericUpDownLeft.Increment = new decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 131072});
			this.numericUpDownLeft.Location = new System.Drawing.Point(42, 48);
			this.numericUpDownLeft.Maximum = new decimal(new int[] {
																	   1000,
																	   0,
																	   0,
																	   0});
			this.numericUpDownLeft.Name = "numericUpDownLeft";
			this.numericUpDownLeft.Size = new System.Drawing.Size(76, 21);
			this.numericUpDownLeft.TabIndex = 11;
			this.numericUpDownLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownLeft.Value = new decimal(new int[] {
																	 254,
																	 0,
																	 0,
																	 131072});
			this.numericUpDownLeft.ValueChanged += new System.EventHandler(this.numericUpDownLeft_ValueChanged);
			this.numericUpDownLeft.Leave += new System.EventHandler(this.numericUpDownTop_Leave);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(125, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(15, 23);
			this.label5.TabIndex = 10;
			this.label5.Text = "右";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(16, 23);
			this.label4.TabIndex = 9;
			this.label4.Text = "左";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 23);
			this.label2.TabIndex = 0;
			this.label2.Text = "上";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(125, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(15, 23);
			this.label3.TabIndex = 8;
			this.label3.Text = "下";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numericUpDownTop
			// 
			this.numericUpDownTop.DecimalPlaces = 2;
			this.numericUpDownTop.Increment = new decimal(new int[] {
																		1,
																		0,
																		0,
																		131072});
			this.numericUpDownTop.Location = new System.Drawing.Point(42, 24);
			this.numericUpDownTop.Maximum = new decimal(new int[] {
																	  1000,
																	  0,
																	  0,
																	  0});
			this.numericUpDownTop.Name = "numericUpDownTop";
			this.numericUpDownTop.Size = new System.Drawing.Size(76, 21);
			this.numericUpDownTop.TabIndex = 8;
			this.numericUpDownTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownTop.Value = new decimal(new int[] {
																	254,
																	0,
																	0,
																	131072});
			this.numericUpDownTop.BindingContextChanged += new System.EventHandler(this.numericUpDownTop_BindingContextChanged);
			this.numericUpDownTop.ValueChanged += new System.EventHandler(this.numericUpDownTop_ValueChanged);
			this.numericUpDownTop.Leave += new System.EventHandler(this.numericUpDownTop_Leave);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(112, 278);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "确定(&O)";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(192, 278);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "取消(&C)";
			// 
			// checkBoxAutoWidth
			// 
			this.checkBoxAutoWidth.Enabled = false;
			this.checkBoxAutoWidth.Location = new System.Drawing.Point(29, 207);
			this.checkBoxAutoWidth.Name = "checkBoxAutoWidth";
			this.checkBoxAutoWidth.Size = new System.Drawing.Size(125, 26);
			this.checkBoxAutoWidth.TabIndex = 10;
			this.checkBoxAutoWidth.Text = "标题栏分页";
			this.checkBoxAutoWidth.CheckedChanged += new System.EventHandler(this.checkBoxAutoWidth_CheckedChanged);
			// 
			// checkBoxPrintCA
			// 
			this.checkBoxPrintCA.Checked = true;
			this.checkBoxPrintCA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxPrintCA.Location = new System.Drawing.Point(29, 224);
			this.checkBoxPrintCA.Name = "checkBoxPrintCA";
			this.checkBoxPrintCA.Size = new System.Drawing.Size(152, 24);
			this.checkBoxPrintCA.TabIndex = 11;
			this.checkBoxPrintCA.Text = "打印电子签名串";
			this.checkBoxPrintCA.Visible = false;
			this.checkBoxPrintCA.CheckedChanged += new System.EventHandler(this.checkBoxPrintCA_CheckedChanged);
			// 
			// checkBoxZoom
			// 
			this.checkBoxZoom.Location = new System.Drawing.Point(29, 240);
			this.checkBoxZoom.Name = "checkBoxZoom";
			this.checkBoxZoom.TabIndex = 12;
			this.checkBoxZoom.Text = "放大字体打印";
			this.checkBoxZoom.Visible = false;
			this.checkBoxZoom.CheckedChanged += new System.EventHandler(this.checkBoxZoom_CheckedChanged);
			// 
			// FormZenmetorPageSetup
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(300, 322);
			this.Controls.Add(this.checkBoxZoom);
			this.Controls.Add(this.checkBoxPrintCA);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkBoxAutoWidth);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.comboBoxPaper);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormZenmetorPageSetup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "申报表页面设置";
			this.Load += new System.EventHandler(this.FormZenmetorPageSetup_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTop)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills the paper list, selects A4, and then, if an entry matched, overwrites every
		/// control with the stored values.
		/// </summary>
		private void FormZenmetorPageSetup_Load(object sender, System.EventArgs e)
		{
			for (int i=0; i<pageSize.Length; i++)
				comboBoxPaper.Items.Add(pageSize[i]);
			comboBoxPaper.Text = "A4";

			// An exception here, for example from a null Landscape string, is swallowed, and the
			// controls not yet reached keep their earlier values.
			try
			{
				if (printSetup != null && printSetup.ZenmetorPrintSetup != null && iZenmetorIndex >=0)
				{
					comboBoxPaper.Text = printSetup.ZenmetorPrintSetup[iZenmetorIndex].PageSize;
					if (printSetup.ZenmetorPrintSetup[iZenmetorIndex].Landscape.ToUpper() == "TRUE")
						radioButtonHorz.Checked = true;
					else
						radioButtonVer.Checked = true;
					// The check box has the opposite sense of the stored AutoWidth: a stored TRUE
					// or a missing value leaves it unchecked, and a stored FALSE checks it.
					checkBoxAutoWidth.Checked = !AutoWidth;

					numericUpDownRight.Value = StaticLib.ToDecimal(printSetup.ZenmetorPrintSetup[iZenmetorIndex].RightMargin);
					numericUpDownLeft.Value = StaticLib.ToDecimal(printSetup.ZenmetorPrintSetup[iZenmetorIndex].LeftMargin);
					numericUpDownTop.Value = StaticLib.ToDecimal(printSetup.ZenmetorPrintSetup[iZenmetorIndex].TopMargin);
					numericUpDownBottom.Value = StaticLib.ToDecimal(printSetup.ZenmetorPrintSetup[iZenmetorIndex].BottomMargin);
					checkBoxPrintCA.Checked = printSetup.ZenmetorPrintSetup[iZenmetorIndex].PrintCA;
					checkBoxZoom.Checked = printSetup.ZenmetorPrintSetup[iZenmetorIndex].Zoom;

					// The snapshot is taken after the boxes are set, so the Leave check compares
					// against the loaded values.
					eg1 = numericUpDownRight.Value;
					eg2 = numericUpDownLeft.Value;
					eg3 = numericUpDownTop.Value;
					eg4 = numericUpDownBottom.Value;
				}
			}
			catch{}
			// The assignments above fired the change handlers; clearing the flag here means OK
			// saves nothing unless the user changes something.
			bModified = false;
			// Each hidden option frees one 18-pixel row, so both buttons and the form move up by
			// 18 pixels, or by 36 when both options are hidden.
			if (!ShowCAOption)
			{
				this.buttonCancel.Top -= 18;
				this.buttonOK.Top -= 18;
				this.Height -= 18;
			}
			if (!ShowZoomOption)
			{
				this.buttonCancel.Top -= 18;
				this.buttonOK.Top -= 18;
				this.Height -= 18;
			}
		}
		/// <summary>
		/// 表头分栏分栏
		/// </summary>
		public bool AutoWidth
		{
			// Reads the stored entry, not the check box. It returns true when there is no entry,
			// when the field is null, or when the field equals TRUE in any letter case; any other
			// text gives false.
			get 
			{
				if (iZenmetorIndex<0) return true;
				if (printSetup.ZenmetorPrintSetup[iZenmetorIndex].AutoWidth == null)
					return true;
				if (printSetup.ZenmetorPrintSetup[iZenmetorIndex].AutoWidth.ToUpper() == "TRUE")
					return true;
				else
					return false;
			}		
			// Writes only the check box, inverted, and enables the box when the value is false.
			// The stored entry changes only if OK then saves, and the Load handler overwrites the
			// box when an entry exists.
			set
			{
				checkBoxAutoWidth.Checked = !value;
				if (!value) checkBoxAutoWidth.Enabled = true;
			}
		}

		/// <summary>
		/// These setters write the boxes directly. The Load handler overwrites them when an entry
		/// exists; otherwise they become the starting values, and leaving any margin box then marks
		/// the dialog modified if a box differs from the 2.54 snapshot.
		/// </summary>
		public decimal LeftMargin
		{
			set{numericUpDownLeft.Value = value;}
		}
		public decimal RightMargin
		{
			set{numericUpDownRight.Value = value;}
		}
		public decimal TopMargin
		{
			set{numericUpDownTop.Value = value;}
		}
		public decimal BottomMargin
		{
			set{numericUpDownBottom.Value = value;}
		}
		/// <summary>
		/// Reads the same file into both the working copy and the backup; the constructor catches
		/// any exception thrown here.
		/// </summary>
		private void LoadSetup()
		{
			string filename = System.IO.Path.Combine(sSetupFilePath,sSetupFileName);
			ZenmetorPrintSetup.PrintSetup.DeSerial(filename,ref printSetup);
			ZenmetorPrintSetup.PrintSetup.DeSerial(filename,ref printSetupBak);
		}

		/// <summary>
		/// Applies the stored entry to the caller's PrintingSystem; with no matching entry it
		/// changes nothing. A PageSize that matches no case label leaves PaperKind as it was, while
		/// orientation and margins are still set.
		/// </summary>
		public void ZenmetorPageSetup(ref PrintingSystem ps)
		{
			if (iZenmetorIndex>=0)
			{
				switch (printSetup.ZenmetorPrintSetup[iZenmetorIndex].PageSize)
				{
						#region switch xx
					case "A2":
						//申报表打印的时候加上对该表的纸张设置
						//A2：		PaperKind.A2
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A2;
						break;
					case "A3":
						//A3：		PaperKind.A3
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A3;
						break;
					case "A3Extra":
						//A3Extra：		PaperKind.A3Extra	
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A3Extra;
						break;
					case "A3ExtraTransverse":
						//A3ExtraTransverse：		PaperKind.A3ExtraTransverse			
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A3ExtraTransverse;
						break;
					case "A3Rotated":
						//A3Rotated：		PaperKind.A3Rotated
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A3Rotated;
						break;
					case "A3Transverse":
						//A3Transverse：		PaperKind.A3Transverse
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A3Transverse;
						break;
					case "A4":
						//A4：		PaperKind.A4
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
						break;
					case "A4Extra":
						//A4Extra：		PaperKind.A4Extra
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4Extra;
						break;
					case "A4Plus":
						//A4Plus：		PaperKind.A4Plus
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4Plus;
						break;
					case "A4Rotated":
						//A4Rotated：		PaperKind.A4Rotated
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4Rotated;
						break;
					case "A4Small":
						//A4Small：		PaperKind.A4Small
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4Small;
						break;
					case "A4Transverse":
						//A4Transverse：		PaperKind.A4Transverse
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4Transverse;
						break;
					case "A5":
						//A5：		PaperKind.A5
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A5;
						break;
					case "A5Extra":
						//A5Extra：		PaperKind.A5Extra
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A5Extra;
						break;
					case "A5Rotated":
						//A5Rotated：		PaperKind.A5Rotated
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A5Rotated;
						break;
					case "A5Transverse":
						//A5Transverse：		PaperKind.A5Transverse
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A5Transverse;
						break;
					case "A6":
						//A6：		PaperKind.A6
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A6;
						break;
					case "A6Rotated":
						//A6Rotated：		PaperKind.A6Rotated
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A6Rotated;
						break;
					case "APlus":
						//APlus：		PaperKind.APlus
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.APlus;
						break;
					case "B4":
						//B4：		PaperKind.B4
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B4;
						break;
					case "B4Envelope":
						//B4Envelope：		PaperKind.B4Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B4Envelope;
						break;
					case "B4JisRotated":
						//B4JisRotated：		PaperKind.B4JisRotated
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B4JisRotated;
						break;
					case "B5":
						//B5：		PaperKind.B5
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B5;
						break;
					case "B5Envelope":
						//B5Envelope：		PaperKind.B5Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B5Envelope;
						break;
					case "B5Extra":
						//B5Extra：		PaperKind.B5Extra
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B5Extra;
						break;
					case "B5JisRotated":
						//B5JisRotated：		PaperKind.B5JisRotated
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B5JisRotated;
						break;
					case "B5Transverse":
						//B5Transverse：		PaperKind.B5Transverse
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B5Transverse;
						break;
					case "B6Envelope":
						//B6Envelope：		PaperKind.B6Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B6Envelope;
						break;
					case "B6Jis":
						//B6Jis：		PaperKind.B6Jis
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B6Jis;
						break;
					case "B6JisRotated":
						//B6JisRotated：		PaperKind.B6JisRotated
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.B6JisRotated;
						break;
					case "BPlus":
						//BPlus：		PaperKind.BPlus
						ps.PageSettings.PaperKind =System.Drawing.Printing.PaperKind.BPlus;
						break;
					case "C3Envelope":
						//C3Envelope：		PaperKind.C3Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.C3Envelope;
						break;
					case "C4Envelope":
						//C4Envelope：		PaperKind.C4Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.C4Envelope;
						break;
					case "C5Envelope":
						//C5Envelope：		PaperKind.C5Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.C5Envelope;
						break;
					case "C65Envelope":
						//C65Envelope：		PaperKind.C65Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.C65Envelope;
						break;
					case "C6Envelope":
						//C6Envelope：		PaperKind.C6Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.C6Envelope;
						break;
					case "CSheet":
						//CSheet：		PaperKind.CSheet
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.CSheet;
						break;
					case "Custom":
						ps.PageSettings.PaperKind =System.Drawing.Printing.PaperKind.Custom;
						break;
					case "DLEnvelope":
						//DLEnvelope：		PaperKind.DLEnvelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.DLEnvelope;
						break;
					case "DSheet":
						//DSheet：		PaperKind.DSheet
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.DSheet;
						break;
					case "ESheet":
						//ESheet：		PaperKind.ESheet
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.ESheet;
						break;
					case "Executive":
						//Executive：		PaperKind.Executive
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Executive;
						break;
					case "Folio":
						//Folio：		PaperKind.Folio
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Folio;
						break;
					case "GermanLegalFanfold":
						//GermanLegalFanfold：		PaperKind.GermanLegalFanfold
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.GermanLegalFanfold;
						break;
					case "GermanStandardFanfold":
						//GermanStandardFanfold：		PaperKind.GermanStandardFanfold
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.GermanStandardFanfold;
						break;
					case "InviteEnvelope":
						//InviteEnvelope：		PaperKind.InviteEnvelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.InviteEnvelope;
						break;
					case "IsoB4":
						//IsoB4：		PaperKind.IsoB4
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.IsoB4;
						break;
					case "Ledger":
						//Ledger：		PaperKind.Ledger
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Ledger;
						break;
					case "Legal":
						//Legal：		PaperKind.Legal
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Legal;
						break;
					case "LegalExtra":
						//LegalExtra：		PaperKind.LegalExtra
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.LegalExtra;
						break;
					case "Letter":
						//Letter：		PaperKind.Letter
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
						break;
					case "LetterExtra":
						//LetterExtra：		PaperKind.LetterExtra
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.LetterExtra;
						break;
					case "LetterExtraTransverse":
						//LetterExtraTransverse：		PaperKind.LetterExtraTransverse
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.LetterExtraTransverse;
						break;
					case "LetterPlus":
						//LetterPlus：		PaperKind.LetterPlus
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.LetterPlus;
						break;
					case "LetterRotated":
						//LetterRotated：		PaperKind.LetterRotated
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.LetterRotated;
						break;
					case "LetterSmall":
						//LetterSmall：		PaperKind.LetterSmall
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.LetterSmall;
						break;
					case "LetterTransverse":
						//LetterTransverse：		PaperKind.LetterTransverse
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.LetterTransverse;
						break;
					case "MonarchEnvelope":
						//MonarchEnvelope：		PaperKind.MonarchEnvelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.MonarchEnvelope;
						break;
					case "Note":
						//Note：		PaperKind.Note
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Note;
						break;
					case "Number10Envelope":
						//Number10Envelope：		PaperKind.Number10Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Number10Envelope;
						break;
					case "Number11Envelope":
						//Number11Envelope：		PaperKind.Number11Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Number11Envelope;
						break;
					case "Number12Envelope":
						//Number12Envelope：		PaperKind.Number12Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Number12Envelope;
						break;
					case "Number14Envelope":
						//Number14Envelope：		PaperKind.Number14Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Number14Envelope;
						break;
					case "Number9Envelope":
						//Number9Envelope：		PaperKind.Number9Envelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Number9Envelope;
						break;
					case "PersonalEnvelope":
						//PersonalEnvelope：		PaperKind.PersonalEnvelope
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.PersonalEnvelope;
						break;
					case "Quarto":
						//Quarto：		PaperKind.Quarto
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Quarto;
						break;
					case "Standard10x11":
						//Standard10x11：		PaperKind.Standard10x11
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Standard10x11;
						break;
					case "Standard10x14":
						//Standard10x14：		PaperKind.Standard10x14
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Standard10x14;
						break;
					case "Standard11x17":
						//Standard11x17：		PaperKind.Standard11x17
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Standard11x17;
						break;
					case "Standard12x11":
						//Standard12x11：		PaperKind.Standard12x11
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Standard12x11;
						break;
					case "Standard15x11":
						//Standard15x11：		PaperKind.Standard15x11
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Standard15x11;
						break;
					case "Standard9x11":
						//Standard9x11：		PaperKind.Standard9x11
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Standard9x11;
						break;
					case "Statement":
						//Statement：		PaperKind.Statement
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Statement;
						break;
					case "Tabloid":
						//Tabloid：		PaperKind.Tabloid
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Tabloid;
						break;
					case "TabloidExtra":
						//TabloidExtra：		PaperKind.TabloidExtra
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.TabloidExtra;
						break;
					case "USStandardFanfold":
						ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.USStandardFanfold;
						break;
						#endregion
				}
				// TRUE in any letter case means landscape; any other text means portrait.
				if (printSetup.ZenmetorPrintSetup[iZenmetorIndex].Landscape.ToUpper() == "TRUE")
					ps.PageSettings.Landscape = true;
				else
					ps.PageSettings.Landscape = false;

				//申报表打印的时候加上对该表的页边距设置
				ps.PageSettings.BottomMargin = Convert.ToInt32(StaticLib.ToDecimal(printSetup.ZenmetorPrintSetup[iZenmetorIndex].BottomMargin)*100/(decimal)2.54);
				// Like the bottom margin above, each margin is stored in centimetres and converted
				// to hundredths of an inch as value × 100 / 2.54, then rounded by Convert.ToInt32:
				// 2.54 cm gives 100, 1.5 cm gives 59.06 and so 59, and 0.01 cm gives 0.39 and so
				// 0.
				ps.PageSettings.LeftMargin = Convert.ToInt32(StaticLib.ToDecimal(printSetup.ZenmetorPrintSetup[iZenmetorIndex].LeftMargin)*100/(decimal)2.54);
				ps.PageSettings.RightMargin = Convert.ToInt32(StaticLib.ToDecimal(printSetup.ZenmetorPrintSetup[iZenmetorIndex].RightMargin)*100/(decimal)2.54);
				ps.PageSettings.TopMargin = Convert.ToInt32(StaticLib.ToDecimal(printSetup.ZenmetorPrintSetup[iZenmetorIndex].TopMargin)*100/(decimal)2.54);
				// Copies the stored flags into the check boxes, so the PrintCA and Zoom properties
				// report the saved choice even when the dialog is never shown.
				checkBoxPrintCA.Checked = printSetup.ZenmetorPrintSetup[iZenmetorIndex].PrintCA;
				checkBoxZoom.Checked = printSetup.ZenmetorPrintSetup[iZenmetorIndex].Zoom;
			}
			
		}

		/// <summary>
		/// 是否允许形成多列，多页打印
		/// </summary>
		public bool EnableMultiColumnPages
		{
			// The designer creates the header-paging check box disabled. This setter and AutoWidth
			// set to false are the only ways shown here to enable it.
			set{checkBoxAutoWidth.Enabled = value;}
		}

		/// <summary>
		/// 默认为纵向.
		/// </summary>
		public bool Landscape
		{
			// Sets one radio button of the pair, and because both sit in one group box the other
			// clears. When an entry exists, the Load handler replaces a value set before the
			// dialog shows.
			set
			{
				if (value)
					radioButtonHorz.Checked = true;
				else
					radioButtonVer.Checked = true;
			}
		}
		/// <summary>
		/// Holds the designer default, the value copied in by the Load handler or
		/// ZenmetorPageSetup, or the user's last choice, whichever came last.
		/// </summary>
		public bool PrintCA
		{
			get{ return checkBoxPrintCA.Checked;}
		}
		public bool Zoom
		{
			get{ return checkBoxZoom.Checked;}
		}
		/// <summary>
		/// Saves only when something was marked modified, then closes the form in either case.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (bModified)
			{
				if (printSetup == null) printSetup = new ZenmetorPrintSetup.PrintSetup();
				// A file with no entries gets a one-entry array, and slot 0 becomes this form's
				// entry, so the append step below is skipped.
				if (printSetup.ZenmetorPrintSetup==null)
				{
					printSetup.ZenmetorPrintSetup = new Qyd.Data.ZenmetorPrintSetup.TypeZenmetorPrintSetup[1];
					printSetup.ZenmetorPrintSetup[0] = new Qyd.Data.ZenmetorPrintSetup.TypeZenmetorPrintSetup();
					iZenmetorIndex = 0;
				}
				if (iZenmetorIndex <0) // 无此表单的配置
				{
					// Grows the array by one: with 3 stored entries, length is 4, slots 0 to 2 are
					// filled from printSetupBak, and slot 3 becomes the new entry for this form.
					int length = printSetup.ZenmetorPrintSetup.Length+1;
					printSetup.ZenmetorPrintSetup = new Qyd.Data.ZenmetorPrintSetup.TypeZenmetorPrintSetup[length];
					for (int i=0; i<length-1; i++)
					{
						printSetup.ZenmetorPrintSetup[i] = new Qyd.Data.ZenmetorPrintSetup.TypeZenmetorPrintSetup();
						printSetup.ZenmetorPrintSetup[i] = printSetupBak.ZenmetorPrintSetup[i];
					}
					iZenmetorIndex = length-1;
					printSetup.ZenmetorPrintSetup[iZenmetorIndex] = new Qyd.Data.ZenmetorPrintSetup.TypeZenmetorPrintSetup();
				}
				// Written for an existing entry too, where it already matches.
				printSetup.ZenmetorPrintSetup[iZenmetorIndex].SBBDM = zenmetorDM;
					
				if (radioButtonHorz.Checked)
					printSetup.ZenmetorPrintSetup[iZenmetorIndex].Landscape = "True";
				else
					printSetup.ZenmetorPrintSetup[iZenmetorIndex].Landscape = "False";

				// Stored with the opposite sense of the check box: checked saves FALSE and
				// unchecked saves TRUE, which AutoWidth reads back.
				printSetup.ZenmetorPrintSetup[iZenmetorIndex].AutoWidth = checkBoxAutoWidth.Checked?"FALSE":"TRUE";
				// The combo is a drop-down list filled from pageSize, so the saved text is one of
				// those names and matches a case label in ZenmetorPageSetup.
				printSetup.ZenmetorPrintSetup[iZenmetorIndex].PageSize = this.comboBoxPaper.Text;

				// Margins are saved as decimal strings in centimetres and parsed again with
				// StaticLib.ToDecimal when read.
				printSetup.ZenmetorPrintSetup[iZenmetorIndex].LeftMargin = numericUpDownLeft.Value.ToString();
				printSetup.ZenmetorPrintSetup[iZenmetorIndex].RightMargin = numericUpDownRight.Value.ToString();
				printSetup.ZenmetorPrintSetup[iZenmetorIndex].BottomMargin = numericUpDownBottom.Value.ToString();
				printSetup.ZenmetorPrintSetup[iZenmetorIndex].TopMargin = numericUpDownTop.Value.ToString();
				// A hidden option is not written back, so the value already in the entry is kept.
				// A new entry keeps whatever the new TypeZenmetorPrintSetup holds.
				if (ShowCAOption) printSetup.ZenmetorPrintSetup[iZenmetorIndex].PrintCA = checkBoxPrintCA.Checked;
				if (ShowZoomOption) printSetup.ZenmetorPrintSetup[iZenmetorIndex].Zoom = checkBoxZoom.Checked;
				// Writes the whole array back to the same file, including every other form's
				// entry.
				printSetup.Serial(System.IO.Path.Combine(sSetupFilePath,sSetupFileName));
			}
			this.Close();
		}

		/// <summary>
		/// SelectionChangeCommitted is raised only for a pick made by the user, not when the Load
		/// handler sets Text, so loading the stored size does not count as a change.
		/// </summary>
		private void comboBoxPaper_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			bModified = true;
		}

		/// <summary>
		/// CheckedChanged is raised on this button whenever it gains or loses its check, so this
		/// one handler also catches a switch to landscape.
		/// </summary>
		private void radioButtonVer_CheckedChanged(object sender, System.EventArgs e)
		{
			bModified = true;
		}

		private void numericUpDownTop_ValueChanged(object sender, System.EventArgs e)
		{
			bModified = true;
		}

		private void numericUpDownBottom_ValueChanged(object sender, System.EventArgs e)
		{
			bModified = true;
		}

		private void numericUpDownLeft_ValueChanged(object sender, System.EventArgs e)
		{
			bModified = true;
		}

		private void numericUpDownRight_ValueChanged(object sender, System.EventArgs e)
		{
			bModified = true;
		}

		private void numericUpDownTop_BindingContextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Shared by all four margin boxes: leaving any of them marks the dialog modified when any
		/// box differs from the snapshot taken in the Load handler.
		/// </summary>
		private void numericUpDownTop_Leave(object sender, System.EventArgs e)
		{
			if (!(eg1 == numericUpDownRight.Value &&eg2 == numericUpDownLeft.Value && eg3 == numericUpDownTop.Value && eg4 ==numericUpDownBottom.Value))
				bModified = true;
		}

		/// <summary>
		/// Like the other handlers, it only sets the flag; the box's value is read in
		/// buttonOK_Click.
		/// </summary>
		private void checkBoxAutoWidth_CheckedChanged(object sender, System.EventArgs e)
		{
			bModified = true;
		}

		private void checkBoxPrintCA_CheckedChanged(object sender, System.EventArgs e)
		{
			bModified = true;
		}

		private void checkBoxZoom_CheckedChanged(object sender, System.EventArgs e)
		{
			bModified = true;
		}

	}
}
