/*
 * Switches the form's content panel between pages as the user picks entries in a property list,
 * and fills each page from the form's Account. A selection either docks a user control into
 * panelContent or puts tabControl1 back and picks one of its tabs. A user control is created the
 * first time its entry is picked and reused after that. ShowAccount, ShowSbxm, ShowCA and the
 * other Show methods below each check a page flag and a matching b-prefixed flag, so each fills
 * its page at most once per form instance. The Load handler adjusts the page flags from the
 * account's registration data, selects the first list entry, sizes the tab control, fills the
 * account and SBXM pages and then starts timerLoadData.
 */
namespace Bravotix.Qyd.UIForm
{
	using Bravotix.Qyd;
	using Bravotix.Qyd.CA;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Hd07;
	using Bravotix.Qyd.Manager;
	using Bravotix.Qyd.UIControl;
	using System;
	using System.Collections;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	public partial class FormAccountProperty07 : Form
	{
		/// <summary>
		/// Runs on every selection change, including the one raised when Load selects the first
		/// item. Only the first selected item is used.
		/// </summary>
		private void listViewPropertyList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An empty selection returns at once and the panel keeps its current page. WinForms
			// raises this event with nothing selected when one item is deselected before another
			// is selected.
			if (this.listViewPropertyList.SelectedItems.Count == 0)
			{
				return;
			}
			ListViewItem item = this.listViewPropertyList.SelectedItems[0];
			// Items are compared with the designer's ListViewItem fields to choose a branch. Each
			// branch in the first group creates its control only when the field is null, gives it
			// the current data, then swaps it into panelContent.
			if (item.Equals(this.listViewItemFDQZYFPDKS))
			{
				if (this.userControlZYFPDKS == null)
				{
					this.userControlZYFPDKS = new UserControlZYFPDKS();
				}
				// Account is assigned on every visit, so a reused control gets the form's current
				// Account, not only the one it had when it was created.
				this.userControlZYFPDKS.Account = this.Account;
				// Clear takes the previous page out of the panel without disposing it. Its field
				// still holds it, so picking that entry again re-adds the same instance.
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlZYFPDKS);
				this.userControlZYFPDKS.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemGRDZHHHLJSGR))
			{
				if (this.userControlGRDZHHHLJSGR == null)
				{
					this.userControlGRDZHHHLJSGR = new UserControlGRDZHHHLJSGR();
				}
				// This page and several below get a single record from the account, here
				// SB_GRDZHHHLJSGR, instead of the whole Account.
				this.userControlGRDZHHHLJSGR.SB_GRDZHHHLJSGR = this.Account.SB_GRDZHHHLJSGR;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlGRDZHHHLJSGR);
				this.userControlGRDZHHHLJSGR.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemDKJHJG))
			{
				if (this.userControlFDQDKS == null)
				{
					this.userControlFDQDKS = new UserControlFDQDKS();
				}
				// The control is created before ShowDKJHJG is called, so userControlFDQDKS is
				// non-null while that method runs.
				this.ShowDKJHJG();
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlFDQDKS);
			}
			else if (item.Equals(this.listViewItemGRDZHHHLJSQY))
			{
				if (this.userControlGRDZHHHLJSQY == null)
				{
					this.userControlGRDZHHHLJSQY = new UserControlGRDZHHHLJSQY();
				}
				this.userControlGRDZHHHLJSQY.SB_GRDZHHHLJSQY = this.Account.SB_GRDZHHHLJSQY;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlGRDZHHHLJSQY);
				this.userControlGRDZHHHLJSQY.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemQYSDSYJBL))
			{
				if (this.userControlQYSDSYJBL == null)
				{
					this.userControlQYSDSYJBL = new UserControlQYSDSYJBL();
				}
				this.userControlQYSDSYJBL.DJ_QYSDSYJBL = this.Account.DJ_QYSDSYJBL;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlQYSDSYJBL);
				this.userControlQYSDSYJBL.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemYYSJCQCLD))
			{
				if (this.userControlYYSJCQCLD == null)
				{
					this.userControlYYSJCQCLD = new UserControlYYSJCQCLD();
				}
				this.userControlYYSJCQCLD.SB_YYSJCQCLD = this.Account.SB_YYSJCQCLD;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlYYSJCQCLD);
				this.userControlYYSJCQCLD.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemSBYJWJS))
			{
				if (this.userControlSBYJWJS == null)
				{
					this.userControlSBYJWJS = new UserControlSBYJWJS();
				}
				this.userControlSBYJWJS.SB_YJWJS = this.Account.SB_YJWJS;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlSBYJWJS);
				this.userControlSBYJWJS.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemXFSQCSJ))
			{
				if (this.userControlXFSQCSJ == null)
				{
					this.userControlXFSQCSJ = new UserControlXFSQCSJ();
				}
				this.userControlXFSQCSJ.Account = this.Account;
				// This page gets LoadData on every visit, called after the Account assignment.
				this.userControlXFSQCSJ.LoadData();
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlXFSQCSJ);
				this.userControlXFSQCSJ.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemCJBBZ))
			{
				if (this.userControlCJBBZ == null)
				{
					this.userControlCJBBZ = new UserControlCJBBZ();
				}
				this.userControlCJBBZ.DJ_CJBBZ = this.Account.DJ_CJBBZ;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlCJBBZ);
				this.userControlCJBBZ.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemSSSX))
			{
				if (this.userControlSSSX == null)
				{
					this.userControlSSSX = new UserControlSSSX();
				}
				this.userControlSSSX.Account = this.Account;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlSSSX);
				this.userControlSSSX.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemBCBWBS))
			{
				if (this.userControlBCBWBS == null)
				{
					this.userControlBCBWBS = new UserControlBCBWBS();
				}
				this.userControlBCBWBS.Account = this.Account;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlBCBWBS);
				this.userControlBCBWBS.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemLSNSRJM))
			{
				if (this.userControlLSNSRJM == null)
				{
					this.userControlLSNSRJM = new UserControlLSNSRJM();
				}
				this.userControlLSNSRJM.WS_LSNSRJM = this.Account.WS_LSNSRJM;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlLSNSRJM);
				this.userControlLSNSRJM.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemFWDJXX))
			{
				if (this.userControlFWDJXX == null)
				{
					this.userControlFWDJXX = new UserControlFWDJXX();
				}
				// Lists every file in HDSJDirectory whose name contains SB_FWDJXX, sorts the full
				// paths and takes the last one. The paths share the directory prefix, so the order
				// follows the file names. For example, with files ending SB_FWDJXX_01.xml and
				// SB_FWDJXX_02.xml, FileName becomes the _02 path. Directory.GetFiles throws if
				// HDSJDirectory does not exist.
				string[] files = Directory.GetFiles(this.Account.HDSJDirectory, "*SB_FWDJXX*");
				if (files.Length > 0)
				{
					Array.Sort(files);
					this.userControlFWDJXX.FileName = files[files.Length - 1];
				}
				else
				{
					// With no matching file, FileName is set to string.Empty, so a reused control
					// does not keep the path it got on an earlier visit.
					this.userControlFWDJXX.FileName = string.Empty;
				}
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlFWDJXX);
				this.userControlFWDJXX.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemZZSFBSQCYE))
			{
				if (this.userControlZZSFBSQCYE == null)
				{
					this.userControlZZSFBSQCYE = new UserControlZZSFBSQCYE();
				}
				this.userControlZZSFBSQCYE.SB_ZZSFBSQCYE = this.Account.SB_ZZSFBSQCYE;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlZZSFBSQCYE);
				this.userControlZZSFBSQCYE.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemZZSDJS))
			{
				if (this.userControlZZSDJS == null)
				{
					this.userControlZZSDJS = new UserControlZZSDJS();
				}
				// Picks a file the same way as the SB_FWDJXX branch, here from names containing
				// SB_ZZSDJS.
				string[] strArray2 = Directory.GetFiles(this.Account.HDSJDirectory, "*SB_ZZSDJS*");
				if (strArray2.Length > 0)
				{
					Array.Sort(strArray2);
					this.userControlZZSDJS.FileName = strArray2[strArray2.Length - 1];
				}
				else
				{
					this.userControlZZSDJS.FileName = string.Empty;
				}
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlZZSDJS);
				this.userControlZZSDJS.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemFJJJ))
			{
				// The listViewItemFJJJ entry is served by userControlSB074, so the control's field
				// name does not follow the item's.
				if (this.userControlSB074 == null)
				{
					this.userControlSB074 = new UserControlSB074();
				}
				this.userControlSB074.Account = this.Account;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlSB074);
				this.userControlSB074.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemQYSDS))
			{
				if (this.userControlQYSDS == null)
				{
					this.userControlQYSDS = new UserControlQYSDS();
				}
				this.userControlQYSDS.Account = this.Account;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlQYSDS);
				this.userControlQYSDS.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemHZNSFZJG))
			{
				if (this.userControlHZNSFZJG == null)
				{
					this.userControlHZNSFZJG = new UserControlHZNSFZJG();
				}
				this.userControlHZNSFZJG.Account = this.Account;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlHZNSFZJG);
				this.userControlHZNSFZJG.Dock = DockStyle.Fill;
			}
			else if (item.Equals(this.listViewItemFCSJMBA))
			{
				if (this.userControlFCSJMBA == null)
				{
					this.userControlFCSJMBA = new UserControlFCSJMBA();
				}
				this.userControlFCSJMBA.Account = this.Account;
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.userControlFCSJMBA);
				this.userControlFCSJMBA.Dock = DockStyle.Fill;
			}
			else
			{
				// Every remaining entry is a tab of tabControl1. The tab control is put back into
				// the panel first, then the matching tab is selected and its Show method fills it.
				// An item that matches none of these leaves whichever tab was selected before.
				this.panelContent.Controls.Clear();
				this.panelContent.Controls.Add(this.tabControl1);
				if (item.Equals(this.listViewItemAccount))
				{
					// The account and SBXM tabs get no Show call here, because Load fills them
					// through ShowAccount and ShowSbxm.
					this.tabControl1.SelectedTab = this.tabPageAccount;
				}
				else if (item.Equals(this.listViewItemCA))
				{
					this.tabControl1.SelectedTab = this.tabPageCA;
					// After its first pass, ShowCA returns at once, so coming back to this tab
					// does not read the certificate file again.
					this.ShowCA();
				}
				else if (item.Equals(this.listViewItemSBXM))
				{
					this.tabControl1.SelectedTab = this.tabPageSBXM;
				}
				else if (item.Equals(this.listViewItemBaseInfo))
				{
					this.tabControl1.SelectedTab = this.tabPageBaseInfo;
					this.ShowBaseInfo();
				}
				else if (item.Equals(this.listViewItemBankInfo))
				{
					this.tabControl1.SelectedTab = this.tabPageBankInfo;
					this.ShowBankInfo();
				}
				else if (item.Equals(this.listViewItemSZINFO))
				{
					this.tabControl1.SelectedTab = this.tabPageSZINFO;
					this.ShowSzInfo();
				}
				else if (item.Equals(this.listViewItemSZDZ))
				{
					this.tabControl1.SelectedTab = this.tabPageSZDZ;
					this.ShowSzdz();
				}
				else if (item.Equals(this.listViewItemCCSYS))
				{
					this.tabControl1.SelectedTab = this.tabPageCCSYS;
					this.ShowCcsys();
				}
				else if (item.Equals(this.listViewItemFCS))
				{
					this.tabControl1.SelectedTab = this.tabPageFCS;
					this.ShowFcs();
				}
				else if (item.Equals(this.listViewItemTDSYS))
				{
					this.tabControl1.SelectedTab = this.tabPageTDSYS;
					this.ShowTdsys();
				}
				else if (item.Equals(this.listViewItemQCLD))
				{
					this.tabControl1.SelectedTab = this.tabPageQCLD;
					// The QCLD tab is filled by ShowZsssbSqsj, whose name does not follow the
					// tab's.
					this.ShowZsssbSqsj();
				}
				else if (item.Equals(this.listViewItemDDKQC))
				{
					this.tabControl1.SelectedTab = this.tabPageDDKQC;
					this.ShowDDKQC();
				}
				else if (item.Equals(this.listViewItemJM))
				{
					this.tabControl1.SelectedTab = this.tabPageJM;
					this.ShowJM();
				}
				else if (item.Equals(this.listViewItemQTQCSJ))
				{
					this.tabControl1.SelectedTab = this.tabPageQTQCSJ;
					this.ShowQTQCSJ();
				}
				else if (item.Equals(this.listViewItemRDBZ))
				{
					this.tabControl1.SelectedTab = this.tabPageRDBZ;
					this.ShowRDBZ();
				}
				else if (item.Equals(this.listViewItemFDQZYBNSR))
				{
					this.tabControl1.SelectedTab = this.tabPageFDQZYBNSR;
					this.ShowFDQZYBNSR();
				}
				else if (item.Equals(this.listViewItemZRRTZBL))
				{
					this.tabControl1.SelectedTab = this.tabPageZRRTZBL;
					this.ShowZRRTZBL();
				}
				else if (item.Equals(this.listViewItemLSNSR))
				{
					this.tabControl1.SelectedTab = this.tabPageLSNSR;
					this.ShowLSNSR();
				}
				else if (item.Equals(this.listViewItemZJYQYJMED))
				{
					this.tabControl1.SelectedTab = this.tabPageZJYQYJMED;
					this.ShowZJYQYJMED();
				}
			}
			// Focus goes back to the property list after the panel changes, so the list, not the
			// newly added page, keeps keyboard focus.
			this.listViewPropertyList.Focus();
		}

		private void FormAccountProperty_Load(object sender, EventArgs e)
		{
			this.labelNSRMC.Text = this.Account.Nasrmc;
			// ShowSQSJPage can stay true only when DJ_NSRXX exists and ZZSNSLXDM is neither "1"
			// nor "9". In every other case it is forced to false, and the true branch leaves the
			// flag's existing value as it is.
			if ((this.Account.DJ_NSRXX != null) && (this.Account.DJ_NSRXX.ZZSNSLXDM != "1") && (this.Account.DJ_NSRXX.ZZSNSLXDM != "9"))
			{
				if (this.ShowSQSJPage)
				{
					this.ShowSQSJPage = true;
				}
			}
			else
			{
				this.ShowSQSJPage = false;
			}
			// Each of these three flags keeps a true value only when DJ_NSRXX is present and
			// ZZSNSLXDM equals "25". A flag that is already false stays false. The &&
			// short-circuits, so DJ_NSRXX is not dereferenced when it is null. For example,
			// ShowDDKQCPage true with code "25" stays true, and with "1" it becomes false.
			this.ShowZYFPDKS = (this.ShowZYFPDKS && (this.Account.DJ_NSRXX != null)) && (this.Account.DJ_NSRXX.ZZSNSLXDM == "25");
			this.ShowDDKQCPage = (this.ShowDDKQCPage && (this.Account.DJ_NSRXX != null)) && (this.Account.DJ_NSRXX.ZZSNSLXDM == "25");
			this.ShowDKJHJGPage = (this.ShowDKJHJGPage && (this.Account.DJ_NSRXX != null)) && (this.Account.DJ_NSRXX.ZZSNSLXDM == "25");
			// ShowFWDJXX takes the same value as ShowSBYJWJS at load.
			this.ShowFWDJXX = this.ShowSBYJWJS;
			// A null SB_FDQZYBNSR turns ShowFDQZYBNSRPage off; otherwise the flag keeps its value.
			if ((this.Account.SB_FDQZYBNSR == null) || (this.Account.SB_FDQZYBNSR == null))
			{
				this.ShowFDQZYBNSRPage = false;
			}
			else if (this.ShowFDQZYBNSRPage)
			{
				this.ShowFDQZYBNSRPage = true;
			}
			// Setting Selected raises SelectedIndexChanged, so the first entry's page is built
			// here, after the flag changes above and before the tab control is sized. An empty
			// list skips this.
			if (this.listViewPropertyList.Items.Count > 0)
			{
				this.listViewPropertyList.Items[0].Selected = true;
			}
			// The tab count decides how far up the control moves and how tall it is. Top and
			// Height change together, so the bottom edge stays at nearly the same place:
			// -24+460=436, -47+483=436 and -70+509=439. For example, 12 tabs give Top -47 and
			// Height 483 (0x1e3).
			if (this.tabControl1.TabPages.Count <= 9)
			{
				this.tabControl1.Top = -24;
				this.tabControl1.Height = 460;
			}
			else if (this.tabControl1.TabPages.Count <= 17)
			{
				this.tabControl1.Top = -47;
				this.tabControl1.Height = 0x1e3;
			}
			else
			{
				this.tabControl1.Top = -70;
				this.tabControl1.Height = 0x1fd;
			}
			// The account and SBXM pages are filled here, not on selection, and each Show method
			// checks its own page flag again.
			if (this.ShowAccountPage)
			{
				this.ShowAccount();
			}
			if (this.ShowSBXMPage)
			{
				this.ShowSbxm();
			}
			// The timer is enabled last, after the first page and the account and SBXM pages have
			// been filled.
			this.timerLoadData.Enabled = true;
		}

		private void ShowAccount()
		{
			// bAccount is set before any account field is read, so later calls return at once even
			// if a step below throws.
			if (!this.ShowAccountPage || this.bAccount)
			{
				return;
			}
			this.bAccount = true;
			this.textBoxAccountName.Text = this.Account.AccountName;
			this.checkBoxUsePasswordProtect.Checked = this.Account.UsePasswordProtect;
			this.checkBoxDownloadHzWhenStartup.Checked = this.Account.DownloadHzWhenStartup;
			this.labelNSRMC.Text = this.Account.Nasrmc;
			this.textBoxNSRSBH.Text = this.Account.Dzbszhh;
			string sWJGDM = this.Account.SWJGDM;
			string format = "yyyy年MM月dd日";
			string str2 = "yyyy-MM-dd HH:mm:ss";
			// The SWFJ text comes from WZXX.GetSWFJ for the account's SWJGDM. A null WZ leaves the
			// SSFWWZ box empty.
			this.textBoxSWFJ.Text = Bravotix.Qyd.Data.WZXX.WZXX.GetSWFJ(sWJGDM);
			this.textBoxSSFWWZ.Text = (this.Account.WZ == null) ? string.Empty : this.Account.WZ.WZMC;
			// DateTime.MinValue marks a time that has never been set, and those labels keep their
			// current text. The download date uses the date-only format, and the other four times
			// use the date-and-time format.
			if (this.Account.HdsjDownDate != DateTime.MinValue)
			{
				this.labelHdsjDownloadTime.Text = this.Account.HdsjDownDate.ToString(format);
			}
			if (this.Account.HdsjUpdateTime != DateTime.MinValue)
			{
				this.labelHdsjUpdateTime.Text = this.Account.HdsjUpdateTime.ToString(str2);
			}
			if (this.Account.DmUpdateTime != DateTime.MinValue)
			{
				this.labelDmUpdateTime.Text = this.Account.DmUpdateTime.ToString(str2);
			}
			if (this.Account.SqsjUpdateTime != DateTime.MinValue)
			{
				this.labelSqsjUpdateTime.Text = this.Account.SqsjUpdateTime.ToString(str2);
			}
			if (this.Account.FPUpdateTime != DateTime.MinValue)
			{
				this.labelFPUpdateDate.Text = this.Account.FPUpdateTime.ToString(str2);
			}
		}

		/// <summary>
		/// Fills the three SBXM selection tabs once. Each UserControlSBXMSelect is created and
		/// placed on its tab page only when its field is null, then gets the form's Account. The FB
		/// and FP instances get IsFb or IsFP before they are added to their page.
		/// </summary>
		private void ShowSbxm()
		{
			if (!this.ShowSBXMPage)
			{
				return;
			}
			if (this.bSBXM)
			{
				return;
			}
			this.bSBXM = true;
			if (this.userControlSBXMSelectZENMETOR == null)
			{
				this.userControlSBXMSelectZENMETOR = new UserControlSBXMSelect();
				this.tabPageZenmetor.Controls.Add(this.userControlSBXMSelectZENMETOR);
				this.userControlSBXMSelectZENMETOR.Dock = DockStyle.Fill;
				// Account is null while the control is set up. The form's Account is assigned
				// right after the block, whether or not the control was just created.
				this.userControlSBXMSelectZENMETOR.Account = null;
				this.userControlSBXMSelectZENMETOR.Location = new Point(8, 0x30);
				this.userControlSBXMSelectZENMETOR.Name = "userControlSBXMSelect1";
				this.userControlSBXMSelectZENMETOR.Size = new Size(440, 0x160);
				this.userControlSBXMSelectZENMETOR.TabIndex = 0;
			}
			this.userControlSBXMSelectZENMETOR.Account = this.Account;
			if (this.userControlSBXMSelectFB == null)
			{
				this.userControlSBXMSelectFB = new UserControlSBXMSelect();
				this.userControlSBXMSelectFB.IsFb = true;
				this.tabPageFb.Controls.Add(this.userControlSBXMSelectFB);
				this.userControlSBXMSelectFB.Dock = DockStyle.Fill;
				this.userControlSBXMSelectFB.Account = null;
				this.userControlSBXMSelectFB.Location = new Point(8, 0x30);
				this.userControlSBXMSelectFB.Name = "userControlSBXMSelect1";
				this.userControlSBXMSelectFB.Size = new Size(440, 0x160);
				this.userControlSBXMSelectFB.TabIndex = 0;
			}
			this.userControlSBXMSelectFB.Account = this.Account;
			if (this.userControlSBXMSelectFP == null)
			{
				this.userControlSBXMSelectFP = new UserControlSBXMSelect();
				this.userControlSBXMSelectFP.IsFP = true;
				this.tabPageFP.Controls.Add(this.userControlSBXMSelectFP);
				this.userControlSBXMSelectFP.Dock = DockStyle.Fill;
			}
			this.userControlSBXMSelectFP.Account = this.Account;
		}

		private void ShowCA()
		{
			if (!this.ShowCAPage || this.bCA)
			{
				return;
			}
			this.bCA = true;
			// The office certificate is read from a .der file named after SWJGDM inside
			// CADirectory. A missing file, or a null result from CAUtility.GetCAInfos, leaves
			// listViewFenJuCA as it was.
			string path = Path.Combine(this.Account.CADirectory, this.Account.SWJGDM + ".der");
			if (File.Exists(path))
			{
				AllCertInfo cAInfos = CAUtility.GetCAInfos(path, CALoadType.LOCAL_FILE_PATH);
				if (cAInfos != null)
				{
					this.listViewFenJuCA.Items.Clear();
					ListViewItem item = this.listViewFenJuCA.Items.Add(cAInfos.YongHu_TongYongMing);
					item.SubItems.Add(cAInfos.ID);
					// Validity values of 8 or more characters are cut to their first 8, and
					// shorter or null values are added whole. For example, a 14-character value
					// keeps characters 0 to 7, and a 6-character value is shown whole.
					if ((cAInfos.YouXiaoQiShi != null) && (cAInfos.YouXiaoQiShi.Length >= 8))
					{
						item.SubItems.Add(cAInfos.YouXiaoQiShi.Substring(0, 8));
					}
					else
					{
						item.SubItems.Add(cAInfos.YouXiaoQiShi);
					}
					if ((cAInfos.YouXiaoQiZhi != null) && (cAInfos.YouXiaoQiZhi.Length >= 8))
					{
						item.SubItems.Add(cAInfos.YouXiaoQiZhi.Substring(0, 8));
					}
					else
					{
						item.SubItems.Add(cAInfos.YouXiaoQiZhi);
					}
				}
			}
			// The account's own certificate row comes from MyCAPublicKey without reading any file.
			// The list is cleared first, so it holds just this one row of seven columns.
			if ((this.Account != null) && (this.Account.MyCAPublicKey != null))
			{
				this.listViewQiYeCA.Items.Clear();
				ListViewItem item2 = this.listViewQiYeCA.Items.Add(this.Account.MyCAPublicKey.TongYongMing);
				item2.SubItems.Add(this.Account.MyCAPublicKey.XuLieHao);
				item2.SubItems.Add(this.Account.MyCAPublicKey.YouXiaoQiQi);
				item2.SubItems.Add(this.Account.MyCAPublicKey.YouXiaoQiZhi);
				item2.SubItems.Add(this.Account.MyCAPublicKey.JiJianJuDaiMa);
				item2.SubItems.Add(this.Account.MyCAPublicKey.Email);
				item2.SubItems.Add(this.Account.MyCAPublicKey.NSRSBM);
			}
		}

		/// <summary>
		/// Copies DJ_NSRXX07's fields into the base-info labels once. bBaseInfo is set before the
		/// null check, so when DJ_NSRXX07 is null the labels keep their current text and later
		/// selections do not try again.
		/// </summary>
		private void ShowBaseInfo()
		{
			if (!this.ShowJBXXPage)
			{
				return;
			}
			if (this.bBaseInfo)
			{
				return;
			}
			this.bBaseInfo = true;
			if (this.Account.DJ_NSRXX07 != null)
			{
				this.label_NSRXX_NSRMC.Text = this.Account.DJ_NSRXX07.NSRMC;
				this.label_NSRXX_NSRSBM.Text = this.Account.DJ_NSRXX07.NSRSBM;
				this.label_NSRXX_NSRDM.Text = this.Account.DJ_NSRXX07.NSRNM;
				this.label_NSRXX_ZZSNSLX.Text = this.Account.DJ_NSRXX07.ZZSNSLXDM_MC;
				this.label_NSRXX_GMJJHY.Text = this.Account.DJ_NSRXX07.GMJJHYDM_MC;
				this.label_NSRXX_ZCLX.Text = this.Account.DJ_NSRXX07.ZCLXDM_MC;
				this.label_NSRXX_NSRJC.Text = this.Account.DJ_NSRXX07.NSRJC;
				this.label_NSRXX_DJLX.Text = this.Account.DJ_NSRXX07.DJLXDM_MC;
				this.label_NSRXX_DJZT.Text = this.Account.DJ_NSRXX07.DJZTDM_MC;
				this.label_NSRXX_LSGX.Text = this.Account.DJ_NSRXX07.LSGXDM_MC;
				this.label_NSRXX_DLJNLZS.Text = this.Account.DJ_NSRXX07.DLJNLZSBZ;
				this.label_NSRXX_GLJG.Text = this.Account.DJ_NSRXX07.GLJGDM_MC;
				this.labelZZSQYLBDM.Text = this.Account.DJ_NSRXX07.ZZSQYLBDM_MC;
				this.labelFRXM.Text = this.Account.DJ_NSRXX07.FRXM;
				this.labelZCDZ.Text = this.Account.DJ_NSRXX07.ZCDZ;
				this.labelJYDZ.Text = this.Account.DJ_NSRXX07.JYDZ;
			}
		}

		/// <summary>
		/// Same single-pass pattern for the bank labels: a null DJ_YHXX07 sets bBankInfo and leaves
		/// the labels unchanged.
		/// </summary>
		private void ShowBankInfo()
		{
			if (!this.ShowYHXXPage)
			{
				return;
			}
			if (this.bBankInfo)
			{
				return;
			}
			this.bBankInfo = true;
			if (this.Account.DJ_YHXX07 != null)
			{
				this.label_YHXX_YHHB.Text = this.Account.DJ_YHXX07.YHHBDM_MC;
				this.label_YHXX_YHMC.Text = this.Account.DJ_YHXX07.YHDM_MC;
				this.label_YHXX_YHZH.Text = this.Account.DJ_YHXX07.YHZH;
				this.label_YHXX_ZHLX.Text = this.Account.DJ_YHXX07.ZHLX;
			}
		}

		private void ShowSzdz()
		{
			if (!this.ShowSZDZPage)
			{
				return;
			}
			if (this.bSZDZ)
			{
				return;
			}
			this.bSZDZ = true;
			// The list is cleared only when SZDZ data is present, and then one nine-column row is
			// built per SZDZ entry, in array order.
			if ((this.Account.DJ_SZDZ07 != null) && (this.Account.DJ_SZDZ07.SZDZ != null))
			{
				this.listViewSZDZ.Items.Clear();
				int index = 0;
				while (index < this.Account.DJ_SZDZ07.SZDZ.Length)
				{
					Bravotix.Qyd.Data.Hd07.TypeSzdzRow row = this.Account.DJ_SZDZ07.SZDZ[index];
					ListViewItem item = this.listViewSZDZ.Items.Add(row.ZSXMDM_MC);
					item.SubItems.Add(row.ZSPMDM_MC);
					item.SubItems.Add(row.DZZSXMDM_MC);
					item.SubItems.Add(row.DZZSPM_MC);
					item.SubItems.Add(row.KSSBNY);
					item.SubItems.Add(row.JSSBNY);
					// A non-empty HDSL is parsed as a decimal fraction in the current culture and
					// shown as a percentage with up to three decimals. For example, "0.17" becomes
					// "17%" and "0.035" becomes "3.5%". A null or empty HDSL is added as it is.
					if ((row.HDSL != null) && (row.HDSL.Length > 0))
					{
						item.SubItems.Add(decimal.Parse(row.HDSL).ToString("#0.###%"));
					}
					else
					{
						item.SubItems.Add(row.HDSL);
					}
					if ((row.YNSE != null) && (row.YNSE.Length > 0))
					{
						item.SubItems.Add(row.YNSE);
					}
					else
					{
						item.SubItems.Add(row.YNSE);
					}
					item.SubItems.Add(row.JYXMDM_MC);
					// Odd rows (1, 3, 5, and so on) get gridcolor on their first cell to stripe
					// the list. Items[index] is the row just added, because the list was cleared
					// before the loop and each entry adds exactly one row.
					if ((index % 2) == 1)
					{
						this.listViewSZDZ.Items[index].SubItems[0].BackColor = this.gridcolor;
					}
					index++;
				}
			}
		}

		private void ShowSzInfo()
		{
			if (!this.ShowZSXMPage)
			{
				return;
			}
			if (this.bSZINFO)
			{
				return;
			}
			this.bSZINFO = true;
			if (((this.Account != null) && (this.Account.DJ_SZPM07 != null)) && (this.Account.DJ_SZPM07.SZPM != null))
			{
				int num = 0;
				this.listViewZsxm.Items.Clear();
				ArrayList list = new ArrayList();
				// Rows are filtered by ZSXMDM through the ArrayList, and the first occurrence of
				// each code is kept. For codes A, B, A, C, the list gets three rows A, B and C.
				// num counts only the added rows, so the striping and Items[num] follow the
				// displayed rows, not the source index.
				foreach (Bravotix.Qyd.Data.Hd07.DJ_SZPMRow row in this.Account.DJ_SZPM07.SZPM)
				{
					if (list.IndexOf(row.ZSXMDM) >= 0)
					{
						continue;
					}
					list.Add(row.ZSXMDM);
					ListViewItem item = this.listViewZsxm.Items.Add(row.ZSXMDM);
					item.SubItems.Add(row.ZSXMDM_MC);
					if ((num % 2) == 1)
					{
						this.listViewZsxm.Items[num].SubItems[0].BackColor = this.gridcolor;
					}
					num++;
				}
				// A width of -1 makes the ListView size column 1 to its longest entry.
				this.listViewZsxm.Columns[1].Width = -1;
			}
			// SZPM[0] is never skipped by the filter above, so it is the first listed code. The
			// group box title joins its ZSXMDM_MC with a fixed suffix, and FileListViewSzpm gets
			// its ZSXMDM. An empty SZPM array leaves both untouched.
			if ((this.Account != null) && (this.Account.DJ_SZPM07 != null) && (this.Account.DJ_SZPM07.SZPM != null) && (this.Account.DJ_SZPM07.SZPM.Length > 0))
			{
				this.groupBox9.Text = this.Account.DJ_SZPM07.SZPM[0].ZSXMDM_MC + "-征收品目";
				this.FileListViewSzpm(this.Account.DJ_SZPM07.SZPM[0].ZSXMDM);
			}
		}
	}
}
