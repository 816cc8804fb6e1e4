/*
 * A partial user control that shows and edits a grid of tax figures: nine item rows of cells A to
 * K on panelContent, plus a totals row 9 for columns E to K. InitializeComponentComplete collects
 * the cells by name and wires their events. InitData fills the header labels, the period and the
 * item combo, then zeroes the grid, and SetSsq can recompute the period from the filing-term code
 * that ReadHdXml returns. LoadZenmetorData sets ZenmetorControlLoaded to false and then restores a
 * saved file or calls LoadSzpm; LoadZenmetorControl applies colours, clears the modified flags and
 * sets ZenmetorControlLoaded back to true. The period labels keep their dates in Tag as yyyyMMdd,
 * which SbxmAbstract reads back.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data ;
using Bravotix.Qyd.Data.Zenmetor.Xfs;

namespace Bravotix.Qyd.Sbxm07.Xfs 	
{
	public partial class UserControlXfs : Bravotix.Qyd.Data.UserControlSBXMBase
	{
        public void Print()
        {
            // Loads the saved page setup from the account directory into printingSystem before
            // printing, so the output follows whatever PrintSetup last stored.
            string zenmetorPageSetupPath = NsrEnvironment.AccountDirectory;
            Bravotix.Qyd.AppForms.FormZenmetorPageSetup CtlFormZenmetorPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(BDDM, zenmetorPageSetupPath);
            CtlFormZenmetorPageSetup.ZenmetorPageSetup(ref printingSystem);

            Bravotix.Qyd.Print.ContainerPrintLink printLink = new Bravotix.Qyd.Print.ContainerPrintLink(printingSystem);
            // The draw area is 10 pixels larger than the control in each direction, so content
            // drawn at the right and bottom edges is not cut off.
            printLink.DrawAreaSize = new Size(this.Size.Width + 10, this.Size.Height + 10);
            printLink.Container = this;
            printLink.ContainerTopLeft = new Point(0, 0);
            printLink.Print();
        }

        public void PrintSetup()
        {
            // Only shows the setup dialog. Print and PrintPreview pick up the settings later
            // through their own ZenmetorPageSetup call.
            string zenmetorPageSetupPath = NsrEnvironment.AccountDirectory;
            Bravotix.Qyd.AppForms.FormZenmetorPageSetup CtlFormZenmetorPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(BDDM, zenmetorPageSetupPath);
            CtlFormZenmetorPageSetup.ShowDialog();
        }

        public void PrintPreview()
        {
            string zenmetorPageSetupPath = NsrEnvironment.AccountDirectory;
            Bravotix.Qyd.AppForms.FormZenmetorPageSetup CtlFormZenmetorPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(BDDM, zenmetorPageSetupPath);
            CtlFormZenmetorPageSetup.ZenmetorPageSetup(ref printingSystem);
            Bravotix.Qyd.Print.ContainerPrintLink printLink = new Bravotix.Qyd.Print.ContainerPrintLink(printingSystem);
            printLink.DrawAreaSize = new Size(this.Size.Width + 10, this.Size.Height + 10);
            printLink.Container = this;
            printLink.ContainerTopLeft = new Point(0, 0);
            // Same preparation as Print, but opens a preview owned by this control instead of
            // sending the page to the printer.
            printLink.PrintPreview(this);
        }

		/// <summary>
		/// Searches only the direct children of panelContent by exact, case-sensitive name. It
		/// returns null when nothing matches, and the caller decides what to do about it.
		/// </summary>
		private Control getControl(string controlname)
		{
			foreach(Control ctl in this.panelContent.Controls)
			{
				if(ctl.Name.Equals(controlname))
					return ctl;
			}
			return null;
		}


		/// <summary>
		/// Handles the three keys that ProcessCmdKey forwards. Enter becomes Tab; Up and Down move
		/// focus to the cell one row away in the same column.
		/// </summary>
		private void dealKeys(Message msg,Keys keyData)
		{
			//按 回车，输入焦点跳到下一个能输入数据的格子
			if(keyData.Equals(Keys.Return))
				SendKeys.Send("{TAB}");
			else
			{
				// A control with an empty name is replaced by its parent, so a named composite
				// cell is used when focus sits in one of its unnamed inner controls.
				Control ctl = this.ActiveControl;
				if(ctl.Name.Equals(""))
					ctl=ctl.Parent;
				if(ctl==null)return;
				string name=ctl.Name;
				//按上下键，输入焦点跳到相邻的格子
				if(name.IndexOf("cell")>=0)
				{
					// The name is taken as a five-character column prefix followed by the row
					// number. For example, cellC3 gives row 3; Up builds cellC2 and Down builds
					// cellC4.
					int row = int.Parse(name.Substring(5));
					if(keyData.Equals(Keys.Up))
						row--;
					else if(keyData.Equals(Keys.Down))
						row++;
					// A row outside the grid, such as -1, produces a name getControl cannot find,
					// so focus stays where it is.
					string nextcellname=name.Substring(0,5) + row.ToString();
					Control nextctl = this.getControl(nextcellname);
					if(nextctl!=null) nextctl.Focus();
				}
			}
		}

		protected override bool ProcessCmdKey(ref  Message msg,Keys keyData)
		{
			// The key is still passed on to base processing after dealKeys runs, so this only adds
			// behaviour and consumes nothing.
			if(keyData.Equals(Keys.Down) || keyData.Equals(Keys.Up) || keyData.Equals(Keys.Return))
				this.dealKeys(msg,keyData);
			return base.ProcessCmdKey (ref msg,keyData);
		}

		/// <summary>
		/// 背景图片
		/// </summary>
		public Image imgGroundColor
		{
			// Backing field read by LoadZenmetorControl; when it is null, BackgroundImage is left
			// unchanged.
			get{return imgGround;}
			set{imgGround = value;}
		}
		
		/// <summary>
		/// 背景颜色
		/// </summary>
		public Color colorGround
		{
			// This colour is applied to panelContent and to every child whose name starts with
			// label in LoadZenmetorControl.
			get{return colGround;}
			set{colGround = value;}
		}


		[Description("申报项目摘要信息")]
		public Bravotix.Qyd.Data.SbxmAbstract SbxmAbstract
		{
			get
			{
				// A new abstract is built on every read, so changes to it are not reflected back
				// in the control.
				Bravotix.Qyd.Data.SbxmAbstract absSbxm  = new Bravotix.Qyd.Data.SbxmAbstract();
				absSbxm.Nsrmc = NsrBasicInfor.Nsrmc;
				absSbxm.Nsrsbh = NsrBasicInfor.Nsrsbh;
				absSbxm.Sbbdm = BDDM;
				absSbxm.Sbblx = SBBLX;

				absSbxm.Sbbmc = BDDM_MC;
				// With CA signing turned on, a marker is appended to both the form code and the
				// form name.
				if(NsrEnvironment.SaveCASign)
				{
					absSbxm.Sbbdm += ",CASign";
					absSbxm.Sbbmc += ",CA签名";
				}

				absSbxm.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
				absSbxm.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
				// The tax amount comes from getSeAfterJM. The dates come from NsrEnvironment, with
				// the filing month as yyyyMM and the current date as yyyyMMdd.
				absSbxm.SE = getSeAfterJM().ToString();
				// The period start and end come from the label Tags, so SetSsq, InitData or
				// LoadZenmetorFile must have run first.
				absSbxm.SSQS =labelSssj1.Tag.ToString();
				absSbxm.SSQZ =labelSssj2.Tag.ToString();
				absSbxm.ZSXMDM = ZSXMDM;
				absSbxm.ZSXMMC = ZSXMDM_MC;
				return absSbxm;
			}
		}

		
		/// <summary>
		/// 是否修改
		/// </summary>
		[Description("修改标志")] 
		public bool Modified
		{
			// Reports true as soon as any direct child of panelContent, either a TextBoxBase or an
			// EditBox, carries a modified flag.
			get
			{
				foreach(Control ctl in this.panelContent.Controls)
				{
					TextBoxBase txt = ctl as TextBoxBase;
					if(txt!=null && txt.Modified)
						return true;
					Forms.EditBox edt = ctl as Forms.EditBox;
					if(edt !=null && edt.IsModified)
						return true;				
				}
				return false;

			}
			set
			{
				// Setting true only marks cellA[0], which is enough for the getter to return true.
				// Setting false clears the flags on every child.
				if(value)
					cellA[0].Modified = true;
				else
				{
					foreach(Control ctl in this.panelContent.Controls)
					{
						TextBoxBase txt = ctl as TextBoxBase;
						if(txt!=null && txt.Modified)
							txt.Modified = false;
						Forms.EditBox edt = ctl as Forms.EditBox;
						if(edt !=null && edt.IsModified)
							edt.IsModified = false;				
					}
				}

			}
		}

		
		
		[Description("需要计算带征的信息")] 
		public ArrayList DZInfos
		{
			get
			{
				// Only rows whose code cell A and name cell B are both filled are included, so an
				// empty grid yields an empty list.
				ArrayList infos = new ArrayList();
				for(int i=0;i<cellA.Length;i++)
				{
					if(cellA[i].Text.Equals("") || cellB[i].Text.Equals(""))
					{
						continue;
					}
					// Each entry pairs the row's item code and column C amount with the row tax
					// that getOneRowSeAfterJM computes for index i.
					infos.Add(new Bravotix.Qyd.AppForms.DZInfo(ZSXMDM,cellA[i].Text,cellC[i].Value,getOneRowSeAfterJM(i)));
				}
				return infos;
			}
		}

		/// <summary>
		/// Every control from cellA0 through cellK8 must be a direct child of panelContent with the
		/// matching type. The casts and event hookups below rely on it, and the cell arrays need at
		/// least nine slots.
		/// </summary>
		private void InitializeComponentComplete()
		{
			//取出单元格，并加上事件。
			for(int i=0;i<9;i++)
			{
				cellA[i] = (TextBox)this.getControl("cellA"+i.ToString());
				cellB[i] = (TextBox)this.getControl("cellB"+i.ToString());
				cellC[i] = (Bravotix.Qyd.Forms.EditBox)this.getControl("cellC" + i.ToString());
				cellD[i] = (Bravotix.Qyd.Forms.EditBox)this.getControl("cellD" + i.ToString());
				cellE[i] = (Bravotix.Qyd.Forms.EditBox)this.getControl("cellE" + i.ToString());
				cellF[i] = (Bravotix.Qyd.Forms.EditBox)this.getControl("cellF" + i.ToString());
				cellG[i] = (Bravotix.Qyd.Forms.EditBox)this.getControl("cellG" + i.ToString());
				cellH[i] = (Bravotix.Qyd.Forms.EditBox)this.getControl("cellH" + i.ToString());
				cellI[i] = (Bravotix.Qyd.Forms.EditBox)this.getControl("cellI" + i.ToString());
				cellJ[i] = (Bravotix.Qyd.Forms.EditBox)this.getControl("cellJ" + i.ToString());
				cellK[i] = (Bravotix.Qyd.Forms.EditBox)this.getControl("cellK" + i.ToString());

				cellB[i].GotFocus += new EventHandler(cellB_GotFocus);
				// Columns C, E and H get tooltips and shared Enter/Leave handlers; column B gets a
				// GotFocus handler.
				cellC[i].ToolTip = "请先选择“征税项目”，再填写“应税消费品的销售额或应税消费品的数量”"; 
				cellC[i].Enter += new EventHandler(cell_Enter);
				cellC[i].Leave += new EventHandler(cell_Leave);

				cellE[i].ToolTip = "请先选择“征税项目”，再填写“8种外购或委托加工应税消费品的已纳税款”"; 
				cellE[i].Enter += new EventHandler(cell_Enter);
				cellE[i].Leave += new EventHandler(cell_Leave);

				cellH[i].ToolTip = "“已交当月数”是指属于本所属时间的已交税款，“未交当月数” 是本月实际需缴纳的税款。"; 
				cellH[i].Enter += new EventHandler(cell_Enter);
				cellH[i].Leave += new EventHandler(cell_Leave);
			}
            // The page defaults to A4 landscape. Print and PrintPreview can still override this
            // with the saved page setup.
            this.printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printingSystem.PageSettings.Landscape = true;
		}

		public void InitData()
		{
			//初始化页面上变量值
			labelSwdjh.Text = NsrBasicInfor.Nsrsbh;
			this.labelDnbm.Text = NsrBasicInfor.Nsrnm;
			this.labelSbdw.Text = NsrBasicInfor.Nsrmc;
			this.labelDz.Text = NsrBasicInfor.Jydz;

			this.labelKhyh.Text = NsrBasicInfor.Khyhmc;
			this.labelKhyhzh.Text = NsrBasicInfor.Khzh;
			this.labelZclx.Text = NsrBasicInfor.Djlxmc;
			
			this.labelKhyh.Text = NsrBasicInfor.Khyhmc;
			this.labelKhyhzh.Text = NsrBasicInfor.Khzh;

			DateTime now = NsrEnvironment.SBNY;
			// This yields the previous calendar month. If SBNY falls on day 15, AddDays(-14)
			// reaches day 1 and AddMonths(-1) the first of the month before; AddDays(-15) on the
			// original value reaches that month's last day.
			DateTime firstDay =now.AddDays(1-now.Day).AddMonths(-1);
			DateTime lastDay = now.AddDays(-1*now.Day);

            this.ssqs = firstDay;
            this.ssqz = lastDay;
			this.labelSssj1.Text = firstDay.ToString("yyyy年MM月dd日");
			// Tag keeps the yyyyMMdd form that SbxmAbstract reads, while Text shows the localized
			// form.
			this.labelSssj1.Tag =  firstDay.ToString("yyyyMMdd");
			this.labelSssj2.Text = lastDay.ToString("yyyy年MM月dd日");
			this.labelSssj2.Tag = lastDay.ToString("yyyyMMdd");
			this.labelSbrq.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
			this.labelSbrq.Tag = NsrEnvironment.CurDate.ToString("yyyyMMdd");

			Bravotix.Qyd.Data.Hd.Hdxx hdxx = new Bravotix.Qyd.Data.Hd.Hdxx();
			// Item data is looked up by ZSXMDM and the filing month in the core-data directory.
			Bravotix.Qyd.Data.Hd07.DJ_SZPM szpm = hdxx.GetSzpm07(ZSXMDM,NsrEnvironment.HedsjDirectory,NsrEnvironment.SBNY.ToString("yyyyMM"));
			if(szpm != null)
			{
				DataTable dt = new DataTable("SZPM");
				dt.Columns.Add("ZSPMDM");
				dt.Columns.Add("ZSPMMC");
				dt.Columns.Add("SL");
				// The first combo row has an empty code and rate, placed ahead of the items.
				dt.Rows.Add(new Object[]{"","（删除）",""});
				if(szpm.SZPM != null && szpm.SZPM.Length > 0)
				{
					foreach(Bravotix.Qyd.Data.Hd07.DJ_SZPMRow row in szpm.SZPM)
					{
						dt.Rows.Add(new object[]{row.ZSPMDM,row.ZSPMDM_MC,row.SL});
					}
				}
                else
                {
                    // When no item rows exist, a is called with this and null if it is set. The
                    // combo is still bound to the table, which then holds only the first row.
                    if (a != null)
                        a(this, null);
                }
				// LoadZenmetorFile later matches items against DisplayMember with FindStringExact
				// and reads the SL column from the bound DataRowView.
				this.comboBoxSjsr.DataSource = dt;
				this.comboBoxSjsr.ValueMember = "ZSPMDM";
				this.comboBoxSjsr.DisplayMember = "ZSPMMC";
				
						
			}
            else
            {
                // When no item data is found at all, a is called in the same way, and the combo
                // keeps whatever source it had before.
                if (a != null)
                    a(this, null);
            }

			for(int i=0;i<cellA.Length;i++)
			{
				this.cellA[i].Text="";
				this.cellB[i].Text="";
				this.cellC[i].Value=0;
				this.cellD[i].Value=0;
				this.cellE[i].Value=0;
				this.cellF[i].Value=0;
				this.cellG[i].Value=0;
				this.cellH[i].Value=0;
				this.cellI[i].Value=0;
				this.cellJ[i].Value=0;
				this.cellK[i].Value=0;
                
			}
            // The totals row exists only for columns E to K, so there is no cellC9 or cellD9 to
            // reset.
            this.cellE9.Value = 0;
            this.cellF9.Value = 0;
            this.cellG9.Value = 0;
            this.cellH9.Value = 0;
            this.cellI9.Value = 0;
            this.cellJ9.Value = 0;
            this.cellK9.Value = 0;             
			this.alPrompts = new ArrayList();
		}

		/// <summary>
		/// 设置所属时间
		/// </summary>
		public void SetSsq()
		{
			string[] array07 = {"1","2","3"};
			string[] array08 = {"4","5","6"};
			string[] array09 = {"7","8","9"};
			string[] array10 = {"10","11","12"};
			// The filing-term code comes from the first core-data row whose ZSXMDM is 03. When no
			// file or row is found, it is 00 and the default case applies.
			string sNsqxz = this.ReadHdXml();
			DateTime nsqq = NsrEnvironment.SBNY;
            ssqs = NsrEnvironment.SBNY;
			ssqz = NsrEnvironment.SBNY;
			switch(sNsqxz)
			{
				case "30":
                        // Only quarterly filing disables the control outside its filing months.
                        // The period below is computed even when the control is disabled.
                        if (((nsqq.Month != 1 && nsqq.Month != 4 && nsqq.Month != 7 && nsqq.Month != 10)))
                        {
                            Bravotix.Qyd.Util.StaticLib.WarningMsg("该申报表的核定是季度申报，本月不在申报期！");
                            this.Enabled = false;
                        }
                        else
                            this.Enabled = true;

                        // Months are compared as unpadded strings, matching Month.ToString(). A
                        // month of 1 to 3 selects the fourth quarter of the previous year; each
                        // later group selects the quarter before it in the same year.
                        foreach (string total in array07)
                        {
                            if (total.Equals(nsqq.Month.ToString()))
                            {
                                string year = nsqq.AddYears(-1).Year.ToString();
                                ssqs = DateTime.ParseExact(year + "1001", "yyyyMMdd", null);
                                ssqz = DateTime.ParseExact(year + "1231", "yyyyMMdd", null);
                                break;
                            }
                        }
                        foreach (string total in array08)
                        {
                            string year = nsqq.Year.ToString();
                            if (total.Equals(nsqq.Month.ToString()))
                            {
                                ssqs = DateTime.ParseExact(year + "0101", "yyyyMMdd", null);
                                ssqz = DateTime.ParseExact(year + "0331", "yyyyMMdd", null);
                                break;
                            }
                        }
                        foreach (string total in array09)
                        {
                            string year = nsqq.Year.ToString();
                            if (total.Equals(nsqq.Month.ToString()))
                            {
                                ssqs = DateTime.ParseExact(year + "0401", "yyyyMMdd", null);
                                ssqz = DateTime.ParseExact(year + "0630", "yyyyMMdd", null);
                                break;
                            }
                        }
                        foreach (string total in array10)
                        {
                            string year = nsqq.Year.ToString();
                            if (total.Equals(nsqq.Month.ToString()))
                            {
                                ssqs = DateTime.ParseExact(year + "0701", "yyyyMMdd", null);
                                ssqz = DateTime.ParseExact(year + "0930", "yyyyMMdd", null);
                                break;
                            }
                        }
					break;
				case "40":
					// Annual filing covers the whole previous year.
					ssqs = DateTime.ParseExact(ssqs.AddYears(-1).ToString("yyyy") +  "0101", "yyyyMMdd",null);

					ssqz = DateTime.ParseExact(ssqz.AddYears(-1).ToString("yyyy") + "1231", "yyyyMMdd",null);

					break;
				case "41":
					// Half-year filing: after June it covers January to June of the same year,
					// otherwise July to December of the previous year.
					if (ssqs.Month > 6)
					{
						ssqs =  DateTime.ParseExact(ssqs.ToString("yyyy") +  "0101", "yyyyMMdd",null);

						ssqz= DateTime.ParseExact(ssqz.ToString("yyyy") + "0630", "yyyyMMdd",null);
					}
					else
					{
						ssqs =  DateTime.ParseExact(ssqs.AddYears(-1).ToString("yyyy") +  "0701", "yyyyMMdd",null);

						ssqz = DateTime.ParseExact(ssqz.AddYears(-1).ToString("yyyy") + "1231", "yyyyMMdd",null);
						
					}					
					break;
				default:
					// The default covers the previous calendar month. AddDays(-ssqs.Day + 1) moves
					// the start to day 1, and subtracting ssqz.Day moves the end to the last day
					// of the month before SBNY.
					ssqs = ssqs.AddMonths(-1);
					ssqs= ssqs.AddDays(-ssqs.Day +1);
					ssqz =ssqz.AddDays(-ssqz.Day);
					break;
			}
			this.labelSssj1.Text = ssqs.ToString("yyyy年MM月dd日");
			this.labelSssj1.Tag =  ssqs.ToString("yyyyMMdd");
			this.labelSssj2.Text = ssqz.ToString("yyyy年MM月dd日");
			this.labelSssj2.Tag = ssqz.ToString("yyyyMMdd"); 
          
		}

		private string ReadHdXml()
		{
			string[] aFileList;
			string hdqxdm = "00";
			// Only the first matching file that GetFiles returns is read.
			aFileList = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory,"*DJ_SZPM*.xml");
			Bravotix.Qyd.Data.Hd07.DJ_SZPM hdszpm;
			if (aFileList.Length == 0)
			{
				// The warning is shown and 00 is returned, so SetSsq falls through to the monthly
				// default.
				Bravotix.Qyd.Util.StaticLib.WarningMsg("系统找不到税种项目核定信息文件！");
				return hdqxdm;
			}
			Bravotix.Qyd.Data.Hd07.DJ_SZPM.DeSerial(aFileList[0],out hdszpm);
			if (hdszpm == null || hdszpm.SZPM == null)
				return hdqxdm;
			for(int i=0;i<hdszpm.SZPM.Length;i++)
			{
				if(hdszpm.SZPM[i].ZSXMDM == "03")
				{
					hdqxdm = hdszpm.SZPM[i].NSQXDM;
					break;
				}
			}
			return hdqxdm;
		}
		
		public override void LoadZenmetorControl()
		{
			// The base load runs first; the colour and focus changes below are applied on top of
			// it.
			base.LoadZenmetorControl ();
			ws_yhjhpj = null;
            //背景图颜色
            if (imgGround != null)
                this.BackgroundImage = this.imgGround;
            this.panelContent.BackColor = this.colorGround;

            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                if (this.panelContent.Controls[i].Name.ToString().StartsWith("label"))
                    this.panelContent.Controls[i].BackColor = this.colorGround;
            }

			// The GotFocus handler is called directly on cellB0 because setting ActiveControl may
			// not raise GotFocus while the control is loading.
			this.cellB_GotFocus(this.cellB0,null);
			this.ActiveControl = cellB0;
			// Modified flags are cleared only after loading, so values filled in programmatically
			// do not count as user edits.
			this.Modified= false;
			foreach(Control ctl in this.panelContent.Controls)
				if(ctl is TextBox) ((ctl as TextBox) as TextBoxBase).Modified = false;															
			this.ZenmetorControlLoaded = true;
		}

		protected override Bravotix.Qyd.Data.CASignItem ZenmetorCASignItem
		{
			get
			{
                // This returns a signature item only when ZenmetorData is an Xfs whose CASign has
                // a non-empty BDList. Its first entry is used; any other state gives null.
                if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs).CASign != null && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs).CASign.BDList != null && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs).CASign.BDList.Length > 0)
                    return (ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs).CASign.BDList[0];
				else
					return null;
			}
		}

		protected override Label caLabel
		{
			get
			{
				return this.labelCASignContent;
			}
		}

		public override Point CALocation
		{
            // The CA signature position is fixed in control coordinates and does not follow the
            // control's size.
            get { return new Point(80, 370); }
		}

        private string sbFileName
        {
            get
            {
                // SBXMDM appears twice. For version V, taxpayer id N, code C and filing month M,
                // the name is SBV_N_C_C_M.xml.
                return "SB" +
                    this.ParentSbxmBase.Version + "_" +
                    NsrBasicInfor.Nsrsbh + "_" +
                    NsrEnvironment.SBXMDM + "_" +
                    NsrEnvironment.SBXMDM + "_" +
                    NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";

            }
        }

		//加载数据
		public override void LoadZenmetorData()
		{
			this.ZenmetorControlLoaded = false;
			// The file is looked for in the to-send directory when that folder is current, and in
			// the sent directory otherwise.
			string path = NsrEnvironment.CurFolder==Data.FolderType.ToSend?NsrEnvironment.ToSendDirectory:NsrEnvironment.SentDirectory;
			// With no saved file for this month, LoadSzpm runs instead and ZenmetorData is not
			// replaced here.
			if(!System.IO.File.Exists(System.IO.Path.Combine(path,sbFileName)))
			{
				this.LoadSzpm();
				return;
			}
			this.LoadZenmetorFile(System.IO.Path.Combine(path,sbFileName));


		}

		//加载申报表
		public void LoadZenmetorFile(string zenmetorFileName)
		{
			// A file that does not deserialize as Xfs gives null through the as cast. The null is
			// still stored on this control and on the parent before returning.
			Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs xfs = Bravotix.Qyd.Util.StaticLib.DeSerialize(zenmetorFileName,typeof(Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs)) as Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs;
			this.ZenmetorData = xfs;
			this.ParentSbxmBase.ZenmetorData = xfs;
			if(xfs == null) return;
			// A file saved for another taxpayer only raises a warning. It is still assigned as
			// ZenmetorData above, but none of its data is shown.
			if(xfs.Head.NSRSBH !=  NsrBasicInfor.Nsrsbh)
				MessageBox.Show(this,"纳税人识别号不匹配！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
			
			else
			{
				// ParseExact throws if any head date is not in yyyyMMdd form.
				DateTime sbrq = DateTime.ParseExact(xfs.Head.SBRQ,"yyyyMMdd",null);
				DateTime ssqs = DateTime.ParseExact(xfs.Head.SSQS,"yyyyMMdd",null);
				DateTime ssqz = DateTime.ParseExact(xfs.Head.SSQZ,"yyyyMMdd",null);

				this.labelSbrq.Text = sbrq.ToString("yyyy年MM月dd日");
				this.labelSbrq.Tag =  sbrq.ToString("yyyyMMdd");
				this.labelSssj1.Text = ssqs.ToString("yyyy年MM月dd日");
				this.labelSssj1.Tag =  ssqs.ToString("yyyyMMdd");
				this.labelSssj2.Text = ssqz.ToString("yyyy年MM月dd日");
				this.labelSssj2.Tag = ssqz.ToString("yyyyMMdd"); 

				if(xfs.Body != null)
				{
						if(xfs.Body.DataRows != null)
						{
							int i=0;
							// The grid is not cleared here, so rows after the last loaded one keep
							// their previous values.
							foreach(TypeXfsZspm row in xfs.Body.DataRows)
							{
								// Rows whose item name is not in the combo are skipped. Because i
								// counts only accepted rows, matched items fill the grid from row
								// 0 with no gaps.
								int index = this.comboBoxSjsr.FindStringExact(row.ZSPMMC);
								if(index<0)
								{
									continue;
								}
								this.cellA[i].Text = row.ZSPMDM;
								this.cellB[i].Text = row.ZSPMMC;
								// Every numeric field goes through decimal.Parse with the current
								// culture, so an empty or non-numeric value throws.
								this.cellC[i].Value = decimal.Parse(row.XSE);

								string sl = ((this.comboBoxSjsr.Items[index] as System.Data.DataRowView).Row["SL"] as string);
								decimal dSl = decimal.Parse(sl);
								this.cellD[i].Tag = dSl.ToString();//此处注意，是为了键盘快捷键Tag已经保存为百分比的值
								if(dSl > 1)//由于HD文件中小数存成了百分比，此处进行了特殊处理
									this.cellD[i].Value = dSl;
								else
									this.cellD[i].Value = dSl * 100;
								this.cellE[i].Value = decimal.Parse(row.WGJGYNSE);
								this.cellF[i].Value = decimal.Parse(row.YJDYS);
								this.cellG[i].Value = decimal.Parse(row.YJLJS);
								this.cellH[i].Value = decimal.Parse(row.YIJDYS);
								this.cellI[i].Value = decimal.Parse(row.YIJLJS);
								this.cellJ[i].Value = decimal.Parse(row.WJDYS);
								this.cellK[i].Value = decimal.Parse(row.WJLJS);
								i++;
							}
						}
						TypeDataXj xj = xfs.Body.DataXj;

						if(xj != null)
						{
							// Stored totals are loaded into row 9 as they are, not recomputed from
							// the item rows.
							this.cellE9.Value = decimal.Parse(xj.WGJGYNSE);
							this.cellF9.Value = decimal.Parse(xj.YJDYS);
							this.cellG9.Value = decimal.Parse(xj.YJLJS);
							this.cellH9.Value = decimal.Parse(xj.YIJDYS);
							this.cellI9.Value = decimal.Parse(xj.YIJLJS);
							this.cellJ9.Value = decimal.Parse(xj.WJDYS);
							this.cellK9.Value = decimal.Parse(xj.WJLJS);
						}

				}
			}
		}
	}





}
