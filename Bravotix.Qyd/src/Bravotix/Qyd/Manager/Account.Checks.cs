/*
 * Validates an account's queued reports before sending and signals every problem by throwing an
 * Exception whose message is shown to the user, so callers must catch rather than test a return
 * value. ErrorCheck raises blocking errors. WarningCheck raises a list of unsent accounting
 * reports and asks whether to continue. Both read the pending queue datatableToSendList, filtered
 * by Dzbszhh, the SBNY month and the selection flag XZBZ, and the send records in
 * datatableSBQKList, keyed by the period string SSQS. The smaller predicates answer sent or
 * selected questions for those checks. InitialNewAccountSBXMSet adds rows for the report codes
 * that ZenmetorToSelectByHd returns.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.Manager
{
	public partial class Account : IComparable
	{
		/// <summary>
		/// 错误检查
		/// </summary>
		/// <param name="proxySend"></param>
		public void ErrorCheck( bool proxySend ){
			//批量报送 04-08-29
			foreach( ZenmetorSetRow zenmetorSetRow in ZenmetorSetRowList ){
				// Only ticked rows are validated, and a ticked row is validated only if the queue
				// holds a selected row for this account, month and code.
				if( !zenmetorSetRow.SelectFlag )
					continue;
				string filter = "Dzbszhh='" + Dzbszhh + "' AND " +
					StaticLib.GetMonthFilterString("SBNY",SBNY) +
					" AND XZBZ=true AND SBXMDM='" + zenmetorSetRow.SBXMDM + "'";
				if( datatableToSendList.Select(filter).Length == 0 )
					continue;
				// The setting row for the version tied to SWJGDM supplies SBSZDM and the display
				// name SBXMMC. Status is cleared so that a failing ValidateZenmetor leaves only
				// its own text, which becomes the exception message.
				ZenmetorSetRow setRow = ZenmetorSetRow.GetZenmetorSetRow(manager.GetVersion(SWJGDM),zenmetorSetRow.SBXMDM);
				zenmetorSetRow.SBSZDM = setRow.SBSZDM;
				zenmetorSetRow.Status = string.Empty;
				if( ! this.InitializeReportHelper(zenmetorSetRow,FolderType.ToSend).ValidateZenmetor(zenmetorSetRow,manager.ServerDate) )
					throw new Exception("["+setRow.SBXMMC+"]"+zenmetorSetRow.Status+"！");
			}

			//查季 月
			bool bzlxIs01 = false;
			// bzlxIs01 becomes true when any RDBZ row has BZLX "01". A null DJ_SBZGRDBZ or RDBZ
			// leaves it false. The flag switches the later checks to a three-month cycle.
			if( DJ_SBZGRDBZ != null )
				if( DJ_SBZGRDBZ.RDBZ != null )
					foreach( SBZGRDBZRow sbzgrdbzRow in DJ_SBZGRDBZ.RDBZ ){
					if( sbzgrdbzRow.BZLX == "01" ){
						bzlxIs01 = true;
						break;
					}
				}

			// With bzlxIs01 set, this block runs only in months 1, 4, 7 and 10 (Month%3 == 1);
			// otherwise it runs every month. cbSbxmdm is chosen by string comparison of yyyyMM:
			// 200902 and later give FB206, and 200901 or earlier give SB045.
			if( ! bzlxIs01 || SBNY.Month%3 == 1){
				string cbSbxmdm = string.Compare(SBNY.ToString("yyyyMM"),"200901") > 0 ? "FB206" : "SB045";
				// Matches selected queued returns: any SB code, or any code outside FB5–FB8, FP,
				// JH and SXP, excluding HJ001, HJ002, HJ004, HJ005 and FB201–FB206. The
				// prerequisite check runs only when such a return is queued.
				string filter = "Dzbszhh='" + Dzbszhh + "' AND " + StaticLib.GetMonthFilterString("SBNY",SBNY) +
					" AND XZBZ=true AND (SBXMDM LIKE 'SB*' OR NOT (SBXMDM LIKE 'FB5*' OR SBXMDM LIKE 'FB6*' " +
					"OR SBXMDM LIKE 'FB7*' OR SBXMDM LIKE 'FB8*' OR SBXMDM LIKE 'FP*' OR SBXMDM LIKE 'JH*' OR " +
					"SBXMDM LIKE 'SXP*') AND SBXMDM<>'HJ001' AND SBXMDM<>'HJ002' AND SBXMDM<>'HJ004' AND " +
					"SBXMDM<>'HJ005' AND SBXMDM<>'FB201' AND SBXMDM<>'FB202' AND SBXMDM<>'FB203' AND SBXMDM<>'FB204' AND SBXMDM<>'FB205' AND SBXMDM<>'FB206')";
				// Applies only when Dzbszhh equals Nsrsbm and SB_SBKZBZ is absent or its SBKZBZ is
				// not "1".
				if( Dzbszhh == Nsrsbm )	//只需要检查报表审计会计报表
					if( SB_SBKZBZ == null || SB_SBKZBZ.SBKZBZ != "1" )
						if( datatableToSendList.Select(filter).Length > 0 ){
							foreach( ZenmetorSetRow zenmetorSetRow in ZenmetorSetRowList ){
								if( !zenmetorSetRow.SelectFlag )
									continue;
								string sbxmdm = zenmetorSetRow.SBXMDM;
								if( sbxmdm == "FB701" )
									continue;
								if( !sbxmdm.StartsWith("FB") )
									continue;
								// The candidates left are FB5*–FB8* plus FB201–FB206, found by
								// ordinal string range. For example, FB207 and FB301 are skipped.
								if( ( !sbxmdm.StartsWith("FB5") && !sbxmdm.StartsWith("FB6") && 
									!sbxmdm.StartsWith("FB7") && !sbxmdm.StartsWith("FB8") ) && 
									( string.Compare(sbxmdm,"FB201") < 0 || string.Compare(sbxmdm,"FB206") > 0 ) )
									continue;
								// For codes other than FB201, the code is skipped when the
								// account's total SBQK row count equals the count GetSBQKRows
								// returns for the server date.
								if( sbxmdm != "FB201" ){
									int count = 0;
									string Dzbszhh_Exp = "Dzbszhh='" + Dzbszhh + "'";
									count = ( this.datatableSBQKList.Select(Dzbszhh_Exp) ).Length;
									if( count == datatableSBQKList.GetSBQKRows(Dzbszhh,manager.ServerDate).Length )
										continue;
								}
								// When proxySend is true, codes other than FB201 also need an SBQK
								// row for the month before the server date; without one the code
								// is skipped.
								if( sbxmdm != "FB201" && proxySend != false )
								{
									string Dzbszhh_SBNY_Exp = "Dzbszhh='" + Dzbszhh + "' AND " +
										StaticLib.GetMonthFilterString("SBNY",manager.ServerDate.AddMonths(-1));
									if( datatableSBQKList.Select(Dzbszhh_SBNY_Exp).Length == 0 )
										continue;
								}
								// Months to verify. FB201 uses the previous month. With bzlxIs01
								// the code checks three months: from an April server date, that is
								// December, January and February. Otherwise it checks two months
								// back, so April gives February.
								DateTime[] sbnys;
								if( sbxmdm == "FB201" ){
									sbnys = new DateTime[]{ manager.ServerDate.AddMonths(-1) };
								}else{
									if( bzlxIs01 )
										sbnys = new DateTime[]{ manager.ServerDate.AddMonths(-4),manager.ServerDate.AddMonths(-3),manager.ServerDate.AddMonths(-2) };
									else
										sbnys = new DateTime[]{ manager.ServerDate.AddMonths(-2) };
								}
								foreach (DateTime ssqs in sbnys){
									//检查以前月份是否报送
									string sbxm = (sbxmdm=="FB206" && ssqs.Year < 2009) ? "SB045" : sbxmdm;
									// In the three-month case, months earlier than the account's
									// earliest SBQK month are skipped, compared as yyyyMM strings.
									if( sbnys.Length > 1 && (string.Compare(datatableSBQKList.GetMinSBNY(Dzbszhh),ssqs.ToString("yyyyMM")) > 0) )
										continue;
									if( this.IsZenmetorSent(sbxm,ssqs) )	//本月发送
										continue;
									//检查该月是否是成本核算制
									if( sbxmdm == "FB206" || sbxmdm == "FB201" || sbxmdm == "FB202" || sbxmdm == "FB203" || sbxmdm == "FB204" || sbxmdm == "FB205" ){
										//查询是否需要报送成本报表
										string[] bbdms = new string[]{"06","07","08","09"};
										// For FB201–FB206, the newest DJ_CJBBZ file in
										// HDSJDirectory decides whether the report was required.
										// That file is the last one after sorting by name. Without
										// such a file the month passes.
										string[] files = Directory.GetFiles(HDSJDirectory,"*DJ_CJBBZ*");
										if( files.Length > 0 ){
											Array.Sort(files);
											XmlDocument djcjbrz = new XmlDocument();
											djcjbrz.Load(files[files.Length-1]);
											bool needCheck = false;
											foreach( XmlNode row in djcjbrz.SelectNodes("/DJ_CJBBZ/CJBBZ/Row") ){
												// A row applies when its BBDM fits the code and ssqs
												// falls inside QSBSNY..ZZBSNY, using their first six
												// characters, with an empty ZZBSNY open-ended. For
												// cbSbxmdm the BBDM must be one of 06–09;
												// FB201–FB205 need 01–05. Example: QSBSNY
												// "20080101", empty ZZBSNY, ssqs March 2009 gives
												// "200903" >= "200801", so needCheck is set.
												if( ( (sbxmdm == cbSbxmdm && Array.IndexOf(bbdms,row["BBDM"].InnerText) >= 0) ) || 
													( (sbxmdm == "FB202" && row["BBDM"].InnerText == "02") ||
													( sbxmdm == "FB203" && row["BBDM"].InnerText == "03") ||
													( sbxmdm == "FB204" && row["BBDM"].InnerText == "04") ||
													( sbxmdm == "FB205" && row["BBDM"].InnerText == "05") || 
													( sbxmdm == "FB201" && row["BBDM"].InnerText == "01") ) )
													if( string.Compare(ssqs.ToString("yyyyMM"),row["QSBSNY"].InnerText.Substring(0,6)) >= 0 )
														if( row["ZZBSNY"].InnerText == null || row["ZZBSNY"].InnerText.Length == 0 ||
															string.Compare(ssqs.ToString("yyyyMM"),row["ZZBSNY"].InnerText.Substring(0,6)) <= 0 ){
															needCheck = true;
															break;
														}
											}
											if( ! needCheck )
												continue;
										}else{
											continue;	//没有采集报表 允许直接报送
										}
									}

									//检查待发文件是否有相同记忆月份的文件
									filter = "Dzbszhh='" + Dzbszhh + "' AND " +
										StaticLib.GetMonthFilterString("SBNY",SBNY) + " AND XZBZ=true AND ";		//必须选中
									// The period also counts as covered when the same code is
									// queued and selected (any FB5–FB8 code for accounting
									// reports), and the first SB*_code_code_yyyyMM.xml file in
									// ToSendDirectory has Head/SSQS equal to ssqs's yyyyMM plus
									// "01". Load or lookup errors are only logged, and the period
									// then counts as uncovered.
									if( sbxm.StartsWith("FB5") || sbxm.StartsWith("FB6") || sbxm.StartsWith("FB7") || sbxm.StartsWith("FB8") )
										filter += "(SBXMDM LIKE 'FB5*' OR SBXMDM LIKE 'FB6*' OR SBXMDM LIKE 'FB7*' OR SBXMDM LIKE 'FB8*')";
									else
										filter += "SBXMDM='" + sbxm + "'";
									if( datatableToSendList.Select(filter).Length > 0 ){
										string toSendFileName = "SB*_" + sbxm + "_" + sbxm + "_" + SBNY.ToString("yyyyMM") + ".xml";
										string[] files = Directory.GetFiles(ToSendDirectory,toSendFileName);
										if( files.Length > 0 ){
											XmlDocument sbbrz = new XmlDocument();
											try{
												sbbrz.Load(files[0]);
												if( sbbrz.DocumentElement["Head"]["SSQS"].InnerText == ssqs.ToString("yyyyMM")+"01" )
													continue;
											}catch(Exception ex){
												StaticLib.WriteLog(ex.ToString());
											}
										}
									}

									//进度外的提示
									if( sbxmdm == "FB201" ){
										// The first required but unsent month aborts ErrorCheck,
										// so later months and codes are not examined. The message
										// names the code, or says accounting report for FB5–FB8,
										// and gives either the exact month (three-month case) or
										// "last month".
										throw new Exception ("您企业本月"+sbxmdm+" "+ZenmetorSetRow.GetSbxmmc(manager.GetVersion(SWJGDM),zenmetorSetRow.SBXMDM)+"未报送，请先报送再进行纳税申报！");
									}else if( sbxmdm.StartsWith("FB5") || sbxmdm.StartsWith("FB6") || sbxmdm.StartsWith("FB7") || sbxmdm.StartsWith("FB8") ){
										throw new Exception ("您企业"+(bzlxIs01?ssqs.ToString("yyyy年M月"):"上月")+"会计报表未报送，请先报送再进行本月纳税申报！");
									}else{
										throw new Exception ("您企业"+(bzlxIs01?ssqs.ToString("yyyy年M月"):"上月")+sbxm+" "+ZenmetorSetRow.GetSbxmmc(manager.GetVersion(SWJGDM),sbxm)+"未报送，请先报送再进行本月纳税申报！");
									}
								}
							}
						}
			}

			// Runs unless ZZSNSLXDM starts with "2". SB004, SB018 and SB039 must go together.
			// Ticked codes that are queued and selected go to zjysb. Ticked codes not queued,
			// whose SBQK for SBNY is neither SBCG nor Sent, go to zjyww.
			if( !DJ_NSRXX07.ZZSNSLXDM.StartsWith("2")  ){
				ArrayList zjysb = new ArrayList();
				ArrayList zjyww = new ArrayList();
				//查营业税三张表是否需要一起报送 项目代码为SB039、SB004、SB018
				foreach( ZenmetorSetRow zenmetorSetRow in ZenmetorSetRowList ){
					if( !zenmetorSetRow.SelectFlag )
						continue;
					if( zenmetorSetRow.SBXMDM != "SB004" && zenmetorSetRow.SBXMDM != "SB018" && zenmetorSetRow.SBXMDM != "SB039" )
						continue;

					string filter = "Dzbszhh='" + Dzbszhh + "' AND " + StaticLib.GetMonthFilterString("SBNY",SBNY) +
						" AND XZBZ=true AND SBXMDM='" + zenmetorSetRow.SBXMDM + "'";
					if( datatableToSendList.Select(filter).Length > 0 )
						zjysb.Add(zenmetorSetRow.SBXMDM);
					else{
						SBQKType sbqkType = datatableSBQKList.GetSBQK(Dzbszhh,zenmetorSetRow.SBXMDM,SBNY);
						if( sbqkType == SBQKType.SBCG || sbqkType == SBQKType.Sent )		//要么全报 要么全不报
							continue;
						zjyww.Add(zenmetorSetRow.SBXMDM);
					}
				}
				// Fails only when the set is split. Example: SB004 is queued and SB018 is ticked
				// but unsent, so the message lists SB018 with its name.
				if( zjysb.Count > 0 && zjyww.Count > 0){
					string msg = "根据业务规定，营业税申报表需一起报送，请与以下报表一起报送：\r\n";
					foreach( string sbxmdm in zjyww )
						msg += sbxmdm + " " + ZenmetorSetRow.GetSbxmmc(manager.GetVersion(SWJGDM),sbxmdm) + "\r\n";
					throw new Exception(msg);
				}
			}
		}

		/// <summary>
		/// 警告检查
		/// </summary>
		public void WarningCheck(){
			//查季度
			bool bzlxIs01 = false;
			// Same flag as in ErrorCheck. In the three-month case, the warning is skipped except
			// in months 1, 4, 7 and 10.
			if( DJ_SBZGRDBZ != null )
				if( DJ_SBZGRDBZ.RDBZ != null )
					foreach( SBZGRDBZRow sbzgrdbzRow in DJ_SBZGRDBZ.RDBZ ){
					if( sbzgrdbzRow.BZLX == "01" ){
						bzlxIs01 = true;
						break;
					}
				}
			//01纳税人
			if( bzlxIs01 ){
				if( SBNY.Month%3 != 1)
					return;
			}

			string sbxmdm = string.Compare(SBNY.ToString("yyyyMM"),"200901") > 0 ? "FB206" : "SB045";
			string filter = "Dzbszhh='" + Dzbszhh + "' AND " + StaticLib.GetMonthFilterString("SBNY",SBNY) +
				" AND XZBZ=true AND (SBXMDM LIKE 'SB*' OR NOT (SBXMDM LIKE 'FB5*' OR SBXMDM LIKE 'FB6*' " +
				"OR SBXMDM LIKE 'FB7*' OR SBXMDM LIKE 'FB8*' OR SBXMDM LIKE 'FP*' OR SBXMDM LIKE 'JH*' OR " +
				"SBXMDM LIKE 'SXP*') AND SBXMDM<>'HJ001' AND SBXMDM<>'HJ002' AND SBXMDM<>'HJ004' AND " +
				"SBXMDM<>'HJ005' AND SBXMDM<>'FB201' AND SBXMDM<>'FB202' AND SBXMDM<>'FB203' AND SBXMDM<>'FB204' AND SBXMDM<>'FB205' AND SBXMDM<>'FB206')";
			// Same gating as ErrorCheck: same taxpayer, SBKZBZ not "1", and a tax return queued.
			if( Dzbszhh == Nsrsbm )	//只需要检查报表审计会计报表
				if( SB_SBKZBZ == null || SB_SBKZBZ.SBKZBZ != "1" )
					if( datatableToSendList.Select(filter).Length > 0 ){
						ArrayList unsbbs = new ArrayList();
						foreach( ZenmetorSetRow zenmetorSetRow in ZenmetorSetRowList ){
							if( !zenmetorSetRow.SelectFlag )
								continue;
							sbxmdm = zenmetorSetRow.SBXMDM;
							if( sbxmdm == "FB701" )
								continue;
							if( !sbxmdm.StartsWith("FB") )
								continue;
							// The range starts at FB202 here, so FB201 never produces a warning.
							// Each candidate is checked only for the month before the server date.
							if( ( !sbxmdm.StartsWith("FB5") && !sbxmdm.StartsWith("FB6") && 
								!sbxmdm.StartsWith("FB7") && !sbxmdm.StartsWith("FB8") ) && 
								( string.Compare(sbxmdm,"FB202") < 0 || string.Compare(sbxmdm,"FB206") > 0  ) )
								continue;
							string sbxm = ( sbxmdm == "FB206" && manager.ServerDate.AddMonths(-1).Year < 2009) ? "SB045" : sbxmdm;
							if( IsZenmetorSent(sbxm,manager.ServerDate.AddMonths(-1)) )
								continue;

							filter = "Dzbszhh='" + Dzbszhh + "' AND " +
								StaticLib.GetMonthFilterString("SBNY",SBNY) + " AND XZBZ=true AND ";
							if( sbxm.StartsWith("FB5") || sbxm.StartsWith("FB6") || sbxm.StartsWith("FB7") || sbxm.StartsWith("FB8") )
								filter += "(SBXMDM LIKE 'FB5*' OR SBXMDM LIKE 'FB6*' OR SBXMDM LIKE 'FB7*' OR SBXMDM LIKE 'FB8*')";
							else
								filter += "SBXMDM='" + sbxm + "'";
							// A queued file whose Head/SSQS matches the previous month counts as
							// covered. Read errors are logged and the code stays listed.
							if( datatableToSendList.Select(filter).Length > 0 ){
								string toSendFileName = "SB*_" + sbxm + "_" + sbxm + "_" + SBNY.ToString("yyyyMM") + ".xml";
								string[] files = Directory.GetFiles(ToSendDirectory,toSendFileName);
								if( files.Length > 0 ){
									XmlDocument sbbrz = new XmlDocument();
									try{
										sbbrz.Load(files[0]);
										if( sbbrz.DocumentElement["Head"]["SSQS"].InnerText == manager.ServerDate.AddMonths(-1).ToString("yyyyMM")+"01" )
											continue;
									}catch(Exception ex){
										StaticLib.WriteLog(ex.ToString());
									}
								}
							}
							// Every candidate that is neither sent nor covered by the queue lands
							// in unsbbs. FB5–FB8 codes each add a generic accounting report line,
							// so that line can repeat.
							unsbbs.Add(sbxm);
						}
						if( unsbbs.Count > 0 ){
							string message = "您企业本月以下报表尚未发送,是否继续发送？" + Environment.NewLine;
							foreach( string sbxm in unsbbs )
								if ( sbxm.StartsWith("FB5") || sbxm.StartsWith("FB6") || sbxm.StartsWith("FB7") || sbxm.StartsWith("FB8") )
									message += "会计报表" + Environment.NewLine;
								else
									message += sbxm + " " + ZenmetorSetRow.GetSbxmmc(manager.GetVersion(SWJGDM),sbxm) + Environment.NewLine;
							// FB152 is appended only when a warning is already being raised; on
							// its own it raises nothing.
							if( ! IsFB152Sent() )
								message += "FB152 纳税人经营项目采集" + Environment.NewLine;
							throw new Exception(message);
						}
					}
		}

		/// <summary>
		/// 判断本月会计报表是否需要报送
		/// </summary>
		/// <returns></returns>
		public bool IsFBHD(){
			// Scans every row, ticked or not, and matches "FB5" anywhere in the code, not just as
			// a prefix.
			foreach( ZenmetorSetRow zenmetorSetRow in ZenmetorSetRowList )
				if( zenmetorSetRow.SBXMDM.IndexOf("FB5") >= 0 )
					return true;
			return false;
		}
		/// <summary>
		/// 判断本月会计报表是否选中
		/// </summary>
		/// <returns></returns>
		public bool IsFBSelectToSend(){
			// True as soon as one matched queued row has XZBZ set.
			DataRow[] dataRows = datatableToSendList.GetMatchedToSendRows(Dzbszhh,SBNY,"FB5");
			foreach( DataRow dataRow in dataRows )
				if( (bool)dataRow["XZBZ"] )
					return true;
			return false;
		}
		/// <summary>
		/// 判断本月待发报表中是否只有选中报送的会计报表
		/// </summary>
		/// <returns></returns>
		public bool IsOnlyFBSelected(){
			// With no selected rows, the loop never runs and the result is true.
			string filter = "Dzbszhh='" + Dzbszhh + "' AND " +
				StaticLib.GetMonthFilterString("SBNY",SBNY) + " AND XZBZ=TRUE";		//选中
			DataRow[] dataRows = datatableToSendList.Select(filter);
			foreach( DataRow dataRow in dataRows )
				if( ((string)dataRow["SBXMDM"]).IndexOf("FB5") < 0 )
					return false;
			return true;
		}
		/// <summary>
		/// 判断会计报表是否已经报送
		/// </summary>
		/// <param name="sbny"></param>
		/// <returns></returns>
		public bool IsFBSent(DateTime sbny){
			// True when any SBQK row matches the account, the FB5 code and sbny, as decided by
			// GetMatchedSBQKRows.
			DataRow[] dataRows = datatableSBQKList.GetMatchedSBQKRows(Dzbszhh,"FB5",sbny);
			return dataRows.Length > 0;
		}
		/// <summary>
		/// 判断FB152是否报送
		/// </summary>
		/// <returns></returns>
		public bool IsFB152Sent(){
			//首先判断是否成果报送
			string filter = "Dzbszhh='" + Dzbszhh + "' AND SBXMDM='FB152' ";
			// Any FB152 send record counts, whatever its month. Failing that, a selected queued
			// FB152 row for SBNY counts.
			DataRow[] dataRows = datatableSBQKList.Select(filter);
			if( dataRows.Length > 0 )
				return true;

			DataRow[] listRows = datatableToSendList.GetToSendRow(Dzbszhh,SBNY,"FB152");
			foreach( DataRow listRow in listRows )
				if( (bool)listRow["XZBZ"] )
					return true;
			return false;
		}
		/// <summary>
		/// sbxmdm按此修改为SBQK的检查
		/// </summary>
		/// <param name="sbxmdm"></param>
		/// <param name="ssqs"></param>
		/// <returns></returns>
		public bool IsZenmetorSent(string sbxmdm,DateTime ssqs){
			string filter = "Dzbszhh='" + Dzbszhh + "' AND ";
			if( sbxmdm.StartsWith("FB5") || sbxmdm.StartsWith("FB6") || sbxmdm.StartsWith("FB7") )
				filter += "(SBXMDM LIKE 'FB5*' OR SBXMDM LIKE 'FB6*' OR SBXMDM LIKE 'FB7*') ";
			else
				filter += "SBXMDM='" + sbxmdm + "' ";
			filter += "AND SSQS LIKE '" + ssqs.ToString("yyyyMM") + "*'";
			// While the server month is 200809 or earlier, FB201–FB205 are also satisfied by SB054
			// records.
			if( String.Compare(manager.ServerDate.ToString("yyyyMM"),"200809") <= 0 )
				if( sbxmdm == "FB201" || sbxmdm == "FB202" || sbxmdm == "FB203" || sbxmdm == "FB204" || sbxmdm == "FB205" ){
					filter = "Dzbszhh='" + Dzbszhh + "' AND (SBXMDM='" + sbxmdm + "' OR SBXMDM='SB054') AND SSQS LIKE '" + ssqs.ToString("yyyyMM") + "*'"; 
				}
			// FP, JH and SXP codes are looked up in dataTableSSSXBLQKList instead of the SBQK
			// table.
			if( sbxmdm.StartsWith("FP") || sbxmdm.StartsWith("JH") || sbxmdm.StartsWith("SXP") )
				return dataTableSSSXBLQKList.Select(filter).Length > 0;
			return datatableSBQKList.Select(filter).Length > 0;
		}

		/// <summary>
		/// 将需要报送的报表设置好
		/// </summary>
		public void InitialNewAccountSBXMSet(){
			// Walks the version's master list in order. Each code present as a key in htSbbs and
			// absent from ZenmetorSetRowList gets a new ticked row copying the code and its
			// background. Existing rows are left unchanged.
			Hashtable htSbbs = ZenmetorToSelectByHd();
			foreach( ZenmetorSetRow zenmetorSetRow in ZenmetorSetRow.GetZenmetorSetRowList(manager.GetVersion(SWJGDM)) ){
				if( !htSbbs.Contains(zenmetorSetRow.SBXMDM) )
					continue;
				ZenmetorSetRow myZenmetorSetRow = GetZenmetorSetRow(zenmetorSetRow.SBXMDM);
				if( myZenmetorSetRow == null ){
					myZenmetorSetRow = new ZenmetorSetRow();
					myZenmetorSetRow.SBXMDM = zenmetorSetRow.SBXMDM;
					myZenmetorSetRow.BackGroundColor = zenmetorSetRow.BackGroundColor;
					myZenmetorSetRow.BackGroundImage = zenmetorSetRow.BackGroundImage;
					myZenmetorSetRow.SelectFlag = true;
					ZenmetorSetRowList.Add(myZenmetorSetRow);
				}
			}
		}
	}
}
