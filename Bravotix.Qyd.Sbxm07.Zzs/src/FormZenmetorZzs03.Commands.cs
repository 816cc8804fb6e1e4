/*
 * Command handlers for a partial form that edits a general-taxpayer VAT return: adding
 * attachments, importing, adding and deleting rows, checking, saving, loading and printing.
 * Loading deserializes one ZZS object from a gb2312 XML file and hands that same object to every
 * table control, then pushes each section into its control. After edits, the sales and input-tax
 * tables are recalculated first, RefreshNssbb cross-links their data into the main table and
 * updates strSe, and the main table is recalculated last. Save runs a chain of checks before
 * SaveZenmetor rebuilds a ZZS from the controls, optionally signs it, and writes it out. State
 * shared across methods includes zzs, zzsFjmx, ZenmetorStream, strSe, bSave and bFjModified.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using Bravotix.Qyd.Sbxm07.ZzsJdc;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Util;
using DLL=Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
	/// <summary>
	/// FormZenmetorZzs03 的摘要说明。
	/// </summary>
	public partial class FormZenmetorZzs03 : Bravotix.Qyd.Data.SbxmBase
	{
		/// <summary>
		/// Opens the attachment-type dialog, seeded with the current attachment set and flags. If
		/// the user presses OK, it takes the edited set back, rebuilds the attachment tree and
		/// routes the chosen type either to a panel or to userControlZYFPDKMX. It then selects the
		/// new node, marks attachments modified and shows any reminders. Cancelling changes nothing
		/// except the panel width reset at the end.
		/// </summary>
		private void AddFj()
		{
			FormFjLxxz frmFjLxxz = new FormFjLxxz();
			frmFjLxxz.Fjwzbz = zenmetorNssbb.Fjwzbz;
            // Whenever zzsqylbdm is "2", the dialog receives "0" for Fjwzbz, overriding the value
            // from zenmetorNssbb.
            if (zzsqylbdm == "2") { frmFjLxxz.Fjwzbz = "0"; }

			frmFjLxxz.Jdcbz = this.zenmetorXsqkmx.NeedJdcDlbz;

            frmFjLxxz.ZzsFjmx = zzsFjmx;

            frmFjLxxz.FDQNSR = this.fdqybnsr;
			frmFjLxxz.ZZSQYLBDM = zzsqylbdm;
			frmFjLxxz.Environment = NsrEnvironment;
			frmFjLxxz.BasicInfor = NsrBasicInfor;

			frmFjLxxz.BSQQNMYBZ = dj_nsrxx.BSQQNMYBZ;

			if( frmFjLxxz.ShowDialog(this)==DialogResult.OK )
			{
                this.zzsFjmx = frmFjLxxz.ZzsFjmx;
				// ExistNCP only ever turns on here: once true it stays true, and it becomes true
				// only when Fjlx equals the PB012 string exactly.
				this.zenmetorClsbdm.ExistNCP = (this.zenmetorClsbdm.ExistNCP || frmFjLxxz.Fjlx=="PB012农产品抵扣清单");
				GenFuJianTreeNode(false);
                // Without fdqybnsr, every type goes to ShowFjPanel. With fdqybnsr, a Fjlx
                // containing PB002, PB003 or PB004 loads data into userControlZYFPDKMX instead,
                // and the first match in that order wins; e.g. a Fjlx containing both PB002 and
                // PB003 runs only LoadPB002FJ.
                if (!this.fdqybnsr || (frmFjLxxz.Fjlx.IndexOf("PB002") < 0 && frmFjLxxz.Fjlx.IndexOf("PB003") < 0 && frmFjLxxz.Fjlx.IndexOf("PB004") < 0))
                {
                    ShowFjPanel(frmFjLxxz.Fjlx);
                }
                else if (this.fdqybnsr && frmFjLxxz.Fjlx.IndexOf("PB002") >= 0)
                {
                    this.userControlZYFPDKMX.LoadPB002FJ();
                }
                else if (this.fdqybnsr && frmFjLxxz.Fjlx.IndexOf("PB003") >= 0)
                {
                    this.userControlZYFPDKMX.LoadPB003Data();
                }
                else if (this.fdqybnsr && frmFjLxxz.Fjlx.IndexOf("PB004") >= 0)
                {
                    this.userControlZYFPDKMX.LoadPB004Data();
                }

				treeViewZenmetor.ExpandAll();

				//寻找加入的附件位置(可能需要滚动以寻找)
				if(treeViewZenmetor.Nodes.Count>1)
				{
					// Only children of the second root node are searched, so a tree with a single
					// root gets no selection here. The PB012 type is matched by the list's node
					// text rather than by Fjlx, because its tree text differs from the type
					// string.
					int num=treeViewZenmetor.Nodes[1].Nodes.Count;
                    for (int i = 0; i < num; i++)
					{

						if (frmFjLxxz.Fjlx == "PB012农产品抵扣清单" && (treeViewZenmetor.Nodes[1].Nodes[i].Text == "农产品普通发票抵扣清单" || treeViewZenmetor.Nodes[1].Nodes[i].Text == "农产品普通发票抵扣清单")
							|| frmFjLxxz.Fjlx != "PB012农产品抵扣清单"  && treeViewZenmetor.Nodes[1].Nodes[i].Text==frmFjLxxz.Fjlx)
						{
							treeViewZenmetor.SelectedNode = treeViewZenmetor.Nodes[1].Nodes[i];
							break;
						}
					}
				}


				// Set on every OK path whatever the type; only a successful SaveZenmetor clears
				// it.
				this.bFjModified=true;
                if (this.fdqybnsr)
                {
                    if (frmFjLxxz.Fjlx.IndexOf("PB002") >= 0 || frmFjLxxz.Fjlx.IndexOf("PB003") >= 0 || frmFjLxxz.Fjlx.IndexOf("PB004") >= 0)
                    {
                        if (frmFjLxxz.Fjlx.IndexOf("PB002") >= 0)
                        {
                            // For PB002, the selection made above is overridden by the first node
                            // under root 0 whose text contains FB007, before the prompt to choose
                            // invoices appears.
                            foreach (TreeNode _treeNode in this.treeViewZenmetor.Nodes[0].Nodes)
                            {
                                if (_treeNode.Text.IndexOf("FB007") >= 0)
                                {
                                    this.treeViewZenmetor.SelectedNode = _treeNode;
                                    break;
                                }
                            }
                        }
                        MessageBox.Show(this, "请选择需抵扣的发票！", Application.ProductName
                            , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // Evaluated independently of fdqybnsr, so a PB004 addition can show both the
                // invoice prompt above and this reminder; zyjckywsmqy picks which of the two
                // reminder texts appears.
                if (frmFjLxxz.Fjlx.IndexOf("PB004") >= 0 && zzsqylbdm == "2")
                {
                    if (zyjckywsmqy)
                    {
                        MessageBox.Show(this, "提示：需向主管税务机关提供抵扣海关完税凭证相关的合同复印件！", Application.ProductName
                            , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, "提示：需向主管税务机关提供抵扣海关完税凭证相关的代理进口合同复印件！", Application.ProductName
                            , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
			}

            // Runs after both OK and cancel, restoring the left panel width the dialog flow may
            // have changed.
            panelLeft.Width = 220;
		}

		private void Import()
		{
			string strErrMsg = "";
			// Dispatches on the selected node's text, so a node must be selected. The main-return
			// nodes reload a whole return from a chosen XML file, the FB015 node does nothing, and
			// the list nodes delegate to zenmetorClsbdm.
			switch (treeViewZenmetor.SelectedNode.Text)
			{
				case "增值税纳税申报表及附列资料(适用一般纳税人)":
				case "SB001一般增值税申报表":
				case "FB011本期销售情况明细":
				case "FB012本期进项税额明细":
					{
						System.Windows.Forms.OpenFileDialog of=new OpenFileDialog();
						of.Filter="申报表文件(*.xml)|*.xml";
						of.Multiselect=false;
						if( of.ShowDialog(this)==DialogResult.OK)
						{
							LoadZenmetorFile(of.FileName);
							// Order matters: the file is loaded and pushed into the controls
							// first, then iniHeDing runs, then every table is recalculated so
							// derived cells reflect the imported values.
							zenmetorNssbb.iniHeDing();
              RecalculateAll();
						}
          
                       break;
					}

				case "FB015成品油购销存情况明细表":
					break;
				case "农产品普通发票抵扣清单":
				case "农产品收购凭证抵扣清单":
				case PB010NAME:
					zenmetorClsbdm.Import();
					break;
			

			}
			// The message box is sized at 16 pixels per line below 10 lines and capped at 160
			// otherwise; e.g. 3 lines give a height of 48.
			if (strErrMsg.Length > 5)
			{
				this.richTextBoxMsg.Text="====导入错误信息====\n"+strErrMsg;
				if(this.richTextBoxMsg.Lines.Length<10) this.richTextBoxMsg.Height=this.richTextBoxMsg.Lines.Length*16;
				else this.richTextBoxMsg.Height=160;
				this.richTextBoxMsg.BackColor=Color.Yellow;

			}
		}

		//保存
		private bool Save()
		{
			// Checks run in a fixed order, and any of them can return false before anything is
			// written. These cover missing goods items, duplicate vehicle codes, the year-to-date
			// prompt, the Lljgmssbmx save check, the full Check and the Clsbdm check. True comes
			// back only after SaveZenmetor succeeds and the summary has been shown.
			bool ret=true;
			if(this.zenmetorXsqkmx.NeedSelectHWMC())
			{
				StaticLib.ErrMsg("表一没有可以保存的数据，请确认帐户属性中是否存在增值税的征收品目。");
				return false;
			}
			int rowIndex;
			if( this.zenmetorClsbdm.InternalCheckNoSend(out rowIndex) )
			{
				StaticLib.ErrMsg("车辆识别代码清单中序号为 "+rowIndex+" 的行有重复的车辆识别代码项，请更正！");
				return false;
			}
			// The prompt appears only when auto-fill has not run and no year-to-date value was
			// entered by hand; any answer but Yes aborts.
			if( !this.bAutoFilled && !this.zenmetorNssbb.IsBnljInputed())
			{	// 检查本年累计列，如果未自动填充且本年累计列的数据没有人工输入

				DialogResult dr=MessageBox.Show("请按“填充”按钮填充本年累计数后再次保存申报表。\n是否继续保存？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(dr!=DialogResult.Yes)
					return false;
			}
			if( this.zenmetorLljgmssbmx.ExsitHD() )
			{
				string errmsg=this.zenmetorLljgmssbmx.CheckForSave();
				if(errmsg!="")
				{
					MessageBox.Show(this, errmsg, Application.ProductName
						, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
			}

			// Check records its outcome in bSave. A failed check is soft, because the user may
			// still choose to save, whereas the Clsbdm check that follows always blocks.
			Check();
			if(!bSave)
			{
				DialogResult dr=MessageBox.Show("审核错误是否继续保存？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(dr!=DialogResult.Yes)
					return false;
			}

			if( !this.zenmetorClsbdm.Check())
			{
				MessageBox.Show( this, "PB012农产品抵扣清单存在错误，无法保存！", Application.ProductName
					, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			     return false;
			}
			if( ! SaveZenmetor() ) return false; //保存报表出错，不再执行下面操作

			Bravotix.Qyd.AppForms.FormShowRichMessage frmSsfsXml=new Bravotix.Qyd.AppForms.FormShowRichMessage();
			// The summary and the highlighted amount come from zenmetorNssbb and are shown modally
			// only after the return was written.
			frmSsfsXml.SetMessages("申报表保存成功！\r\n"+this.zenmetorNssbb.GetSaveString());
			frmSsfsXml.SetSpecialText(this.zenmetorNssbb.GetSeString(),new Font("Verdana",12,FontStyle.Bold),Color.Blue);
			frmSsfsXml.ShowDialog();

			return ret;
		}


		/// <summary>
		/// Recalculates all tables, assembles a ZZS from every control, adds a header and optional
		/// per-table signatures, and overwrites the target XML in gb2312. On success it clears the
		/// modified flags and raises the save event; on a missing password or a serialization error
		/// it returns false.
		/// </summary>
		private bool SaveZenmetor()
		{
			// Same order as RecalculateAll. RefreshNssbb also sets strSe, which GenerateHead later
			// writes into the header.
			this.zenmetorXsqkmx.Calculate();
			this.zenmetorJxsemx.Calculate();
			RefreshNssbb();
			this.zenmetorNssbb.Calculate();

			///////////////////////////////////////////////////////////
			string sZenmetorFileName=this.NsrEnvironment.ToSendDirectory;
			// The saved file name is built from Version, so it matches the "SB1_" pattern that
			// LoadZenmetor and LoadSyZenmetor read only when Version is "1"; a different Version writes a
			// file those loaders will not find.
			string sFlZenmetorFileName = Path.Combine(sZenmetorFileName, "SB"+this.Version+"_"+this.NsrEnvironment.Dzbszhh+"_SB001_SB001_"+this.NsrEnvironment.SBNY.ToString("yyyyMM")+".xml");

			//将数据存入Zzs对象
			DLL.Zenmetor07.Zzs.ZZS zzs=new DLL.Zenmetor07.Zzs.ZZS();
			zzs.NSSBB=this.zenmetorNssbb.GetNSSBB();
			zzs.JXSEMX=this.zenmetorJxsemx.GetJXSEMX();
			zzs.XSMX=this.zenmetorXsqkmx.GetXSMX();
			this.zenmetorGdzcjxsedk.Save(zzs);		//固定资产可抵扣税额定
			// When there is no Lljgmssbmx data, LLJGSBMX is explicitly nulled so the serializer
			// writes no such section.
			if( this.zenmetorLljgmssbmx.ExsitHD() )
				this.zenmetorLljgmssbmx.Save(zzs);
			else
				zzs.LLJGSBMX=null;
			zzs.FJ=this.zzsFjmx;		//附加信息
			///monitor 保存PB010
			zzs.FJ.PB010= zenmetorClsbdm.GetClsbdm();
			this.zenmetorClsbdm.Save(zzs);
			

			// For every Zzsnslx other than "7", the invoice-deduction control also writes its part
			// into zzs.
			if(zenmetorJxsemx.Zzsnslx != "7")//非农产品企业
			{
				userControlZYFPDKMX.Save(zzs);
			}
			// The header is added before signing, so the serialized state being signed already
			// contains it.
			GenerateHead(zzs);
			/////////////////	数字签名	///////////////////////////////
			if (NsrEnvironment.SaveCASign)
			{
				// A null password aborts before any file is written, so Save stops without
				// reporting success.
				string pwd = base.GetCAPassword();
				if (pwd == null)
					return false;
				// Each signature item is taken after re-serializing zzs into ZenmetorStream, so every
				// table's signature is computed over the state that includes the items already
				// added; the serialize-then-sign order must be kept.
				ZenmetorStream = new MemoryStream();
				StaticLib.Serial(zzs, ZenmetorStream);
				zzs.CASign = new DLL.CASign();
				// The array holds one slot per signed table: 5 with Lljgmssbmx data, otherwise 4,
				// filled as slots 0 to 3 by the main, sales, input-tax and fixed-asset tables.
				if (zenmetorLljgmssbmx.ExsitHD())
				{
					zzs.CASign.BDList = new DLL.CASignItem[5];
				}
				else
                {
					zzs.CASign.BDList = new DLL.CASignItem[4];
				}

				zzs.CASign.BDList[0] = this.zenmetorNssbb.GetCASignItem(pwd);
				ZenmetorStream = new MemoryStream();
				StaticLib.Serial(zzs, ZenmetorStream);
				zzs.CASign.BDList[1] = this.zenmetorXsqkmx.GetCASignItem(pwd);
				ZenmetorStream = new MemoryStream();
				StaticLib.Serial(zzs, ZenmetorStream);
				zzs.CASign.BDList[2] = this.zenmetorJxsemx.GetCASignItem(pwd);
				ZenmetorStream = new MemoryStream();
				StaticLib.Serial(zzs, ZenmetorStream);
				zzs.CASign.BDList[3] = this.zenmetorGdzcjxsedk.GetCASignItem(pwd);

				if (zenmetorLljgmssbmx.ExsitHD())
				{
					ZenmetorStream = new MemoryStream();
					StaticLib.Serial(zzs, ZenmetorStream);
					zzs.CASign.BDList[4] = this.zenmetorLljgmssbmx.GetCASignItem(pwd);
				}
			}
			/////////////////	/CASing	///////////////////////////////

			StreamWriter sw = new StreamWriter(sFlZenmetorFileName, false, System.Text.Encoding.GetEncoding("gb2312"));
			try
			{
				XmlSerializer s=new XmlSerializer(typeof(Bravotix.Qyd.Data.Zenmetor07.Zzs.ZZS) );
				//去掉默认命名空间xmlns:xsd和xmlns:xsi
				XmlSerializerNamespaces myns=new XmlSerializerNamespaces();
				myns.Add("","");
				s.Serialize(sw,zzs,myns);
			}
			catch(System.Exception ex)
			{
				// A serialization error is shown; the file is closed and false is returned,
				// so the Modified flags stay set and Save does not report success.
				StaticLib.ErrMsg(ex.ToString());
				sw.Close();
				return false;
			}
			sw.Close();
			// Only these three tables' Modified flags and bFjModified are reset here, and only
			// after the writer has been closed on the success path.
			this.zenmetorNssbb.Modified=false;
			this.zenmetorJxsemx.Modified=false;
			this.zenmetorXsqkmx.Modified=false;
			this.bFjModified=false;
			// Raised last, after the flags are cleared, so handlers see the saved state.
			this.TriggerSaveEvent();

			return true;
		}

		/// <summary>
		/// Fills the header with fixed return and tax codes, the taxpayer's identity, the return
		/// month, today's date and the amount from strSe. The tax period is always the whole month
		/// before SBNY: SSQS is day 01 of that month, and SSQZ is its last day from DaysInMonth,
		/// e.g. 30 for a 30-day month.
		/// </summary>
		private void GenerateHead(DLL.Zenmetor07.Zzs.ZZS zenmetor)
		{
			zenmetor.Head=new DLL.Zenmetor07.Zzs.TypeHead();
			zenmetor.Head.NSRSBH=this.NsrBasicInfor.Nsrsbh;
			zenmetor.Head.NSRMC=this.NsrBasicInfor.Nsrmc;
			zenmetor.Head.SBBDM="SB001";
			zenmetor.Head.SBBLX="0";
			zenmetor.Head.SBBMC="增值税纳税申报表及附列资料(适用一般纳税人)";
			zenmetor.Head.SBNY=this.NsrEnvironment.SBNY.ToString("yyyyMM");
			zenmetor.Head.SBRQ=this.NsrEnvironment.CurDate.ToString("yyyyMMdd");
			zenmetor.Head.SE=strSe;	//税额（元）
			DateTime dt=this.NsrEnvironment.SBNY.AddMonths(-1);
			zenmetor.Head.SSQS=dt.ToString("yyyyMM")+"01";
			zenmetor.Head.SSQZ=dt.ToString("yyyyMM")+DateTime.DaysInMonth(dt.Year,dt.Month).ToString();
			zenmetor.Head.ZSXMDM="01";
			zenmetor.Head.ZSXMMC="增值税";
		}

		/// <summary>
		/// 载入上月报表
		/// </summary>
		private void LoadSyZenmetor()
		{
			// Looks for the previous month's saved return under SentDirectory, in subfolders whose
			// names start with that month's yyyyMM. The first file that deserializes wins; a
			// failing file is logged and reported, and the search moves on to the next folder.
			DLL.Zenmetor07.Zzs.ZZS zenmetor=null;
			DirectoryInfo dir=new DirectoryInfo(NsrEnvironment.SentDirectory);
			DirectoryInfo[] subdirs=dir.GetDirectories(NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM")+"*");
			if(subdirs!=null && subdirs.Length>0)
			{

				foreach(DirectoryInfo dira in subdirs)
				{
					string sZenmetorFileName=dira.FullName;
					string sFlZenmetorFileName = Path.Combine(sZenmetorFileName, "SB1_"+this.NsrEnvironment.Dzbszhh+"_SB001_SB001_"+NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM")+".xml");
					if(File.Exists(sFlZenmetorFileName))
					{
						StreamReader sr=null;
						try
						{
							sr=new StreamReader(sFlZenmetorFileName, System.Text.Encoding.GetEncoding("gb2312"));
							XmlSerializer s=new XmlSerializer(typeof(Bravotix.Qyd.Data.Zenmetor07.Zzs.ZZS) );
							// The XmlReader reads through sr, so closing sr in finally releases
							// the file whether or not parsing succeeded.
							zenmetor=(Bravotix.Qyd.Data.Zenmetor07.Zzs.ZZS)s.Deserialize(System.Xml.XmlReader.Create(sr));
							break;
						}
						catch(System.Exception ex)
						{
							StaticLib.WrtieErrorLog(ex.ToString());
							StaticLib.ErrMsg(ex.Message);
						}
						finally
						{
							if(sr!=null)
								sr.Close();
						}
					}
				}
			}
			// SyZenmetor stays null when no earlier return is found, so the input-tax table must allow
			// for a missing previous month.
			if(zenmetorJxsemx!=null)
			{
				// The input-tax table always receives the result, which may be null. FillCell16
				// runs only when Zzsnslx is "25".
				this.zenmetorJxsemx.SyZenmetor=zenmetor;
				if( this.zenmetorJxsemx.Zzsnslx=="25")
					this.zenmetorJxsemx.FillCell16();
			}
		}

        /// <summary>
        /// Loads a return from fileName into the form. The same ZZS instance becomes ZenmetorData
        /// for every table control, a serialized snapshot is kept in ZenmetorStream, and each
        /// present section is then pushed into its control.
        /// </summary>
        private void LoadZenmetorFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                zzs = Qyd.Util.StaticLib.DeSerialize(fileName, typeof(Bravotix.Qyd.Data.Zenmetor07.Zzs.ZZS)) as Bravotix.Qyd.Data.Zenmetor07.Zzs.ZZS;
                // The chained assignment gives every listed control the same ZZS object, so an
                // edit made through one is visible through the others.
                ZenmetorData = zenmetorNssbb.ZenmetorData = zenmetorXsqkmx.ZenmetorData = zenmetorJxsemx.ZenmetorData = zenmetorGdzcjxsedk.ZenmetorData = zenmetorLljgmssbmx.ZenmetorData = zzs;
            }
            else
            {
                // A missing file gives an empty ZZS, but ZenmetorData is not reassigned, so the
                // controls keep whatever data they held before.
                zzs = new Bravotix.Qyd.Data.Zenmetor07.Zzs.ZZS();
            }
            //以下的SbbData类的属性SbbData都直接和zzs相关,zzs改变意味着SbbData已重新赋值
            //所以需要下列语句
            ZenmetorStream = new MemoryStream();
            // The snapshot is taken right after loading, before the sections are pushed into the
            // controls.
            StaticLib.Serial(zzs, ZenmetorStream);
            this.zenmetorJxsemx.Zzs = zzs;
            this.userControlZYFPDKMX.Zzs = zzs;

            #region 2007版本 SB001一般增值税申报表 赋值
            //以下为2007版一般增值税纳税人申报表

            if (zzs.NSSBB != null)
            {
                zenmetorNssbb.SetNSSBB(zzs.NSSBB);
            }
            zenmetorXsqkmx.SetXSMX((DLL.Zenmetor07.Zzs.TypeXsmxBody)zzs.XSMX);
            if (zzs.JXSEMX != null)
                zenmetorJxsemx.SetJXSEMX((DLL.Zenmetor07.Zzs.TypeJxsemxBody)zzs.JXSEMX);
            // When the loaded return has no FJ, zzsFjmx and the vehicle-code list keep their
            // previous contents.
            if (zzs.FJ != null)
            {
                this.zzsFjmx = zzs.FJ;//附加信息  

                this.SetFJ(zzsFjmx);
                if (zzs.FJ.PB010 != null)
                {
                    this.zenmetorClsbdm.SetClsbdm(zzs.FJ.PB010);
                }
            }

            this.zenmetorClsbdm.ZenmetorData = zzs;
            // Clsbdm is pointed at the new zzs only after PB010 has been set, and then loads from
            // it; the invoice-deduction control loads last.
            this.zenmetorClsbdm.LoadZenmetorData();

            userControlZYFPDKMX.LoadZenmetorData();
            #endregion
        }

        private void LoadZenmetor()
        {
            // CurFolder decides whether the to-send or the sent folder is read; theZenmetorPath
            // keeps that choice. The file name uses the current SBNY month.
            if (NsrEnvironment.CurFolder == DLL.FolderType.ToSend)
                theZenmetorPath = NsrEnvironment.ToSendDirectory;
            else
                theZenmetorPath = NsrEnvironment.SentDirectory;

            string sZenmetorFileName = theZenmetorPath;
            string sFlZenmetorFileName = Path.Combine(sZenmetorFileName, "SB1_" + this.NsrEnvironment.Dzbszhh + "_SB001_SB001_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");

            LoadZenmetorFile(sFlZenmetorFileName);
        }

		private void AddRecord()
		{
			string strErrMsg="";
			// The message area is hidden and reset to white before any row is added. Only the
			// three list nodes add a row; every other node does nothing.
			richTextBoxMsg.BackColor=Color.White;
			richTextBoxMsg.Height=0;
			switch(treeViewZenmetor.SelectedNode.Text)
			{
				case "农产品普通发票抵扣清单":
				case "农产品收购凭证抵扣清单":
				case PB010NAME:
					zenmetorClsbdm.AddRow();
					break;

			}
			if(strErrMsg.Length>5)
			{
				this.richTextBoxMsg.Text="====导入错误信息====\n"+strErrMsg;
				if(this.richTextBoxMsg.Lines.Length<10) this.richTextBoxMsg.Height=this.richTextBoxMsg.Lines.Length*16;
				else this.richTextBoxMsg.Height=160;
				this.richTextBoxMsg.BackColor=Color.Yellow;

			}
		}

		private void DeleteRow()
		{
			// Unlike AddRecord, this also handles the FB014 node by deleting from
			// zenmetorLljgmssbmx.
			switch(treeViewZenmetor.SelectedNode.Text)
			{
				case "农产品普通发票抵扣清单":
				case "农产品收购凭证抵扣清单":
				case PB010NAME:
					zenmetorClsbdm.DeleteRow();
					break;
                case "FB014来料加工免税申报明细表":
                    zenmetorLljgmssbmx.DeleteRow();
                    break;
			}
		}

		private void ControlToHtml()
		{
            Bravotix.Qyd.AppForms.FormHtmlPrint frmHtmlPrint = new Bravotix.Qyd.AppForms.FormHtmlPrint();
			frmHtmlPrint.PrintControls = new Control[1];
            // Scrolling back to the origin makes the captured panel start from its top-left
            // corner.
            panelZenmetor.AutoScrollPosition = new System.Drawing.Point(0, 0); //滚动面板滚动复位
			frmHtmlPrint.PrintControls[0] = this.panelZenmetor;
            if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\temp\\"))
            {
                Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\temp\\");
            }
			// The HTML always goes to temp\sb001.htm under the startup folder, which is created
			// above if it is absent.
			frmHtmlPrint.FileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath , "temp\\sb001.htm");
            frmHtmlPrint.ShowDialog(this);
		}

		private void CloseForm()
		{
            this.Close();
		}

		private void RecalculateAll()
		{
			{
				this.zenmetorXsqkmx.Calculate();
				this.zenmetorJxsemx.Calculate();
				RefreshNssbb();
				this.zenmetorNssbb.Calculate();
			}
		}

		private void Check()
		{
			// Recalculates modified tables, then collects warnings, errors and the internal checks
			// of four tables into one list. Any entry at all, even just a warning, makes bSave
			// false.
			string strErrMsg="";
			RefreshData();
			bool isSuccess=true;
			System.Collections.ArrayList arrList=new System.Collections.ArrayList();
			string[] warnings=WarningCheck();
			string[] errors=ErrorCheck(true);
			strErrMsg=this.zenmetorXsqkmx.InternalCheck();
			if(strErrMsg!="") arrList.Add(strErrMsg);
			strErrMsg=this.zenmetorNssbb.InternalCheck();
			if(strErrMsg!="") arrList.Add(strErrMsg);
			strErrMsg=this.zenmetorJxsemx.InternalCheck();
			if(strErrMsg!="") arrList.Add(strErrMsg);
			strErrMsg=this.zenmetorClsbdm.InternalCheck();
			if(strErrMsg!="") arrList.Add(strErrMsg);
			for(int i=0 ; i<warnings.Length ; i++) arrList.Add(warnings[i]);
			for(int i=0 ; i<errors.Length ; i++) arrList.Add(errors[i]);

			string strShow="";
			if(arrList.Count==0)
			{
				strShow="====审核通过!====";
				this.richTextBoxMsg.Text=strShow;
				this.richTextBoxMsg.BackColor=Color.White;
                StaticLib.PromptMsg("审核通过!");
			}
			else
			{
				for(int i=0;i<arrList.Count;i++)
				{
					strShow+=arrList[i].ToString();
				}
				this.richTextBoxMsg.BackColor=Color.Yellow;
				StaticLib.AlarmingBeep();
				isSuccess=false;
			}
			// Both outcomes end here, replacing the pass text set above with the result header
			// followed by the combined messages.
			this.richTextBoxMsg.Text="====审核结果====\n"+strShow;
			if(this.richTextBoxMsg.Lines.Length<10) this.richTextBoxMsg.Height=this.richTextBoxMsg.Lines.Length*16;
			else this.richTextBoxMsg.Height=160;
		
			this.bSave=isSuccess;
		}

		private void RefreshData()
		{
			// Only modified input tables are recalculated; the main table is refreshed and
			// recalculated if either one changed, and nothing runs when neither did.
			if( zenmetorJxsemx.Modified || zenmetorXsqkmx.Modified)
			{
				if( zenmetorXsqkmx.Modified )
					this.zenmetorXsqkmx.Calculate();
				if( zenmetorJxsemx.Modified )
					this.zenmetorJxsemx.Calculate();
				RefreshNssbb();
				this.zenmetorNssbb.Calculate();
			}
		
		}

		void RefreshNssbb()
		{
			// Wires the two detail tables' data into the main table and the main table's data back
			// into the sales table.
			zenmetorNssbb.XsqkmxData=zenmetorXsqkmx.XsqkmxData;
			zenmetorNssbb.JxsemxData=zenmetorJxsemx.JxsemxData;

			zenmetorXsqkmx.NssbbData=zenmetorNssbb.NssbbData;

			// The "###.#0" format always gives two decimals and drops a zero integer part; e.g.
			// 1234.5 becomes "1234.50" and 0.5 becomes ".50".
			strSe=zenmetorNssbb.NssbbData.Bqybtse.ToString("###.#0");
		}


		private void PrintPreview()
		{
			// Each control on the panel is asked, by reflection, for a public parameterless
			// PrintPreview; controls without one are skipped. Print and PageSetup below work the
			// same way.
			for(int i=0;i<this.panelZenmetor.Controls.Count;i++)
			{
				Control ctl=this.panelZenmetor.Controls[i];
				Type ctlType=ctl.GetType();
				MethodInfo mi=ctlType.GetMethod("PrintPreview",BindingFlags.Instance|BindingFlags.Public);
				if(null!=mi) mi.Invoke(ctl,null);
			}
		}
		private void Print()
		{
			for(int i=0;i<this.panelZenmetor.Controls.Count;i++)
			{
				Control ctl=this.panelZenmetor.Controls[i];
				Type ctlType=ctl.GetType();
				MethodInfo mi=ctlType.GetMethod("Print",BindingFlags.Instance|BindingFlags.Public);
				if(null!=mi) mi.Invoke(ctl,null);
			}
		}
        //该方法已经公开	//FormHead
		public void PrintSetup()
		{
			// Opens page setup for the SB001 return, rooted at the account directory.
			string startpath=this.NsrEnvironment.AccountDirectory;
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup frm=new Bravotix.Qyd.AppForms.FormZenmetorPageSetup("SB001",startpath);
			frm.ShowDialog();
		}
		private void PageSetup()
		{
			for(int i=0;i<this.panelZenmetor.Controls.Count;i++)
			{
				Control ctl=this.panelZenmetor.Controls[i];
				Type ctlType=ctl.GetType();
				MethodInfo mi=ctlType.GetMethod("PageSetup",BindingFlags.Instance|BindingFlags.Public);
				if(null!=mi) mi.Invoke(ctl,null);
			}
		}

		private void SetPageInit()
		{
			// Only the first panel control is moved back to non-negative coordinates before the
			// panel is centred.
			if(this.panelZenmetor.Controls.Count>=1)
			{
				System.Windows.Forms.Control ctl=this.panelZenmetor.Controls[0];
				if(ctl.Top <0) ctl.Top=0;
				if(ctl.Left <0) ctl.Left=0;

				this.SetControlCenter();
			}
		}

		private void linkLabelStep1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Each step link clears the panel, selects the matching tree node, and recalculates
			// modified data before showing its table. Steps 1 and 2 disable auto-fill; step 3
			// enables it for the main table.
			this.toolBarAdd.Enabled=false;
			this.toolBarDel.Enabled=false;
			this.toolBarAutofill.Enabled=false;
			this.toolBarPreview.Enabled=true;
			this.toolBarPrint.Enabled=true;

			panelZenmetor.Controls.Clear();
			treeViewZenmetor.SelectedNode=treeViewZenmetor.Nodes[0].Nodes[1];
			RefreshData();
			panelZenmetor.Controls.Add(zenmetorXsqkmx);
			this.SetPageInit();
			zenmetorXsqkmx.SetFirstControlFocus();
		}
		private void linkLabelStep2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.toolBarAutofill.Enabled=false;
			this.toolBarAdd.Enabled=false;
			this.toolBarDel.Enabled=false;

			this.toolBarPreview.Enabled=true;
			this.toolBarPrint.Enabled=true;

			panelZenmetor.Controls.Clear();
			treeViewZenmetor.SelectedNode=treeViewZenmetor.Nodes[0].Nodes[2];
			RefreshData();
			panelZenmetor.Controls.Add(zenmetorJxsemx);
			this.SetPageInit();
			zenmetorJxsemx.SetFirstControlFocus();
		}
		private void linkLabelStep3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.toolBarAdd.Enabled=false;
			this.toolBarDel.Enabled=false;

			this.toolBarPreview.Enabled=true;
			this.toolBarPrint.Enabled=true;
			this.toolBarAutofill.Enabled=true;

			panelZenmetor.Controls.Clear();
			treeViewZenmetor.SelectedNode=treeViewZenmetor.Nodes[0].Nodes[0];
			RefreshData();
			panelZenmetor.Controls.Add(zenmetorNssbb);
			this.SetPageInit();
			zenmetorNssbb.SetFirstControlFocus();
		}
		private void linkLabelStep4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            AddFj();

            // Restores the blue link colours that linkLabel1_Enter turns red.
            linkLabel1.LinkColor = Color.Blue;
            linkLabel2.LinkColor = Color.Blue;
            linkLabel3.LinkColor = Color.Blue;
		}
		private void linkLabelStep5_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            Check();
		}
	
		private void linkLabelStep7_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The form closes only when Save returns true.
			if(Save() )
				this.Close();
		}

		private void linkLabel1_Enter(object sender, System.EventArgs e)
		{
			linkLabel1.LinkColor=Color.Red;
			linkLabel2.LinkColor=Color.Red;
			linkLabel3.LinkColor=Color.Red;
		}
		//显示数字地震信息
		private void showSzdzInfo()
		{
			// RefreshNssbb runs both before and after Calculate, so strSe holds the recalculated
			// amount. Any open frmSzdz is closed first, so only one is shown, at this form's right
			// edge.
			RefreshNssbb();
			this.zenmetorNssbb.Calculate();
			RefreshNssbb();
			if(frmSzdz!=null)
			{
				frmSzdz.Close();
				frmSzdz=null;
			}
            frmSzdz = new Bravotix.Qyd.AppForms.FormSzdz();

            frmSzdz.Zsxmdm = "01";
            frmSzdz.SBNY = NsrEnvironment.SBNY;

            frmSzdz.LoadSzdzDataForSB00107(NsrEnvironment.HedsjDirectory, zenmetorXsqkmx.DZInfos);

			// strDzse is taken from the new window after its data has been loaded.
			strDzse=frmSzdz.Dzse.ToString();
			frmSzdz.Location=new Point(Width-frmSzdz.Width,Location.Y);
			frmSzdz.Show();
		}
	}
}
