/*
 * Decides which report forms an account should file from its registration data and the files in
 * HDSJDirectory, keeps the account's per-form selection rows in step with that decision, and
 * answers outbox, sent and status queries for the account. UpdateSbListByHd calls
 * ZenmetorToSelectByHd, which hands off to ZenmetorToSelectByHd07 when the manager reports version
 * "1" for SWJGDM, and applies the resulting code set to ZenmetorSetRowList. Most queries read
 * shared tables keyed by Dzbszhh and SBNY. CopySBMXRowToToSend moves a filed form back into the
 * outbox, and the CreateZenmetorPackage methods reset shared package tables before building
 * packages per form type.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// Account 的申报表选择问题。
	/// </summary>
	public partial class Account : IComparable
	{
		/// <summary>
		/// Builds the form code set for the 07 data. It starts from the approver's list, walks
		/// every SZPM row adding codes chosen by ZSXMDM and ZSPMDM, then adds codes found from
		/// HDSJDirectory file names, CJBBZ rows, CWBBDM, NSRBZ flags and the newest DJ_SDSZPM file.
		/// Callers test keys only; some entries carry the code as value, others an empty string.
		/// Hashtable.Add throws on an existing key, so most adds are guarded by Contains or by
		/// szList.
		/// </summary>
		public Hashtable ZenmetorToSelectByHd07()
		{
			// Codes whose once-only block has already run. Several SZPM rows can share a ZSXMDM,
			// and the szList checks keep the unguarded Add calls in those blocks from meeting the
			// same key twice.
			ArrayList szList = new ArrayList();
			// The approver's list is the starting set, and this same table is returned.
			Hashtable selectedList = new ReportApprover(Nsrsbm, HDSJDirectory).GetApprovedReportList(this.DJ_SZPM07);
			if (this.CheckFB301()) selectedList.Add("FB301","FB301");
			// With no SZPM rows nothing below runs, not even the file and flag checks, so the
			// approved set (plus FB301 when CheckFB301 holds) is returned as is.
			if(DJ_SZPM07!=null && DJ_SZPM07.SZPM!=null && DJ_SZPM07.SZPM.Length>0)
			{
				for( int i=0; i<DJ_SZPM07.SZPM.Length; i++ )
				{
					string zsxmdm	= DJ_SZPM07.SZPM[i].ZSXMDM;
					string zspmdm = DJ_SZPM07.SZPM[i].ZSPMDM;
					if( zsxmdm == "01" && szList.IndexOf(zsxmdm) < 0 )
					{
						// Any ZZSNSLXDM other than "10" and "90" takes this branch. "10" takes the
						// separate branch below, and "90" gets neither set.
						if (this.DJ_NSRXX07 != null && this.DJ_NSRXX07.ZZSNSLXDM != "10" && this.DJ_NSRXX07.ZZSNSLXDM != "90")
                        {
                            selectedList.Add("SB001","SB001");
                            // Set only when a current RDBZ row of type "03" is found, so exactly
                            // one of SB103 and SB101 is added.
                            bool  flag = false;
                            if (this.DJ_SBZGRDBZ != null)
                            {
                                foreach (Bravotix.Qyd.Data.Hd07.SBZGRDBZRow zgrd in this.DJ_SBZGRDBZ.RDBZ)
                                {
                                    if (zgrd.BZLX != "03") continue;
                                    // Skips a row whose period lies wholly outside the server
                                    // month. The first six characters of HDSJ_Q and HDSJ_Z are
                                    // compared as strings with the server date in yyyyMM form,
                                    // which orders correctly for fixed-width digits. A start month
                                    // after the current month, or an end month before it, rejects
                                    // the row. A null or short bound counts as open.
                                    if ((zgrd.HDSJ_Q != null && zgrd.HDSJ_Q.Length >= 6 && string.Compare(zgrd.HDSJ_Q.Substring(0,6),manager.ServerDate.ToString("yyyyMM")) > 0)
                                        || (zgrd.HDSJ_Z != null && zgrd.HDSJ_Z.Length >= 6 && string.Compare(zgrd.HDSJ_Z.Substring(0,6),manager.ServerDate.ToString("yyyyMM")) < 0))
                                        continue;

                                    flag = true;
                                    selectedList.Add("SB103","SB103");
                                    break;
                                }
                            }
                            if (!flag) selectedList.Add("SB101","SB101");
                            selectedList.Add("JH001","JH001");
                            selectedList.Add("JH002","JH002");
                            if (this.SB_ZZSKWBZ != null && this.SB_ZZSKWBZ.KWNSR_BZ == "1") selectedList.Add("FB306","FB306");
                            // The first NSRBZ row with BZLX "02" adds SXP001, and the break keeps
                            // it from being added twice.
                            if (this.DJ_NSRBZ07 != null)
                            {
                                foreach (Bravotix.Qyd.Data.Hd07.DJ_NSRBZRow nsrbz in this.DJ_NSRBZ07.NSRBZ)
                                    if( nsrbz.BZLX == "02" )
                                    {
                                        selectedList.Add("SXP001", "SXP001");
                                        break;
                                    }
                            }
                        }
						if (this.DJ_NSRXX07 != null && this.DJ_NSRXX07.ZZSNSLXDM == "10")
                        {
                            selectedList.Add("SB002","SB002");
                            selectedList.Add("SB037","SB037");
                            selectedList.Add("SB102","SB102");
                        }
						// Recorded even when DJ_NSRXX07 is null, so later "01" rows skip this
						// block.
						szList.Add(zsxmdm);
					}
					if( zsxmdm == "02")
					{
						// Chooses by the first character of ZSPMDM, which must be non-empty. Each
						// target code is added once. szList gets "02" whenever a new code is
						// added, so it may hold "02" several times; the Contains and IndexOf
						// checks tolerate that.
						switch (zspmdm[0])
						{
							case '4' :
							case '5' :
							case '8' :
							case '9' :
								if (!selectedList.Contains("SB004"))
								{
									selectedList.Add("SB004","SB004");
									szList.Add(zsxmdm);
								}
								break;
							case '3' :
                                // Within the '3' group only "3101" maps to SB004; for example
                                // "3102" maps to SB018.
                                if ( zspmdm == "3101")
                                {
                                    if (!selectedList.Contains("SB004"))
                                    {
                                        selectedList.Add("SB004","SB004");
                                        szList.Add(zsxmdm);
                                    }
                                }
                                else
                                {
                                    if (!selectedList.Contains("SB018"))
                                    {
                                        selectedList.Add("SB018","SB018");
                                        szList.Add(zsxmdm);
                                    }
                                }
								break;
							case '1' :
							case '2' :
							case '6' :
							case '7' :
								if (!selectedList.Contains("SB039"))
								{
									selectedList.Add("SB039","SB039");
									szList.Add(zsxmdm);
								}
								break;
							default : break;
						}
					}
					if( zsxmdm == "03" )
					{
						// Chooses by the first two characters of ZSPMDM, which must be at least
						// two long. A prefix not listed, such as "05", falls to SB063. This block
						// runs for every "03" row, with each add guarded by Contains.
						switch (DJ_SZPM07.SZPM[i].ZSPMDM.Substring(0,2))
						{
							case "01" :
							{
								if (!selectedList.Contains("SB059")) selectedList.Add("SB059","SB059");
								break;
							}
							case "02" :
							{
								if (!selectedList.Contains("SB060")) selectedList.Add("SB060","SB060");
								break;
							}
							case "08" :
								if (!selectedList.Contains("SB061")) selectedList.Add("SB061","SB061");
						        break;
							case "11":
								if (!selectedList.Contains("SB062")) selectedList.Add("SB062","SB062");
								break;
							case "20":
								if (!selectedList.Contains("SB068")) selectedList.Add("SB068","SB068");
								break;
							default :
								if (!selectedList.Contains("SB063")) selectedList.Add("SB063","SB063");
								break;
						}
						if (!szList.Contains(zsxmdm)) szList.Add(zsxmdm);
					}
					if( zsxmdm == "04" && szList.IndexOf(zsxmdm) < 0 )
					{
                        // Runs for the first "04" row only, so later "04" rows cannot change the
                        // choice. A ZSFSDM in the listed set picks SB065 or SB057, any other value
                        // picks SB066 or SB056, each split by whether ZCLXDM starts with "25" or
                        // "35". DJ_NSRXX07 and ZCLXDM must be non-null here.
                        if (this.DJ_SZPM07.SZPM[i].ZSFSDM == "41" || this.DJ_SZPM07.SZPM[i].ZSFSDM == "42" || this.DJ_SZPM07.SZPM[i].ZSFSDM == "43" || this.DJ_SZPM07.SZPM[i].ZSFSDM == "50" || this.DJ_SZPM07.SZPM[i].ZSFSDM == "60")
                            if (this.DJ_NSRXX07.ZCLXDM.StartsWith("25") || this.DJ_NSRXX07.ZCLXDM.StartsWith("35"))
                                selectedList.Add("SB065", "SB065");
                            else
                                selectedList.Add("SB057", "SB057");
                        else
                            if (this.DJ_NSRXX07.ZCLXDM.StartsWith("25") || this.DJ_NSRXX07.ZCLXDM.StartsWith("35"))
                                selectedList.Add("SB066", "SB066"); 
                            else
                                selectedList.Add("SB056", "SB056");
                        szList.Add(zsxmdm);
                        // SB058 is added only when HZNSQYLB is "0" and KDQSSZHBZ is "1".
                        if (this.DJ_NSRXX07.HZNSQYLB == "0" && this.DJ_NSRXX07.KDQSSZHBZ == "1" && !selectedList.Contains("SB058"))
                            selectedList.Add("SB058", "SB058");
					}
		            if( zsxmdm == "05" )
                    {
                        if (this.DM_SB_WZDQBZ07 != null && this.DM_SB_WZDQBZ07.Items != null)
                        {
                            // Only the first item whose DQBZ is "1" or "3" decides: "1" adds
                            // SB007, "3" adds SB040, and the loop stops. Items with other values
                            // are passed over.
                            foreach (Bravotix.Qyd.Data.Hd07.DM_SB_WZDQBZRow check in this.DM_SB_WZDQBZ07.Items)
                            {
                                if (check.DQBZ == "1")
                                {
                                    if (!selectedList.Contains("SB007")) selectedList.Add("SB007","");
                                    break;
                                }
                                else if (check.DQBZ == "3")
                                {
                                    if (!selectedList.Contains("SB040")) selectedList.Add("SB040","");
                                    break;
                                }
                            }
                        }
                    }
					if( zsxmdm == "06" )
                    {
                        // Both codes are added only for ZSPMDM "0300" or "0200", each at most
                        // once.
                        if ((zspmdm == "0300" || zspmdm == "0200") && !selectedList.Contains("SB022")) selectedList.Add("SB022","");
                        if ((zspmdm == "0300" || zspmdm == "0200") && !selectedList.Contains("SB021")) selectedList.Add("SB021","");
                    }
					// The "15", "90" and "67" blocks each add fixed codes once, guarded by szList.
					if( zsxmdm == "15" && szList.IndexOf(zsxmdm) < 0 )
					{
						selectedList.Add("SB012","");
						selectedList.Add("SB023","");
						szList.Add(zsxmdm);
					}
					if( zsxmdm == "90" && szList.IndexOf(zsxmdm) < 0 )
					{
						selectedList.Add("SB073","");
						szList.Add(zsxmdm);
					}
					if( zsxmdm == "67" && szList.IndexOf(zsxmdm) < 0 )
					{
						selectedList.Add("SB074","");
						szList.Add(zsxmdm);
					}
                    // IndexOf(...) == 0 is a starts-with test, so this needs ZSPMDM beginning with
                    // "1" or "2". SB053 also needs SDBZDM "10" on the same row.
                    if( zsxmdm == "08" && (zspmdm.IndexOf("1")==0 || zspmdm.IndexOf("2")==0))
                    {
                        if (!selectedList.Contains("SB052")) selectedList.Add("SB052","");
                        if (!selectedList.Contains("SB053") && DJ_SZPM07.SZPM[i].SDBZDM == "10") selectedList.Add("SB053","");
                        if( szList.IndexOf(zsxmdm) < 0 ) szList.Add(zsxmdm);
                    }
                    // Needs ZSPMDM beginning with "16".
                    if( zsxmdm == "09" && zspmdm.IndexOf("16") == 0 )
                    {
                        if (!selectedList.Contains("SB055")) selectedList.Add("SB055","");
                        if( szList.IndexOf(zsxmdm) < 0 ) szList.Add(zsxmdm);
                    }
				}
				// These three checks only look at HDSJDirectory file names. Any file whose name
				// contains the pattern adds the code, whatever the file holds.
				if (Directory.GetFiles(this.HDSJDirectory, "*DJ_FCS_*").Length > 0) selectedList.Add("SB016","");
                if (Directory.GetFiles(this.HDSJDirectory, "*DJ_CCSYS*").Length > 0) selectedList.Add("SB019","");
				if (Directory.GetFiles(this.HDSJDirectory, "*DJ_TDSYS*").Length > 0) selectedList.Add("SB017","");
                if (this.DJ_CJBBZ != null && this.DJ_CJBBZ.CJBBZ != null)
				{
					// Each CJBBZ row maps BBDM to one code. "06" to "09" all share SB045, and they
					// also add FB206 when ZDHLXDM is non-empty.
					foreach (Bravotix.Qyd.Data.Hd07.DJ_CJBBZCJBBZRow cjbb in this.DJ_CJBBZ.CJBBZ)
					{
						switch( cjbb.BBDM )
						{
							case "01" :
								if (!selectedList.Contains("FB201"))  selectedList.Add("FB201","");
								break;
							case "02" :
							    if (!selectedList.Contains("FB202"))  selectedList.Add("FB202","");
								break;
							case "03" :
								if (!selectedList.Contains("FB203"))  selectedList.Add("FB203","");
								break;
							case "04" :
								if (!selectedList.Contains("FB204"))  selectedList.Add("FB204","");
								break;
							case "05" :
								if (!selectedList.Contains("FB205"))  selectedList.Add("FB205","");
								break;
							case "06" :
							case "07" :
							case "08" :
							case "09" :
								if (!selectedList.Contains("SB045")) selectedList.Add("SB045", "");
								if (DJ_NSRXX07.ZDHLXDM != null && DJ_NSRXX07.ZDHLXDM.Length > 0 && !selectedList.Contains("FB206")) selectedList.Add("FB206","");
								break;
							default : break;
					    }
					}
				}
                if (this.DJ_NSRXX07 != null && this.DJ_NSRXX07.CWBBDM != null && this.DJ_NSRXX07.CWBBDM.Length > 0)
                {
                    // The trimmed CWBBDM maps to at most one FB code; for example " 12" trims to
                    // "12" and adds FB501. Unlisted values add nothing.
                    string regType = this.DJ_NSRXX07.CWBBDM.Trim();
                    if (regType == "11") selectedList.Add("FB511", "");
                    if (regType == "12") selectedList.Add("FB501", "");
                    if (regType == "16") selectedList.Add("FB551", "");
                    if (regType == "15") selectedList.Add("FB561", "");
                    if (regType == "13") selectedList.Add("FB541", "");
                    if (regType == "14") selectedList.Add("FB571", "");
                    if (regType == "19") selectedList.Add("FB521", "");
                    if (regType == "18") selectedList.Add("FB531", "");
                    if (regType == "17") selectedList.Add("FB581", "");
                    if (regType == "41") selectedList.Add("FB601", "");
                    if (regType == "42") selectedList.Add("FB611", "");
                    if (regType == "43") selectedList.Add("FB621", "");
                    if (regType == "44") selectedList.Add("FB631", "");
                    if (regType == "45") selectedList.Add("FB641", "");
                    if (regType == "46") selectedList.Add("FB651", "");
                    if (regType == "47") selectedList.Add("FB661", "");
                    if (regType == "48") selectedList.Add("FB671", "");
                    if (regType == "49") selectedList.Add("FB681", "");
                    if (regType == "50") selectedList.Add("FB691", "");

                    if (regType == "20") selectedList.Add("FB741", "");
                    if (regType == "23") selectedList.Add("FB761", "");
                    if (regType == "24") selectedList.Add("FB751", "");
                    if (regType == "25") selectedList.Add("FB731", "");

                    if (regType == "51") selectedList.Add("FB771", "");
                    if (regType == "53") selectedList.Add("FB791", "");

                    if (regType == "54") selectedList.Add("FB801", "");
                    if (regType == "55") selectedList.Add("FB811", "");

                    if (regType == "57") selectedList.Add("FB831", "");
                    if (regType == "58") selectedList.Add("FB841", "");
                    if (regType == "59") selectedList.Add("FB701", "");
                    
                }
				// Reads the DJ_NSRBZ rows, and the first row with BZLX "MGSRD" adds FB222.
				if( this.DJ_NSRBZ != null && this.DJ_NSRBZ.NSRBZ != null && this.DJ_NSRBZ.NSRBZ.Length > 0 )
				{
					foreach( Bravotix.Qyd.Data.Hd.TypeNsrbzRow nsrbz in this.DJ_NSRBZ.NSRBZ)
						if( nsrbz.BZLX == "MGSRD" )
						{
							selectedList.Add( "FB222", "" );
							break;
						}
				}
                // Only the DJ_SDSZPM file whose name sorts last is loaded. The XPath queries match
                // Row elements whose ZSXMDM child is "03" or "04".
                string[] files3 = Directory.GetFiles(this.HDSJDirectory,"*DJ_SDSZPM*");
                if (files3.Length > 0)
                {
                    Array.Sort(files3);
                    XmlDocument sdDoc = new XmlDocument();
                    sdDoc.Load(files3[files3.Length - 1]);
                    if( sdDoc.DocumentElement.SelectNodes("/DJ_SDSZPM/SDSZPM/Row[ZSXMDM='03']").Count > 0) selectedList.Add("SB064", "SB064");
                    if( sdDoc.DocumentElement.SelectNodes("/DJ_SDSZPM/SDSZPM/Row[ZSXMDM='04']").Count > 0) selectedList.Add("SB067", "SB067");
                }
                // The first NSRBZ07 row with BZLX "FP01" adds the three FP codes together.
                if (this.DJ_NSRBZ07 != null && this.DJ_NSRBZ07.NSRBZ != null && this.DJ_NSRBZ07.NSRBZ.Length > 0)
                {
                     foreach (Bravotix.Qyd.Data.Hd07.DJ_NSRBZRow nsrbz in this.DJ_NSRBZ07.NSRBZ)
                         if (nsrbz.BZLX == "FP01") // 发票数据
                         {
                             selectedList.Add("FP001","");
                             selectedList.Add("FP002","");
                             selectedList.Add("FP003","");
                             break;
                         }
                }
			    
			}
			return selectedList;
		}

		public Hashtable ZenmetorToSelectByHd()
		{
            // Version "1" for this SWJGDM delegates to the 07 path. Otherwise a fresh set starts
            // with three fixed codes and adds codes per SZXM row, then from CWBBDM and NSRBZ.
            if (this.manager.GetVersion(this.SWJGDM) == "1")
                return ZenmetorToSelectByHd07();
			Hashtable selectedList = new Hashtable();
			selectedList.Add("SB009","SB009");
			selectedList.Add("SB013","SB013");
            selectedList.Add("SB026", "SB026");
			if(DJ_SZXM != null && DJ_SZXM.SZXM != null && DJ_SZXM.SZXM.Length>0)
			{
				for( int i=0; i<DJ_SZXM.SZXM.Length; i++ )
				{
					string zsxmdm = DJ_SZXM.SZXM[i].ZSXMDM;
					if( zsxmdm == "01" )
					{
						// ZZSNSLXDM "1" selects SB002, "9" selects neither, and any other value
						// selects SB001.
						if( DJ_NSRXX != null && DJ_NSRXX.ZZSNSLXDM != "1" && DJ_NSRXX.ZZSNSLXDM != "9" )
							selectedList.Add("SB001","SB001");
						if( DJ_NSRXX != null && DJ_NSRXX.ZZSNSLXDM == "1" )
							selectedList.Add("SB002","SB002");
					}
					if( zsxmdm == "02" )
					{
						selectedList.Add("SB004","SB004");
						selectedList.Add("SB018","SB018");
						selectedList.Add("SB039","SB039");
					}
					if( zsxmdm == "03" )
						selectedList.Add("SB003","SB003");
					if( zsxmdm == "04" )
						if( String.Compare(DJ_SZXM.SZXM[i].ZSFSDM,"50") >= 0 && String.Compare(DJ_SZXM.SZXM[i].ZSFSDM,"60") <= 0 || DJ_SZXM.SZXM[i].ZSFSDM == "98" )
							selectedList.Add("SB031","SB031");
						else
							selectedList.Add("SB042","SB042");
					if( zsxmdm == "05" )
						selectedList.Add("SB007","");
					if( zsxmdm == "06" )
					{
						selectedList.Add("SB011","");
						selectedList.Add("SB021","");
						selectedList.Add("SB022","");
					}
					if( zsxmdm == "07" )
						selectedList.Add("SB016","");
					if( zsxmdm == "08" )
						selectedList.Add("SB019","");
					if( zsxmdm == "14" )
						selectedList.Add("SB017","");


					if( zsxmdm == "15" )
					{
						selectedList.Add("SB012","");
						selectedList.Add("SB023","");
					}
				}
				// Same CWBBDM mapping as the 07 path, limited to the codes "11" to "19".
				if( DJ_NSRXX != null && DJ_NSRXX.CWBBDM != null && DJ_NSRXX.CWBBDM.Length > 0 )
				{
					string regType = DJ_NSRXX.CWBBDM.Trim();
					if (regType == "11") selectedList.Add("FB511","");
					if (regType == "12") selectedList.Add("FB501","");
					if (regType == "16") selectedList.Add("FB551","");
					if (regType == "15") selectedList.Add("FB561","");
					if (regType == "13") selectedList.Add("FB541","");
					if (regType == "14") selectedList.Add("FB571","");
					if (regType == "19") selectedList.Add("FB521","");
					if (regType == "18") selectedList.Add("FB531","");
					if (regType == "17") selectedList.Add("FB581","");
				}
				if( DJ_NSRBZ != null && DJ_NSRBZ.NSRBZ != null && DJ_NSRBZ.NSRBZ.Length > 0 )
				{
					// BZLX "01" on any row adds FB015 and FB016 once.
					foreach( Bravotix.Qyd.Data.Hd.TypeNsrbzRow nsrbz in DJ_NSRBZ.NSRBZ)
						if( nsrbz.BZLX == "01" )
						{
							selectedList.Add("FB015","");
							selectedList.Add("FB016","");
							break;
						}

				}
			}
			return selectedList;
		}

		private bool ValidateSZPM(string sbbdm, Bravotix.Qyd.Data.Hd07.DJ_SZPMRow szpmRow)
		{
			return true;
		}

		private string GetSBQType(string nsqxdm)
		{
			// Maps NSQXDM "30" to "Q", "41" to "H" and "40" to "Y". Anything else, null included,
			// maps to "M".
			return nsqxdm=="30" ? "Q" : (nsqxdm=="41" ? "H" : (nsqxdm=="40" ? "Y" :"M"));
		}

		/// <summary>
		/// Returns the selected, still-current rows of one group. sssx true keeps only FP, JH and
		/// SXP codes, and false keeps all others. Each kept row is the same object held in
		/// ZenmetorSetRowList, updated in place with SBSZDM from the version catalog and
		/// revalidated.
		/// </summary>
		public ArrayList GetValidZenmetorSetRowList(bool sssx)
		{
			ArrayList validZenmetorSetRowList = new ArrayList();

			foreach(ZenmetorSetRow sbbsetrow in ZenmetorSetRowList)
			{
				bool isSssx = sbbsetrow.SBXMDM.StartsWith("FP") || sbbsetrow.SBXMDM.StartsWith("JH") || sbbsetrow.SBXMDM.StartsWith("SXP");
				// Rows of the other group are skipped before any other check.
				if( sssx && !isSssx || !sssx && isSssx )
					continue;

				if (!sbbsetrow.SelectFlag)
					continue;
				
				if(ZenmetorSetRow.SBXMOutDated(sbbsetrow.SBXMDM,manager.ServerDate))
					continue;

				// Rows with no catalog entry for this SWJGDM's version are dropped.
				ZenmetorSetRow newsbbsetrow = ZenmetorSetRow.GetZenmetorSetRow(manager.GetVersion(SWJGDM),sbbsetrow.SBXMDM);
				if(newsbbsetrow == null)	
					continue;
				sbbsetrow.SBSZDM = newsbbsetrow.SBSZDM;

				// Status is cleared first so ValidateZenmetor starts clean and no status from an
				// earlier run is left behind.
				sbbsetrow.Status = String.Empty;
				// A helper bound to the XMRL folder validates the row against the server date. The
				// row is then listed whatever Status it ends with.
				InitializeReportHelper(sbbsetrow, FolderType.XMRLFolder).ValidateZenmetor(sbbsetrow, manager.ServerDate);
				validZenmetorSetRowList.Add(sbbsetrow);
			}

			return validZenmetorSetRowList;
		}

		/// <summary>
		/// Returns false both when no row exists and when the row is unselected.
		/// </summary>
		public bool GetZenmetorSetSelectFlag(string sbxmdm)
		{
			ZenmetorSetRow row = GetZenmetorSetRow(sbxmdm);
			if(row == null)
				return false;
			else
				return row.SelectFlag;
		}

		/// <summary>
		/// Linear search by exact, case-sensitive SBXMDM, where the first match wins and no match
		/// returns null.
		/// </summary>
		public ZenmetorSetRow GetZenmetorSetRow(string sbxmdm)
		{
			foreach(ZenmetorSetRow row in ZenmetorSetRowList)
				if(row.SBXMDM == sbxmdm)
					return row;

			return null;
		}

		/// <summary>
		/// Updates the row for SBXMDM in place. When there is none, appends a new row that gets
		/// only SBXMDM plus the three values set below.
		/// </summary>
		public void SetZenmetorSet(string sbxmdm,string sbxmmc,bool selectflag, string backgroundcolor, string backgroundimage)
		{
			ZenmetorSetRow row = GetZenmetorSetRow(sbxmdm);
			if(row == null)
			{
				row = new ZenmetorSetRow();
				row.SBXMDM = sbxmdm;
				ZenmetorSetRowList.Add(row);
			}

			row.BackGroundColor = backgroundcolor;
			row.BackGroundImage = backgroundimage;
			row.SelectFlag = selectflag;
		}

		/// <summary>
		/// Brings ZenmetorSetRowList in line with ZenmetorToSelectByHd across every row in this
		/// version's catalog. The config file is written only if some flag changed.
		/// </summary>
		public void UpdateSbListByHd()
		{
			bool hasChanged = false;
			Hashtable htSelected = ZenmetorToSelectByHd();

			ArrayList sbbsetrows = ZenmetorSetRow.GetZenmetorSetRowList(manager.GetVersion(this.SWJGDM));
			foreach(ZenmetorSetRow sbbsetrow in sbbsetrows)
			{
				ZenmetorSetRow mysbbsetrow = GetZenmetorSetRow(sbbsetrow.SBXMDM);
                // A selected HJ004 or HJ005 row, compared ignoring case, is left as it is, so the
                // computed set can neither clear nor re-set it.
                if (mysbbsetrow != null &&
                    (String.Compare(mysbbsetrow.SBXMDM, "HJ004", true) == 0 || String.Compare(mysbbsetrow.SBXMDM, "HJ005", true) == 0) &&
                    mysbbsetrow.SelectFlag)
                { }
                else
                    if (htSelected != null && htSelected.Count > 0)
                    {
                        // A null or empty computed set changes nothing. Otherwise a code in the
                        // set turns its row on and a code not in it turns it off, and a catalog
                        // code with no row gets a new row either way. The left operand of each ||
                        // handles the null row, so the right operand never dereferences null.
                        if ((mysbbsetrow == null && htSelected.ContainsKey(sbbsetrow.SBXMDM)) ||
                            htSelected.ContainsKey(sbbsetrow.SBXMDM) && !mysbbsetrow.SelectFlag)
                        {
                            SetZenmetorSet(sbbsetrow.SBXMDM, sbbsetrow.SBXMMC, true, sbbsetrow.BackGroundColor, sbbsetrow.BackGroundImage);
                            hasChanged = true;
                        }
                        else if ((mysbbsetrow == null && !htSelected.ContainsKey(sbbsetrow.SBXMDM)) ||
                            !htSelected.ContainsKey(sbbsetrow.SBXMDM) && mysbbsetrow.SelectFlag)
                        {
                            SetZenmetorSet(sbbsetrow.SBXMDM, sbbsetrow.SBXMMC, false, sbbsetrow.BackGroundColor, sbbsetrow.BackGroundImage);
                            hasChanged = true;
                        }
                    }
			}

			if(hasChanged)
				SerializeConfigFile();
		}

		public bool IsZenmetorTX(string sbbid)
		{
			// Looks only at this account's current SBNY month in the outbox table.
			return datatableToSendList.ExistZenmetor(Dzbszhh,SBNY,sbbid);
		}

		public string GetToSendZenmetorVersion(string sbxmdm,DateTime sbny)
		{
			// Starts from the manager's version for SWJGDM. When the form is in the outbox, the
			// version is read from the outbox file name instead.
			string zenmetorVersion = manager.GetVersion(this.SWJGDM);
			if(IsZenmetorTX(sbxmdm))
			{
                // "?" is a single-character wildcard for Directory.GetFiles, standing where the
                // version character sits in the file name.
                string strSBZL = "SB"  + "?";
				string filter = strSBZL + "_" + this.Nsrsbm + "*_" + sbxmdm + "_" + sbxmdm + "_" + sbny.ToString("yyyyMM") + ".xml";
				string[] filenames = Directory.GetFiles(ToSendDirectory,filter);
				// Index 2 is that wildcard position, so a name beginning "SB1_" gives "1". When
				// several files match, the last name in the returned array is used.
				if( filenames.Length > 0 )
					zenmetorVersion = new FileInfo(filenames[filenames.Length-1]).Name.Substring(2,1);
			}
			return zenmetorVersion;
		}

		public string GetSentZenmetorVersion(string sbxmdm,DateTime sbny,string sbcs)
		{
			string zenmetorVersion = manager.GetVersion(this.SWJGDM);
            string strSBZL = "SB" + "?";
			string filter = strSBZL +"_" + this.Nsrsbm + "*_" + sbxmdm + "_" + sbxmdm + "_" + sbny.ToString("yyyyMM") + ".xml";
			// Searches the sent subfolder named by the yyyyMM month followed by sbcs;
			// Directory.GetFiles throws if that folder does not exist. The version is taken from
			// the file name as in GetToSendZenmetorVersion.
			string[] filenames = Directory.GetFiles(Path.Combine(SentDirectory,sbny.ToString("yyyyMM")+sbcs),filter);
			if( filenames.Length > 0 )
				zenmetorVersion = new FileInfo(filenames[filenames.Length-1]).Name.Substring(2,1);
			return zenmetorVersion;
		}

		public bool IsZenmetorTX(string sbxmdm,DateTime sbny)
		{
			return datatableToSendList.ExistZenmetor(Dzbszhh,sbny,sbxmdm);
		}

		public bool IsZenmetorSelectedToSend(string sbxmdm)
		{
			// Only the first matching row is read. Both XZBZ and SBSB must be true, and each cast
			// expects a bool, not DBNull.
			DataRow[] rows = datatableToSendList.GetToSendRow(Dzbszhh,SBNY,sbxmdm);
			if(rows.Length==0)
				return false;
			else
				return (bool)rows[0]["XZBZ"] && (bool)rows[0]["SBSB"];
		}

		public bool IsZenmetorSent(string sbxmdm)
		{
			// True when at least one status row exists for this code in SBNY.
			return datatableSBQKList.GetSBQKRowsBySBXM(Dzbszhh,sbxmdm,SBNY).Length > 0;
		}

		public bool IsZenmetorSent(string sbxmdm,decimal se)
		{
			return datatableSBQKList.ExistSBXM(Dzbszhh,sbxmdm,SBNY,se);
		}

		public bool IsZenmetorSent()
		{
			// True when any code has a status row for SBNY.
			return datatableSBQKList.GetSBQKRows(Dzbszhh,SBNY).Length > 0;
		}

		public bool IsHZReceived()
		{
			return datatableReceivedList.GetReceivedRows(Dzbszhh,SBNY).Length > 0;
		}

		public SBQKType GetSBQK(string sbxmdm)
		{
			// FP, JH and SXP items are tracked in their own status table, matching the split in
			// GetValidZenmetorSetRowList.
			return (sbxmdm.StartsWith("FP") || sbxmdm.StartsWith("JH") || sbxmdm.StartsWith("SXP")) ? dataTableSSSXBLQKList.GetSBQK(Dzbszhh,sbxmdm,SBNY) : datatableSBQKList.GetSBQK(Dzbszhh,sbxmdm,SBNY);
		}

		public string GetSBCGXH(string sbxmdm,DateTime sbny)
		{
			return datatableSBQKList.GetSBCGXH(Dzbszhh,sbxmdm,sbny);
		}

		public decimal GetZSHJ(DateTime sbny)
		{
			return datatableSentList.GetZSHJ(Dzbszhh,sbny);
		}

		public SBQKType GetSBQK(DateTime sbny)
		{
			return datatableSBQKList.GetSBQK(Dzbszhh,sbny);
		}

		public void SaveSbxm(SbxmBase sbxm)
		{
			// With a non-empty IDList2Save, adds one outbox row per listed account the manager
			// knows, skipping unknown ones, and saves each other account's partition file right
			// after. Otherwise only this account gets a row. The change event is then raised with
			// null sender and arguments.
			if(sbxm.IDList2Save != null && sbxm.IDList2Save.Count > 0)
			{
				foreach(string idbszhh in sbxm.IDList2Save)
					if(manager.ExistAccount(idbszhh))
					{
						datatableToSendList.AddToSendRow(idbszhh,sbxm);
						if(Dzbszhh != idbszhh)
							manager.GetAccountByDzbszhh(idbszhh).SerializePartitionFile();
					}
			}
			else
				datatableToSendList.AddToSendRow(Dzbszhh,sbxm);

			if(account_sbListChanged != null)
				account_sbListChanged(null,null);
		}

		/// <summary>
		/// Copies a form filed in month sentsbny with sequence sbcs into this account's outbox for
		/// the current SBNY, asking before it replaces an existing outbox entry.
		/// </summary>
		public void CopySBMXRowToToSend(System.DateTime sentsbny,string sbcs,DataRow sbmxrow,System.Windows.Forms.IWin32Window parentform)
		{
			string sbxmdm = sbmxrow["SBXMDM"] as string;
			DataRow[] rows = datatableToSendList.GetToSendRow(Dzbszhh,SBNY,sbxmdm);
			if(rows.Length > 0)
			{
				// Answering No returns before anything is removed; Yes removes every matching
				// outbox row first.
				if(MessageBox.Show(parentform,"["+sbxmdm+sbmxrow["SBXMMC"]+"]已存在于发件箱中，是否覆盖？",Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
						return;

				foreach(DataRow row in rows)
					datatableToSendList.Rows.Remove(row);
			}

			DataRow newrow = datatableToSendList.NewToSendRowFromSbmxRow(sbmxrow);
			// The copy is dated to the current SBNY, not to the month it was filed in.
			newrow["SBNY"] = SBNY;

			SbxmBase sbxm = SbxmBase.GetSbxmBase(this.manager.GetVersion(this.SWJGDM), sbxmdm);
			// The form reads its data, and lists its files, from the sent folder set below; a
			// form opened on the outbox (ToSendFolder) would look for them in the outbox.
			InitializeSbxmBase(sbxm, sbxmdm, FolderType.Sent);
			// SBXH must be set before the folder path below, which is built from it as the
			// sentsbny month in yyyyMM followed by sbcs.
			sbxm.NsrEnvironment.SBXH = sbcs;

			string sentdirectory = Path.Combine(SentDirectory, sentsbny.ToString("yyyyMM") + sbxm.NsrEnvironment.SBXH);
			if(!Directory.Exists(sentdirectory))
				Directory.CreateDirectory(sentdirectory);

			sbxm.NsrEnvironment.SBNY = sentsbny;
			sbxm.NsrEnvironment.SentDirectory = sentdirectory;

			// Runs after SBNY and SentDirectory are set, so the data come from the filed month's
			// folder.
			sbxm.LoadZenmetorData();

			datatableToSendList.LoadSbxmData(sbxm,newrow);

			string[] datafiles = sbxm.GetDataFileList();
			if(datafiles != null && datafiles.Length > 0)
			{
				foreach(string datafile in datafiles)
				{
					FileInfo fileinfo = new FileInfo(datafile);
					// Each data file is copied into ToSendDirectory, overwriting any existing
					// file. Every occurrence of the sent month's yyyyMM in the name is replaced by
					// the current SBNY's yyyyMM.
					File.Copy(datafile,Path.Combine(ToSendDirectory,fileinfo.Name.Replace(sentsbny.ToString("yyyyMM"),SBNY.ToString("yyyyMM"))),true);
				}
			}

			if(account_sbListChanged != null)
				account_sbListChanged(null,null);
			// Shown on every path that gets past the overwrite prompt.
			MessageBox.Show(parentform,"复制成功！",Application.ProductName);
		}

		public DataRow[] GetToSendRows()
		{
			// Single quotes in Dzbszhh are doubled for the DataTable filter expression, and a null
			// Dzbszhh yields Dzbszhh=''. Only rows of the SBNY month with XZBZ true are returned.
			string filter = "Dzbszhh='" + (Dzbszhh == null ? null : Dzbszhh.Replace("'", "''")) + "' AND " + StaticLib.GetMonthFilterString("SBNY",SBNY) + " AND XZBZ=true";
			return datatableToSendList.Select(filter);
		}

		public bool NeedSendSBXHQQ()
		{
            return false;
		}

		/// <summary>
		/// Returns the SBTypeStrings entry matching the code's leading letters. SBTypeStrings[0] is
		/// returned when the code is null, shorter than two characters, or has a prefix that is not
		/// listed.
		/// </summary>
		public string GetSBType(string sbxmdm)
		{
			if(sbxmdm == null || sbxmdm.Length < 2)
				return SBTypeStrings[0];

            string firstHalf = sbxmdm.Substring(0,2);
		    // The first two characters are always taken, and the prefix then grows over any
		    // letters that follow. For example "SXP001" gives "SXP" and "SB001" gives "SB".
		    int i = 2;
		    for (; (i < sbxmdm.Length) && (Char.IsLetter(sbxmdm[i])); i++)
		    {
            }
            firstHalf = sbxmdm.Substring(0,i);


			int index = Array.IndexOf(SBTypeStrings,firstHalf);
			if(index >= 0)
			{
				return SBTypeStrings[index];
			}
			else
			{
				return SBTypeStrings[0];
			}
		}

		/// <summary>
		/// Resets all six package tables, then builds one package per SBTypeStrings entry for SBNY,
		/// in array order, so every type starts from the same emptied tables.
		/// </summary>
		public void CreateZenmetorPackage()
		{
			toSendDeleteListTable.Clear(); // 要删除的文件
			toSendSbcsTable.Clear(); // 序列号，因为要分包
			toSendSbxmTable.Clear();
			toSendSentDirectoryTable.Clear();
			toSendBytesTable.Clear(); // 字节数，因为要分包
			toSendPackageFileTable.Clear(); // 文件号，因为要分包

			foreach (string sbType in SBTypeStrings)
				CreateZenmetorPackage(sbType,SBNY);
		}

		/// <summary>
		/// Marks this account's JH002 outbox rows for the server-date month as selected and resets
		/// the package tables. It then builds only the "JH" package, for that month rather than for
		/// SBNY.
		/// </summary>
		public void CreateJHZenmetorPackage()
		{
			string filter = "Dzbszhh='" + (Dzbszhh == null ? null : Dzbszhh.Replace("'", "''")) + "' AND " + StaticLib.GetMonthFilterString("SBNY",manager.ServerDate) + " AND SBXMDM='JH002'";
			DataRow[] rows = datatableToSendList.Select(filter);
			foreach (DataRow row in rows)
				row["XZBZ"] = true;

			toSendDeleteListTable.Clear(); // 要删除的文件
			toSendSbcsTable.Clear(); // 序列号，因为要分包
			toSendSbxmTable.Clear();
			toSendSentDirectoryTable.Clear();
			toSendBytesTable.Clear(); // 字节数，因为要分包
			toSendPackageFileTable.Clear(); // 文件号，因为要分包

			CreateZenmetorPackage("JH",manager.ServerDate);
		}
		
	}
}
