/*
 * Shows a tool window that lists levy rows for a main tax item and works out an amount for each
 * row. The rows come from XML files in a data directory: a mapping file, a code table, a product
 * list, and sometimes a taxpayer file. One of the loader methods reads these files and fills the
 * list view. The SB001 loaders compute the amounts at once from the supplied DZInfo entries.
 * LoadCollectedRecords and its V07 variant only add the rows, and the amounts come later when
 * DZInfos is assigned and DZChanged reads the list columns back. A static method computes the same
 * total without any UI; in every path a previous-month exemption is then taken off a group of four
 * levy codes, and the result ends up in the read-only total box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.AppForms
{
	/// <summary>
	/// Window holding the levy rows and their totals. A loader sets hdsjpath and, for the two
	/// record loaders, dzzsxmdmList. Later DZInfos assignments, ProductTable and the exemption
	/// lookups all read that state, so a loader call has to come first.
	/// </summary>
	public class CollectedTaxForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonClose;
		/// <summary>
		/// Column indexes in display order: 0 item name, 1 product name, 2 levy item, 3 levy
		/// product, 4 base amount, 5 rate with a percent sign, 6 computed amount, 7 type code, 8
		/// "0"/"1" calculation flag. Columns 7 and 8 have zero width. Code reads and writes
		/// SubItems[4] to [8] by these indexes, so changing the AddRange order would misroute
		/// DZChanged and the exemption passes.
		/// </summary>
		private System.Windows.Forms.ListView listViewSzdz;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Shows the grand total. The exemption passes subtract from its Value in place, and
		/// CollectedTaxAmount reads it back.
		/// </summary>
		private Bravotix.Qyd.Forms.EditBox editBoxDzse;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		
		/// <summary>
		/// Its SSQZ and SSQS months give the period length. DZChanged treats a null helper as one
		/// month, but LoadSzdzDataForSB00107 dereferences it, so it must be assigned before that
		/// call.
		/// </summary>
		public Bravotix.Qyd.Data.ReportHelper ReportHelper = null;

		/// <summary>
		/// Wildcard patterns for Directory.GetFiles. When several files match, every loader takes
		/// the last entry of the returned array.
		/// </summary>
		private static string SzdzFilePattern = "*DJ_SZDZ*";
		private static string NsrxxFilePattern = "*DJ_NSRXX*";
		private static string DMDzxmFilePattern = "*DM_DJ_ZSXMDZXM*";


		/// <summary>
		/// Main tax item filter. Null makes the loaders accept every mapping row. The values "01"
		/// and "02" also decide which exemption flags DZChanged applies; the SB001 loaders only
		/// apply exemptions for "01".
		/// </summary>
		private string zsxmdm=null;
		/// <summary>
		/// Declaration month. An exemption record is used only when its SSQZ begins with the yyyyMM
		/// of the month before this one.
		/// </summary>
		private System.DateTime sbny=DateTime.MinValue;
		private ArrayList dzinfos=null;
		/// <summary>
		/// Data directory, remembered by whichever loader ran last. It is null until a loader runs,
		/// yet ProductTable, DZChanged and the exemption lookups search it.
		/// </summary>
		private string hdsjpath=null;

		/// <summary>
		/// Holds the levy item code of each list row at the same index, filled only by
		/// LoadCollectedRecords and the V07 variant. DZChanged indexes it by row number, so the two
		/// line up only when the list was empty before loading.
		/// </summary>
		private ArrayList dzzsxmdmList = null;

		/// <summary>
		/// Product code table, cached after the first successful ProductTable read.
		/// </summary>
		private  Bravotix.Qyd.Data.Hd.DM_SB_ZSPM dm_zspm=null;




		public CollectedTaxForm()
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
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 － 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CollectedTaxForm));
			this.buttonClose = new System.Windows.Forms.Button();
			this.listViewSzdz = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.editBoxDzse = new Bravotix.Qyd.Forms.EditBox();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(304, 176);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(56, 24);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "关闭(&X)";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// listViewSzdz
			// 
			this.listViewSzdz.BackColor = System.Drawing.SystemColors.Info;
			this.listViewSzdz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewSzdz.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.columnHeader1,
																								   this.columnHeader2,
																								   this.columnHeader3,
																								   this.columnHeader4,
																								   this.columnHeader9,
																								   this.columnHeader5,
																								   this.columnHeader6,
																								   this.columnHeader7,
																								   this.columnHeader8});
			this.listViewSzdz.FullRowSelect = true;
			this.listViewSzdz.GridLines = true;
			this.listViewSzdz.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewSzdz.Location = new System.Drawing.Point(0, 24);
			this.listViewSzdz.Name = "listViewSzdz";
			this.listViewSzdz.Size = new System.Drawing.Size(640, 152);
			this.listViewSzdz.TabIndex = 1;
			this.listViewSzdz.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "征收项目";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "征收品目";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "带征项目";
			this.columnHeader3.Width = 120;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "带征品目";
			this.columnHeader4.Width = 180;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "计征额";
			this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader9.Width = 80;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "带征税率%";
			this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader5.Width = 70;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "带征税额";
			this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader6.Width = 70;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "带征类型";
			this.columnHeader7.Width = 0;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "计算方式（1-按照单一税种品目计算；0-按照合计计算）";
			this.columnHeader8.Width = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(568, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "以下是依据主税种申报数据计算的带征税额参考值(最终的带征税额以税务机关实际带征额为准)。";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(424, 184);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "带征税额合计：";
			// 
			// editBoxDzse
			// 
			this.editBoxDzse.BackColor = System.Drawing.SystemColors.Info;
			this.editBoxDzse.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.editBoxDzse.Cursor = System.Windows.Forms.Cursors.Hand;
			this.editBoxDzse.DecimalFormat = "###,##0.#0";
			this.editBoxDzse.EditFormat = "";
			this.editBoxDzse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.editBoxDzse.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editBoxDzse.IsModified = false;
			this.editBoxDzse.Location = new System.Drawing.Point(520, 184);
			this.editBoxDzse.Name = "editBoxDzse";
			this.editBoxDzse.NullIfZero = false;
			this.editBoxDzse.ReadOnly = true;
			this.editBoxDzse.Size = new System.Drawing.Size(112, 14);
			this.editBoxDzse.TabIndex = 4;
			// 
			// FormSzdz
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Info;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(644, 202);
			this.Controls.Add(this.editBoxDzse);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listViewSzdz);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormSzdz";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "计算的带征税额（参考数）";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FormSzdz_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The same button is the form's CancelButton, so pressing Esc also reaches this handler.
		/// </summary>
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Compared with each mapping row's ZSXMDM and passed to GetSzpm, so it must be set before
		/// a loader runs.
		/// </summary>
		public string TaxItemCode
		{
			get{ return zsxmdm;}
			set{ zsxmdm = value;}
		}
		/// <summary>
		/// Formatted as yyyyMM for GetSzpm. Its previous month also selects the exemption record.
		/// </summary>
		public DateTime DeclarationPeriod
		{
			get{ return sbny;}
			set{ sbny = value;}
		}
		/// <summary>
		/// Assigning runs DZChanged against the rows already in the list, so it belongs after
		/// LoadCollectedRecords or the V07 variant. Assigning null leaves the list and the total
		/// unchanged.
		/// </summary>
		public ArrayList DZInfos
		{
			get{ return dzinfos;}
			set
			{
				dzinfos = value;
				this.DZChanged();
				
			}
		}
		/// <summary>
		/// Reads the total box, so the value includes any exemption deduction from the last
		/// computation.
		/// </summary>
		public decimal CollectedTaxAmount
		{
			get{ return editBoxDzse.Value;}
		}
		/// <summary>
		/// Builds the pattern "*" + type + "*.xml" and returns the first match, or an empty string
		/// when there is none. For example, type "SB_ZJYJE" gives "*SB_ZJYJE*.xml". Callers treat
		/// the empty string as a missing file.
		/// </summary>
		private static string GetHedsjFileName(string hdsjdir,string hedsjType)
		{
			string searchPattern = "*"+ hedsjType +  "*.xml";
			string[] files= System.IO.Directory.GetFiles(hdsjdir,searchPattern); 
			if (files == null || files.Length == 0 )
				return string.Empty;
			else
				return files[0];


		}

		/// <summary>
		/// Loads the DM1_SB_ZSPM file from hdsjpath on first access, so a loader must have set the
		/// directory. Once an instance is loaded it is returned on later reads; while it stays
		/// null, each read tries the file again.
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DM_SB_ZSPM ProductTable
		{
			get 
			{ 
				if (dm_zspm == null)
				Bravotix.Qyd.Data.Hd.DM_SB_ZSPM.DeSerial(GetHedsjFileName(hdsjpath,"DM1_SB_ZSPM"),out dm_zspm);

				return dm_zspm;
			}
		}
		/// <summary>
		/// Exposed through ReducibleTaxAmount. DZChanged resets it to zero when the exemption is
		/// larger than the four-code sum; otherwise it keeps whatever the caller set.
		/// </summary>
		private decimal yyssejm = 0.00M;
		public decimal ReducibleTaxAmount
		{
			get { return this.yyssejm ;}
			set { this.yyssejm = value ;}
		}
		/// <summary>
		/// Returns null when no DJ_NSRBZ file exists. Otherwise it returns the deserialized flag
		/// set, whose NSRBZ entries (BZLX, BZDM) decide whether and how the exemption passes run.
		/// </summary>
		public static Bravotix.Qyd.Data.Hd.DJ_NSRBZ LoadTaxpayerFlags(string hdsjdir)
		{
			Bravotix.Qyd.Data.Hd.DJ_NSRBZ dj_nsrbz= null ;
			string fileName = GetHedsjFileName(hdsjdir,"DJ_NSRBZ");
			if (fileName == null || fileName.Length == 0)
				return dj_nsrbz;
			dj_nsrbz =(Bravotix.Qyd.Data.Hd.DJ_NSRBZ)StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd.DJ_NSRBZ));
			return dj_nsrbz;
		}
		/// <summary>
		/// Returns null when no SB_ZJYJE file exists. In the result, JMJE is the exemption amount
		/// and SSQZ the period it covers.
		/// </summary>
		public static Bravotix.Qyd.Data.Hd.SB_ZJYJE LoadExemptionRecord(string hdsjdir)
		{
			Bravotix.Qyd.Data.Hd.SB_ZJYJE sb_zjyje = null;
			string fileName = GetHedsjFileName(hdsjdir,"SB_ZJYJE");
			if (fileName == null || fileName.Length == 0)
				return sb_zjyje;
			
			sb_zjyje =(Bravotix.Qyd.Data.Hd.SB_ZJYJE)StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd.SB_ZJYJE));
			return sb_zjyje;
		}
		/// <summary>
		/// Adds one row per accepted mapping entry with base and amount both "0.00"; real amounts
		/// appear only when DZInfos is assigned. Column 7 gets the type code from the code table.
		/// Column 8 gets "1" when the row's product appears in the GetSzpm product list and "0"
		/// otherwise. DZChanged picks each row's base from these two columns.
		/// </summary>
		public void LoadCollectedRecords(string hdsjdir)
		{
			hdsjpath = hdsjdir;
			// Both the mapping file and the code table must exist. If either is missing the list
			// stays as it was, while hdsjpath and an empty code list are still set.
			string[] szdzFiles=System.IO.Directory.GetFiles(hdsjdir,SzdzFilePattern); 
			string[] dzxmFiles= System.IO.Directory.GetFiles(hdsjdir,DMDzxmFilePattern); 
			dzzsxmdmList = new ArrayList();
			Bravotix.Qyd.Data.Hd.DJ_SZDZ dj_szdz;
			Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM dm_dzzsxmdm;
			if (szdzFiles.Length >0 && dzxmFiles.Length >0)
			{
				Bravotix.Qyd.Data.Hd.DJ_SZDZ.DeSerial(szdzFiles[szdzFiles.Length-1],out dj_szdz);
				Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM.DeSerial(dzxmFiles[dzxmFiles.Length-1],out dm_dzzsxmdm);
				Bravotix.Qyd.Data.Hd.Hdxx hdxx = new Bravotix.Qyd.Data.Hd.Hdxx();
				// If this returns null, getSzpm finds nothing for any row and every row gets flag
				// "0".
				Bravotix.Qyd.Data.Hd.DJ_SZPM dj_szpm = hdxx.GetSzpm( this.TaxItemCode,hdsjdir,this.DeclarationPeriod.ToString("yyyyMM"));
				if (dj_szdz!=null && dj_szdz.SZDZ!=null && dm_dzzsxmdm!=null && dm_dzzsxmdm.Row!=null)
				{
					foreach (Bravotix.Qyd.Data.Hd.TypeSzdzRow szdz in dj_szdz.SZDZ )
					{
						// Rows whose levy item is "04" are never listed.
						if (szdz.DZZSXMDM == "04")
							continue;
						if (this.TaxItemCode ==null || this.TaxItemCode.Equals(szdz.ZSXMDM))
						{
							string zszm=szdz.ZSXMDM_MC;
							string zspm=szdz.ZSPMDM_MC;
							string dzzszm=szdz.DZZSXMDM_MC;
							string dzzspm=szdz.DZZSPM_MC;
							string dzsl=szdz.HDSL ; //带征税率
							string dzlxdm="";       //带征类型代码

							Bravotix.Qyd.Data.Hd.TypeDmZsxmdzxm dzxm = getDzxm(szdz,dm_dzzsxmdm);
							if (dzxm!=null)
								dzlxdm=dzxm.DZLXDM;
							Bravotix.Qyd.Data.Hd.TypeSzpmRow spmRow = getSzpm(szdz,dj_szpm);

							// HDSL is parsed as a fraction. The "##0.##%" format multiplies by
							// 100, so 0.07 is shown as "7%"; DZChanged strips the sign and divides
							// by 100 to get the fraction back.
							decimal dzsv=Bravotix.Qyd.Util.StaticLib.ToDecimal(dzsl) ;
							ListViewItem item = this.listViewSzdz.Items.Add(zszm);
							// The product code in Tag is what DZChanged matches against each
							// entry's LevySubItemCode.
							item.Tag = szdz.ZSPMDM;

							item.SubItems.Add(zspm);
							item.SubItems.Add(dzzszm);
							item.SubItems.Add(dzzspm);
							item.SubItems.Add("0.00");
							item.SubItems.Add(dzsv.ToString("##0.##%"));
							item.SubItems.Add("0.00");
							item.SubItems.Add(dzlxdm);
							if (spmRow == null)	
								item.SubItems.Add("0");
							else
								item.SubItems.Add("1");

							// Adding exactly one code per row keeps dzzsxmdmList aligned with the
							// list indexes.
							this.dzzsxmdmList.Add(szdz.DZZSXMDM);
						}
					}
				}
			}


		}

		/// <summary>
		/// Same as LoadCollectedRecords, except the code table comes from files matching
		/// "*DM1_DJ_ZSXMDZXM*".
		/// </summary>
		public void LoadCollectedRecordsV07(string hdsjdir)
		{
			hdsjpath = hdsjdir;
			string[] szdzFiles=System.IO.Directory.GetFiles(hdsjdir,SzdzFilePattern); 
			string[] dzxmFiles= System.IO.Directory.GetFiles(hdsjdir,"*DM1_DJ_ZSXMDZXM*"); 
			dzzsxmdmList = new ArrayList();
			Bravotix.Qyd.Data.Hd.DJ_SZDZ dj_szdz;
			Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM dm_dzzsxmdm;
			if (szdzFiles.Length >0 && dzxmFiles.Length >0)
			{
				Bravotix.Qyd.Data.Hd.DJ_SZDZ.DeSerial(szdzFiles[szdzFiles.Length-1],out dj_szdz);
				Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM.DeSerial(dzxmFiles[dzxmFiles.Length-1],out dm_dzzsxmdm);
				Bravotix.Qyd.Data.Hd.Hdxx hdxx = new Bravotix.Qyd.Data.Hd.Hdxx();
				Bravotix.Qyd.Data.Hd.DJ_SZPM dj_szpm = hdxx.GetSzpm( this.TaxItemCode,hdsjdir,this.DeclarationPeriod.ToString("yyyyMM"));
				if (dj_szdz!=null && dj_szdz.SZDZ!=null && dm_dzzsxmdm!=null && dm_dzzsxmdm.Row!=null)
				{
					foreach (Bravotix.Qyd.Data.Hd.TypeSzdzRow szdz in dj_szdz.SZDZ )
					{
						if (szdz.DZZSXMDM == "04")
							continue;
						if (this.TaxItemCode ==null || this.TaxItemCode.Equals(szdz.ZSXMDM))
						{
							string zszm=szdz.ZSXMDM_MC;
							string zspm=szdz.ZSPMDM_MC;
							string dzzszm=szdz.DZZSXMDM_MC;
							string dzzspm=szdz.DZZSPM_MC;
							string dzsl=szdz.HDSL ; //带征税率
							string dzlxdm="";       //带征类型代码

							Bravotix.Qyd.Data.Hd.TypeDmZsxmdzxm dzxm = getDzxm(szdz,dm_dzzsxmdm);
							if (dzxm!=null)
								dzlxdm=dzxm.DZLXDM;
							Bravotix.Qyd.Data.Hd.TypeSzpmRow spmRow = getSzpm(szdz,dj_szpm);

							decimal dzsv=Bravotix.Qyd.Util.StaticLib.ToDecimal(dzsl) ;
							ListViewItem item = this.listViewSzdz.Items.Add(zszm);
							item.Tag = szdz.ZSPMDM;
							item.SubItems.Add(zspm);
							item.SubItems.Add(dzzszm);
							item.SubItems.Add(dzzspm);
							item.SubItems.Add("0.00");
							item.SubItems.Add(dzsv.ToString("##0.##%"));
							item.SubItems.Add("0.00");
							item.SubItems.Add(dzlxdm);
							if (spmRow == null)	
								item.SubItems.Add("0");
							else
								item.SubItems.Add("1");

							this.dzzsxmdmList.Add(szdz.DZZSXMDM);
						}
					}
				}
			}


		}

		
				
		/// <summary>
		/// Computes and shows amounts straight away from the supplied entries. It does not fill
		/// dzzsxmdmList. It needs the mapping file, the code table and the DJ_NSRXX file; if any is
		/// missing, no rows are added and the total is set to zero.
		/// </summary>
		public void LoadSzdzDataForSB001(string hdsjdir,ArrayList dzinfos)
		{
			hdsjpath = hdsjdir;
			string szdzsz = "";
			// notSumarryList collects rows whose type is not "0", and sumarryList rows of type
			// "0". hsItems first gathers the distinct levy codes of the type "0" rows; later it
			// becomes the map from row index to code.
			ArrayList notSumarryList = new ArrayList();
			ArrayList sumarryList = new ArrayList();
			Hashtable hsItems = new Hashtable();
				
			string[] szdzFiles=System.IO.Directory.GetFiles(hdsjdir,SzdzFilePattern); 
			string[] dzxmFiles= System.IO.Directory.GetFiles(hdsjdir,DMDzxmFilePattern); 
			string[] nsrxxFiles  =System.IO.Directory.GetFiles(hdsjdir,NsrxxFilePattern); 
			Bravotix.Qyd.Data.Hd.DJ_SZDZ dj_szdz;
			Bravotix.Qyd.Data.Hd.DJ_NSRXX dj_nsrxx;
			Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM dm_dzzsxmdm;
			if (szdzFiles.Length >0 && dzxmFiles.Length>0 && nsrxxFiles.Length>0 )
			{
				Bravotix.Qyd.Data.Hd.DJ_SZDZ.DeSerial(szdzFiles[szdzFiles.Length-1],out dj_szdz);
				Bravotix.Qyd.Data.Hd.DJ_NSRXX.DeSerial(nsrxxFiles[nsrxxFiles.Length-1],out dj_nsrxx);
				// PMDZSZ is searched for each type "0" levy code. A code not found in it is
				// collapsed to a single summary row.
				szdzsz = dj_nsrxx.PMDZSZ;
				Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM.DeSerial(dzxmFiles[dzxmFiles.Length-1],out dm_dzzsxmdm);
				Bravotix.Qyd.Data.Hd.Hdxx hdxx = new Bravotix.Qyd.Data.Hd.Hdxx();
				Bravotix.Qyd.Data.Hd.DJ_SZPM dj_szpm = hdxx.GetSzpm( this.TaxItemCode,hdsjdir,this.DeclarationPeriod.ToString("yyyyMM"));
				if (dj_szdz!=null && dj_szdz.SZDZ!=null && dm_dzzsxmdm!=null && dm_dzzsxmdm.Row!=null)
				{
					foreach (Bravotix.Qyd.Data.Hd.TypeSzdzRow szdz in dj_szdz.SZDZ )
					{
						if (szdz.DZZSXMDM == "04")
							continue;
						if (this.TaxItemCode ==null || this.TaxItemCode.Equals(szdz.ZSXMDM))
						{

							CollectedTaxRecord dj_szdz_kz = new CollectedTaxRecord();
							dj_szdz_kz.Dj_Szdz_Row = szdz;
							string dzlxdm="";       //带征类型代码

							Bravotix.Qyd.Data.Hd.TypeDmZsxmdzxm dzxm = getDzxm(szdz,dm_dzzsxmdm);
							if (dzxm!=null)
								dzlxdm=dzxm.DZLXDM;
							dj_szdz_kz.CollectType = dzlxdm;
							Bravotix.Qyd.Data.Hd.TypeSzpmRow spmRow = getSzpm(szdz,dj_szpm);
							// A row counts as summary when its product is missing from the GetSzpm
							// list.
							if (spmRow == null)	
								dj_szdz_kz.IsSumarry=true;
							else
								dj_szdz_kz.IsSumarry=false;

							if (dzlxdm == "0")  //计算方式（1-按照单一税种品目计算；0-按照合计计算
							{
								sumarryList.Add(dj_szdz_kz);
								if (!hsItems.ContainsKey(dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM))
									hsItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM,"");

							}
							else
								notSumarryList.Add(dj_szdz_kz);

						}
					}
				}
			}
			// Dedupes the type "0" rows once per distinct levy code, so each code ends up with
			// either one summary row or only per-product rows.
			IEnumerator ie=hsItems.Keys.GetEnumerator();
			while (ie.MoveNext())
			{
				string dzzsxmdm = ie.Current.ToString() ;
				if (dzzsxmdm == "04")	//一般情况系统上忽略房产税的处理，由人工来控制。
					continue;
				// IndexOf searches for a substring. Example: PMDZSZ "1644" with code "61" gives
				// -1, so scanning from the end keeps the last "61" record, marks it summary,
				// blanks its product name and removes every other "61" record. A null PMDZSZ skips
				// this branch.
				if (szdzsz != null && szdzsz.IndexOf(dzzsxmdm)==-1)
				{
					int nflag=0;
					for (int i=sumarryList.Count-1;i>=0;i--)
					{
						string _dzzsxmdm = ((CollectedTaxRecord)sumarryList[i]).Dj_Szdz_Row.DZZSXMDM ;
						// The else belongs to the inner if. The first match found from the end is
						// kept, and every later match is removed.
						if (_dzzsxmdm == dzzsxmdm)
							if (nflag==0)
						{
							nflag=1;
							CollectedTaxRecord dj_szdz_kz = (CollectedTaxRecord)sumarryList[i];
							dj_szdz_kz.IsSumarry=true;
							dj_szdz_kz.Dj_Szdz_Row.ZSPMDM_MC="";

						}
						else
						{
							sumarryList.RemoveAt(i);

						}

					}

					continue;
				}
				// This flag stays true only if every record for the code is summary. Example: code
				// "16" with two summary records and one per-product record gives false, so both
				// summary records are removed. If all three were summary, only the last would
				// remain.
				bool _IsSumarry=true;
				for (int j=0;j<sumarryList.Count;j++)
				{
					CollectedTaxRecord dj_szdz_kz=(CollectedTaxRecord)sumarryList[j];
					if (dzzsxmdm == dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM )
						_IsSumarry = _IsSumarry && dj_szdz_kz.IsSumarry;
				}
				if (_IsSumarry)
				{
					int nflag=0;
					for (int i=sumarryList.Count-1;i>=0;i--)
					{
						CollectedTaxRecord _dj_szdz_kz = (CollectedTaxRecord)sumarryList[i];
						// As above, the else belongs to the inner if. Only the first summary match
						// found from the end survives.
						if (dzzsxmdm == _dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM && _dj_szdz_kz.IsSumarry)
							if (nflag==1)
							sumarryList.RemoveAt(i);
						else
							nflag=1;
					}
				}
				else
				{
					for (int i=sumarryList.Count-1;i>=0;i--)
					{
						CollectedTaxRecord _dj_szdz_kz = (CollectedTaxRecord)sumarryList[i];
						if (dzzsxmdm == _dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM && _dj_szdz_kz.IsSumarry)
							sumarryList.RemoveAt(i);
					}

				}
			}
			// totsale adds the positive TaxAmount values. tototrefund adds the positive
			// SalesAmount values only from entries with an empty LevySubItemCode. Zero and
			// negative values are skipped.
			decimal  totsale = 0;
			decimal  tototrefund = 0;
			DZInfo[] dzinfoArray = (DZInfo[])dzinfos.ToArray(typeof(DZInfo));
			foreach (DZInfo dzinfo in dzinfoArray)
			{
				if (dzinfo.TaxAmount > 0)
					totsale += dzinfo.TaxAmount;
				if (dzinfo.SalesAmount > 0 && dzinfo.LevySubItemCode.Length ==0)
					tototrefund += dzinfo.SalesAmount ;

			}
			decimal YYET=0;
			decimal ZZSET=0;
			decimal CSWHJSSET=0;
			decimal JYFJSET=0;
			decimal QYSDSET=0;
			decimal YYSET=0;
			
			// Rows not of type "0" use totsale as the base, with HDSL applied directly as a
			// fraction. The "#####0.##" format then rounds to two decimals. Example: 12345.67 ×
			// 0.07 = 864.1969, formatted "864.2", parsed back to 864.2 and shown as "864.20".
			for (int i=0;i<notSumarryList.Count;i++)
			{
				CollectedTaxRecord dj_szdz_kz = (CollectedTaxRecord)notSumarryList[i];


				ListViewItem item = this.listViewSzdz.Items.Add(dj_szdz_kz.Dj_Szdz_Row.ZSXMDM_MC);
				item.Tag = dj_szdz_kz.Dj_Szdz_Row.ZSPMDM;

				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.ZSPMDM_MC);
				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM_MC);
				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSPM_MC);
				decimal decHDSL =Bravotix.Qyd.Util.StaticLib.ToDecimal( dj_szdz_kz.Dj_Szdz_Row.HDSL);
				
				decimal dzse = totsale * decHDSL;
				string sedzse = dzse.ToString("#####0.##");
				dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);

				item.SubItems.Add(totsale.ToString("###,###,##0.#0"));
				item.SubItems.Add(decHDSL.ToString("##0.##%"));
				item.SubItems.Add(dzse.ToString("###,##0.#0"));
				item.SubItems.Add(dj_szdz_kz.CollectType);	
				if (dj_szdz_kz.IsSumarry)	
					item.SubItems.Add("0");
				else
					item.SubItems.Add("1");
				YYET =YYET + dzse;
				// Stores the new row's index as a string key with its levy code as the value. The
				// exemption pass uses this to find which list rows belong to the four codes.
				hsItems[""+(this.listViewSzdz.Items.Count - 1)] = dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM;
				// Each case overwrites its variable, so when several rows share a code only the
				// last row's amount goes into the exemption sums.
				switch (dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM)
				{
					case "61":	ZZSET = dzse ;break;
					case "16":	CSWHJSSET = dzse ;break;
					case "44":	JYFJSET = dzse ;break;
					case "60":	QYSDSET = dzse ;break;	
					case "06":	YYSET = dzse ;break;	
				}
					
			}
			// A summary row uses tototrefund as its base. A per-product row adds up the positive
			// SalesAmount of entries whose LevySubItemCode equals the row's ZSPMDM.
			for (int i=0;i<sumarryList.Count;i++)
			{
				CollectedTaxRecord dj_szdz_kz = (CollectedTaxRecord)sumarryList[i];

				ListViewItem item = this.listViewSzdz.Items.Add(dj_szdz_kz.Dj_Szdz_Row.ZSXMDM_MC);
				item.Tag = dj_szdz_kz.Dj_Szdz_Row.ZSPMDM;
				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.ZSPMDM_MC);
				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM_MC);
				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSPM_MC);
				//取计税金额
				string hjjsje =  "";
				string sedzse = "";
				decimal decHDSL = Bravotix.Qyd.Util.StaticLib.ToDecimal(dj_szdz_kz.Dj_Szdz_Row.HDSL); 
				decimal dzse = 0;
				if (dj_szdz_kz.IsSumarry)
				{
					hjjsje = tototrefund.ToString("###,###,##0.#0");
					dzse = tototrefund * decHDSL;
					sedzse = dzse.ToString("#####0.##");
					dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);
					sedzse = dzse.ToString("###,##0.#0");
					YYET =YYET+dzse;
				}
				else
				{
					decimal hjjsje1=0;
					for (int j=0;j<dzinfos.Count;j++)
					{
						DZInfo dzinfo = (DZInfo)dzinfos[j] ;
						if (dzinfo.LevySubItemCode.Equals(dj_szdz_kz.Dj_Szdz_Row.ZSPMDM) &&
							dzinfo.SalesAmount >0)
							hjjsje1 += dzinfo.SalesAmount ;

					}
					hjjsje =hjjsje1.ToString("###,###,##0.#0");
					dzse = hjjsje1 * decHDSL;
					sedzse = dzse.ToString("#####0.##");
					dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);
					sedzse = dzse.ToString("###,##0.#0");
					YYET =YYET + dzse;

				}

				item.SubItems.Add(hjjsje);
				item.SubItems.Add(decHDSL.ToString("##0.##%"));
				item.SubItems.Add(sedzse);
				item.SubItems.Add(dj_szdz_kz.CollectType);
				if (dj_szdz_kz.IsSumarry)	
					item.SubItems.Add("0");
				else
					item.SubItems.Add("1");

				hsItems[""+(this.listViewSzdz.Items.Count - 1)] = dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM;
				switch (dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM)
				{
					case "61":	ZZSET = dzse ;break;
					case "16":	CSWHJSSET = dzse ;break;
					case "44":	JYFJSET = dzse ;break;
					case "60":	QYSDSET = dzse ;break;	
					case "06":	YYSET = dzse ;break;	
				}
			}

			
			// The total before exemption. The deductions below work on the box value directly.
			this.editBoxDzse.Value = YYET;
			Bravotix.Qyd.Data.Hd.DJ_NSRBZ dj_nsrbz = LoadTaxpayerFlags(hdsjpath);
			if (dj_nsrbz != null && dj_nsrbz.NSRBZ!=null && dj_nsrbz.NSRBZ.Length >0)
			{
				for (int i=0;i<dj_nsrbz.NSRBZ.Length;i++)
				{
					// Acts only for main item "01" and flag entries with BZLX "03" and BZDM "1002"
					// or "2002". Every matching entry loads the exemption file again and applies
					// its deduction in turn.
					if (zsxmdm=="01" && dj_nsrbz.NSRBZ[i].BZLX =="03" )//减免税的备注
						if (dj_nsrbz.NSRBZ[i].BZDM =="1002" || dj_nsrbz.NSRBZ[i].BZDM =="2002")
						{
							Bravotix.Qyd.Data.Hd.SB_ZJYJE sb_zjyje = LoadExemptionRecord(hdsjpath);//减免税的具体金额
							if (sb_zjyje== null)
								continue;
							// The exemption must cover the month before sbny. For a March
							// declaration, SSQZ has to begin with February's yyyyMM.
							if (this.sbny.AddMonths(-1).ToString("yyyyMM")!=sb_zjyje.SSQZ.Substring(0,6))
								continue;
							decimal perset = Bravotix.Qyd.Util.StaticLib.ToDecimal(sb_zjyje.JMJE);
							// The four-code sum is ZZSET + CSWHJSSET + JYFJSET + QYSDSET. If the
							// exemption is larger than this sum, those rows are zeroed; otherwise
							// the exemption is spread across them in proportion.
							if (	perset > ZZSET + CSWHJSSET +JYFJSET +QYSDSET)
							{
								// Zeroes the amount column of every row coded 61, 16, 44 or 60 and
								// takes their sum off the total.
								if (dj_nsrbz.NSRBZ[i].BZDM =="1002")
								{
									for (int k=0;k<this.listViewSzdz.Items.Count;k++) 
									{
										ListViewItem item = this.listViewSzdz.Items[k];
										string zsxm = hsItems[""+k] as string;
										if (zsxm == "61" || zsxm == "16" || zsxm == "44"|| zsxm =="60")
											item.SubItems[6].Text="0.00";
									}
									this.editBoxDzse.Value -= ZZSET + CSWHJSSET +JYFJSET +QYSDSET;
								}
								// Also takes the excess over the four-code sum off the "06" row,
								// but never below zero. Example with YYSET 50: an excess of 30
								// shows 20.00 and lowers the total by 30; an excess of 60 shows
								// 0.00 and lowers it by 50. The four-code sum is then subtracted
								// as well.
								if (dj_nsrbz.NSRBZ[i].BZDM =="2002")
								{
									for (int k=0;k<this.listViewSzdz.Items.Count;k++) 
									{
										ListViewItem item = this.listViewSzdz.Items[k];
										string zsxm = hsItems[""+k] as string;
										if (zsxm == "61" || zsxm == "16" || zsxm == "44"|| zsxm =="60")
											item.SubItems[6].Text="0.00";

										if (zsxm == "06")
										{
											if (perset - (ZZSET + CSWHJSSET +JYFJSET +QYSDSET) < YYSET)
											{	
												decimal curset = YYSET - (perset - (ZZSET + CSWHJSSET +JYFJSET +QYSDSET));
												item.SubItems[6].Text = curset.ToString("###,##0.#0");
												this.editBoxDzse.Value -= perset - (ZZSET + CSWHJSSET +JYFJSET +QYSDSET);

											}else{
												item.SubItems[6].Text="0.00";
												this.editBoxDzse.Value -= YYSET;
											}
										}
									}
									this.editBoxDzse.Value -= ZZSET + CSWHJSSET +JYFJSET +QYSDSET;
								}

							} 
							else
							{
								// Each of the four rows loses perset / sum times its own amount,
								// and the shares add up in t. Example: ZZSET 100, CSWHJSSET 7,
								// JYFJSET 3, QYSDSET 0 and perset 55 give a ratio of 0.5. The rows
								// then show 50.00, 3.50 and 1.50, and t is 55.
								decimal t =0;
								for (int k=0;k<this.listViewSzdz.Items.Count;k++) 
								{
									ListViewItem item = this.listViewSzdz.Items[k];
									string zsxm = hsItems[""+k] as string;
									if (zsxm == "61")
									{
										decimal cset = ZZSET - perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*ZZSET ;
										item.SubItems[6].Text = cset.ToString("###,##0.#0");
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*ZZSET ;
									}
									if (zsxm == "16")
									{	
										decimal cset = CSWHJSSET - perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*CSWHJSSET ;
										item.SubItems[6].Text = cset.ToString("###,##0.#0");;
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*CSWHJSSET ;
							
									}
									if (zsxm == "44")
									{
										decimal cset = JYFJSET - perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*JYFJSET ;
										item.SubItems[6].Text=cset.ToString("###,##0.#0");;
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*JYFJSET ;
									}
									if (zsxm == "60")
									{
										decimal cset = QYSDSET - perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*QYSDSET ;
										item.SubItems[6].Text=cset.ToString("###,##0.#0");;
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*QYSDSET ;
									}

								}
								this.editBoxDzse.Value -=  t;
							}
						}
				}
			}
		}



		//计算
		public static decimal CalculateSB101DZSE(int monthes,ArrayList dzinfos,Bravotix.Qyd.Data.NsrEnvironment nsrEnvironment)
		{
			// Computes the same kind of total as the SB001 loader for main item "01" without
			// touching any control. It reads the environment's directory and SBNY, and uses
			// monthes to pick the sales threshold. It returns zero when a required file is missing
			// or no rows qualify.
			decimal retDzse=0;
			string hdsjpath = nsrEnvironment.HedsjDirectory;
			string szdzsz = "";
			ArrayList notSumarryList = new ArrayList();
			ArrayList sumarryList = new ArrayList();
			Hashtable hsItems = new Hashtable();
				
			string[] szdzFiles=System.IO.Directory.GetFiles(hdsjpath,SzdzFilePattern); 
			string[] dzxmFiles= System.IO.Directory.GetFiles(hdsjpath,"*DM1_DJ_ZSXMDZXM*"); 
			string[] nsrxxFiles  =System.IO.Directory.GetFiles(hdsjpath,NsrxxFilePattern); 
			Bravotix.Qyd.Data.Hd.DJ_SZDZ dj_szdz;
			Bravotix.Qyd.Data.Hd.DJ_NSRXX dj_nsrxx;
			Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM dm_dzzsxmdm;
			if (szdzFiles.Length >0 && dzxmFiles.Length>0 && nsrxxFiles.Length>0 )
			{
				dj_szdz = StaticLib.DeSerialize(szdzFiles[szdzFiles.Length-1],typeof(Bravotix.Qyd.Data.Hd.DJ_SZDZ)) as Bravotix.Qyd.Data.Hd.DJ_SZDZ  ; 
				dj_nsrxx= StaticLib.DeSerialize(nsrxxFiles[nsrxxFiles.Length-1],typeof(Bravotix.Qyd.Data.Hd.DJ_NSRXX)) as Bravotix.Qyd.Data.Hd.DJ_NSRXX ; 
				szdzsz = dj_nsrxx.PMDZSZ;
				dm_dzzsxmdm =StaticLib.DeSerialize(dzxmFiles[dzxmFiles.Length-1],typeof(Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM)) as Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM ; 
				Bravotix.Qyd.Data.Hd.Hdxx hdxx = new Bravotix.Qyd.Data.Hd.Hdxx();
				// Always asks GetSzpm for item "01", whatever TaxItemCode says.
				Bravotix.Qyd.Data.Hd.DJ_SZPM dj_szpm = hdxx.GetSzpm("01", hdsjpath,nsrEnvironment.SBNY.ToString("yyyyMM"));
				if (dj_szdz!=null && dj_szdz.SZDZ!=null && dm_dzzsxmdm!=null && dm_dzzsxmdm.Row!=null)
				{
					foreach (Bravotix.Qyd.Data.Hd.TypeSzdzRow szdz in dj_szdz.SZDZ )
					{
						if (szdz.DZZSXMDM == "04")
							continue;
						// Rows with levy item "65" and product "0330" are left out here and in
						// LoadSzdzDataForSB00107.
						if (szdz.DZZSXMDM == "65" && szdz.DZZSPM=="0330")
							continue;
						// Only rows of main item "01" take part.
						if (szdz.ZSXMDM != "01") // 征收项目代码
							continue;

						CollectedTaxRecord dj_szdz_kz = new CollectedTaxRecord();
						dj_szdz_kz.Dj_Szdz_Row = szdz;
						string dzlxdm="";       //带征类型代码

						Bravotix.Qyd.Data.Hd.TypeDmZsxmdzxm dzxm = getDzxm(szdz,dm_dzzsxmdm);
						if (dzxm!=null)
							dzlxdm=dzxm.DZLXDM;
						dj_szdz_kz.CollectType = dzlxdm;
						Bravotix.Qyd.Data.Hd.TypeSzpmRow spmRow = getSzpm(szdz,dj_szpm);
						if (spmRow == null)	
							dj_szdz_kz.IsSumarry=true;
						else
							dj_szdz_kz.IsSumarry=false;

						if (dzlxdm == "0")  //计算方式（1-按照单一税种品目计算；0-按照合计计算
						{
							sumarryList.Add(dj_szdz_kz);
							if (!hsItems.ContainsKey(dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM))
								hsItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM,"");

						}
						else
							notSumarryList.Add(dj_szdz_kz);
					}
				}
			}
			// There is no PMDZSZ collapse step here; dedupe depends only on the IsSumarry flags.
			IEnumerator ie=hsItems.Keys.GetEnumerator();
			while (ie.MoveNext())
			{
				string dzzsxmdm = ie.Current.ToString() ;
				if (dzzsxmdm == "04")	//一般情况系统上忽略房产税的处理，由人工来控制。
					continue;
	
				bool _IsSumarry=true;
				for (int j=0;j<sumarryList.Count;j++)
				{
					CollectedTaxRecord dj_szdz_kz=(CollectedTaxRecord)sumarryList[j];
					if (dzzsxmdm == dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM )
						_IsSumarry = _IsSumarry && dj_szdz_kz.IsSumarry;
				}
				if (_IsSumarry)
				{
					int nflag=0;
					for (int i=sumarryList.Count-1;i>=0;i--)
					{
						CollectedTaxRecord _dj_szdz_kz = (CollectedTaxRecord)sumarryList[i];
						if (dzzsxmdm == _dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM && _dj_szdz_kz.IsSumarry)
							if (nflag==1)
							sumarryList.RemoveAt(i);
						else
							nflag=1;
					}
				}
				else
				{
					for (int i=sumarryList.Count-1;i>=0;i--)
					{
						CollectedTaxRecord _dj_szdz_kz = (CollectedTaxRecord)sumarryList[i];
						if (dzzsxmdm == _dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM && _dj_szdz_kz.IsSumarry)
							sumarryList.RemoveAt(i);
					}

				}
			}
			decimal  totsale = 0;
			decimal  tototrefund = 0;
			DZInfo[] dzinfoArray = (DZInfo[])dzinfos.ToArray(typeof(DZInfo));
			decimal  totbssale =0  ;
			foreach (DZInfo dzinfo in dzinfoArray)
			{
				if (dzinfo.TaxAmount > 0)
					totsale += dzinfo.TaxAmount;
				if (dzinfo.SalesAmount > 0 && dzinfo.LevySubItemCode.Length ==0)
					tototrefund += dzinfo.SalesAmount ;
				// Overwritten on every pass, so the threshold test uses the last entry's
				// TotalSale.
				totbssale = dzinfo.TotalSale ;

			}
			decimal YYET=0;
			decimal ZZSET=0;
			decimal CSWHJSSET=0;
			decimal JYFJSET=0;
			decimal QYSDSET=0;
			decimal YYSET=0;
			
			for (int i=0;i<notSumarryList.Count;i++)
			{
				CollectedTaxRecord dj_szdz_kz = (CollectedTaxRecord)notSumarryList[i];
				decimal decHDSL =Bravotix.Qyd.Util.StaticLib.ToDecimal( dj_szdz_kz.Dj_Szdz_Row.HDSL);
				bool isZZSYH = false;
				// A one-month period uses a threshold of 100000 and a three-month period 200000;
				// any other count leaves isZZSYH false. When it holds, non-summary rows coded "61"
				// or "68" get zero. The summary loop below does not apply this test.
				switch (monthes)
				{
					case 1:
						isZZSYH = totbssale <= 100000;
						break;
					case 3:
						isZZSYH = totbssale <= 200000;
						break;
				}
				decimal dzse = (isZZSYH && (dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM =="61" || dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM=="68" )  ) ? 0 : totsale * decHDSL;
				string sedzse = dzse.ToString("#####0.##");
				dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);

			
				YYET =YYET + dzse;

				switch (dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM)
				{
					case "61":	ZZSET = dzse ;break;
					case "16":	CSWHJSSET = dzse ;break;
					case "44":	JYFJSET = dzse ;break;
					case "60":	QYSDSET = dzse ;break;	
					case "06":	YYSET = dzse ;break;	
				}
					
			}
			for (int i=0;i<sumarryList.Count;i++)
			{
				CollectedTaxRecord dj_szdz_kz = (CollectedTaxRecord)sumarryList[i];
				//取计税金额
				string hjjsje =  "";
				string sedzse = "";
				decimal decHDSL = Bravotix.Qyd.Util.StaticLib.ToDecimal(dj_szdz_kz.Dj_Szdz_Row.HDSL); 
				decimal dzse = 0;
				if (dj_szdz_kz.IsSumarry)
				{
					hjjsje = tototrefund.ToString("###,###,##0.#0");
					dzse = tototrefund * decHDSL;
					sedzse = dzse.ToString("#####0.##");
					dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);
					sedzse = dzse.ToString("###,##0.#0");
					YYET =YYET+dzse;

				}
				else
				{
					decimal hjjsje1=0;
					for (int j=0;j<dzinfos.Count;j++)
					{
						DZInfo dzinfo = (DZInfo)dzinfos[j] ;
						if (dzinfo.LevySubItemCode.Equals(dj_szdz_kz.Dj_Szdz_Row.ZSPMDM) &&
							dzinfo.SalesAmount >0)
							hjjsje1 += dzinfo.SalesAmount ;

					}
					hjjsje =hjjsje1.ToString("###,###,##0.#0");
					dzse = hjjsje1 * decHDSL;
					sedzse = dzse.ToString("#####0.##");
					dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);
					sedzse = dzse.ToString("###,##0.#0");
					YYET =YYET + dzse;

				}

				
				switch (dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM)
				{
					case "61":	ZZSET = dzse ;break;
					case "16":	CSWHJSSET = dzse ;break;
					case "44":	JYFJSET = dzse ;break;
					case "60":	QYSDSET = dzse ;break;	
					case "06":	YYSET = dzse ;break;	
				}
			}
			// The starting figure, which the exemption steps reduce.
			retDzse = YYET;

			Bravotix.Qyd.Data.Hd.DJ_NSRBZ dj_nsrbz = LoadTaxpayerFlags(hdsjpath);
			if (dj_nsrbz != null && dj_nsrbz.NSRBZ!=null && dj_nsrbz.NSRBZ.Length >0)
			{
				for (int i=0;i<dj_nsrbz.NSRBZ.Length;i++)
				{
					// Unlike the loaders, this does not check the main item code; any entry with
					// BZLX "03" and BZDM "1002" or "2002" qualifies.
					if (dj_nsrbz.NSRBZ[i].BZLX =="03" )//减免税的备注
						if (dj_nsrbz.NSRBZ[i].BZDM =="1002" || dj_nsrbz.NSRBZ[i].BZDM =="2002")
						{
							Bravotix.Qyd.Data.Hd.SB_ZJYJE sb_zjyje = LoadExemptionRecord(hdsjpath);//减免税的具体金额
							if (sb_zjyje== null)
								continue;
							if (nsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM")!=sb_zjyje.SSQZ.Substring(0,6))
								continue;

							decimal perset = Bravotix.Qyd.Util.StaticLib.ToDecimal(sb_zjyje.JMJE);
							if (	perset > ZZSET + CSWHJSSET +JYFJSET +QYSDSET)
							{

								if (dj_nsrbz.NSRBZ[i].BZDM =="1002")
								{


									retDzse -= ZZSET + CSWHJSSET +JYFJSET +QYSDSET;
																		

								}
								if (dj_nsrbz.NSRBZ[i].BZDM =="2002")
								{


									// Walks notSumarryList and then sumarryList as one sequence.
									// Each "06" record found applies the capped excess deduction.
									for (int k=0;k<notSumarryList.Count+sumarryList.Count;k++) 
									{
										string zsxm = k>=notSumarryList.Count ? ((CollectedTaxRecord)sumarryList[k-notSumarryList.Count]).Dj_Szdz_Row.DZZSXMDM  : ((CollectedTaxRecord)notSumarryList[k]).Dj_Szdz_Row.DZZSXMDM  ;
								
										if (zsxm == "06")
										{
											if (perset - (ZZSET + CSWHJSSET +JYFJSET +QYSDSET) < YYSET)
											{	
												retDzse -= perset - (ZZSET + CSWHJSSET +JYFJSET +QYSDSET);

											}else{
												retDzse -= YYSET;

											}
										}
									}
									retDzse -= ZZSET + CSWHJSSET +JYFJSET +QYSDSET;

								}

							} 
							else
							{
								// The proportional share is added once for each record of the four
								// codes, computed from the last amount stored per code.
								decimal t =0;
								for (int k=0;k<notSumarryList.Count+sumarryList.Count;k++) 
								{
									string zsxm = k>=notSumarryList.Count ? ((CollectedTaxRecord)sumarryList[k-notSumarryList.Count]).Dj_Szdz_Row.DZZSXMDM  : ((CollectedTaxRecord)notSumarryList[k]).Dj_Szdz_Row.DZZSXMDM  ;
							
									if (zsxm == "61")
									{
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*ZZSET ;
									}
									if (zsxm == "16")
									{	
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*CSWHJSSET ;
							
									}
									if (zsxm == "44")
									{
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*JYFJSET ;
									}
									if (zsxm == "60")
									{
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*QYSDSET ;
									}
	

								}
								retDzse -=  t;
							}
						}
				}
			}
			return retDzse ;
		}

		/// <summary>
		/// Like LoadSzdzDataForSB001, but it reads the DM1 code table, skips the "65"/"0330" pair,
		/// has no PMDZSZ collapse, and applies the sales-threshold zeroing to both row groups.
		/// ReportHelper must be set, because the period length comes from it.
		/// </summary>
		public void LoadSzdzDataForSB00107(string hdsjdir,ArrayList dzinfos)
		{
			hdsjpath = hdsjdir;
			string szdzsz = "";
			ArrayList notSumarryList = new ArrayList();
			ArrayList sumarryList = new ArrayList();
			Hashtable hsItems = new Hashtable();
				
			string[] szdzFiles=System.IO.Directory.GetFiles(hdsjdir,SzdzFilePattern); 
			string[] dzxmFiles= System.IO.Directory.GetFiles(hdsjdir,"*DM1_DJ_ZSXMDZXM*"); 
			string[] nsrxxFiles  =System.IO.Directory.GetFiles(hdsjdir,NsrxxFilePattern); 
			Bravotix.Qyd.Data.Hd.DJ_SZDZ dj_szdz;
			Bravotix.Qyd.Data.Hd.DJ_NSRXX dj_nsrxx;
			Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM dm_dzzsxmdm;
			if (szdzFiles.Length >0 && dzxmFiles.Length>0 && nsrxxFiles.Length>0 )
			{
				dj_szdz = StaticLib.DeSerialize(szdzFiles[szdzFiles.Length-1],typeof(Bravotix.Qyd.Data.Hd.DJ_SZDZ)) as Bravotix.Qyd.Data.Hd.DJ_SZDZ  ; 
				dj_nsrxx= StaticLib.DeSerialize(nsrxxFiles[nsrxxFiles.Length-1],typeof(Bravotix.Qyd.Data.Hd.DJ_NSRXX)) as Bravotix.Qyd.Data.Hd.DJ_NSRXX ; 
				szdzsz = dj_nsrxx.PMDZSZ;
				dm_dzzsxmdm =StaticLib.DeSerialize(dzxmFiles[dzxmFiles.Length-1],typeof(Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM)) as Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM ; 
				Bravotix.Qyd.Data.Hd.Hdxx hdxx = new Bravotix.Qyd.Data.Hd.Hdxx();
				Bravotix.Qyd.Data.Hd.DJ_SZPM dj_szpm = hdxx.GetSzpm( this.TaxItemCode,hdsjdir,this.DeclarationPeriod.ToString("yyyyMM"));
				if (dj_szdz!=null && dj_szdz.SZDZ!=null && dm_dzzsxmdm!=null && dm_dzzsxmdm.Row!=null)
				{
					foreach (Bravotix.Qyd.Data.Hd.TypeSzdzRow szdz in dj_szdz.SZDZ )
					{
						if (szdz.DZZSXMDM == "04")
							continue;
						if (szdz.DZZSXMDM == "65" && szdz.DZZSPM=="0330")
							continue;
						if (this.TaxItemCode ==null || this.TaxItemCode.Equals(szdz.ZSXMDM))
						{

							CollectedTaxRecord dj_szdz_kz = new CollectedTaxRecord();
							dj_szdz_kz.Dj_Szdz_Row = szdz;
							string dzlxdm="";       //带征类型代码

							Bravotix.Qyd.Data.Hd.TypeDmZsxmdzxm dzxm = getDzxm(szdz,dm_dzzsxmdm);
							if (dzxm!=null)
								dzlxdm=dzxm.DZLXDM;
							dj_szdz_kz.CollectType = dzlxdm;
							Bravotix.Qyd.Data.Hd.TypeSzpmRow spmRow = getSzpm(szdz,dj_szpm);
							if (spmRow == null)	
								dj_szdz_kz.IsSumarry=true;
							else
								dj_szdz_kz.IsSumarry=false;

							if (dzlxdm == "0")  //计算方式（1-按照单一税种品目计算；0-按照合计计算
							{
								sumarryList.Add(dj_szdz_kz);
								if (!hsItems.ContainsKey(dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM))
									hsItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM,"");

							}
							else
								notSumarryList.Add(dj_szdz_kz);

						}
					}
				}
			}
			IEnumerator ie=hsItems.Keys.GetEnumerator();
			while (ie.MoveNext())
			{
				string dzzsxmdm = ie.Current.ToString() ;
				if (dzzsxmdm == "04")	//一般情况系统上忽略房产税的处理，由人工来控制。
					continue;
	
				bool _IsSumarry=true;
				for (int j=0;j<sumarryList.Count;j++)
				{
					CollectedTaxRecord dj_szdz_kz=(CollectedTaxRecord)sumarryList[j];
					if (dzzsxmdm == dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM )
						_IsSumarry = _IsSumarry && dj_szdz_kz.IsSumarry;
				}
				if (_IsSumarry)
				{
					int nflag=0;
					for (int i=sumarryList.Count-1;i>=0;i--)
					{
						CollectedTaxRecord _dj_szdz_kz = (CollectedTaxRecord)sumarryList[i];
						if (dzzsxmdm == _dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM && _dj_szdz_kz.IsSumarry)
							if (nflag==1)
							sumarryList.RemoveAt(i);
						else
							nflag=1;
					}
				}
				else
				{
					for (int i=sumarryList.Count-1;i>=0;i--)
					{
						CollectedTaxRecord _dj_szdz_kz = (CollectedTaxRecord)sumarryList[i];
						if (dzzsxmdm == _dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM && _dj_szdz_kz.IsSumarry)
							sumarryList.RemoveAt(i);
					}

				}
			}
			// There is no tototrefund here. Summary rows take their base from a matching entry
			// instead.
			decimal  totsale = 0;
			DZInfo[] dzinfoArray = (DZInfo[])dzinfos.ToArray(typeof(DZInfo));
			decimal totbssale=0;
			foreach (DZInfo dzinfo in dzinfoArray)
			{
				if (dzinfo.TaxAmount > 0)
					totsale += dzinfo.TaxAmount;
				totbssale = dzinfo.TotalSale;

			}
			decimal YYET=0;
			decimal ZZSET=0;
			decimal CSWHJSSET=0;
			decimal JYFJSET=0;
			decimal QYSDSET=0;
			decimal YYSET=0;
			for (int i=0;i<notSumarryList.Count;i++)
			{
				CollectedTaxRecord dj_szdz_kz = (CollectedTaxRecord)notSumarryList[i];


				ListViewItem item = this.listViewSzdz.Items.Add(dj_szdz_kz.Dj_Szdz_Row.ZSXMDM_MC);
				item.Tag = dj_szdz_kz.Dj_Szdz_Row.ZSPMDM;

				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.ZSPMDM_MC);
				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM_MC);
				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSPM_MC);
				decimal decHDSL =Bravotix.Qyd.Util.StaticLib.ToDecimal( dj_szdz_kz.Dj_Szdz_Row.HDSL);
				bool isZZSYH = false;
				// The period length is SSQZ.Month minus SSQS.Month plus one. Only 1 and 3 select a
				// threshold.
				switch (ReportHelper.SSQZ.Month -ReportHelper.SSQS.Month+1)
				{
					case 1:
						isZZSYH = totbssale <= 100000;
						break;
					case 3:
						isZZSYH = totbssale <= 200000;
						break;
				}
				decimal dzse = (isZZSYH && (dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM =="61" || dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM=="68" )  ) ? 0 : totsale * decHDSL;

				
				string sedzse = dzse.ToString("#####0.##");
				dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);

				item.SubItems.Add(totsale.ToString("###,###,##0.#0"));
				item.SubItems.Add(decHDSL.ToString("##0.##%"));
				item.SubItems.Add(dzse.ToString("###,##0.#0"));
				item.SubItems.Add(dj_szdz_kz.CollectType);	
				if (dj_szdz_kz.IsSumarry)	
					item.SubItems.Add("0");
				else
					item.SubItems.Add("1");
				YYET =YYET + dzse;
				hsItems[""+(this.listViewSzdz.Items.Count - 1)] = dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM;
				switch (dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM)
				{
					case "61":	ZZSET = dzse ;break;
					case "16":	CSWHJSSET = dzse ;break;
					case "44":	JYFJSET = dzse ;break;
					case "60":	QYSDSET = dzse ;break;	
					case "06":	YYSET = dzse ;break;	
				}
					
			}
			for (int i=0;i<sumarryList.Count;i++)
			{
				CollectedTaxRecord dj_szdz_kz = (CollectedTaxRecord)sumarryList[i];

				ListViewItem item = this.listViewSzdz.Items.Add(dj_szdz_kz.Dj_Szdz_Row.ZSXMDM_MC);
				item.Tag = dj_szdz_kz.Dj_Szdz_Row.ZSPMDM;
				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.ZSPMDM_MC);
				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM_MC);
				item.SubItems.Add(dj_szdz_kz.Dj_Szdz_Row.DZZSPM_MC);
				//取计税金额
				string hjjsje =  "";
				string sedzse = "";
				decimal decHDSL = Bravotix.Qyd.Util.StaticLib.ToDecimal(dj_szdz_kz.Dj_Szdz_Row.HDSL); 
				decimal hjjsje1=0;
				// Requires three fields to match. Because it assigns rather than adds, the last
				// matching entry's SalesAmount is the base, and zero when none match.
				foreach ( DZInfo dzinfo in dzinfos )
					if (dzinfo.LevySubItemCode == dj_szdz_kz.Dj_Szdz_Row.ZSPMDM && dzinfo.ElectronicLevyItemName == dj_szdz_kz.Dj_Szdz_Row.DZZSPM && dzinfo.ElectronicLevyItemCode == dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM )
						hjjsje1 = dzinfo.SalesAmount ;
				hjjsje =hjjsje1.ToString("###,###,##0.#0");
				bool isZZSYH = false;
				switch (ReportHelper.SSQZ.Month -ReportHelper.SSQS.Month+1)
				{
					case 1:
						isZZSYH = totbssale <= 100000;
						break;
					case 3:
						isZZSYH = totbssale <= 200000;
						break;
				}
				decimal dzse = (isZZSYH && (dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM =="61" || dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM=="68" )  ) ? 0 : hjjsje1 * decHDSL;
				
				sedzse = dzse.ToString("#####0.##");
				dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);
				sedzse = dzse.ToString("###,##0.#0");
				YYET =YYET + dzse;

				item.SubItems.Add(hjjsje);
				item.SubItems.Add(decHDSL.ToString("##0.##%"));
				item.SubItems.Add(sedzse);
				item.SubItems.Add(dj_szdz_kz.CollectType);
				if (dj_szdz_kz.IsSumarry)	
					item.SubItems.Add("0");
				else
					item.SubItems.Add("1");

				hsItems[""+(this.listViewSzdz.Items.Count - 1)] = dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM;
				switch (dj_szdz_kz.Dj_Szdz_Row.DZZSXMDM)
				{
					case "61":	ZZSET = dzse ;break;
					case "16":	CSWHJSSET = dzse ;break;
					case "44":	JYFJSET = dzse ;break;
					case "60":	QYSDSET = dzse ;break;	
					case "06":	YYSET = dzse ;break;	
				}
			}
			this.editBoxDzse.Value = YYET;
			Bravotix.Qyd.Data.Hd.DJ_NSRBZ dj_nsrbz = LoadTaxpayerFlags(hdsjpath);
			if (dj_nsrbz != null && dj_nsrbz.NSRBZ!=null && dj_nsrbz.NSRBZ.Length >0)
			{
				for (int i=0;i<dj_nsrbz.NSRBZ.Length;i++)
				{

					// This exemption pass works the same way as in LoadSzdzDataForSB001: it
					// applies to main item "01" only, and rows are found through the index keys in
					// hsItems.
					if (zsxmdm=="01" && dj_nsrbz.NSRBZ[i].BZLX =="03" )//减免税的备注
						if (dj_nsrbz.NSRBZ[i].BZDM =="1002" || dj_nsrbz.NSRBZ[i].BZDM =="2002")
						{
							Bravotix.Qyd.Data.Hd.SB_ZJYJE sb_zjyje = LoadExemptionRecord(hdsjpath);//减免税的具体金额
							if (sb_zjyje== null)
								continue;
							if (this.sbny.AddMonths(-1).ToString("yyyyMM")!=sb_zjyje.SSQZ.Substring(0,6))
								continue;
							decimal perset = Bravotix.Qyd.Util.StaticLib.ToDecimal(sb_zjyje.JMJE);
							if (	perset > ZZSET + CSWHJSSET +JYFJSET +QYSDSET)
							{
								if (dj_nsrbz.NSRBZ[i].BZDM =="1002")
								{
									for (int k=0;k<this.listViewSzdz.Items.Count;k++) 
									{
										ListViewItem item = this.listViewSzdz.Items[k];
										string zsxm = hsItems[""+k] as string;
										if (zsxm == "61" || zsxm == "16" || zsxm == "44"|| zsxm =="60")
											item.SubItems[6].Text="0.00";
									}
									this.editBoxDzse.Value -= ZZSET + CSWHJSSET +JYFJSET +QYSDSET;
								}
								if (dj_nsrbz.NSRBZ[i].BZDM =="2002")
								{
									for (int k=0;k<this.listViewSzdz.Items.Count;k++) 
									{
										ListViewItem item = this.listViewSzdz.Items[k];
										string zsxm = hsItems[""+k] as string;
										if (zsxm == "61" || zsxm == "16" || zsxm == "44"|| zsxm =="60")
											item.SubItems[6].Text="0.00";

										if (zsxm =="06")
										{
											if ((perset - (ZZSET + CSWHJSSET +JYFJSET +QYSDSET)) < YYSET)
											{	
												decimal curset = YYSET - (perset - (ZZSET + CSWHJSSET +JYFJSET +QYSDSET));
												item.SubItems[6].Text = curset.ToString("###,##0.#0");
												this.editBoxDzse.Value -= perset - (ZZSET + CSWHJSSET +JYFJSET +QYSDSET);

											}else{
												item.SubItems[6].Text="0.00";
												this.editBoxDzse.Value -= YYSET;
											}
										}
									}
									this.editBoxDzse.Value -= ZZSET + CSWHJSSET +JYFJSET +QYSDSET;
								}

							} 
							else
							{
								decimal t =0;
								for (int k=0;k<this.listViewSzdz.Items.Count;k++) 
								{
									ListViewItem item = this.listViewSzdz.Items[k];
									string zsxm = hsItems[""+k] as string;
									if (zsxm == "61")
									{
										decimal cset = ZZSET - perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*ZZSET ;
										item.SubItems[6].Text = cset.ToString("###,##0.#0");
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*ZZSET ;
									}
									if (zsxm == "16")
									{	
										decimal cset = CSWHJSSET - perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*CSWHJSSET ;
										item.SubItems[6].Text = cset.ToString("###,##0.#0");;
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*CSWHJSSET ;
							
									}
									if (zsxm == "44")
									{
										decimal cset = JYFJSET - perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*JYFJSET ;
										item.SubItems[6].Text=cset.ToString("###,##0.#0");;
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*JYFJSET ;
									}
									if (zsxm == "60")
									{
										decimal cset = QYSDSET - perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*QYSDSET ;
										item.SubItems[6].Text=cset.ToString("###,##0.#0");;
										t +=  perset/(ZZSET + CSWHJSSET +JYFJSET +QYSDSET)*QYSDSET ;
									}

								}
								this.editBoxDzse.Value -=  t;
							}
						}
				}
			}
		}
		
		/// <summary>
		/// Returns the first code-table row whose ZSXMDM and DZZSXMDM both equal the mapping row's.
		/// It returns null when the table or its rows are null or nothing matches. Its DZLXDM
		/// becomes the row's type code, and "0" puts the row in the summary group.
		/// </summary>
		private static Bravotix.Qyd.Data.Hd.TypeDmZsxmdzxm getDzxm(Bravotix.Qyd.Data.Hd.TypeSzdzRow szdz,Bravotix.Qyd.Data.Hd.DM_DJ_ZSXMDZXM dm_dzxm)
		{
			if (dm_dzxm == null ||dm_dzxm.Row==null)
				return null;
			for (int i=0;i< dm_dzxm.Row.Length;i++)
			{
				if (dm_dzxm.Row[i].ZSXMDM.Equals(szdz.ZSXMDM) && 
					dm_dzxm.Row[i].DZZSXMDM.Equals(szdz.DZZSXMDM))
					return dm_dzxm.Row[i];
			}
			return null;

		}
		/// <summary>
		/// Returns the first product-list row with the same ZSPMDM. It returns null when the list
		/// is absent or has no match, and null is what marks a record as summary.
		/// </summary>
		private static Bravotix.Qyd.Data.Hd.TypeSzpmRow getSzpm(Bravotix.Qyd.Data.Hd.TypeSzdzRow szdz,Bravotix.Qyd.Data.Hd.DJ_SZPM dj_szpm)
		{
			if (dj_szpm==null || dj_szpm.SZPM == null)
				return null;
			for (int i=0;i< dj_szpm.SZPM.Length;i++)
			{
				if (dj_szpm.SZPM[i].ZSPMDM.Equals(szdz.ZSPMDM) )
					return dj_szpm.SZPM[i];
			}
			return null;
		}
		/// <summary>
		/// Wraps one mapping row with its type code and summary flag. The dedupe passes change
		/// IsSumarry and set the held row's ZSPMDM_MC in place.
		/// </summary>
		private class CollectedTaxRecord : IComparable
		{
			private Bravotix.Qyd.Data.Hd.TypeSzdzRow dj_Szdz_Row;
			public bool IsSumarry;
			private string dzlxdm;

			public Bravotix.Qyd.Data.Hd.TypeSzdzRow Dj_Szdz_Row
			{
				get{ return dj_Szdz_Row;}
				set{ dj_Szdz_Row = value;}
			}
			public string CollectType
			{
				get{ return dzlxdm;}
				set{ dzlxdm = value;}
			}
			
			/// <summary>
			/// Returns 0 for any argument. Nothing in this form sorts these records.
			/// </summary>
			public int CompareTo(object obj)
			{
				int nRes = 0;
				return nRes; 
			}
		}





		
		/// <summary>
		/// Recomputes every row from DZInfos using the columns the record loaders wrote, then
		/// applies the exemption and writes the total. Rates are read as percents and divided by
		/// 100, unlike the SB001 loaders, which use HDSL as a fraction.
		/// </summary>
		private void DZChanged()
		{
			decimal YYET=0;
			decimal ZZSET=0;
			decimal CSWHJSSET=0;
			decimal JYFJSET=0;
			decimal QYSDSET=0;
			decimal YYSET=0;
			if (this.DZInfos == null)
				return;
			DZInfo[] dzinfoArray = (DZInfo[])this.DZInfos.ToArray(typeof(DZInfo));
			decimal  totsale = 0;
			decimal  tototrefund = 0;
			foreach (DZInfo dzinfo in dzinfoArray)
			{
				if (dzinfo.TaxAmount > 0)
					totsale += dzinfo.TaxAmount;
				if (dzinfo.SalesAmount > 0)
					tototrefund += dzinfo.SalesAmount ;

			}
			// When both sums are zero or negative it returns early, leaving the previous column
			// values and total in place.
			if (totsale <= 0 && tototrefund <=0 )
				return;

			for (int i=0;i<this.listViewSzdz.Items.Count;i++)
			{
				ListViewItem item = this.listViewSzdz.Items[i];
				string zspm_dm = item.Tag.ToString();
				string dzsl = item.SubItems[5].Text.Trim(); //带征税率
				// Drops the trailing percent sign before parsing, so "7%" becomes 7.
				decimal dzsv = Bravotix.Qyd.Util.StaticLib.ToDecimal( dzsl.Substring(0,dzsl.Length-1) );
				// Column 7 holds the type code and column 8 the flag that is "1" when the product
				// is in the product list.
				string hassale = item.SubItems[7].Text;
				string noRefund = item.SubItems[8].Text;
				decimal dzse = 0 ;
				int monthes = (ReportHelper ==null)?1: ReportHelper.SSQZ.Month -ReportHelper.SSQS.Month+1  ;

				// Only the first entry's TotalSale and LevyItemCode matter. The sales threshold
				// applies only when that code is "02".
				decimal zzsxezsy = dzinfoArray[0].TotalSale  ;
				bool isZZSYH = false;
				if (dzinfoArray[0].LevyItemCode == "02")
				{
					switch (monthes)
					{
						case 1:
							isZZSYH = zzsxezsy <= 100000;
							break;
						case 3:
							isZZSYH = zzsxezsy <= 200000;
							break;
					}
				}
			
				string dzzsxmdm = dzzsxmdmList[i].ToString();
				// Three ways to get the base: a type not "0" uses totsale; type "0" with flag "0"
				// uses tototrefund; otherwise it adds the SalesAmount of entries matching the Tag.
				// Example: totsale 10000 with "7%" gives 700.00.
				if (!hassale.Equals("0"))
				{
					item.SubItems[4].Text = totsale.ToString("###,###,##0.#0");
					dzse =( isZZSYH && (dzzsxmdm =="61" || dzzsxmdm=="68" )  )? 0 :  (totsale * dzsv) / 100 ;
					string sedzse = dzse.ToString("#####0.##");
					dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);
					item.SubItems[6].Text = dzse.ToString("###,##0.#0");
					YYET =YYET + dzse;
				}
				else if (noRefund.Equals("0"))
				{
					item.SubItems[4].Text = tototrefund.ToString("###,###,##0.#0");
					dzse =( isZZSYH && (dzzsxmdm =="61" || dzzsxmdm=="68" )  )? 0 :  (tototrefund * dzsv) / 100 ;
					string sedzse = dzse.ToString("#####0.##");
					dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);
					item.SubItems[6].Text = dzse.ToString("###,##0.#0");
					YYET =YYET + dzse;
				}
				else
				{
					decimal hjjsje =0;
					foreach (DZInfo dzinfo in dzinfoArray)
					{
						if (dzinfo.LevySubItemCode.Equals(zspm_dm) &&
							dzinfo.SalesAmount >0)
							hjjsje += dzinfo.SalesAmount ;

					}
					item.SubItems[4].Text = hjjsje.ToString("###,###,##0.#0");
					dzse =( isZZSYH && (dzzsxmdm =="61" || dzzsxmdm=="68" )  )? 0 :  (hjjsje * dzsv) / 100 ;
					
					string sedzse = dzse.ToString("#####0.##");
					dzse = Bravotix.Qyd.Util.StaticLib.ToDecimal(sedzse);
					item.SubItems[6].Text = dzse.ToString("###,##0.#0");
					YYET =YYET + dzse;
				}					
				
				// Each assignment keeps the last row's amount per code for the exemption sums.
				if (dzzsxmdm == "61")
					ZZSET = dzse ;
				if (dzzsxmdm == "16")
					CSWHJSSET = dzse ;
				if (dzzsxmdm == "44")
					JYFJSET = dzse ;
				if (dzzsxmdm == "60")
					QYSDSET = dzse ;
				if (dzzsxmdm == "06")
					YYSET = dzse ;


			}
			Bravotix.Qyd.Data.Hd.DJ_NSRBZ dj_nsrbz =null ;
			// Flags are loaded only for main items "01" and "02"; for any other item no exemption
			// is applied.
			if (zsxmdm=="01"   || zsxmdm=="02")
				dj_nsrbz = LoadTaxpayerFlags(hdsjpath);
			if (dj_nsrbz != null && dj_nsrbz.NSRBZ!=null && dj_nsrbz.NSRBZ.Length >0)
			{
				for (int i=0;i<dj_nsrbz.NSRBZ.Length;i++)
				{
					decimal perset = 0;
					// && binds tighter than ||. Item "01" accepts BZDM 1002 or 2002, item "02"
					// accepts 1001 or 2001, and both need BZLX "03".
					if (zsxmdm=="01" && dj_nsrbz.NSRBZ[i].BZLX =="03" && 
						(dj_nsrbz.NSRBZ[i].BZDM =="1002" || dj_nsrbz.NSRBZ[i].BZDM =="2002") ||
						zsxmdm=="02" && dj_nsrbz.NSRBZ[i].BZLX =="03" && 
						(dj_nsrbz.NSRBZ[i].BZDM =="1001" || dj_nsrbz.NSRBZ[i].BZDM =="2001") 
						)
					{
						Bravotix.Qyd.Data.Hd.SB_ZJYJE sb_zjyje = LoadExemptionRecord(hdsjpath);//减免税的具体金额
						if (sb_zjyje== null)
							continue;
						if (this.sbny.AddMonths(-1).ToString("yyyyMM")!=sb_zjyje.SSQZ.Substring(0,6))
							continue;
						perset = Bravotix.Qyd.Util.StaticLib.ToDecimal(sb_zjyje.JMJE);
						decimal total =  ZZSET + CSWHJSSET +JYFJSET +QYSDSET;
						if (perset > total) 
						{
							// For 2002 and 2001 the excess also reduces the "06" row, capped at
							// YYSET. For 1002 and 1001 only the four rows are zeroed. In both
							// cases ReducibleTaxAmount is reset to zero.
							if (dj_nsrbz.NSRBZ[i].BZDM =="2002" || dj_nsrbz.NSRBZ[i].BZDM =="2001" )
							{
								decimal rest = perset - total;
								for (int k=0;k<this.listViewSzdz.Items.Count;k++) 
								{
									ListViewItem item = this.listViewSzdz.Items[k];
									string zsxm = dzzsxmdmList[k].ToString();
									if (zsxm == "61" || zsxm == "16" || zsxm == "44"|| zsxm =="60")
										item.SubItems[6].Text="0.00";
									if (zsxm == "06")
									{
										if (rest < YYSET)
										{
											decimal curset = YYSET - rest;
											item.SubItems[6].Text = curset.ToString("###,##0.#0");
											YYET -= rest;
										}
										else
										{
											item.SubItems[6].Text="0.00";
											YYET -= YYSET;
										}
									}
								}
								YYET -= ZZSET + CSWHJSSET +JYFJSET +QYSDSET;
								this.yyssejm = 0;
							}
							else
							{
								for (int k=0;k<this.listViewSzdz.Items.Count;k++) 
								{
									ListViewItem item = this.listViewSzdz.Items[k];
									string zsxm = dzzsxmdmList[k].ToString();
									if (zsxm == "61" || zsxm == "16" || zsxm == "44"|| zsxm =="60")
										item.SubItems[6].Text="0.00";
								}
								YYET -= ZZSET + CSWHJSSET +JYFJSET +QYSDSET;
								this.yyssejm = 0;
							}
						} 
						else
						{
							// Same proportional spread as the loaders. Example: a total of 110 and
							// perset 55 halve each of the four rows and take 55 off the total.
							decimal t =0;
							for (int k=0;k<this.listViewSzdz.Items.Count;k++) 
							{
								ListViewItem item = this.listViewSzdz.Items[k];
								string zsxm = dzzsxmdmList[k].ToString();
								if (zsxm == "61")
								{
									decimal cset = ZZSET - perset/total*ZZSET ;
									item.SubItems[6].Text = cset.ToString("###,##0.#0");
									t +=  perset/total*ZZSET ;
								}
								if (zsxm == "16")
								{	
									decimal cset = CSWHJSSET - perset/total*CSWHJSSET ;
									item.SubItems[6].Text = cset.ToString("###,##0.#0");;
									t +=  perset/total*CSWHJSSET ;
							
								}
								if (zsxm == "44")
								{
									decimal cset = JYFJSET - perset/total*JYFJSET ;
									item.SubItems[6].Text=cset.ToString("###,##0.#0");;
									t +=  perset/total*JYFJSET ;
								}
								if (zsxm == "60")
								{
									decimal cset = QYSDSET - perset/total*QYSDSET ;
									item.SubItems[6].Text=cset.ToString("###,##0.#0");;
									t +=  perset/total*QYSDSET ;
								}
							}
							YYET -=  t;
						}
					}
				}
			}
			// Written only here, so the box shows the total after all matching deductions.
			this.editBoxDzse.Value = YYET;

		}

		/// <summary>
		/// F12 closes the window. The key still goes on to base processing, and that result is
		/// returned.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData.Equals(Keys.F12))
				this.Close();
			return base.ProcessCmdKey (ref msg, keyData);
		}

		private void FormSzdz_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
