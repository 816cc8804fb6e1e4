/*
 * Sets up this input form's look and entry rules. iniHeDing decides from strZzsnslx and the
 * current folder whether to load stored figures and enable certain cells, then calls
 * UserControlJxsemxLoad to style the panel, wire the validation and arrow-key handlers, and set
 * print page settings. In the BU_QI folder, UserControlJxsemxLoad1 runs last and greys out and
 * disables every EditBox. SetToolTip swaps guidance text by strZzsnslx. The Validating handlers
 * cap cells at limit fields, such as dZzsJe, and reset a cell to its limit after showing an error.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using AppForms = Bravotix.Qyd.AppForms;
using StaticLib = Bravotix.Qyd.Util.StaticLib;
using Const = Bravotix.Qyd.Data.Constant;
using PageSetup = Bravotix.Qyd.Print.PageSetup;
using DateString = Bravotix.Qyd.Util.DateString;
using MainForm = Bravotix.Qyd.AppForms.MainForm;
using PublicParam = Bravotix.Qyd.Data.PublicParam;
using DbHelperSQL = Bravotix.Qyd.Data.DbHelperSQL;
using PubCode = Bravotix.Qyd.Data.PubCode;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using AppFolder = System.IO.Directory;
using System.Drawing.Imaging;
using System.IO;

namespace Bravotix.Qyd.Sbxm.Zzs
{
	public partial class UserControlJxsemx : System.Windows.Forms.UserControl
	{
		public void iniHeDing()
		{
			// Both conditions must hold. In the BU_QI folder the reads are skipped even when
			// strZzsnslx is "7".
			if(strZzsnslx=="7"&&curEnv.CurFolder!=Data.FolderType.BU_QI)
			{
				SetFdqCellEnable(true);
				// IsNewZenmetor picks the data source: readJHJGToForm for a new return, readJHJG
				// otherwise. readDDKQC is read in both cases.
				if (IsNewZenmetor())
				{
					readJHJGToForm();
				}
				else
				{
					readJHJG();
				}
				readDDKQC();
			}
			else
			{
				// Only this branch resets the row 1 cells to white. The other branch leaves their
				// colour to SetFdqCellEnable and SetControlParam.
				cellFS1.BackColor = Color.White;
				cellJE1.BackColor = Color.White;
				cellSE1.BackColor = Color.White;
				SetFdqCellEnable(false);
			}		
			// This runs after the reads and SetFdqCellEnable, and SetControlParam inside it sets
			// Enabled to true on every EditBox in panel1.
			UserControlJxsemxLoad();
			// UserControlJxsemxLoad1 runs after the load, so its disabling of every EditBox is the
			// state left in the BU_QI folder.
			if(curEnv.CurFolder==Data.FolderType.BU_QI) UserControlJxsemxLoad1();		
		}
		void UserControlJxsemxLoad()
		{
			SetControlParam();
			SetToolTip();
			// The name and period labels are filled only in the HE_DING_BAO_BIAO folder. The
			// period is the month before SBNY, so an SBNY in January shows December of the
			// previous year.
			if(curEnv.CurFolder==Data.FolderType.HE_DING_BAO_BIAO)
			{
				labelNsrmc.Text = curEnv.Nsrmc;
				labelSbssq.Text = curEnv.SBNY.AddMonths(-1).ToString("yyyy年MM月");
			}
			// Print pages are A4 portrait, set again on each load.
			printingSystem.PageSettings.PaperKind = PaperKind.A4;
			printingSystem.PageSettings.Landscape = false;
			labelNsrmc.ForeColor = SbxmBase.TitleForColor;
			labelSbssq.ForeColor = SbxmBase.TitleForColor;
		}
		void SetControlParam()
		{
			// The list is rebuilt on each call, so entries from an earlier call are dropped.
			// SortedList.Add throws on a duplicate key, so two boxes sharing a KeyUpDownIndex of 1
			// or more would throw here.
			sortedList = new SortedList();	
			if(imgGround!=null) this.BackgroundImage = imgGround;
			panel1.BackColor = colorGround;
			for(int i=0;i<panel1.Controls.Count;i++)
			{
				Control c = panel1.Controls[i];
				// Types are matched by exact full name, so subclasses of Label or EditBox are not
				// matched.
				if(c.GetType().FullName=="System.Windows.Forms.Label")
				{
					c.BackColor = colorGround;					
				}
				if(c.GetType().FullName=="Bravotix.Qyd.Forms.EditBox")
				{
					Forms.EditBox x = (Forms.EditBox)c;
					x.Enabled  = true;
					// Read-only boxes get the inactive colour and no EnterBackColor. Editable
					// boxes are white and switch to the active colour on entry.
					if(x.ReadOnly)
						x.BackColor = SbxmBase.InActiveTextBoxBackColor;
					else
					{
						x.BackColor = Color.White;
						x.EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
					}                    	
					// Each call removes the handlers before adding them, so running this more than
					// once on the same controls leaves one subscription each.
					x.Validated -= new System.EventHandler(cell_Validated);
					x.Validated += new System.EventHandler(cell_Validated);
					// Only boxes with KeyUpDownIndex of 1 or more join the arrow-key list and get
					// key handlers. Boxes with 0 or less get only cell_Validated.
					if (x.KeyUpDownIndex >= 1)
					{
						sortedList.Add(x.KeyUpDownIndex,x);
						x.KeyUp -= new System.Windows.Forms.KeyEventHandler(editBox_KeyUp);
						x.KeyUp += new System.Windows.Forms.KeyEventHandler(editBox_KeyUp);
						x.KeyDown -= new System.Windows.Forms.KeyEventHandler(editBox_KeyDown);
						x.KeyDown += new System.Windows.Forms.KeyEventHandler(editBox_KeyDown);
					}
				}
				// These assignments sit inside the loop, so they run once per panel control, or
				// not at all when panel1 is empty. They run after the per-box colouring, so these
				// cells end on colorGround even if the loop made them white.
				cellFS12.BackColor= colorGround;
				cellFS13.BackColor= colorGround;
				cellFS14.BackColor= colorGround;
				cellJE12.BackColor= colorGround;
				cellJE13.BackColor= colorGround;
				cellJE14.BackColor= colorGround;
				cellSE12.BackColor= colorGround;
				cellSE13.BackColor= colorGround;
				cellSE14.BackColor= colorGround;
				cellSE26.BackColor= colorGround;
				cellSE27.BackColor= colorGround;
				cellSE28.BackColor= colorGround;
				cellJE100.BackColor= colorGround;
				cellSE100.BackColor= colorGround;
				cellFS100.BackColor= colorGround;
				cellJE101.BackColor= colorGround;
				cellSE101.BackColor= colorGround;
				cellFS101.BackColor= colorGround;
			}
		}
		private void SetToolTip()
		{
			// When strZzsnslx is "7", row 1 loses its tooltip and rows 2, 30 and 33 get one.
			// Otherwise it is the reverse. The tooltips after this block are set in both cases.
			if(strZzsnslx=="7")
			{
			cellFS1.ToolTip = "";
			cellJE1.ToolTip = "";
			cellSE1.ToolTip = "";
			cellFS2.ToolTip = "填写以前期认证稽核相符本期申报抵扣的防伪税控增值税专用发票情况，\n实行辅导期一般纳税人管理，并实行“先比对，后抵扣”的，必须根据比对\n相符清单后在本栏次填报。";
			cellJE2.ToolTip = "填写以前期认证稽核相符本期申报抵扣的防伪税控增值税专用发票情况，\n实行辅导期一般纳税人管理，并实行“先比对，后抵扣”的，必须根据比对\n相符清单后在本栏次填报。";
			cellSE2.ToolTip = "填写以前期认证稽核相符本期申报抵扣的防伪税控增值税专用发票情况，\n实行辅导期一般纳税人管理，并实行“先比对，后抵扣”的，必须根据比对\n相符清单后在本栏次填报。";
			cellFS30.ToolTip = "填写以前期已认证，未取得稽核相符结果，按照税法规定，暂不予抵扣，\n结存至本期的防伪税控增值税专用发票，应与上期“期末已认证但未取得\n稽核相符结果而未申报抵扣”栏数据相等。实行辅导期一般纳税人管理，\n并实行“先比对，后抵扣”的比对后需抵扣进项税额的增值税专用发票期\n初部分在本栏次填报。注意：该栏应扣减上期的33项。";
			cellJE30.ToolTip = "填写以前期已认证，未取得稽核相符结果，按照税法规定，暂不予抵扣，\n结存至本期的防伪税控增值税专用发票，应与上期“期末已认证但未取得\n稽核相符结果而未申报抵扣”栏数据相等。实行辅导期一般纳税人管理，\n并实行“先比对，后抵扣”的比对后需抵扣进项税额的增值税专用发票期\n初部分在本栏次填报。注意：该栏应扣减上期的33项。";
			cellSE30.ToolTip = "填写以前期已认证，未取得稽核相符结果，按照税法规定，暂不予抵扣，\n结存至本期的防伪税控增值税专用发票，应与上期“期末已认证但未取得\n稽核相符结果而未申报抵扣”栏数据相等。实行辅导期一般纳税人管理，\n并实行“先比对，后抵扣”的比对后需抵扣进项税额的增值税专用发票期\n初部分在本栏次填报。注意：该栏应扣减上期的33项。";
			cellFS33.ToolTip = "填写截至本期期末，按照税法规定仍暂不予抵扣及按照税法规定不允许抵\n扣且已认证的防伪税控增值税专用发票情况。实行辅导期一般\n纳税人管\n理，并实行“先比对，后抵扣”的比对后需抵扣进项税额的增值税专用发\n票本期期末累计部分在本栏次填报。";
			cellJE33.ToolTip = "填写截至本期期末，按照税法规定仍暂不予抵扣及按照税法规定不允许抵\n扣且已认证的防伪税控增值税专用发票情况。实行辅导期一般\n纳税人管\n理，并实行“先比对，后抵扣”的比对后需抵扣进项税额的增值税专用发\n票本期期末累计部分在本栏次填报。";
			cellSE33.ToolTip = "填写截至本期期末，按照税法规定仍暂不予抵扣及按照税法规定不允许抵\n扣且已认证的防伪税控增值税专用发票情况。实行辅导期一般\n纳税人管\n理，并实行“先比对，后抵扣”的比对后需抵扣进项税额的增值税专用发\n票本期期末累计部分在本栏次填报。";
			}
			else
			{
			cellFS1.ToolTip = "填写本期认证相符本期申报抵扣的防伪税控增值税专用发票情况，包括认证相\n符的红字防伪税控增值税专用发票";
			cellJE1.ToolTip = "填写本期认证相符本期申报抵扣的防伪税控增值税专用发票情况，包括认证相\n符的红字防伪税控增值税专用发票";
			cellSE1.ToolTip = "填写本期认证相符本期申报抵扣的防伪税控增值税专用发票情况，包括认证相\n符的红字防伪税控增值税专用发票";
			cellFS2.ToolTip = "";
			cellJE2.ToolTip = "";
			cellSE2.ToolTip = "";
			cellFS30.ToolTip = "";
			cellJE30.ToolTip = "";
			cellSE30.ToolTip = "";
			cellFS33.ToolTip = "";
			cellJE33.ToolTip = "";
			cellSE33.ToolTip = "";
			}
			// These tooltips only show the row formulas: row 4 is the sum of rows 5 to 10, and row
			// 18 of rows 19 to 25. No sum is computed here.
			cellFS4.ToolTip = "4=5+6+7+8+9+10";
			cellJE4.ToolTip = "4=5+6+7+8+9+10";
			cellSE4.ToolTip = "4=5+6+7+8+9+10";
			cellSE18.ToolTip = "18=19+20+21+22+23+24+25";
			cellSE19.ToolTip = "填写纳税人已经抵扣但按税法规定应作进项税额转出的明细情况，\n但不包括销售折扣、折让，销货退回等应负数冲减当期进项税额的情况";
			cellSE20.ToolTip = "填写纳税人已经抵扣但按税法规定应作进项税额转出的明细情况，\n但不包括销售折扣、折让，销货退回等应负数冲减当期进项税额的情况";
			cellSE21.ToolTip = "填写纳税人已经抵扣但按税法规定应作进项税额转出的明细情况，\n但不包括销售折扣、折让，销货退回等应负数冲减当期进项税额的情况";
			cellSE22.ToolTip = "填写纳税人已经抵扣但按税法规定应作进项税额转出的明细情况，\n但不包括销售折扣、折让，销货退回等应负数冲减当期进项税额的情况";
			cellSE23.ToolTip = "填写纳税人已经抵扣但按税法规定应作进项税额转出的明细情况，\n但不包括销售折扣、折让，销货退回等应负数冲减当期进项税额的情况";
			cellSE24.ToolTip = "填写纳税人已经抵扣但按税法规定应作进项税额转出的明细情况，\n但不包括销售折扣、折让，销货退回等应负数冲减当期进项税额的情况";
			cellSE25.ToolTip = "填写纳税人已经抵扣但按税法规定应作进项税额转出的明细情况，\n但不包括销售折扣、折让，销货退回等应负数冲减当期进项税额的情况";
			cellFS31.ToolTip = "填写本期认证相符，但因按照税法规定暂不予抵扣及按照税法规定不\n允许抵扣，而未申报抵扣的防伪税控增值税专用发票。";
			cellJE31.ToolTip = "填写本期认证相符，但因按照税法规定暂不予抵扣及按照税法规定不\n允许抵扣，而未申报抵扣的防伪税控增值税专用发票。";
			cellSE31.ToolTip = "填写本期认证相符，但因按照税法规定暂不予抵扣及按照税法规定不\n允许抵扣，而未申报抵扣的防伪税控增值税专用发票。";
			cellFS32.ToolTip = "填写期末已认证相符但未申报抵扣的防伪税控增值税专用发票中，按\n照税法规定不允许抵扣，而只能作为出口退税凭证或应列入成本、\n资产等项目的防伪税控增值税专用发票。包括外贸出口企业用于出\n口而采购货物的防伪税控增值税专用发票；纳税人购买固定资产的\n防伪税控增值税专用发票；因退货将抵扣联退还销货方的防伪税控\n增值税专用发票等。";
			cellJE32.ToolTip = "填写期末已认证相符但未申报抵扣的防伪税控增值税专用发票中，按\n照税法规定不允许抵扣，而只能作为出口退税凭证或应列入成本、\n资产等项目的防伪税控增值税专用发票。包括外贸出口企业用于出\n口而采购货物的防伪税控增值税专用发票；纳税人购买固定资产的\n防伪税控增值税专用发票；因退货将抵扣联退还销货方的防伪税控\n增值税专用发票等。";
			cellSE32.ToolTip = "填写期末已认证相符但未申报抵扣的防伪税控增值税专用发票中，按\n照税法规定不允许抵扣，而只能作为出口退税凭证或应列入成本、\n资产等项目的防伪税控增值税专用发票。包括外贸出口企业用于出\n口而采购货物的防伪税控增值税专用发票；纳税人购买固定资产的\n防伪税控增值税专用发票；因退货将抵扣联退还销货方的防伪税控\n增值税专用发票等。";
			cellFS59.ToolTip = "应与防伪税控认证子系统中的本期全部认证相符的防伪税控增值税\n专用发票数据相同，包括购进固定资产（只要企业来认证）；外贸\n企业购进供出口的货物；因退货将抵扣联退还销货方等。";
			cellJE59.ToolTip = "应与防伪税控认证子系统中的本期全部认证相符的防伪税控增值税\n专用发票数据相同，包括购进固定资产（只要企业来认证）；外贸\n企业购进供出口的货物；因退货将抵扣联退还销货方等。";
			cellSE59.ToolTip = "应与防伪税控认证子系统中的本期全部认证相符的防伪税控增值税\n专用发票数据相同，包括购进固定资产（只要企业来认证）；外贸\n企业购进供出口的货物；因退货将抵扣联退还销货方等。";
		}

		/// <summary>
		/// While bShowTree is false, any mouse move over the control shrinks PanelTree back to 24
		/// pixels wide.
		/// </summary>
		private void UserControlJxsemx_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(!bShowTree)
				PanelTree.Width = 24;
		}
		/// <summary>
		/// Mirrors the start of SetControlParam but disables every EditBox and attaches no
		/// handlers.
		/// </summary>
		private void UserControlJxsemxLoad1()
		{
			// sortedList is left empty here, since no box is added to it.
			sortedList = new SortedList();	
			if(imgGround!=null) this.BackgroundImage = imgGround;
			panel1.BackColor = colorGround;
			for(int i=0;i<panel1.Controls.Count;i++)
			{
				Control c = panel1.Controls[i];
				if(c.GetType().FullName=="System.Windows.Forms.Label")
				{
					c.BackColor = colorGround;					
				}
				if(c.GetType().FullName=="Bravotix.Qyd.Forms.EditBox")
				{
					Forms.EditBox x = (Forms.EditBox)c;
					x.BackColor  = colorGround;
					x.Enabled =false; 
				}
			}
		}
		private void printingSystem_StartPrint(object sender, DevExpress.XtraPrinting.PrintDocumentEventArgs e)
		{

		}
		private void printingSystem_BeforePagePaint(object sender, DevExpress.XtraPrinting.PageEventArgs e)
		{
			
		}
		private void printingSystem_AfterPagePaint(object sender, DevExpress.XtraPrinting.PageEventArgs e)
		{
			
		}


		/// <summary>
		/// Applies only when strZzsnslx is "7". For example, with dZzsJe at 1000, entering 1200
		/// shows the error and sets the cell to 1000. e.Cancel is never set, so focus still leaves
		/// the cell.
		/// </summary>
		private void cellJE2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(strZzsnslx == "7"&&dZzsJe<cellJE2.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第2行的“金额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的专用发票抵扣联数据之和。");
				cellJE2.Value = dZzsJe;
			}
		}

		private void cellSE2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(strZzsnslx == "7"&&dZzsSe<cellSE2.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第2行的“税额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的专用发票抵扣联数据。");
				cellSE2.Value = dZzsSe;
			}
		}

		private void cellSE5_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(strZzsnslx == "7"&&dHgSe<cellSE5.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第5行的“税额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的海关完税凭证数据之和。");
				cellSE5.Value = dHgSe;
			}
		}

		private void cellSE6_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Unlike the other checks, this one depends on fdqybnsr rather than strZzsnslx, and
			// there is no limit field. Any positive value is rejected and reset to 0, shown in a
			// MessageBox titled with the product name.
			if(fdqybnsr&&cellSE6.Value>0)
			{
				MessageBox.Show(this,"提示：附表二,第6行的“税额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的农产品收购凭证及普通发票数据之和。",
					Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				cellSE6.Value = 0;
			}
		}

		private void cellSE7_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(strZzsnslx == "7"&&dFjSe<cellSE7.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第7行的“税额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的废旧物资普通发票数据之和。");
				cellSE7.Value = dFjSe;
			}
		}

		private void cellSE8_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(strZzsnslx == "7"&&dYsSe<cellSE8.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第8行的“税额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的货物运输发票数据之和。");
				cellSE8.Value = dYsSe;
			}
		}

		private void cellSE9_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Rows 9 and 10 share one limit, and this same check runs when either cell is
			// validated. For example, with dDk6Se at 300 and dDk4Se at 200, entries of 400 and 150
			// total 550, which is over 500. Row 9 is then reset to 300 and row 10 to 200, even if
			// only one of them was too high.
			if(strZzsnslx == "7"&&dDk4Se+dDk6Se<cellSE10.Value+cellSE9.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第9行和第10行的“税额”之和应 小于等于 当期稽核系统比对相符和协查后允许抵扣的税务机关代开专用发票数据。");
				cellSE9.Value = dDk6Se;
				cellSE10.Value = dDk4Se;
			}
		}

		private void cellSE10_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(strZzsnslx == "7"&&dDk4Se+dDk6Se<cellSE10.Value+cellSE9.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第9行和第10行的“税额”之和应 小于等于 当期稽核系统比对相符和协查后允许抵扣的税务机关代开专用发票数据。");
				cellSE9.Value = dDk6Se;
				cellSE10.Value = dDk4Se;
			}
		}

		private void cellJE5_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
		}

		private void cellJE6_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The same rule as the row 6 tax check, applied to the amount column.
			if(fdqybnsr&&cellJE6.Value>0)
			{
				MessageBox.Show(this,"提示：附表二,第6行的“金额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的农产品收购凭证及普通发票数据之和。",
					Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				cellJE6.Value = 0;
			}
		}

		private void cellJE7_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(strZzsnslx == "7"&&dFjJe<cellJE7.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第7行的“金额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的废旧物资普通发票数据之和。");
				cellJE7.Value = dFjJe;
			}
		}

		private void cellJE8_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(strZzsnslx == "7"&&dYsJe<cellJE8.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第8行的“金额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的货物运输发票数据之和。");
				cellJE8.Value = dYsJe;
			}
		}

		/// <summary>
		/// The amount version of the row 9 and row 10 rule: on failure, row 9 becomes dDk6Je and
		/// row 10 becomes dDk4Je.
		/// </summary>
		private void cellJE9_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(strZzsnslx == "7"&&dDk4Je+dDk6Je<cellJE10.Value+cellJE9.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第9行和第10行的“金额”之和应 小于等于 当期稽核系统比对相符和协查后允许抵扣的税务机关代开专用发票数据。");
				cellJE9.Value = dDk6Je;
				cellJE10.Value = dDk4Je;
			}
		}

		private void cellJE10_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Same body as cellJE9_Validating, so editing either cell re-checks the pair.
			if(strZzsnslx == "7"&&dDk4Je+dDk6Je<cellJE10.Value+cellJE9.Value)
			{
				StaticLib.ErrMsg("提示：附表二,第9行和第10行的“金额”之和应 小于等于 当期稽核系统比对相符和协查后允许抵扣的税务机关代开专用发票数据。");
				cellJE9.Value = dDk6Je;
				cellJE10.Value = dDk4Je;
			}
		}
	}
}
