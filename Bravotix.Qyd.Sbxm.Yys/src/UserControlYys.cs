/*
 * A Windows Forms control holds a business-tax return laid out as six rows of cells in columns A
 * to M, plus total cells, and also prints the form, moves focus between cells by keyboard and
 * builds summary data for filing. InitializeComponentComplete finds the named cell controls in
 * panel1, stores them in per-column arrays and wires their events. initData then fills the
 * taxpayer fields, works out the tax period through SetSsq, binds the tax-item dropdown and zeroes
 * every cell. SbxmAbstract and DZInfos read the cells back, and the tax figure depends on
 * isZjyJianMian and initSzdz, which read assessment XML files from curEnv.HedsjDirectory. Print
 * and PrintPreview hide groupBoxAttach while rendering and show it again afterwards.
 */
#region using...
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.AppForms;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using Bravotix.Qyd.Print;
#endregion

namespace Bravotix.Qyd.Sbxm.Yys
{
    /// <summary>
    /// 营业税(交通运输业)申报表控件
    /// </summary>   
	public partial class UserControlYys : System.Windows.Forms.UserControl
	{		
        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            // Records whether groupBoxAttach was visible, so it is hidden only for the printout
            // and shown again only if it was visible before.
            bool hideAttach = false;
            hideAttach = this.groupBoxAttach.Visible;
            if (hideAttach)
                this.groupBoxAttach.Hide();
            string accountDir = this.curEnv.AccountDirectory;
            FormZenmetorPageSetup dialog = new FormZenmetorPageSetup(BDDM, accountDir);
            // printingSystem is passed by ref, so the page-setup form can change or replace it
            // before the print link is built on it.
            dialog.ZenmetorPageSetup(ref printingSystem);
            ContainerPrintLink link = new ContainerPrintLink(printingSystem);
            // The draw area is the control's size plus a 10-pixel margin in each direction, so a
            // 900x600 control renders into 910x610.
            link.DrawAreaSize = new Size(this.Size.Width + 10, this.Size.Height + 10);
            link.Container = this;
            link.ContainerTopLeft = new Point(0, 0);
            link.Print();
            if (hideAttach)
                this.groupBoxAttach.Show();
        }

        /// <summary>
        /// 打印设置
        /// </summary>
        public void PrintSetup()
        {
            // This only shows the dialog and leaves printingSystem alone; Print and PrintPreview
            // apply page setup through ZenmetorPageSetup when they run.
            string accountDir = this.curEnv.AccountDirectory;
            FormZenmetorPageSetup dialog = new FormZenmetorPageSetup(BDDM, accountDir);
            dialog.ShowDialog();
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public void PrintPreview()
        {
            bool hideAttach = false;
            hideAttach = this.groupBoxAttach.Visible;
            if (hideAttach)
                this.groupBoxAttach.Hide();
            string accountDir = this.curEnv.AccountDirectory;
            FormZenmetorPageSetup dialog = new FormZenmetorPageSetup(BDDM, accountDir);
            dialog.ZenmetorPageSetup(ref printingSystem);
            try
            {
                ContainerPrintLink link = new ContainerPrintLink(printingSystem);
                link.DrawAreaSize = new Size(this.Size.Width + 10, this.Size.Height + 10);
                link.Container = this;
                link.ContainerTopLeft = new Point(0, 0);
                link.PrintPreview(this);
            }
            catch (Exception ex)
            {
                // Preview errors are logged and shown, and then execution continues, so the
                // attachment box below is still restored.
                Bravotix.Qyd.Util.StaticLib.WrtieErrorLog(ex.ToString());
                Bravotix.Qyd.Util.StaticLib.ErrMsg(ex.ToString());
            }
            if (hideAttach)
                this.groupBoxAttach.Show();
        }		
		
		/// <summary>
		/// 取单元格控件
		/// </summary>
		/// <param name="controlname"></param>
		/// <returns>控件</returns>
		private Control getControl(string controlname)
		{
			// Searches only the direct children of panel1 by exact name and returns null when none
			// matches, so callers must check the result.
			foreach(Control c in this.panel1.Controls)
				if (c.Name.Equals(controlname))
					return c;
			return null;
		}

		/// <summary>
		/// 处理Enter键和方向键
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		private void dealKeys(Message msg,Keys keyData)
		{
			// Enter is turned into a queued Tab keystroke, so focus moves to the next control in
			// tab order.
			if(keyData.Equals(Keys.Enter))
				SendKeys.Send("{TAB}");
			else
			{
				// If the focused control has an empty name, its parent is used instead, so the
				// lookup can still reach a named cell.
				Control c = this.ActiveControl;
				if(c.Name.Equals(""))
					c = c.Parent;
				if(c==null)
					return;
				string s =c.Name;
				// Cell names are a five-character column prefix plus a row number: "cellC3" with
				// Down becomes "cellC4". If no control has the new name, such as above the first
				// row or below the last, focus stays where it is.
				if(s.IndexOf("cell")>=0)
				{
					int line = int.Parse(s.Substring(5));
					if(keyData.Equals(Keys.Up))
						line--;
					else if(keyData.Equals(Keys.Down))
						line++;
					string controlname = s.Substring(0,5)+line.ToString();
					Control cs =this.getControl(controlname);
					if(cs!=null)
						 cs.Focus();
				}
			}
		}

		/// <summary>
		/// 重载基类键盘消息处理方法
		/// </summary>
		/// <param name="msg">消息</param>
		/// <param name="keyData">键值</param>
		/// <returns>是否处理此消息</returns>
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
		{
			// Arrow and Enter handling runs first, and the base result is returned unchanged, so
			// this override never marks a key as handled by itself.
			if(keyData.Equals(Keys.Down)||keyData.Equals(Keys.Up)||keyData.Equals(Keys.Enter))
				dealKeys(msg,keyData);
			return base.ProcessCmdKey (ref msg,keyData);
		}
		
		/// <summary>
		/// 环境参数
		/// </summary>
		[DescriptionAttribute("环境参数")]
		public NsrEnvironment Environment
		{
			get { return curEnv; }
			set { curEnv = value; }
		}

		/// <summary>
		/// 营业额
		/// </summary>
		public decimal Yye
		{
            // Adds column C for rows 0 to 5, using the individual cellC0 to cellC5 fields rather
            // than the cellC array.
            get { return cellC0.Value + cellC1.Value + cellC2.Value + cellC3.Value + cellC4.Value + cellC5.Value; }
		}
        /// <summary>
        /// 该控件背景图
        /// </summary>
        public System.Drawing.Image imgGroundColor
        {
          set { this.imgGround = value; }
          get { return this.imgGround; }
        }

        /// <summary>
        /// 该控件背景颜色
        /// </summary>
        public System.Drawing.Color colorGround
        {
            set { this.colGround = value; }
            get { return this.colGround; }
        }

		/// <summary>
		/// 申报项目摘要信息
		/// </summary>
		[DescriptionAttribute("申报项目摘要信息")]
		public SbxmAbstract SbxmAbstract
		{
			get{
				// A new summary object is built on every read, so each read reflects the current
				// cells and re-reads the assessment files.
				SbxmAbstract sa = new SbxmAbstract();
                sa.Nsrmc = this.NsrBasicInfo.Nsrmc;
                sa.Nsrsbh = this.NsrBasicInfo.Nsrsbh;

                // Each attachment adds a comma and its code or name. With both attachments
                // present, Sbbdm becomes BDDM + "," + FJBDDM + ",PB011".
                string subDMs = "";
                string subMCs = "";
                if (ExistsAttachment)
                {
                    subDMs = subDMs + "," + FJBDDM;
                    subMCs = subMCs + "," + FJBDMC;
                }
                if (ExistsAttachment2)
                {
                    subDMs += ",PB011";
                    subMCs += ",货物运输业营业额扣除发票清单";
                }
                sa.Sbbdm = BDDM + subDMs;
                sa.Sbbmc = BDDM_MC + subMCs;
                sa.Sbblx = SBBLX;
                sa.SBNY = Environment.SBNY.ToString("yyyyMM");
                sa.SBRQ = Environment.CurDate.ToString("yyyyMMdd");
                // During the relief period, the relief amount from initSzdz is subtracted from the
                // tax after relief. Passing null makes initSzdz create its own FormSzdz.
                if (isZjyJianMian())
                    sa.SE = (getSeAfterJM() - initSzdz(null)).ToString();
                else
                    sa.SE = getSeAfterJM().ToString();
                // ssqs and ssqz are set by SetSsq, which initData calls, so initData must run
                // before this summary carries a real period.
                sa.SSQS = ssqs.ToString("yyyyMMdd");
                sa.SSQZ = ssqz.ToString("yyyyMMdd");
                sa.ZSXMDM = ZSXMDM;
                sa.ZSXMMC = ZSXMDM_MC;
                return sa;
			}
		}

		/// <summary>
		/// 修改标志
		/// </summary>
		[DescriptionAttribute("修改标志")]
		public bool Modified
		{//考虑编辑框
			get
			{
				// Returns true as soon as any direct child of panel1 that is a TextBoxBase or an
				// EditBox reports a change. Controls nested deeper are not checked.
				foreach(Control c in this.panel1.Controls)
				{
					TextBoxBase tb = c as TextBoxBase;
					if(tb!=null && tb.Modified)
						return true;
					EditBox eb = c as EditBox;
					if(eb!=null && eb.IsModified)
						return true;
				}
				return false;
			}
			set
			{
				// Setting true flags only the first row's cellA, which is enough because the
				// getter returns true if any single cell is modified. Setting false clears the
				// flag on every direct child.
				if(value)
					cellA[0].Modified = true;
				else
				{
					foreach(Control c in this.panel1.Controls)
					{
						TextBoxBase tb = c as TextBoxBase;
						if(tb!=null && tb.Modified)
							tb.Modified = false;
						EditBox eb = c as EditBox;
						if(eb!=null && eb.IsModified)
							eb.IsModified = false;
					}
				}
			}
		}

        /// <summary>
        /// 基本信息
        /// </summary>
        public Bravotix.Qyd.Data.NsrBasicInfor NsrBasicInfor
        {
            get { return NsrBasicInfo; }
            set { NsrBasicInfo = value; }
        }

        /// <summary>
        /// 是否存在附表1
        /// </summary>
        public bool ExistsAttachment
        {
            get { return existsAttachment; }
            set { existsAttachment = value; }
        }

        public bool ExistsAttachment2
        {
            get { return existsAttachment2; }
            set { existsAttachment2 = value; }
        }

        [DescriptionAttribute("需要计算带征的信息")]
        public ArrayList DZInfos
        {
            get
            {
                // Rows where cellA or cellB is empty are skipped. Each kept row pairs ZSXMDM, the
                // cellA text, the column F value and that row's tax after relief.
                ArrayList al = new ArrayList(cellA.Length);
                for (int i = 0; i < cellA.Length; i++)
                {
                    if (cellA[i].Text.Equals("") || cellB[i].Text.Equals(""))
                    {
                        continue;
                    }
                    DZInfo dzInfo = new DZInfo(ZSXMDM, cellA[i].Text, this.cellF[i].Value, getOneRowSeAfterJM(i));
                    al.Add(dzInfo);
                }
                return al;
            }
        }

		private void InitializeComponentComplete()
		{
			// Rows 0 to 5 are wired here, so each name from cellA0 to cellM5 must exist directly
			// in panel1. A missing name yields null, and the dereferences below would then throw.
			for(int i=0; i<6; i++)
			{
				cellA[i]	= (TextBox)getControl("cellA"+i.ToString());
				cellB[i]	= (TextBox)getControl("cellB"+i.ToString());				
                cellC[i] = (EditBox)getControl("cellC" + i.ToString());
                cellD[i] = (EditBox)getControl("cellD" + i.ToString());
                cellE[i] = (EditBox)getControl("cellE" + i.ToString());
                cellF[i] = (EditBox)getControl("cellF" + i.ToString());
                cellG[i] = (EditBox)getControl("cellG" + i.ToString());
                cellH[i] = (EditBox)getControl("cellH" + i.ToString());
                cellI[i] = (EditBox)getControl("cellI" + i.ToString());
                cellJ[i] = (EditBox)getControl("cellJ" + i.ToString());
                cellK[i] = (EditBox)getControl("cellK" + i.ToString());
                cellL[i] = (EditBox)getControl("cellL" + i.ToString());
                cellM[i] = (EditBox)getControl("cellM" + i.ToString());

                // Column G shows up to two decimal places and at least one integer digit.
                this.cellG[i].DecimalFormat = "##0.##";
                this.cellB[i].GotFocus += new EventHandler(this.cellB_GotFocus);


                cellC[i].ToolTip = "请先选择“征税项目”，再填写“营业额”";
                cellJ[i].ToolTip = "“已交当月数”是指属于本所属时间的已交税款，“未交当月数” 是本月实际需缴纳的税款。";

				// Leave and Enter handlers are attached only to columns C, D, E and J.
				cellC[i].Leave 		+= new EventHandler(cell_Leave);
				cellD[i].Leave 		+= new EventHandler(cell_Leave);
                cellE[i].Leave 		+= new EventHandler(cell_Leave);
                cellJ[i].Leave		+= new EventHandler(cell_Leave);
				
				cellC[i].Enter 		+= new EventHandler(cell_Enter);				
				cellD[i].Enter 		+= new EventHandler(cell_Enter);
				cellE[i].Enter 		+= new EventHandler(cell_Enter);
                cellJ[i].Enter += new EventHandler(cell_Enter);
				
                cellA[i].TextAlign = HorizontalAlignment.Left;
                cellB[i].TextAlign = HorizontalAlignment.Left;
			}

            // This sets the default page to A4 landscape before any page-setup form is applied at
            // print time.
            this.printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printingSystem.PageSettings.Landscape = true;
        }

		/// <summary>
		/// 读核定信息xml
		/// </summary>
		/// <returns>营业税的纳税期限代码</returns>
		private string ReadHdXml()
		{
            string[]        sArr    = null;
            // "00" is returned when there is no file, no data or no item with code "02", and
            // SetSsq treats it as monthly filing.
            string          sRes    = "00";

            // 纳税期限
			sArr								= Directory.GetFiles(curEnv.HedsjDirectory,"*DJ_SZXM*.xml");
            DJ_SZXM dj_szxm = null;
            if (sArr.Length == 0)
            {
                StaticLib.WarningMsg("系统找不到税种项目核定信息文件！");
                return sRes;
            }
            // DeSerial fills dj_szxm through ref. A null result or a missing SZXM array falls back
            // to "00".
            DJ_SZXM.DeSerial(sArr[0], ref dj_szxm);
            if (dj_szxm == null || dj_szxm.SZXM == null)
                return sRes;
            for (int i = 0; i < dj_szxm.SZXM.Length; i++)
            {
                // The first entry with code "02" supplies the filing-period code, and any later
                // entries are ignored.
                if (dj_szxm.SZXM[i].ZSXMDM == "02")       // 营业税
                {
                    sRes = dj_szxm.SZXM[i].NSQXDM;
                    break;
                }
            }

            return sRes;
		}

		/// <summary>
		/// 设置所属起止日期
		/// </summary>
		public void SetSsq()
		{
			// Each array lists the filing months that fall in one quarter. The period chosen is
			// the quarter before the one containing the filing month.
			string[] q1={"1","2","3"},q2={"4","5","6"},q3={"7","8","9"},q4={"10","11","12"};
			string s =ReadHdXml();

            // 默认税款所属期为上月第一日至上月最后一天
            DateTime nowDa = curEnv.SBNY;

            // Both ends start from the filing month, and the switch below moves them to the
            // period's start and end.
            ssqs = curEnv.SBNY;
            ssqz = curEnv.SBNY;
			switch(s)
			{
				// Quarterly filing enables the control only in months 1, 4, 7 and 10. The period
				// is still computed in other months: May gives 1 Jan to 31 Mar of the same year,
				// and February gives 1 Oct to 31 Dec of the previous year.
				case "30":  //季度申报
                    if (nowDa.Month != 1 && nowDa.Month != 4
                        && nowDa.Month != 7 && nowDa.Month != 10)
                    {
                        StaticLib.WarningMsg("该申报表的核定是季度申报，本月不在申报期！");
                        this.Enabled = false;
                    }
                    else
                        this.Enabled = true;
                    foreach (string x in q1)
                        if (x.Equals(nowDa.Month.ToString()))
                        {
                            string year = nowDa.AddYears(-1).Year.ToString();
                            ssqs = DateTime.ParseExact(year + "1001", "yyyyMMdd", null);
                            ssqz = DateTime.ParseExact(year + "1231", "yyyyMMdd", null);
                            break;
                        }
                    foreach (string x in q2)
                    {
                        string year = nowDa.Year.ToString();
                        if (x.Equals(nowDa.Month.ToString()))
                        {
                            ssqs = DateTime.ParseExact(year + "0101", "yyyyMMdd", null);
                            ssqz = DateTime.ParseExact(year + "0331", "yyyyMMdd", null);
                            break;
                        }
                    }
                    foreach (string x in q3)
                    {
                        string year = nowDa.Year.ToString();
                        if (x.Equals(nowDa.Month.ToString()))
                        {
                            ssqs = DateTime.ParseExact(year + "0401", "yyyyMMdd", null);
                            ssqz = DateTime.ParseExact(year + "0630", "yyyyMMdd", null);
                            break;
                        }
                    }
                    foreach (string x in q4)
                    {
                        string year = nowDa.Year.ToString();
                        if (x.Equals(nowDa.Month.ToString()))
                        {
                            ssqs = DateTime.ParseExact(year + "0701", "yyyyMMdd", null);
                            ssqz = DateTime.ParseExact(year + "0930", "yyyyMMdd", null);
                            break;
                        }
                    }
					break;
				case "40"://年度申报
                    // Yearly filing covers the whole previous calendar year, whatever the filing
                    // month.
                    ssqs = DateTime.ParseExact(ssqs.AddYears(-1).ToString("yyyy") + "0101", "yyyyMMdd", null);
                    ssqz = DateTime.ParseExact(ssqz.AddYears(-1).ToString("yyyy") + "1231", "yyyyMMdd", null);
					break;
				case "41"://半年度
					// For half-year filing, a filing month after June gives 1 Jan to 30 Jun of the
					// same year. A month from January to June gives 1 Jul to 31 Dec of the
					// previous year.
					if(ssqs.Month>6)
					{                        
                        ssqs = DateTime.ParseExact(ssqs.ToString("yyyy") + "0101", "yyyyMMdd", null);
                        ssqz = DateTime.ParseExact(ssqz.ToString("yyyy") + "0630", "yyyyMMdd", null);
					}
					else
					{
                        ssqs = DateTime.ParseExact(ssqs.AddYears(-1).ToString("yyyy") + "0701", "yyyyMMdd", null);
                        ssqz = DateTime.ParseExact(ssqz.AddYears(-1).ToString("yyyy") + "1231", "yyyyMMdd", null);
					}
					break;	
				default://月申报
                    // ssqs moves back one month and then to day 1. ssqz moves back by its own day
                    // number, which lands on the last day of the previous month. For a filing date
                    // of 15 March, ssqs goes to 15 Feb and then 1 Feb, and ssqz goes to the last
                    // day of February.
                    ssqs = ssqs.AddMonths(-1);
                    ssqs = ssqs.AddDays(-ssqs.Day + 1);
                    ssqz = ssqz.AddDays(-ssqz.Day);
					break;
			}
            // The pickers are set through Text in the same year-month-day format used for the
            // filing date.
            dateTimePickerSssj1.Text = ssqs.ToString("yyyy年MM月dd日");
            dateTimePickerSssj2.Text = ssqz.ToString("yyyy年MM月dd日");
		}

        /// <summary>
        /// 取营业税减免税额
        /// </summary>
        public decimal initSzdz(FormSzdz frmSzdz)
        {
            // SbxmAbstract passes null here, so a fresh form is created. A caller can pass an
            // existing form to reuse it.
            if (frmSzdz == null)
                frmSzdz = new FormSzdz();
            frmSzdz.Zsxmdm = ZSXMDM;
            frmSzdz.SBNY = Environment.SBNY;
            // The relief data is loaded before DZInfos is assigned. DZInfos is rebuilt from the
            // current cells on this read, so the relief amount reflects the rows as they are now.
            frmSzdz.LoadSzdzData(Environment.HedsjDirectory);
            frmSzdz.DZInfos = this.DZInfos;
            return frmSzdz.YysSeJm;
        }

        /// <summary>
        /// 获取DJ_NSRBZ节点数据
        /// </summary>
        public DJ_NSRBZ getDJ_NSRBZ(string hdsjdir)
        {
            DJ_NSRBZ nsrbz = null;
            // An empty string comes back when no file matches, and the check covers both null and
            // empty, returning a null result.
            string djnsrbz = GetHedsjFileName(hdsjdir, "DJ_NSRBZ");
            if (djnsrbz == null || djnsrbz.Length == 0)
                return nsrbz;
            // The first file matching the pattern is deserialized into DJ_NSRBZ.
            nsrbz = (Bravotix.Qyd.Data.Hd.DJ_NSRBZ)StaticLib.DeSerialize(djnsrbz, typeof(Bravotix.Qyd.Data.Hd.DJ_NSRBZ));
            return nsrbz;
        }

        /// <summary>
        /// 获取核定数据文件的文件名
        /// </summary>
        private string GetHedsjFileName(string hdsjdir, string hedsjType)
        {
            string searchName = "*" + hedsjType + "*.xml";
            string[] sArr = Directory.GetFiles(hdsjdir, searchName);
            if (sArr == null || sArr.Length == 0)
                return string.Empty;
            return sArr[0];
        }

        /// <summary>
        /// 是否在建免期间
        /// </summary>
        private bool isZjyJianMian()
        {
            // The marker file is read again on every call, including each read of SbxmAbstract.
            DJ_NSRBZ nsrBz = this.getDJ_NSRBZ(this.curEnv.HedsjDirectory);
            if (nsrBz != null && nsrBz.NSRBZ != null && nsrBz.NSRBZ.Length > 0)
            {
                for (int i = 0; i < nsrBz.NSRBZ.Length; i++)
                {
                    // The result is true at the first marker entry of type "03" whose code is
                    // "1001" or "2001", and false otherwise, including when no file exists.
                    if (nsrBz.NSRBZ[i].BZLX == "03")//城建
                    {
                        if (nsrBz.NSRBZ[i].BZDM == "1001" || nsrBz.NSRBZ[i].BZDM == "2001")
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 初始化申报表数据
        /// </summary>
		public void initData()
		{
			// NsrBasicInfo and the NsrBasicInfor property refer to the same object. Nsrnm fills
			// both textBoxDnbm and textboxSwglm.
			this.textBoxSwdjh.Text	= NsrBasicInfo.Nsrsbh;
			this.textBoxDnbm.Text	= NsrBasicInfo.Nsrnm;
			this.textBoxSbdw.Text	= NsrBasicInfo.Nsrmc;
			this.textBoxDz.Text		= NsrBasicInfor.Jydz;
			this.textBoxKhyh.Text	= NsrBasicInfor.Khyhmc;
			this.textBoxKhyhzh.Text	= NsrBasicInfor.Khzh;
			this.textBoxZclx.Text	= NsrBasicInfor.Djlxmc;
			this.textboxSwglm.Text	= NsrBasicInfor.Nsrnm;
		
			// The period must be set here before any summary is built. SetSsq can also disable the
			// whole control outside a quarterly filing month.
			SetSsq();	
			this.dateTimePickerSbrq.Text = Environment.CurDate.ToString("yyyy年MM月dd日");

			Hdxx hdxx = new Hdxx();
			// The item list is looked up by ZSXMDM, the assessment directory and the filing month
			// in yyyyMM form.
			DJ_SZPM djSzpm = hdxx.GetSzpm(ZSXMDM,Environment.HedsjDirectory,this.Environment.SBNY.ToString("yyyyMM"));
			if(djSzpm != null)
			{
				DataTable szpmTable = new DataTable("SZPM");
				szpmTable.Columns.Add("ZSPMDM");
				szpmTable.Columns.Add("ZSPMMC");
				szpmTable.Columns.Add("SL");
				// The first dropdown row has an empty code and rate and shows "（删除）".
				szpmTable.Rows.Add(new object[]{"","（删除）",""});			
				if(djSzpm.SZPM != null && djSzpm.SZPM.Length > 0)
				{
					foreach(TypeSzpmRow row in djSzpm.SZPM)
					{
						szpmTable.Rows.Add(new object[]{row.ZSPMDM,row.ZSPMDM_MC,row.SL});
					}
					// existsHDInfo is true only when at least one real item row exists. The
					// dropdown is bound even when it holds only the placeholder row.
					this.existsHDInfo = true;
				}
				else
					this.existsHDInfo = false;
				this.comboBoxSjsr.DataSource = szpmTable;
				this.comboBoxSjsr.ValueMember = "ZSPMDM";
				this.comboBoxSjsr.DisplayMember = "ZSPMMC";
			}
			else
				this.existsHDInfo = false;
			// nsrxx and alPrompts are recreated on each call, so calling initData again discards
			// their earlier contents.
			nsrxx = new Nsrxx(Environment.HedsjDirectory);
			alPrompts = new ArrayList();
			// Every row's item text and numeric cells are reset to zero across the length of the
			// cellA array.
			for (int i=0; i<this.cellA.Length; i++)
			{
				this.cellA[i].Text = "";
                this.cellB[i].Text = "";
                cellC[i].Value = new decimal(0.00);
                cellD[i].Value = new decimal(0.00);
                cellE[i].Value = new decimal(0.00);
                cellF[i].Value = new decimal(0.00);
                cellG[i].Value = new decimal(0.00);
                cellH[i].Value = new decimal(0.00);
                cellI[i].Value = new decimal(0.00);
                cellJ[i].Value = new decimal(0.00);
                cellK[i].Value = new decimal(0.00);
                cellL[i].Value = new decimal(0.00);
                cellM[i].Value = new decimal(0.00);
            }
			// The total cells in rows 10 and 14 are reset separately, because they are not part of
			// the per-row arrays.
			cellC10.Value = new decimal(0.00);
            cellD10.Value = new decimal(0.00);
            cellE10.Value = new decimal(0.00);
            cellF10.Value = new decimal(0.00);
            cellH10.Value = new decimal(0.00);
            cellI10.Value = new decimal(0.00);
            cellJ10.Value = new decimal(0.00);
            cellK10.Value = new decimal(0.00);
            cellL10.Value = new decimal(0.00);
            cellM10.Value = new decimal(0.00);

            cellH14.Value = new decimal(0.00);
            cellI14.Value = new decimal(0.00);
            cellJ14.Value = new decimal(0.00);
            cellK14.Value = new decimal(0.00);
            cellL14.Value = new decimal(0.00);
            cellM14.Value = new decimal(0.00);

            // The attachment area starts hidden whenever the form is initialised.
            this.groupBoxAttach.Visible = false;
		}
	}

}
