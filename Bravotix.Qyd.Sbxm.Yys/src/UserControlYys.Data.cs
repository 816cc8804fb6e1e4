/*
 * Builds, validates, saves and reloads a business-tax return form held in parallel arrays of grid
 * cells, where the index i in cellA through cellM is one tax-item row and the rows suffixed 10 and
 * 14 hold totals. Save runs Calculate so the derived cells are current, checks duplicate items and
 * the transport-invoice attachments, then copies the non-blank rows, totals and attachment details
 * into the Yys tree and serializes it. LoadZenmetorData reads that file back into the same cells.
 * Cell enter and leave handlers recalculate on each edit and keep a status-bar hint.
 * ExistsAttachment and ExistsAttachment2 are shared flags that loading sets and that saving and
 * checking read.
 */
namespace Bravotix.Qyd.Sbxm.Yys
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.IO;


	using DevExpress.XtraGrid;
	using DevExpress.XtraEditors;
	using DevExpress.XtraPrinting;

	using Bravotix.Qyd;
	using Bravotix.Qyd.Forms;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Zenmetor.Yys;
	using Bravotix.Qyd.Util;
	using Bravotix.Qyd.Data.Hd;
	using Bravotix.Qyd.Sbxm;

	public partial class UserControlYys : System.Windows.Forms.UserControl
	{
		#region public:Save and Load
		/// <summary>
		/// 保存申报表
		/// </summary>
		public bool Save()
		{
			// 判断是否有重复征收项目
			for (int i=0; i<cellB.Length; i++)
			{
				// Pairwise scan over every later row. Blank item names are skipped, so several
				// empty rows never count as duplicates, but two rows both reading the same name
				// reject the save.
				string s1 = cellB[i].Text.Trim();
				for (int j=i+1; j<cellB.Length; j++)
				{
					string s2 = cellB[j].Text.Trim();
					if (s1 == s2 && s1.Length!=0)
					{
						StaticLib.WarningMsg("相同征税项目只能填写一条记录，请重新填写。");
						return false;
					}
				}
			}

			// Recalculates before anything is read, so the derived columns, the subtotals and the
			// tax figure below match what the user typed.
			this.Calculate();

			//附件判断
			decimal ysfpje;
			// The user is only offered the attachment dialog here and can answer No. The save
			// still goes ahead without the attachments.
			if(this.NeedUploadAttachment(out ysfpje))  {
				if (!groupBoxAttach.Visible || !this.groupBoxAttach2.Visible)  {
					string mees="";
					if (!ExistsAttachment) mees+="\r\n请点击“附件”添加“运输发票开具清单”。";
					if (!ExistsAttachment2) mees+="\r\n请点击“附件”添加“货物运输业营业额扣除发票清单”。";
					DialogResult res=MessageBox.Show("未添加附件！"+mees,"提示",MessageBoxButtons.YesNo);
					if(res==DialogResult.Yes)
						this.addAttachment();
				}
				// Check only shows a prompt at this point. Its result is ignored, so a mismatch
				// never blocks the save.
				if(this.groupBoxAttach.Visible) {
					this.Check();
				}				
			}

			// A true result stops the save with the zero-filing message, before any file is
			// written.
			if (this.checkshuju()) {
				StaticLib.WarningMsg("如需零申报，请选择一个征收项目后再保存。");
				return false;
			}

			// 创建一个空的申报表值类
			Bravotix.Qyd.Data.Zenmetor.Yys.Yys zenmetor = new Bravotix.Qyd.Data.Zenmetor.Yys.Yys();
			
			// 将页面上的数据装入 树型类
			// 表头
			Bravotix.Qyd.Data.Zenmetor.Yys.TypeHead obj_head = new Bravotix.Qyd.Data.Zenmetor.Yys.TypeHead();
			obj_head.NSRMC = this.NsrBasicInfo.Nsrmc;
			obj_head.NSRSBH = this.NsrBasicInfo.Nsrsbh;
			obj_head.SBBDM = this.BDDM;
			obj_head.SBBMC = this.BDDM_MC;
			obj_head.SBBLX = this.SBBLX;
			// Period fields are stored as plain digit strings, yyyyMM for the filing month and
			// yyyyMMdd for the dates. LoadZenmetorData parses them back with the same patterns.
			obj_head.SBNY = this.Environment.SBNY.ToString("yyyyMM");
			obj_head.SBRQ = this.Environment.CurDate.ToString("yyyyMMdd");
			obj_head.SSQS = this.ssqs.ToString("yyyyMMdd");
			obj_head.SSQZ = this.ssqz.ToString("yyyyMMdd");
			obj_head.ZSXMDM = this.ZSXMDM;
			obj_head.ZSXMMC = this.ZSXMDM_MC;
			// se is kept in a local because it is used twice: as the header tax amount and in the
			// success message after serialization.
			decimal se=getSeAfterJM();
			obj_head.SE = se.ToString();
			zenmetor.Head = obj_head;

			// 表体
			Bravotix.Qyd.Data.Zenmetor.Yys.TypeBody obj_body = new Bravotix.Qyd.Data.Zenmetor.Yys.TypeBody();
			// sbhead
			Bravotix.Qyd.Data.Zenmetor.Yys.TypeYysHead obj_sbhead = new Bravotix.Qyd.Data.Zenmetor.Yys.TypeYysHead();
			// Finance officer, economic type and voucher total are written as fixed empty or "0"
			// values rather than read from the form.
			obj_sbhead.CWFZR = "";
			obj_sbhead.DZ = this.NsrBasicInfo.Jydz;
			obj_sbhead.JJLX = "";
			obj_sbhead.KHYH = this.NsrBasicInfo.Khyhmc;
			obj_sbhead.KHZH = this.NsrBasicInfo.Khzh;
			obj_sbhead.NSRNM = this.NsrBasicInfo.Nsrnm;
			obj_sbhead.NSRSBH = this.NsrBasicInfo.Nsrsbh;
			obj_sbhead.PZHJ = "0";
			obj_sbhead.SWGLM = this.NsrBasicInfo.Nsrnm;
			obj_sbhead.ZCLX = this.textBoxZclx.Text;
			
			obj_body.DataHead = obj_sbhead;

			// 正表数据
			int rows = 0;
			// First pass counts the non-blank rows so the output array is sized exactly. The
			// second pass fills it.
			for (int i=0; i<cellB.Length; i++)
				if (!cellB[i].Text.Trim().Equals("")) rows ++;
            
			if (rows > 0)
			{
				Bravotix.Qyd.Data.Zenmetor.Yys.TypeYysZspm[] yyss = new Bravotix.Qyd.Data.Zenmetor.Yys.TypeYysZspm[rows];
				// i walks every grid row while j advances only on filled rows. Filled rows are
				// packed together and numbered from 1 in XH. For example, if grid rows 0 and 3 are
				// filled, they are saved as XH "1" and "2".
				for (int i=0, j=0; i<cellB.Length; i++)
				{
					if(cellB[i].Text.Trim().Equals("")) continue;
					Bravotix.Qyd.Data.Zenmetor.Yys.TypeYysZspm yys = new Bravotix.Qyd.Data.Zenmetor.Yys.TypeYysZspm();
					yys.ZSPMMC = cellB[i].Text;
					yys.ZSPMDM = cellA[i].Text;
					yys.YYE = cellC[i].Value.ToString();
					yys.JCE = cellD[i].Value.ToString();
					yys.MSE = cellE[i].Value.ToString();
					yys.NSYYE = cellF[i].Value.ToString();
					// The rate comes from the cell's Tag, which holds the raw fraction, not from
					// its displayed Value, which holds that fraction times 100 (see
					// LoadZenmetorData).
					yys.SL = cellG[i].Tag.ToString();
					yys.YJDYS = cellH[i].Value.ToString();
					yys.YJLJS = cellI[i].Value.ToString();
					yys.YIJDYS = cellJ[i].Value.ToString();
					yys.YIJLJS = cellK[i].Value.ToString();
					yys.WJDYS = cellL[i].Value.ToString();
					yys.WJLJS = cellM[i].Value.ToString();		
					yys.XH = (j+1).ToString();

					yyss[j] = yys;
					j++;
				}
				obj_body.DataRows = yyss;
			}

			// 小计数据
			Bravotix.Qyd.Data.Zenmetor.Yys.TypeDataXj obj_dataxj = new Bravotix.Qyd.Data.Zenmetor.Yys.TypeDataXj();
			// Only the tax columns H to M of the subtotal row are saved. The C to F totals are
			// rebuilt by Calculate after loading.
			obj_dataxj.YJDYS = this.cellH10.Value.ToString();
			obj_dataxj.YJLJS = this.cellI10.Value.ToString();
			obj_dataxj.YIJDYS = this.cellJ10.Value.ToString();
			obj_dataxj.YIJLJS = this.cellK10.Value.ToString();
			obj_dataxj.WJDYS = this.cellL10.Value.ToString();
			obj_dataxj.WJLJS = this.cellM10.Value.ToString();

			obj_body.DataXj = obj_dataxj;

			// 增加到整个数据体
			zenmetor.Body = obj_body;
			

			//附件
			if (ExistsAttachment) 
			{
				// The attachment is recorded only if its file is actually present in the to-send
				// directory. If the flag is set but the file is missing, no entry is added and
				// nothing is deleted.
				string csglfilename = System.IO.Path.Combine(this.Environment.ToSendDirectory,this.labelCGL.Text);
				if(System.IO.File.Exists(csglfilename)) 
				{
					Bravotix.Qyd.Data.Zenmetor.Yys.TypeFjmx obj_fj1=new Bravotix.Qyd.Data.Zenmetor.Yys.TypeFjmx();
					obj_fj1.FJMC="运输发票开具清单";
					obj_fj1.FS=labelCglFs.Text;
					obj_fj1.JE=textBoxCglJe.Value.ToString();
					obj_fj1.SE="0";
					// The attachment period is the month before the filing month. For example,
					// SBNY 2024-03 gives "202402".
					obj_fj1.SSNY=this.Environment.SBNY.AddMonths(-1).ToString("yyyyMM");
					// PATH keeps two entries: the file name from labelCGL and the text of
					// labelCRC. Loading restores them to the same two labels.
					obj_fj1.PATH=new string[2];
					obj_fj1.PATH[0]=this.labelCGL.Text;
					obj_fj1.PATH[1]=this.labelCRC.Text;
					if(zenmetor.FJ==null)
						zenmetor.FJ=new Bravotix.Qyd.Data.Zenmetor.Yys.TypeFj();
					zenmetor.FJ.PB006=obj_fj1;
				}
			}
			else 
			{
				// With no attachment flagged, any leftover files matching this prefix are removed
				// from the to-send directory, so stale lists are not sent with the return.
				string[] fileNames =System.IO.Directory.GetFiles(this.Environment.ToSendDirectory, "YSFPCGL*");
				foreach(string sifname in fileNames)
					System.IO.File.Delete(sifname);
            }
			if (ExistsAttachment2) 
			{
				string csglfilename = System.IO.Path.Combine(this.Environment.ToSendDirectory,this.labelKcfpqd.Text);
				if(System.IO.File.Exists(csglfilename)) 
				{
					Bravotix.Qyd.Data.Zenmetor.Yys.TypeFjmx obj_fj1=new Bravotix.Qyd.Data.Zenmetor.Yys.TypeFjmx();
					obj_fj1.FJMC="货物运输业营业额扣除发票清单";
					obj_fj1.FS=labelKcfpqdFs.Text;
					obj_fj1.JE=labelKcfpqdJe.Value.ToString();
					obj_fj1.SE="0";
					obj_fj1.SSNY=this.Environment.SBNY.AddMonths(-1).ToString("yyyyMM");
					obj_fj1.PATH=new string[2];
					obj_fj1.PATH[0]=this.labelKcfpqd.Text;
					obj_fj1.PATH[1]=this.labelKcfpqdCRC.Text;
					if(zenmetor.FJ==null)
						zenmetor.FJ=new Bravotix.Qyd.Data.Zenmetor.Yys.TypeFj();
					zenmetor.FJ.PB011=obj_fj1;
				}
			}
			else 
			{
				// Same cleanup for the second attachment, using its own file-name prefix.
				string[] fileNames =System.IO.Directory.GetFiles(this.Environment.ToSendDirectory, "YSFPYYEKC*");
				foreach(string sifname in fileNames)
					System.IO.File.Delete(sifname);
			}
			

			// 序列化为XML文件
			try{
				// Modified is cleared only after Serial returns without throwing. On an exception
				// the form stays marked as modified and false is returned.
				zenmetor.Serial(System.IO.Path.Combine(this.Environment.ToSendDirectory, SBFileName));
				this.Modified=false;
				// When isZjyJianMian is true, the tax shown to the user is se minus
				// initSzdz(null). The saved SE header still carries the full se.
				if (isZjyJianMian())
					StaticLib.PromptMsg("申报表保存成功！\r\n税额：" + (se-this.initSzdz(null)).ToString("#,##0.#0")+"元");
				else
					StaticLib.PromptMsg("申报表保存成功！\r\n税额：" +se.ToString("#,##0.#0")+"元");
				return true;
			}
			catch (Exception ex)
			{
				StaticLib.WrtieErrorLog(ex.ToString());
				StaticLib.ErrMsg("申报表保存失败，原因： " + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// 载入申报表数据
		/// </summary>
		public void LoadZenmetorData()
		{
			// 读取申报表数据
			string file_zenmetor;
			// The file is read from the sent directory when browsing already-filed returns, and
			// from the to-send directory otherwise. A missing file leaves the form untouched.
			if (Environment.CurFolder == FolderType.已申报)
				file_zenmetor = System.IO.Path.Combine(this.Environment.SentDirectory, this.SBFileName);
			else
				file_zenmetor = System.IO.Path.Combine(this.Environment.ToSendDirectory, this.SBFileName);
			if (!File.Exists(file_zenmetor)) return;
			Bravotix.Qyd.Data.Zenmetor.Yys.Yys yys = null;
			// Deserialization runs outside the try block, so a failure there is not caught by the
			// handler below.
			Bravotix.Qyd.Data.Zenmetor.Yys.Yys.DeSerial(file_zenmetor, ref yys);

			try
			{
				if (yys != null)
				{
					// 申报表头
					DateTime sbrq = System.DateTime.ParseExact(yys.Head.SBRQ, "yyyyMMdd", null);
					DateTime ssqs = System.DateTime.ParseExact(yys.Head.SSQS, "yyyyMMdd", null);
					DateTime ssqz = System.DateTime.ParseExact(yys.Head.SSQZ, "yyyyMMdd", null);
					dateTimePickerSbrq.Text = sbrq.ToString("yyyy年MM月dd日");
					this.dateTimePickerSssj1.Text = ssqs.ToString("yyyy年MM月dd日");
					this.dateTimePickerSssj2.Text = ssqz.ToString("yyyy年MM月dd日");

					// 申报数据
					if (yys.Body != null)
					{
						if (yys.Body.DataRows != null)
						{
							// Saved rows are packed (see Save), so they are written back into grid
							// rows 0 to n-1. A file with more rows than the grid would overrun
							// cellA.
							for (int i=0; i<yys.Body.DataRows.Length; i++)
							{
								cellA[i].Text = yys.Body.DataRows[i].ZSPMDM;
								cellB[i].Text = yys.Body.DataRows[i].ZSPMMC;
								cellC[i].Value = StaticLib.ToDecimal(yys.Body.DataRows[i].YYE);
								cellD[i].Value = StaticLib.ToDecimal(yys.Body.DataRows[i].JCE);
								cellE[i].Value = StaticLib.ToDecimal(yys.Body.DataRows[i].MSE);
								cellF[i].Value = StaticLib.ToDecimal(yys.Body.DataRows[i].NSYYE);
								// SL holds the rate as a fraction. The Tag keeps that raw string
								// for Calculate, and Value shows it as a percentage. For example,
								// "0.03" becomes Tag "0.03" and Value 3.
								decimal tv=StaticLib.ToDecimal(yys.Body.DataRows[i].SL);
								cellG[i].Tag = tv.ToString();
								cellG[i].Value = tv*100;
								cellH[i].Value = StaticLib.ToDecimal(yys.Body.DataRows[i].YJDYS);
								cellI[i].Value = StaticLib.ToDecimal(yys.Body.DataRows[i].YJLJS);
								cellJ[i].Value = StaticLib.ToDecimal(yys.Body.DataRows[i].YIJDYS);
								cellK[i].Value = StaticLib.ToDecimal(yys.Body.DataRows[i].YIJLJS);
								cellL[i].Value = StaticLib.ToDecimal(yys.Body.DataRows[i].WJDYS);
								cellM[i].Value = StaticLib.ToDecimal(yys.Body.DataRows[i].WJLJS);
							}
						}

						if (yys.Body.DataXj != null)
						{
							// The same stored subtotals fill both total rows 10 and 14, which
							// mirror each other just as Calculate keeps them.
							cellH10.Value = StaticLib.ToDecimal(yys.Body.DataXj.YJDYS);
							cellI10.Value = StaticLib.ToDecimal(yys.Body.DataXj.YJLJS);
							cellJ10.Value = StaticLib.ToDecimal(yys.Body.DataXj.YIJDYS);
							cellK10.Value = StaticLib.ToDecimal(yys.Body.DataXj.YIJLJS);
							cellL10.Value = StaticLib.ToDecimal(yys.Body.DataXj.WJDYS);
							cellM10.Value = StaticLib.ToDecimal(yys.Body.DataXj.WJLJS);

							cellH14.Value = StaticLib.ToDecimal(yys.Body.DataXj.YJDYS);
							cellI14.Value = StaticLib.ToDecimal(yys.Body.DataXj.YJLJS);
							cellJ14.Value = StaticLib.ToDecimal(yys.Body.DataXj.YIJDYS);
							cellK14.Value = StaticLib.ToDecimal(yys.Body.DataXj.YIJLJS);
							cellL14.Value = StaticLib.ToDecimal(yys.Body.DataXj.WJDYS);
							cellM14.Value = StaticLib.ToDecimal(yys.Body.DataXj.WJLJS);
						}
					}

					//附件
					if(yys.FJ!=null) 
					{
						if(yys.FJ.PB006!=null) 
						{
							this.labelCglFs.Text=yys.FJ.PB006.FS;
							this.textBoxCglJe.Value=StaticLib.ToDecimal(yys.FJ.PB006.JE);
							// PATH is indexed at 0 and 1, so each stored attachment entry must
							// hold at least two entries.
							this.labelCGL.Text=yys.FJ.PB006.PATH[0];
							this.labelCRC.Text=yys.FJ.PB006.PATH[1];
							this.groupBoxAttach.Show();
							this.ExistsAttachment=true;
						}
						else ExistsAttachment=false;
						if(yys.FJ.PB011!=null) 
						{
							this.labelKcfpqdFs.Text=yys.FJ.PB011.FS;
							this.labelKcfpqdJe.Value=StaticLib.ToDecimal(yys.FJ.PB011.JE);
							this.labelKcfpqd.Text=yys.FJ.PB011.PATH[0];
							this.labelKcfpqdCRC.Text=yys.FJ.PB011.PATH[1];
							this.groupBoxAttach2.Show();
							this.ExistsAttachment2=true;
						}
						else ExistsAttachment2=false;
					}
					else {
						ExistsAttachment=false;
						ExistsAttachment2=false;	
					}

				}
			}
			catch (Exception ex)
			{
				StaticLib.WrtieErrorLog(ex.ToString());
				StaticLib.ErrMsg("数据载入失败，原因 " + ex.Message);
			}
		}

		/// <summary>
		/// 进行金额换算，包括求和以及金额取整（以元为单位）
		/// </summary>
		private void Calculate()
		{
			// Holds the running totals for each column over all non-blank rows.
			decimal yyeh = new decimal(0),
				jceh = new decimal(0),
				mseh = new decimal(0),
				nsyyeh = new decimal(0),
				yjdysh = new decimal(0),
				yjljsh = new decimal(0),
				yijdysh = new decimal(0),
				yijljsh = new decimal(0),
				wjdysh = new decimal(0),
				wjljsh = new decimal(0);

			for (int i=0; i<cellC.Length;i++)
			{
				// Rows with no item name are skipped completely. Their cells are neither
				// recalculated nor added to the totals.
				if(cellB[i].Text.Equals("")) continue;
				decimal thyye = cellC[i].Value,
					thjce = cellD[i].Value,
					thmse = cellE[i].Value;
				
				// Taxable turnover = turnover − deductions − exempt amount. Then tax due = taxable
				// turnover × rate (Tag), and unpaid = tax due − tax already paid (J). Example: C
				// 1000, D 200, E 100 gives F 700. With a rate of 0.03, H is 21. With J at 5, L is
				// 16.
				decimal thnsyye = thyye - thjce - thmse;
				cellF[i].Value = thnsyye;
				// Any row with an item name needs a non-null Tag on its cellG, because it is
				// dereferenced here.
				decimal tsl = StaticLib.ToDecimal(cellG[i].Tag.ToString());
				decimal thyjds = thnsyye*tsl;
				cellH[i].Value = thyjds;

				decimal yijds = cellJ[i].Value;
				decimal wjds = cellH[i].Value - yijds;
				cellL[i].Value = wjds;

				yyeh += thyye;
				jceh += thjce;
				mseh += thmse;
				nsyyeh += thnsyye;
				yjdysh += cellH[i].Value;
				yjljsh += cellI[i].Value;
				yijdysh += yijds;
				yijljsh += cellK[i].Value;
				wjdysh += cellL[i].Value;
				wjljsh += cellM[i].Value;
			}

			// 小计
			cellC10.Value = yyeh;
			cellD10.Value = jceh;
			cellE10.Value = mseh;
			cellF10.Value = nsyyeh;
			cellH10.Value = yjdysh;
			cellI10.Value = yjljsh;
			cellJ10.Value = yijdysh;
			cellK10.Value = yijljsh;
			cellL10.Value = wjdysh;
			cellM10.Value = wjljsh;
			// Row 14 repeats the H to M totals of row 10.
			cellH14.Value = yjdysh;
			cellI14.Value = yjljsh;
			cellJ14.Value = yijdysh;
			cellK14.Value = yijljsh;
			cellL14.Value = wjdysh;
			cellM14.Value = wjljsh;

			// Saved is cleared on every recalculation, which also runs on every cell leave.
			this.Saved = false;
		}

		/// <summary>
		/// 窗体载入后，激活本地文件数据
		/// </summary>
		public void LoadComplete()
		{
			this.BackColor=SbxmBase.ZenmetorBackColor;
			for (int i=0; i<cellA.Length; i++)
			{
				// B holds the item name but is read-only. C, D, E and J are the only row cells
				// left writable. J is writable but skipped by Tab.
				cellB[i].BackColor = SystemColors.Window;
				cellB[i].ReadOnly = true;
				
				cellC[i].BackColor = SystemColors.Window;
				cellD[i].BackColor = SystemColors.Window;
				cellE[i].BackColor = SystemColors.Window;
				cellJ[i].BackColor = SystemColors.Window;

				cellC[i].EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
				cellD[i].EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
				cellE[i].EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
				cellJ[i].EnterBackColor = SbxmBase.ActiveTextBoxBackColor;

				cellJ[i].TabStop=false;

				// Derived and lookup columns are greyed, read-only and removed from the Tab order,
				// because Calculate or item selection fills them.
				cellA[i].BackColor = SbxmBase.InActiveTextBoxBackColor;
				cellF[i].BackColor = SbxmBase.InActiveTextBoxBackColor;
				cellG[i].BackColor = SbxmBase.InActiveTextBoxBackColor;
				cellH[i].BackColor = SbxmBase.InActiveTextBoxBackColor;
				cellI[i].BackColor = SbxmBase.InActiveTextBoxBackColor;
				cellK[i].BackColor = SbxmBase.InActiveTextBoxBackColor;
				cellL[i].BackColor = SbxmBase.InActiveTextBoxBackColor;
				cellM[i].BackColor = SbxmBase.InActiveTextBoxBackColor;
				
				cellA[i].TabStop=false;
				cellF[i].TabStop=false;
				cellG[i].TabStop=false;
				cellH[i].TabStop=false;
				cellI[i].TabStop=false;
				cellK[i].TabStop=false;
				cellL[i].TabStop=false;
				cellM[i].TabStop=false;

				cellA[i].ReadOnly = true;
				cellF[i].ReadOnly = true;
				cellG[i].ReadOnly = true;
				cellH[i].ReadOnly = true;
				cellI[i].ReadOnly = true;
				cellK[i].ReadOnly = true;
				cellL[i].ReadOnly = true;
				cellM[i].ReadOnly = true;
			}

			cellC10.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellD10.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellE10.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellF10.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellH10.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellI10.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellJ10.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellK10.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellL10.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellM10.BackColor = SbxmBase.InActiveTextBoxBackColor;

			cellH14.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellI14.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellJ14.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellK14.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellL14.BackColor = SbxmBase.InActiveTextBoxBackColor;
			cellM14.BackColor = SbxmBase.InActiveTextBoxBackColor;

			this.textBoxSwdjh.ForeColor=SbxmBase.TitleForColor;
			this.textBoxDnbm.ForeColor=SbxmBase.TitleForColor;
			this.textBoxSbdw.ForeColor=SbxmBase.TitleForColor;
			this.textBoxJjlx.ForeColor=SbxmBase.TitleForColor;
			this.textBoxZclx.ForeColor=SbxmBase.TitleForColor;
			this.textBoxDz.ForeColor=SbxmBase.TitleForColor;
			this.textBoxKhyh.ForeColor=SbxmBase.TitleForColor;
			this.textBoxKhyhzh.ForeColor=SbxmBase.TitleForColor;
			this.textboxSwglm.ForeColor=SbxmBase.TitleForColor;
			this.dateTimePickerSssj1.ForeColor=SbxmBase.TitleForColor;
			this.dateTimePickerSssj2.ForeColor=SbxmBase.TitleForColor;
			this.dateTimePickerSbrq.ForeColor=SbxmBase.TitleForColor;

			// The m callback fires only when viewing a filed return or when existsHDInfo is false.
			// It is passed this and a null event argument.
			if (Environment.CurFolder == FolderType.已申报 || !(this.existsHDInfo)) 
			{
				if(m!=null) 
					m(this,null);
			}

			// htFestival is keyed by month and day ("MMdd") of the current date. A matching entry
			// is shown to the user as a prompt.
			string tmp=this.Environment.CurDate.ToString("MMdd");
			if(htFestival!=null && htFestival.ContainsKey(tmp))
				StaticLib.PromptMsg(htFestival[tmp].ToString());
		}

		#endregion

		#region private:cell_Leave and cell_Enter

		private void cell_Leave(object sender, EventArgs e)
		{
			// Recalculates before the early returns, so totals refresh even for cells that have no
			// tooltip.
			this.Calculate();
			EditBox meBox = sender as EditBox;			
			if (meBox == null || meBox.ToolTip.Equals("")
				|| StatusBarPrompt == null
				|| StatusBarPrompt.Panels == null)
				return;

			// The hint is cleared in the first status-bar panel if there is one, and otherwise in
			// the status bar's own text.
			if (StatusBarPrompt.Panels != null
				&& StatusBarPrompt.Panels.Count > 0)
				StatusBarPrompt.Panels[0].Text = "";
			else
				StatusBarPrompt.Text = "";	
		}

		private void cell_Enter(object sender, EventArgs e)
		{
			EditBox meBox = sender as EditBox;
			if(meBox!=null) {
				string name=meBox.Name;
				// Only the editable amount cells C, D, E and J are blocked until the row's item is
				// chosen.
				if(name.StartsWith("cellC") ||name.StartsWith("cellD")||name.StartsWith("cellE")||name.StartsWith("cellJ")) {
					// The matching item cell's name is built by swapping the column letter for B.
					// For example, "cellD4" becomes "cellB4". Only uppercase letters match, so the
					// lowercase "cell" prefix is left alone.
					System.Windows.Forms.TextBox cellB=getControl(name.Replace("C","B").Replace("D","B").Replace("E","B").Replace("J","B")) as System.Windows.Forms.TextBox;
					if(cellB!=null && cellB.Text.Equals("")) {
						StaticLib.PromptMsg("请先选择征税项目");
						meBox.LeaveMeSetColor();
						// Focus is moved to the item cell, which returns before the status-bar
						// hint is set.
						base.ActiveControl=cellB;
						return;
					}
				}
			}
			if (meBox == null || meBox.ToolTip.Equals("")
				|| StatusBarPrompt == null)
				return;
			string msg="";
			if(meBox.Name.StartsWith("cellC")) {
				// Finds the row of the entered turnover cell so its item code in column A can be
				// tested.
				for(int i=0;i<cellC.Length;i++) 
					if(cellC[i].Equals(meBox)) {
						System.Windows.Forms.TextBox tb=getControl("cellA"+i) as System.Windows.Forms.TextBox;
						// IndexOf is a substring search in HWYSSzpmDM, so a code matches if it
						// appears anywhere within that string.
						if(!tb.Text.Equals("") && HWYSSzpmDM.IndexOf(tb.Text)>=0) 
							msg="选择“道路运输业”、“水上运输业”，填写“营业额”后请点击[附件]添加“运输发票开具清单” 数据";
						else msg="请先选择“征税项目”，再填写“营业额”";
						break;
					}
			}
			else msg=meBox.ToolTip;
			// The chosen message is written back into the cell's ToolTip, so the cell keeps that
			// text for the next enter and leave.
			meBox.ToolTip = msg;
			if (StatusBarPrompt.Panels != null
				&& StatusBarPrompt.Panels.Count > 0)
				StatusBarPrompt.Panels[0].Text = msg;
			else StatusBarPrompt.Text = msg;
		}

		#endregion
		/// <summary>
		/// 检查是否需要上传运输发票
		/// </summary>
		public bool NeedUploadAttachment(out decimal ysfpje) {		
			// An attachment is required only when YSFPEtps is true and alYSFP has at least one
			// row. ysfpje is then the sum of those rows' NSYYE.
			if(YSFPEtps) {
				ArrayList rows=this.alYSFP;
				if(rows!=null && rows.Count>0) {
					decimal tMail=0;
					foreach(object o in rows) {
						Bravotix.Qyd.Data.Zenmetor.Yys.TypeYysZspm row=o as Bravotix.Qyd.Data.Zenmetor.Yys.TypeYysZspm;
						tMail+=StaticLib.ToDecimal(row.NSYYE);
					}
					ysfpje=tMail;
					return true;
				}
			}
			ysfpje=0;
			return false;
		}
		/// <summary>
		/// 是否是享受运输发票增扣税抵项企业
		/// </summary>
		public bool YSFPEtps{
			get{
				// A new Nsrxx is built from HedsjDirectory on every read of this property. The
				// answer is true only when YSFPZKDKBZ equals "1".
				Nsrxx nsrlj = new Nsrxx(Environment.HedsjDirectory);
				if(nsrlj.GetNsrxx().YSFPZKDKBZ.Equals("1"))
					return true;				
				return false;
			}
		}
		/// <summary>
		/// 上传前的人机交互性检查
		/// </summary>
		public bool Check()
		{
			decimal ysfpje;
			if(this.NeedUploadAttachment(out ysfpje))  {
				//提示用户附件完整
				if(!ExistsAttachment || !this.ExistsAttachment2)  {
					string mes="";
					if(!ExistsAttachment) mes+="\r\n请点击“附件”添加“运输发票开具清单”。";
					if(!ExistsAttachment2) mes+="\r\n请点击“附件”添加“货物运输业营业额扣除发票清单”。";
					StaticLib.PromptMsg("未添加附件！"+mes);
					return false;
				}
				else {
					// Allows a shortfall of up to 10. For example, with an attachment amount of
					// 1000, a report total of 995 passes, since 995 is not below 990, but 985
					// fails.
					if(ysfpje.CompareTo(this.textBoxCglJe.Value-10)<0) {
						StaticLib.PromptMsg("报表中的运输发票品目栏合计应该大于等于附件中的金额合计，请检查");
						return false;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// 上传前的检查
		/// </summary>
		/// <returns>返回检查显示信息数组</returns>
		public string[] WarningCheck()
		{
			// Collects messages instead of prompting. It repeats Check's conditions but is worded
			// for a list.
			ArrayList al=new ArrayList();
			decimal ysfpje;
			if(this.NeedUploadAttachment(out ysfpje))  {
				//提示用户附件完整
				if(!ExistsAttachment || !this.ExistsAttachment2)  {
					string mes="";
					if(!ExistsAttachment) mes+="\r\n\t运输发票开具清单";
					if(!ExistsAttachment2) mes+="\r\n\t货物运输业营业额扣除发票清单”";
					al.Add("需要添加下列附件："+mes+"。");
				}
				else 
				{
					if(ysfpje.CompareTo(this.textBoxCglJe.Value-10)<0) 
					{
						al.Add("报表中的运输发票品目栏合计应该大于等于附件中的金额合计");
					}
				}
			}
			// Returns null rather than an empty array when there is nothing to report, so callers
			// must test for null.
			if(al.Count<=0) {
				return null;
			}
			else {
				return (string[])al.ToArray(typeof(string));
			}
		}

		private WS_YHJHPJ Ws_Yhjhpj{
			get{
				// Loaded lazily from the first file in HedsjDirectory whose name matches the
				// pattern. If no file is found, the field stays null and the search is repeated on
				// the next access.
				if(ws_yhjhpj==null) {
					string[] fn=Directory.GetFiles(curEnv.HedsjDirectory,"*WS_YHJHPJ*.xml");
					if(fn!=null && fn.Length>0) WS_YHJHPJ.DeSerial(fn[0],ref ws_yhjhpj);
				}
				return ws_yhjhpj;
			}
		}
		private TypeYhjhpjRow GetYhjhpjRow(string zspmdm){
			TypeYhjhpjRow yrow=null;
			if(yrow==null && Ws_Yhjhpj!=null && Ws_Yhjhpj.YHJHPJ!=null && Ws_Yhjhpj.YHJHPJ.Length>0) {
				for(int i=0;i<Ws_Yhjhpj.YHJHPJ.Length;i++) {
					TypeYhjhpjRow tr=Ws_Yhjhpj.YHJHPJ[i];
					// Matches item code "02" and the given item code, with a validity window
					// covering the whole period. yyyyMM strings compare correctly as text. There
					// is no break, so the last matching row in the array wins.
					if(tr.ZSXMDM=="02" && tr.ZSPMDM==zspmdm &&tr.SSRQS.CompareTo(ssqs.ToString("yyyyMM"))<=0 && tr.SSRQZ.CompareTo(ssqz.ToString("yyyyMM"))>=0)
						yrow=tr;
				}
			}
			return yrow;
		}
	}
}
