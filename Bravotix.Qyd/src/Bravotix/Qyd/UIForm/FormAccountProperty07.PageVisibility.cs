/*
 * Fills the account-property dialog from the loaded Account and saves the user's edits back to it.
 * It also re-downloads the account's data, and exposes boolean properties that decide which tab
 * pages and property-list entries the dialog shows. A timer calls one Show loader per tick, moving
 * a shared tag counter through a fixed order, so the pages fill step by step. The download handler
 * clears the shared b* flags, points the SBXM selectors at the Account and reloads several pages.
 * The OK handler reads the visibility properties to decide which controls' values are copied
 * before the config file is written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.UIControl;
using Hd07 = Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.UIForm
{
	using Net = Bravotix.Qyd.Data.Net;

	public partial class FormAccountProperty07 : Form
	{
		#region "私有过程"

		/// <summary>
		/// Fills four labels from Account.SB_FDQZYBNSR; when that object is null the labels keep
		/// whatever text they had. JE and SE go through StaticLib.ParseDecimalString and are shown
		/// with the "n" format, which adds group separators and two decimals. SSQ must be exactly
		/// six digits, year then month, or ParseExact throws FormatException. The null provider
		/// means the current culture, and "y" prints that culture's year-month pattern.
		/// </summary>
		private void ShowFDQZYBNSR()
		{
			if (Account.SB_FDQZYBNSR != null)
			{
				labelFDQZYBNSRFS.Text = Account.SB_FDQZYBNSR.FS;
				labelFDQZYBNSRJE.Text = StaticLib.ParseDecimalString(Account.SB_FDQZYBNSR.JE).ToString("n");
				labelFDQZYBNSRSE.Text = StaticLib.ParseDecimalString(Account.SB_FDQZYBNSR.SE).ToString("n");
				labelFDQZYBNSRSSQ.Text = DateTime.ParseExact(Account.SB_FDQZYBNSR.SSQ, "yyyyMM", null).ToString("y");
			}
		}

		/// <summary>
		/// Rebuilds listViewZRRTZBL with one row per TypeTzbl entry and four columns: ZRRLSH,
		/// ZRRMC, TZBL and TZBLFM. The list is cleared first, so missing data leaves it empty
		/// rather than stale.
		/// </summary>
		private void ShowZRRTZBL()
		{
			this.listViewZRRTZBL.Items.Clear();
			if (Account.DJ_ZRRTZBL07 != null && Account.DJ_ZRRTZBL07.ZRRTZBL != null)
			{
				ListViewItem lvwItem;
				foreach (Hd07.TypeTzbl typeTzbl in Account.DJ_ZRRTZBL07.ZRRTZBL)
				{
					lvwItem = this.listViewZRRTZBL.Items.Add(typeTzbl.ZRRLSH);
					lvwItem.SubItems.Add(typeTzbl.ZRRMC);
					lvwItem.SubItems.Add(typeTzbl.TZBL);
					lvwItem.SubItems.Add(typeTzbl.TZBLFM);
				}
				// These width changes happen only when there is data, so an empty list keeps the
				// widths set in the designer. A width of -2 asks the ListView to autosize the
				// column from its header.
				listViewZRRTZBL.Columns[1].Width = -2;
				listViewZRRTZBL.Columns[3].Width = 100;
			}
		}

		/// <summary>
		/// Rebuilds listViewLSNRS with one row per SB_LSZS07 entry in seven columns, with the code
		/// in column 0. It then drives the detail list for the chosen row. Columns 4 and 6 are not
		/// autosized and keep their designer widths.
		/// </summary>
		private void ShowLSNSR()
		{
			this.listViewLSNRS.Items.Clear();
			if (Account.SB_LSZS07 != null && Account.SB_LSZS07.LSZS != null)
			{
				ListViewItem lvwItem;
				foreach (Hd07.SB_LSZSLSZSRow lsnsr in Account.SB_LSZS07.LSZS)
				{
					lvwItem = this.listViewLSNRS.Items.Add(lsnsr.LSNSRDM);
					lvwItem.SubItems.Add(lsnsr.LSNSRMC);
					lvwItem.SubItems.Add(lsnsr.GMJJHYDM_MC);
					lvwItem.SubItems.Add(lsnsr.ZCLXDM_MC);
					lvwItem.SubItems.Add(lsnsr.LSGXDM_MC);
					lvwItem.SubItems.Add(lsnsr.KSSBNY);
					lvwItem.SubItems.Add(lsnsr.JSSBNY);
				}
				this.listViewLSNRS.Columns[0].Width = -2;
				this.listViewLSNRS.Columns[1].Width = -2;
				this.listViewLSNRS.Columns[2].Width = -2;
				this.listViewLSNRS.Columns[3].Width = -2;
				this.listViewLSNRS.Columns[5].Width = -2;
			}
			// Selecting the first row gives the detail list a key to filter on. With no rows
			// nothing is selected, and the detail handler below returns after clearing.
			if (this.listViewLSNRS.Items.Count > 0) this.listViewLSNRS.Items[0].Selected = true;
			// The handler is attached here, after the list is built and the first row selected,
			// and then called directly with null arguments. That direct call fills the detail list
			// for the current selection; the handler never reads its arguments.
			this.listViewLSNRS.SelectedIndexChanged += new EventHandler(listViewLSNRS_SelectedIndexChanged);
			listViewLSNRS_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Shows the rows of the newest DJ_SDSZPM file that belong to the selected entry of
		/// listViewLSNRS. The match is made on the code in that row's first column.
		/// </summary>
		private void listViewLSNRS_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.listViewSDSZPM.Items.Clear();
			if (this.listViewLSNRS.SelectedItems.Count == 0) return;
			string strLsnsrdm = this.listViewLSNRS.SelectedItems[0].SubItems[0].Text;

			// Directory.GetFiles throws DirectoryNotFoundException if HDSJDirectory does not
			// exist. If no file matches the pattern, the detail list stays cleared and no column
			// sizing or sorting happens.
			string[] files = Directory.GetFiles(Account.HDSJDirectory, "*DJ_SDSZPM*.xml");
			if (files.Length > 0)
			{
				// After sorting, the last name is taken as the file to read. For example, with
				// names ending "_DJ_SDSZPM_1.xml" and "_DJ_SDSZPM_2.xml", the "_2" file is
				// deserialized.
				Array.Sort(files);
				// The deserialized object is cast to DJ_SDSZPM, so a file that yields another type
				// throws InvalidCastException.
				Hd07.DJ_SDSZPM sdszpm = (Hd07.DJ_SDSZPM)StaticLib.DeSerialize(files[files.Length - 1], typeof(Hd07.DJ_SDSZPM));
				ListViewItem lvwItem;
				// A file with a null SDSZPM array adds no rows, but the columns below are still
				// resized and the sorter still set.
				if (sdszpm.SDSZPM != null)
				foreach (Hd07.DJ_SDSZPMSDSZPMRow sdszpmItem in sdszpm.SDSZPM)
				{
					// The match is an exact, case-sensitive string comparison with the code read
					// from the selected row. Rows for other entries are skipped.
					if (sdszpmItem.LSNSRDM == strLsnsrdm)
					{
						// Each matching row gets thirteen columns, in the same order as the
						// thirteen widths set below. Adding a field here needs a matching column
						// in the designer, or the index loop below goes out of range.
						lvwItem = this.listViewSDSZPM.Items.Add(sdszpmItem.ZSXMDM_MC);
						lvwItem.SubItems.Add(sdszpmItem.ZSPMDM_MC);
						lvwItem.SubItems.Add(sdszpmItem.JYXMDM_MC);
						lvwItem.SubItems.Add(sdszpmItem.JSYJBZ);
						lvwItem.SubItems.Add(sdszpmItem.HDXS);
						lvwItem.SubItems.Add(sdszpmItem.SSKCS);
						lvwItem.SubItems.Add(sdszpmItem.YNSE);
						lvwItem.SubItems.Add(sdszpmItem.NSQXDM_MC);
						lvwItem.SubItems.Add(sdszpmItem.ZSFSDM_MC);
						lvwItem.SubItems.Add(sdszpmItem.KSSBNY);
						lvwItem.SubItems.Add(sdszpmItem.JSSBNY);
						lvwItem.SubItems.Add(sdszpmItem.SDBZDM_MC);
						lvwItem.SubItems.Add(sdszpmItem.SL);
					}
				}

				this.listViewSDSZPM.Columns[0].Width = -2;
				this.listViewSDSZPM.Columns[1].Width = -2;
				this.listViewSDSZPM.Columns[2].Width = -2;
				this.listViewSDSZPM.Columns[3].Width = -2;
				this.listViewSDSZPM.Columns[4].Width = -2;
				this.listViewSDSZPM.Columns[5].Width = -2;
				this.listViewSDSZPM.Columns[6].Width = -2;
				this.listViewSDSZPM.Columns[7].Width = -2;
				this.listViewSDSZPM.Columns[8].Width = -2;
				this.listViewSDSZPM.Columns[9].Width = -2;
				this.listViewSDSZPM.Columns[10].Width = -2;
				this.listViewSDSZPM.Columns[11].Width = -2;
				this.listViewSDSZPM.Columns[12].Width = -2;
				// The rows are then sorted with a ListViewItemComparer built for column 0.
				// Assigning ListViewItemSorter and then calling Sort reorders the rows that were
				// just added.
				this.listViewSDSZPM.ListViewItemSorter = new ListViewItemComparer(0);
				this.listViewSDSZPM.Sort();
			}
		}

		/// <summary>
		/// Shows at most one row: the SSQZ and JMJE values of Account.SB_ZJYJE. When that object is
		/// null the list is left empty.
		/// </summary>
		private void ShowZJYQYJMED()
		{
			this.listViewZJYQYJMED.Items.Clear();
			if (Account.SB_ZJYJE != null)
			{
				ListViewItem lvwItem = this.listViewZJYQYJMED.Items.Add(Account.SB_ZJYJE.SSQZ);
				lvwItem.SubItems.Add(Account.SB_ZJYJE.JMJE);
			}
		}


		/// <summary>
		/// Lists the items of DJ_SZPM07 whose ZSXMDM equals the given code, with ten columns per
		/// row. The clear happens only inside the null guard, so when Account or its item data is
		/// missing the list keeps its previous rows.
		/// </summary>
		private void FileListViewSzpm(string zsxmdm)
		{
			if (Account != null && Account.DJ_SZPM07 != null && Account.DJ_SZPM07.SZPM != null)
			{
				this.listViewZspm.Items.Clear();
				// j counts the rows added so far. Because the list was just cleared, j is also the
				// index of the row added in this pass, which the striping below depends on.
				int j = 0;
				for (int i = 0; i < Account.DJ_SZPM07.SZPM.Length; i++)
				{
					Hd07.DJ_SZPMRow szpm = Account.DJ_SZPM07.SZPM[i];
					if (szpm.ZSXMDM == zsxmdm)
					{
						ListViewItem lvwItem = this.listViewZspm.Items.Add(szpm.ZSPMDM_MC);
						// A non-empty SL must parse as a decimal, or decimal.Parse throws
						// FormatException. Values above 1 are shown as plain numbers: "3" becomes
						// "3". Values up to 1 are shown as percentages with at most three
						// decimals: "0.17" becomes "17%", "0.0125" becomes "1.25%" and "1" becomes
						// "100%".
						if (szpm.SL != null && szpm.SL.Length > 0)
						{
							decimal d = decimal.Parse(szpm.SL);
							if (d > 1) lvwItem.SubItems.Add(d.ToString());
							else lvwItem.SubItems.Add(decimal.Parse(szpm.SL).ToString("#0.###%"));
						}
						else
						{
							// A null or empty SL is added as it is, so the column stays blank.
							lvwItem.SubItems.Add(szpm.SL);
						}
						lvwItem.SubItems.Add(szpm.NSQXDM_MC);
						lvwItem.SubItems.Add(szpm.ZSFSDM_MC);
						lvwItem.SubItems.Add(szpm.JYXMDM_MC);
						lvwItem.SubItems.Add(szpm.KSSBNY);
						lvwItem.SubItems.Add(szpm.JSSBNY);
						lvwItem.SubItems.Add(szpm.HDXS);
						lvwItem.SubItems.Add(szpm.SDHBZ_MC);
						lvwItem.SubItems.Add(szpm.TZBZ);

						// Stripes the list: the 2nd, 4th, 6th matching rows (j = 1, 3, 5) get a
						// light beige background on their first cell, and the others keep the
						// default. For example, the third match has j = 2 and is left plain.
						if (j % 2 == 1) this.listViewZspm.Items[j].SubItems[0].BackColor = Color.FromArgb(247, 243, 233);
						j++;
					}
				}
			}
		}

		/// <summary>
		/// Sets the group box title to the selected row's name (column 1) plus the "-征收品目" suffix,
		/// then lists the items for the code in column 0. It does nothing when no row is selected.
		/// </summary>
		private void listViewZsxm_Click(object sender, EventArgs e)
		{
			if (this.listViewZsxm.SelectedItems.Count > 0)
			{
				this.groupBox9.Text = this.listViewZsxm.SelectedItems[0].SubItems[1].Text + "-征收品目";
				this.FileListViewSzpm(this.listViewZsxm.SelectedItems[0].SubItems[0].Text);
			}
		}
		#endregion "私有过程"

		/// <summary>
		/// Copies the account fields only when the Account tab is present, and saves the SBXM
		/// selections only when the SBXM tab is present. So hiding a page also stops its controls
		/// from changing the Account. The config file is written in every case, and setting
		/// DialogResult to OK closes the form when it is shown modally.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			if (this.ShowAccountPage)
			{
				this.Account.AccountName = this.textBoxAccountName.Text;
				this.Account.UsePasswordProtect = this.checkBoxUsePasswordProtect.Checked;
				this.Account.DownloadHzWhenStartup = this.checkBoxDownloadHzWhenStartup.Checked;
			}
			if (this.ShowSBXMPage)
			{
				// The SBXM controls save their own selections. Only the ZENMETOR and FB controls get a
				// new Account after a re-download.
				this.userControlSBXMSelectZENMETOR.SaveSBXMSet();
				this.userControlSBXMSelectFB.SaveSBXMSet();
				this.userControlSBXMSelectFP.SaveSBXMSet();
			}
			Account.SerializeConfigFile();
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Each tick advances tag by one and runs one loader, in this order: SzInfo, Szdz,
		/// BaseInfo, Fcs, Tdsys, CA, BankInfo, Ccsys. The first tick (tag 0) loads nothing. At tag
		/// 9 the timer turns itself off and tag becomes 10, which no case matches, so later ticks
		/// do nothing. Starting from 0, a full run takes ten ticks, and reordering the cases
		/// changes the order in which pages fill.
		/// </summary>
		private void timerLoadData_Tick(object sender, EventArgs e)
		{
			switch (tag)
			{
				case 0:
					tag = 1;
					break;
				case 1:
					tag = 2;
					ShowSzInfo();
					break;
				case 2:
					tag = 3;
					ShowSzdz();
					break;
				case 3:
					tag = 4;
					ShowBaseInfo();
					break;
				case 4:
					tag = 5;
					ShowFcs();
					break;
				case 5:
					tag = 6;
					ShowTdsys();
					break;
				case 6:
					tag = 7;
					ShowCA();
					break;
				case 7:
					tag = 8;
					ShowBankInfo();
					break;
				case 8:
					tag = 9;
					ShowCcsys();
					break;
				case 9:
					tag = 10;
					timerLoadData.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// The Account's CA settings change only when the user confirms the dialog with OK. The
		/// chosen type and path are passed through to ChangeCAType together.
		/// </summary>
		private void buttonCAChangeType_Click(object sender, EventArgs e)
		{
			FormChangeCAType frmChangeCAType = new FormChangeCAType();
			if (frmChangeCAType.ShowDialog() == DialogResult.OK)
			{
				this.Account.ChangeCAType(frmChangeCAType.CAType, frmChangeCAType.CAPath);
			}
		}

		/// <summary>
		/// Runs the same steps as listViewZsxm_Click, so keyboard selection refreshes the item list
		/// just as a mouse click does.
		/// </summary>
		private void listViewZsxm_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.listViewZsxm.SelectedItems.Count > 0)
			{
				this.groupBox9.Text = this.listViewZsxm.SelectedItems[0].SubItems[1].Text + "-征收品目";
				this.FileListViewSzpm(this.listViewZsxm.SelectedItems[0].SubItems[0].Text);
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The handler treats Checked as already holding the toggled value. A passed password check
		/// keeps it (the self-assignment changes nothing), and a failed check flips it back. The
		/// new value is copied to the Account only when OK is pressed.
		/// </summary>
		private void checkBoxUsePasswordProtect_Click(object sender, EventArgs e)
		{
			if (FormAccountPassword.ValidateCAPassword(this))
				this.checkBoxUsePasswordProtect.Checked = this.checkBoxUsePasswordProtect.Checked;
			else
				this.checkBoxUsePasswordProtect.Checked = !this.checkBoxUsePasswordProtect.Checked;
		}
		/// <summary>
		/// Does nothing unless the CA password check passes. It then empties the Account's three
		/// CRC strings before CheckSurvey runs, and passes CheckSurvey's result to the progress
		/// dialog, which is shown modally over this form.
		/// </summary>
		private void buttonDownHdDirect_Click(object sender, EventArgs e)
		{
			if (!FormAccountPassword.ValidateCAPassword(this)) return;

			Account.DmCRC = "";
			Account.HdsjCRC = "";
			Account.SqsjCRC = "";
			Net.FWDCXXFCQQ fwdcx = HDReceiveProgress.CheckSurvey(this, Account);
			FormHDReceiveProgress ftrans = new FormHDReceiveProgress();
			ftrans.FWDCXXFCQQ = fwdcx;
			ftrans.ShowDialog(this);
			// On failure, the progress dialog's Message is shown as an error, and the Account is
			// neither saved nor reloaded.
			if (!ftrans.DownHDFlag)
			{
				MessageBox.Show(this, ftrans.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				// On success the config is saved first, then the account page is reshown, then
				// every b* flag is cleared. Only the base, bank and tax-information pages are
				// reloaded directly here. Only the ZENMETOR and FB selectors are handed the
				// Account again.
				Account.SerializeConfigFile();
				bAccount = false;
				ShowAccount();
				bBankInfo = false;
				bBaseInfo = false;
				bCA = false;
				bCCSYS = false;
				bFCS = false;
				bNet = false;
				bSZDZ = false;
				bSZINFO = false;
				bTDSYS = false;
				userControlSBXMSelectZENMETOR.Account = Account;
				userControlSBXMSelectFB.Account = Account;
				ShowBaseInfo();
				ShowBankInfo();
				ShowSzInfo();
				MessageBox.Show(this, "核定数据更新结束！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// The alarm flag is reset before FormSurvey2.Check runs with the updated Account.
				Account.SBZGRDBZAlarmed = false;
				FormSurvey2.Check(Account);
				// A CheckVersion exception is shown only as a warning and is not rethrown, so the
				// download still counts as finished.
				try
				{
					Account.CheckVersion();
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		#region "页面控制"

		/// <summary>
		/// Reports whether tabPageAccount is in tabControl1. The setter keeps the tab and
		/// listViewItemAccount in step, adding or removing both. Each change is guarded by IndexOf,
		/// so setting the same value twice neither adds a duplicate nor removes anything missing.
		/// buttonOk_Click reads this to decide whether to copy the account fields.
		/// </summary>
		public bool ShowAccountPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageAccount) >= 0;
			}
			set
			{
				if (value)
				{
					// Add appends at the end, so a re-shown page goes after the pages already
					// present, and the order pages appear in follows the order the properties are
					// set to true.
					if (this.tabControl1.TabPages.IndexOf(this.tabPageAccount) < 0)
						this.tabControl1.TabPages.Add(this.tabPageAccount);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemAccount) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemAccount);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageAccount) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageAccount);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemAccount) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemAccount);
				}
			}
		}

		/// <summary>
		/// Same add and remove pattern for tabPageCA and listViewItemCA.
		/// </summary>
		public bool ShowCAPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageCA) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageCA) < 0)
						this.tabControl1.TabPages.Add(this.tabPageCA);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemCA) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemCA);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageCA) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageCA);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemCA) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemCA);
				}
			}
		}

		/// <summary>
		/// buttonOk_Click reads this, so when tabPageSBXM is absent the three SBXM selectors are
		/// not asked to save.
		/// </summary>
		public bool ShowSBXMPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageSBXM) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageSBXM) < 0)
						this.tabControl1.TabPages.Add(this.tabPageSBXM);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemSBXM) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemSBXM);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageSBXM) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageSBXM);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemSBXM) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemSBXM);
				}
			}
		}

		/// <summary>
		/// Pairs tabPageBaseInfo with listViewItemBaseInfo.
		/// </summary>
		public bool ShowJBXXPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageBaseInfo) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageBaseInfo) < 0)
						this.tabControl1.TabPages.Add(this.tabPageBaseInfo);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemBaseInfo) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemBaseInfo);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageBaseInfo) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageBaseInfo);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemBaseInfo) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemBaseInfo);
				}
			}
		}

		/// <summary>
		/// Pairs tabPageBankInfo with listViewItemBankInfo.
		/// </summary>
		public bool ShowYHXXPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageBankInfo) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageBankInfo) < 0)
						this.tabControl1.TabPages.Add(this.tabPageBankInfo);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemBankInfo) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemBankInfo);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageBankInfo) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageBankInfo);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemBankInfo) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemBankInfo);
				}
			}
		}

		/// <summary>
		/// Pairs tabPageSZINFO with listViewItemSZINFO, and also drives the LSNSRJM entry.
		/// </summary>
		public bool ShowZSXMPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageSZINFO) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageSZINFO) < 0)
						this.tabControl1.TabPages.Add(this.tabPageSZINFO);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemSZINFO) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemSZINFO);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageSZINFO) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageSZINFO);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemSZINFO) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemSZINFO);
				}
				// The LSNSRJM list entry always follows this page: setting this property
				// overwrites any earlier ShowLSNSRJM value. So to show the page without that
				// entry, set ShowLSNSRJM to false afterwards.
				this.ShowLSNSRJM = value;
			}
		}

		/// <summary>
		/// Pairs tabPageSZDZ with listViewItemSZDZ.
		/// </summary>
		public bool ShowSZDZPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageSZDZ) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageSZDZ) < 0)
						this.tabControl1.TabPages.Add(this.tabPageSZDZ);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemSZDZ) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemSZDZ);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageSZDZ) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageSZDZ);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemSZDZ) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemSZDZ);
				}
			}
		}

		/// <summary>
		/// Pairs tabPageCCSYS with listViewItemCCSYS.
		/// </summary>
		public bool ShowCCSYSPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageCCSYS) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageCCSYS) < 0)
						this.tabControl1.TabPages.Add(this.tabPageCCSYS);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemCCSYS) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemCCSYS);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageCCSYS) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageCCSYS);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemCCSYS) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemCCSYS);
				}
			}
		}

		/// <summary>
		/// Pairs tabPageFCS with listViewItemFCS.
		/// </summary>
		public bool ShowFCSPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageFCS) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageFCS) < 0)
						this.tabControl1.TabPages.Add(this.tabPageFCS);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemFCS) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemFCS);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageFCS) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageFCS);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemFCS) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemFCS);
				}
			}
		}

		/// <summary>
		/// Pairs tabPageTDSYS with listViewItemTDSYS.
		/// </summary>
		public bool ShowTDSYSPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageTDSYS) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageTDSYS) < 0)
						this.tabControl1.TabPages.Add(this.tabPageTDSYS);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemTDSYS) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemTDSYS);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageTDSYS) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageTDSYS);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemTDSYS) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemTDSYS);
				}
			}
		}

		/// <summary>
		/// Despite its name, this property controls tabPageQCLD and listViewItemQCLD.
		/// </summary>
		public bool ShowSQSJPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageQCLD) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageQCLD) < 0)
						this.tabControl1.TabPages.Add(this.tabPageQCLD);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemQCLD) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemQCLD);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageQCLD) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageQCLD);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemQCLD) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemQCLD);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemDKJHJG entry in listViewPropertyList. No tab page is added
		/// or removed, and the getter reads the list instead of tabControl1.
		/// </summary>
		public bool ShowDKJHJGPage
		{
			get
			{
                return this.listViewPropertyList.Items.IndexOf(this.listViewItemDKJHJG) >= 0;
			}
			set
			{
				if (value)
				{
                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemDKJHJG) < 0)
                        this.listViewPropertyList.Items.Add(this.listViewItemDKJHJG);
				}
				else
				{
                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemDKJHJG) >= 0)
                        this.listViewPropertyList.Items.Remove(this.listViewItemDKJHJG);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemXFSQCSJ entry in the property list, with the same IndexOf
		/// guards as the paged properties.
		/// </summary>
		public bool ShowXFSQCSJ
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemXFSQCSJ) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemXFSQCSJ) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemXFSQCSJ);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemXFSQCSJ) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemXFSQCSJ);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemLSNSRJM entry. ShowZSXMPage also sets this property
		/// whenever it is assigned.
		/// </summary>
		public bool ShowLSNSRJM
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemLSNSRJM) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemLSNSRJM) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemLSNSRJM);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemLSNSRJM) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemLSNSRJM);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemFDQZYFPDKS entry.
		/// </summary>
		public bool ShowZYFPDKS
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemFDQZYFPDKS) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemFDQZYFPDKS) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemFDQZYFPDKS);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemFDQZYFPDKS) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemFDQZYFPDKS);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemQYSDSYJBL entry.
		/// </summary>
		public bool ShowQYSDSYJBL
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemQYSDSYJBL) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemQYSDSYJBL) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemQYSDSYJBL);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemQYSDSYJBL) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemQYSDSYJBL);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemBCBWBS entry.
		/// </summary>
		public bool ShowBCBWBS
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemBCBWBS) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemBCBWBS) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemBCBWBS);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemBCBWBS) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemBCBWBS);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemGRDZHHHLJSGR entry; its partner below handles the QY entry
		/// separately.
		/// </summary>
		public bool ShowGRDZHHHLJSGR
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemGRDZHHHLJSGR) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemGRDZHHHLJSGR) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemGRDZHHHLJSGR);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemGRDZHHHLJSGR) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemGRDZHHHLJSGR);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemGRDZHHHLJSQY entry.
		/// </summary>
		public bool ShowGRDZHHHLJSQY
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemGRDZHHHLJSQY) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemGRDZHHHLJSQY) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemGRDZHHHLJSQY);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemGRDZHHHLJSQY) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemGRDZHHHLJSQY);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemYYSJCQCLD entry.
		/// </summary>
		public bool ShowYYSJCQCLD
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemYYSJCQCLD) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemYYSJCQCLD) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemYYSJCQCLD);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemYYSJCQCLD) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemYYSJCQCLD);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemSBYJWJS entry.
		/// </summary>
		public bool ShowSBYJWJS
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemSBYJWJS) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemSBYJWJS) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemSBYJWJS);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemSBYJWJS) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemSBYJWJS);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemFWDJXX entry.
		/// </summary>
		public bool ShowFWDJXX
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemFWDJXX) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemFWDJXX) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemFWDJXX);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemFWDJXX) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemFWDJXX);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemCJBBZ entry.
		/// </summary>
		public bool ShowCJBBZ
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemCJBBZ) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemCJBBZ) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemCJBBZ);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemCJBBZ) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemCJBBZ);
				}
			}
		}

		/// <summary>
		/// Controls only the listViewItemSSSX entry, the last of the list-only properties.
		/// </summary>
		public bool ShowSSSX
		{
			get
			{
				return this.listViewPropertyList.Items.IndexOf(this.listViewItemSSSX) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemSSSX) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemSSSX);
				}
				else
				{
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemSSSX) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemSSSX);
				}
			}
		}

		/// <summary>
		/// Returns to the paired pattern: tabPageDDKQC and listViewItemDDKQC are added or removed
		/// together.
		/// </summary>
		public bool ShowDDKQCPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageDDKQC) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageDDKQC) < 0)
						this.tabControl1.TabPages.Add(this.tabPageDDKQC);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemDDKQC) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemDDKQC);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageDDKQC) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageDDKQC);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemDDKQC) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemDDKQC);
				}
			}
		}

		/// <summary>
		/// Pairs tabPageJM with listViewItemJM.
		/// </summary>
		public bool ShowJMPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageJM) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageJM) < 0)
						this.tabControl1.TabPages.Add(this.tabPageJM);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemJM) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemJM);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageJM) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageJM);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemJM) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemJM);
				}
			}
		}

		/// <summary>
		/// Pairs tabPageRDBZ with listViewItemRDBZ.
		/// </summary>
		public bool ShowRDBZPage
		{
			get
			{
				return this.tabControl1.TabPages.IndexOf(this.tabPageRDBZ) >= 0;
			}
			set
			{
				if (value)
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageRDBZ) < 0)
						this.tabControl1.TabPages.Add(this.tabPageRDBZ);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemRDBZ) < 0)
						this.listViewPropertyList.Items.Add(this.listViewItemRDBZ);
				}
				else
				{
					if (this.tabControl1.TabPages.IndexOf(this.tabPageRDBZ) >= 0)
						this.tabControl1.TabPages.Remove(this.tabPageRDBZ);
					if (this.listViewPropertyList.Items.IndexOf(this.listViewItemRDBZ) >= 0)
						this.listViewPropertyList.Items.Remove(this.listViewItemRDBZ);
				}
			}
		}

        /// <summary>
        /// Pairs tabPageQTQCSJ with listViewItemQTQCSJ, with the same IndexOf guards as the other
        /// paged properties.
        /// </summary>
        public bool ShowQTQCSJPage
        {
            get
            {
                return this.tabControl1.TabPages.IndexOf(this.tabPageQTQCSJ) >= 0;
            }
            set
            {
                if (value)
                {
                    if (this.tabControl1.TabPages.IndexOf(this.tabPageQTQCSJ) < 0)
                        this.tabControl1.TabPages.Add(this.tabPageQTQCSJ);
                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemQTQCSJ) < 0)
                        this.listViewPropertyList.Items.Add(this.listViewItemQTQCSJ);
                }
                else
                {
                    if (this.tabControl1.TabPages.IndexOf(this.tabPageQTQCSJ) >= 0)
                        this.tabControl1.TabPages.Remove(this.tabPageQTQCSJ);
                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemQTQCSJ) >= 0)
                        this.listViewPropertyList.Items.Remove(this.listViewItemQTQCSJ);
                }
            }
        }
		#endregion "页面控制"
	}
}
