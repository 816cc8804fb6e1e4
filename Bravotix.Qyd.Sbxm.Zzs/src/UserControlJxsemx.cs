/*
 * Shows an input-tax detail form laid out as cells on panel1, exposes its figures and several
 * per-category import counters as properties, and prints it. On load, FillCell16 reads the
 * previous filing record from an XML file in the environment's HedsjDirectory and copies its
 * count, amount and tax into the row-16 cells. JxsemxData packages selected cell totals for a main
 * form. PrintPreview and Print share one routine: apply page setup for form code FB012, then draw
 * each visible control of panel1 into printingSystem. They differ only in scale factor and in
 * showing a preview rather than a print dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using Bravotix.Qyd.Exception;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Zenmetor.Zzs;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Sb.Zzs;
using Bravotix.Qyd.Data.Hc;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.FormApp;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data.Zenmetor;
using Bravotix.Qyd.Sbxm.Zzs.Form;
using Bravotix.Qyd.Sbxm.Zzs.Data;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Sbxm.Zzs
{
	public partial class UserControlJxsemx : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Must be set before the control loads, because loading, the previous-period lookup and
		/// every print method read curEnv.
		/// </summary>
		[Description("环境参数")]
		public NsrEnvironment Environment
		{
			get
			{
				return curEnv;
			}
			set
			{
				curEnv=value;
			}
		}
		
		[Description("修改标志")]
		public bool Modified
		{
			get
			{
				return bModified;
			}
			set
			{
				bModified=value;
			}
		}

		[Description("显示树")]
		public bool ShowTree
		{
			set{ bShowTree=value;}
		}

		/// <summary>
		/// 返回的主表所需要的数据
		/// </summary>
		[Description("提供给主表的进项数据")]
		public Bravotix.Qyd.Sbxm.Zzs.Data.JxsemxData JxsemxData
		{
			get
			{
				// Builds a new object on each read from the current cell values, so it reflects
				// edits made since any earlier read.
				Bravotix.Qyd.Sbxm.Zzs.Data.JxsemxData data=new Bravotix.Qyd.Sbxm.Zzs.Data.JxsemxData();
				data.JxSe=(double)cellSE17.Value;
				data.JxSeZc=(double)cellSE18.Value;
				data.BqlddjqSe=(double)cellSE63.Value;
				// The adjusted tax is cell 24 minus cell 64; for example, 500 and 120 give 380.
				data.Nstzse=((double)cellSE24.Value-(double)cellSE64.Value);
				return data;
			}
		}

		public ZZS SyZenmetor
		{
			get{ return syZenmetor;}
			set{ syZenmetor=value;}
		}

		[Description("增值税纳税类型标志")]
		public  string Zzsnslx
		{
			get{ return strZzsnslx;}
			set{ strZzsnslx=value;}
		}

		/// <summary>
		/// 废旧物资
		/// </summary>
		[Description("废旧物资导入标志")]
		public bool FjwzDlbz
		{
			get{ return bFjwzDlbz;}
			set{ bFjwzDlbz=value;}
		}

		[Description("废旧物资份数")]
		public int FjwzFs
		{
			get{ return iFjwzFs;}
			set{ iFjwzFs=value;}
		}

		[Description("废旧物资金额")]
		public decimal FjwzJe
		{
			get{ return dFjwzJe;}
			set{ dFjwzJe=value;}
		}

		[Description("废旧物资税额")]
		public decimal FjwzSe
		{
			get{ return dFjwzSe;}
			set{ dFjwzSe=value;}
		}

		/// <summary>
		/// 代开发票
		/// </summary>
		[Description("代开发票导入标志")]
		public bool DkzyDlbz
		{
			get{ return bDkzyDlbz;}
			set{ bDkzyDlbz=value;}
		}

		[Description("代开发票份数")]
		public int DkzyFs
		{
			get{ return iDkzyFs;}
			set{ iDkzyFs=value;}
		}

		[Description("代开发票金额")]
		public decimal DkzyJe
		{
			get{ return dDkzyJe;}
			set{ dDkzyJe=value;}
		}

		[Description("代开发票税额")]
		public decimal DkzySe
		{
			get{ return dDkzySe;}
			set{ dDkzySe=value;}
		}

		/// <summary>
		/// 运输发票
		/// </summary>
		[Description("运输发票导入标志")]
		public bool YsfpdklDlbz
		{
			get{ return bYsfpdklDlbz;}
			set{ bYsfpdklDlbz=value;}
		}

		[Description("运输发票份数")]
		public int YsfpdklFs
		{
			get{ return iYsfpdklFs;}
			set{ iYsfpdklFs=value;}
		}

		[Description("运输发票金额")]
		public decimal YsfpdklJe
		{
			get{ return dYsfpdklJe;}
			set{ dYsfpdklJe=value;}
		}

		[Description("运输发票税额")]
		public decimal YsfpdklSe
		{
			get{ return dYsfpdklSe;}
			set{ dYsfpdklSe=value;}
		}

		/// <summary>
		/// 海关完税
		/// </summary>
		[Description("海关完税导入标志")]
		public bool HgwspzDlbz
		{
			get{ return bHgwspzDlbz;}
			set{ bHgwspzDlbz=value;}
		}

		[Description("海关完税份数")]
		public int HgwspzFs
		{
			get{ return iHgwspzFs;}
			set{ iHgwspzFs=value;}
		}

		[Description("海关完税金额")]
		public decimal HgwspzJe
		{
			get{ return dHgwspzJe;}
			set{ dHgwspzJe=value;}
		}

		[Description("海关完税税额")]
		public decimal HgwspzSe
		{
			get{ return dHgwspzSe;}
			set{ dHgwspzSe=value;}
		}

		public System.Drawing.Image imgGroundColor
		{
			get{ return imgGround;}
			set{ imgGround=value;}
		}
		public System.Drawing.Color colorGround
		{
			get{ return colGround;}
			set{ colGround=value;}
		}

		/// <summary>
		/// 加载
		/// </summary>
		private void UserControlJxsemx_Load(object sender, System.EventArgs e)
		{
			FillCell16();
		}
		
		/// <summary>
		/// 返回上期申报业务情况
		/// </summary>
		private Bravotix.Qyd.Data.Hd.SB_FDQZYBNSR Sb_Fdqzybnsr
		{
			get
			{
				// Cleared first so that a read with no matching file returns null instead of a
				// record left over from an earlier read.
				sb_fqzybnsr=null;
				// Directory.GetFiles throws if HedsjDirectory does not exist and never returns
				// null, so in practice only the length test decides.
				string[] sFileName=Directory.GetFiles(curEnv.HedsjDirectory,"*SB_FDQZYBNSR*.xml");
				if(sFileName!=null && sFileName.Length>0)
				{
					// Only the first match is deserialized, and GetFiles does not guarantee an
					// order, so with several matching files the chosen one is not fixed.
					Bravotix.Qyd.Data.Hd.SB_FDQZYBNSR.DeSerial(sFileName[0],ref sb_fqzybnsr);
				}
				return sb_fqzybnsr;
			}
		}

		/// <summary>
		/// 表头第16格(上期申报业务情况)
		/// </summary>
		public void FillCell16()
		{
			// The getter rereads the disk and stores its result in sb_fqzybnsr as a side effect,
			// which the lines below then read directly.
			if(Sb_Fdqzybnsr!=null)
			{
				// Values are copied only when the record's period equals the month before SBNY in
				// yyyyMM form and BZDM is "1". A record that fails this test leaves the row-16
				// cells with whatever they already held, while finding no record at all sets them
				// to zero.
				if(sb_fqzybnsr.SSQ==curEnv.SBNY.AddMonths(-1).ToString("yyyyMM") && sb_fqzybnsr.BZDM=="1")
				{
					cellFS16.Value=(decimal)StaticLib.ToInt(sb_fqzybnsr.FS);
					cellJE16.Value=StaticLib.ToDecimal(sb_fqzybnsr.JE);
					cellSE16.Value=StaticLib.ToDecimal(sb_fqzybnsr.SE);
				}
			}
			else
			{
				cellFS16.Value=0;
				cellJE16.Value=0;
				cellSE16.Value=0;
			}
		}

		/*打印预览*/
		public void PrintPreview()
		{
            // AccountDirectory is passed where the page-setup form takes a county code.
            string strCountyDm = curEnv.AccountDirectory; //传递区县代码

            FormZenmetorPageSetup f = new FormZenmetorPageSetup("FB012", strCountyDm);
			// Passed by ref, so the setup call may replace printingSystem itself, not only adjust
			// its settings.
			f.ZenmetorPageSetup(ref this.printingSystem);
			ContainerPrintLink link=new ContainerPrintLink(this.printingSystem);
			link.Container=this;
			printingSystem.PreviewForm.Text="打印预览";
			this.printingSystem.Graph.PageUnit=GraphicsUnit.Display;
			printingSystem.Begin();

			printingSystem.Graph.Modifier=BrickModifier.Detail;
			printingSystem.Graph.BeginUnionRect();
			BasicFun fun=new BasicFun();
			ArrayList ctlList=SortedControl.SortAllSubControl(panel1,false);
			// Walks the sorted list from end to start, so controls are drawn in the reverse of
			// SortAllSubControl's order, and hidden controls are skipped. Drawing sits between
			// Begin and End so that all bricks land in one document.
			for(int i=ctlList.Count-1;i>=0;i--)
			{
				SortedControl item=(SortedControl)ctlList[i];
				if(item.TheControl.Visible)
					fun.DrawControl(item.TheControl,this.panel1.Location,printingSystem,(float)(0.2857143));
			}
			printingSystem.End();

			// Shown modally, owned by this control.
			printingSystem.PreviewForm.ShowDialog((IWin32Window)this);
		}

		/*打印*/
		public void Print()
		{
            string strCountyDm = curEnv.AccountDirectory; //传递区县代码

            FormZenmetorPageSetup f = new FormZenmetorPageSetup("FB012",strCountyDm);
			f.ZenmetorPageSetup(ref this.printingSystem);
			ContainerPrintLink link=new ContainerPrintLink(this.printingSystem);
			link.Container=this;
            // The preview window is maximized only here; PrintPreview leaves its window state
            // unchanged.
            this.printingSystem.PreviewForm.WindowState = FormWindowState.Maximized;
            this.printingSystem.PreviewForm.Text = "打印预览";
            this.printingSystem.Graph.PageUnit = GraphicsUnit.Display;
			printingSystem.Begin();

			printingSystem.Graph.Modifier=BrickModifier.Detail;
			printingSystem.Graph.BeginUnionRect();
			BasicFun fun=new BasicFun();
			ArrayList ctlList=SortedControl.SortAllSubControl(panel1,false);
			// Same loop as PrintPreview but with scale 0.2777778 instead of 0.2857143, so each
			// drawn control is scaled down slightly more than in the preview.
			for(int i=ctlList.Count-1;i>=0;i--)
			{
				SortedControl item=(SortedControl)ctlList[i];
				if(item.TheControl.Visible)
					fun.DrawControl(item.TheControl,this.panel1.Location,printingSystem,(float)(0.2777778));
			}
			printingSystem.End();

			// Opens the print dialog for the built document instead of a preview.
			printingSystem.PrintDlg();
		}

		//页面设置
		public void PageSetup()
		{
            string strCountyDm = curEnv.AccountDirectory; //传递区县代码
			// Shows the setup dialog for the same form code and key that Print and PrintPreview
			// pass.
			FormZenmetorPageSetup f=new FormZenmetorPageSetup("FB012",strCountyDm);
			f.ShowDialog();
		}
	}
}
