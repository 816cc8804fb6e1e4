/*
 * Works out, for one form code, the filing windows (申报期) and the tax period (所属期). It draws them
 * from the embedded SBQ.xml calendar and from the taxpayer's assessed rows, then decides whether
 * the form can be filed on a date. It also loads local XML data files for forms: tax item codes,
 * deduction rows, consumption opening data and relief-nature code tables. Helpers are cached per
 * form code by GetHelper. GetPeriod and ValidateSZPM write SSQS, SSQZ, IntervalType and Intervals,
 * which GetQualifiedTaxInfo, ValidateDeductionInfoPeriod and LoadCodeList later read, so one of
 * those two must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Bravotix.Qyd.Data {
	public partial class ReportHelper {
		/// <summary>
		/// Form code given to GetHelper; GetPeriod later calls ValidateSZPM, which passes it to
		/// GetSBQ.
		/// </summary>
		public string ID;
		/// <summary>
		/// Tax code from the settings row; ValidateSZPM matches it against ZSXMDM, and an empty
		/// value lets GetPeriod skip the tax item search.
		/// </summary>
		public string Type;
		public string IntervalType;
		/// <summary>
		/// Flat list of windows: even indexes hold begin dates and odd indexes the matching end
		/// dates.
		/// </summary>
		public DateTime[] Intervals;
		public SbxmBase ReportForm;
		public NsrEnvironment NsrEnvironment;
		public NsrBasicInfor NsrBasicInfor;
		/// <summary>
		/// Process-wide cache of helpers, searched by ID and only ever added to.
		/// </summary>
		private static ArrayList helperList;
		/// <summary>
		/// Start of the tax period; with SSQZ it is overwritten by GetPeriod and by every
		/// ValidateSZPM call, including ones that reject the row.
		/// </summary>
		public DateTime SSQS;
		public DateTime SSQZ;
		public DJ_SZPM DJ_SZPM;
		public string NSQXDM;
		public bool ExistAuthorizedData;
		public DJ_FCS DJ_FCS;
		public DJ_TDSYS DJ_TDSYS;
        /// <summary>
        /// Per-instance cache of the tax item code file. It stays null when no file was found, so
        /// the next call looks again.
        /// </summary>
        private XmlDocument taxCodeInfoDoc=null;
		/// <summary>
		/// Process-wide cache of the embedded filing calendar, filled on first use by sbqDocument.
		/// </summary>
		private static XmlDocument sbqXmlDocument = null;
		#region 属性
		/// <summary>
		/// Filing month taken from the environment, or today's date when no environment has been
		/// set.
		/// </summary>
		public DateTime Month {
			get {
				if(NsrEnvironment != null)
					return NsrEnvironment.SBNY;
				else
					return DateTime.Today;
			}
		}
		public static ReportHelper GetHelper(string sbxmdm) {
			if(helperList == null)
				helperList = new ArrayList();
			// Linear scan of the cache; the first helper with an equal ID wins.
			foreach(ReportHelper helper in helperList) {
				if(helper.ID == sbxmdm)
					return helper;
			}
			ZenmetorSetRow zenmetorSetRow = ZenmetorSetRow.GetZenmetorSetRow(sbxmdm);
			// An empty HelperClassName gives a plain ReportHelper without loading the form's assembly
			// (SB009's is not built: ReportOpen opens FormGRSDS for it); otherwise the named subclass is
			// created from the form's assembly. Helpers are cached per form code in a static list,
			// so later calls return the same instance and its state.
			ReportHelper result = (zenmetorSetRow.HelperClassName == null || zenmetorSetRow.HelperClassName.Length == 0) ? new ReportHelper() : (ReportHelper)Assembly.LoadFrom(Path.Combine(Application.StartupPath, zenmetorSetRow.ASSEMBLYFILE)).CreateInstance(zenmetorSetRow.HelperClassName);
			result.ID = sbxmdm;
			result.Type = zenmetorSetRow.SBSZDM;
			helperList.Add(result);
			return result;
		}
		/// <summary>
		/// Reads the embedded SBQ.xml resource once and keeps the parsed document for later calls.
		/// </summary>
		private static XmlDocument sbqDocument {
			get {
				if(sbqXmlDocument == null) {
					StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Data.Xml.SBQ.xml"));

					sbqXmlDocument = new XmlDocument();
					sbqXmlDocument.LoadXml(sr.ReadToEnd());
				}
				return sbqXmlDocument;
			}
		}
		#endregion
		#region 静态函数
		public ReportHelper() {
		}	
		
		/// <summary>
		/// A missing child element or empty text gives 0; any other text goes to decimal.Parse
		/// under the current culture and throws if it is not a number.
		/// </summary>
		public static decimal ToDecimal(XmlNode xmlNode,string name) {
			if(xmlNode[name]==null || xmlNode[name].InnerText.Length==0)
				return 0;
			else
				return decimal.Parse(xmlNode[name].InnerText);
		}
        /// <summary>
        /// Counts calendar months inclusively and ignores days, e.g. Nov 2023 to Feb 2024 gives 12
        /// + 2 − 11 + 1 = 4, and equal months give 1.
        /// </summary>
        public static int GetMonthes(DateTime beginDate, DateTime endDate) {
            return (endDate.Year - beginDate.Year) * 12 + endDate.Month - beginDate.Month + 1;
        }
		/// <summary>
		/// Rounds by formatting with "N2" (two decimals, with group separators) and parsing back,
		/// e.g. 1234.567 becomes "1,234.57" and then 1234.57.
		/// </summary>
		public static decimal Round(decimal value) {
			return decimal.Parse(value.ToString("N2"));
		}
        /// <summary>
        /// Same format-and-parse rounding to the given number of decimals, e.g. round 3 turns
        /// 2.71828 into 2.718.
        /// </summary>
        public static decimal Round(decimal value,int round) {
            return decimal.Parse(value.ToString("N"+round.ToString()));
        }


		/// <summary>
		/// 在SBQ节点里读取申报期。
		/// </summary>
		/// <param name="sbny"></param>
		/// <param name="fb">反包不按实际月份算，而是按照季度套申报日期算(有些反包申报日期与本身季度无关)。</param>
		/// <returns></returns>
		private static DateTime[] GetQuarterSBQ(DateTime sbny,bool fb) {
			// Picks the first month of the quarter holding sbny, e.g. August (month 8, over 6)
			// picks July. With fb the window is that whole month; otherwise it runs to the
			// calendar's due day.
			if(sbny.Month>9)
				return fb ? GetFullMonthSBQ(sbny.Year, 10) : GetMonthSBQ(new DateTime(sbny.Year,10, 1));
			else if(sbny.Month>6)
				return fb ? GetFullMonthSBQ(sbny.Year, 7) : GetMonthSBQ(new DateTime(sbny.Year, 7, 1));
			else if(sbny.Month>3)
				return fb ? GetFullMonthSBQ(sbny.Year, 4) : GetMonthSBQ(new DateTime(sbny.Year, 4, 1));
			else
				return fb ?GetFullMonthSBQ(sbny.Year, 1) : GetMonthSBQ(new DateTime(sbny.Year, 1, 1));
		}
		/// <summary>
		/// Returns the whole month, e.g. 2024 and 2 give 2024-02-01 to 2024-02-29.
		/// </summary>
		private static DateTime[] GetFullMonthSBQ(int year,int month) {
			DateTime beginDate=new DateTime(year, month, 1);
			DateTime endDate = beginDate.AddMonths(1).AddDays(-1);
			return new DateTime[] {beginDate, endDate};
		}


		/// <summary>
		/// Expects a Date/DateRow whose Month equals yyyyMM; the window runs from the 1st to that
		/// row's Day in the same month.
		/// </summary>
		private static DateTime[] GetMonthSBQ(DateTime month) {
			DateTime beginDate=new DateTime(month.Year,month.Month,1);
			XmlNode xmlNode = sbqDocument.DocumentElement.SelectSingleNode("Date/DateRow[Month='" + month.ToString("yyyyMM") + "']");
			return new DateTime[] {beginDate, new DateTime(month.Year, month.Month, int.Parse(xmlNode["Day"].InnerText))};
		}

		/// <summary>
		/// 从申报期限表中取得所属期起
		/// </summary>
		/// <param name="reportCode">表单代码</param>
		/// <param name="periodType"></param>
		/// <param name="sbny"></param>
		/// <returns></returns>
		public static DateTime[] GetSSQ(string reportCode,string periodType,DateTime sbny) {
			// HJ004 and HJ005 cover the whole previous calendar year, e.g. sbny 2024-03 gives
			// 2023-01-01 to 2023-12-31; other codes go to the two-argument overload.
			switch(reportCode) {
				case "HJ004":
				case "HJ005":
					return new DateTime[] {new DateTime(sbny.Year - 1, 1, 1), new DateTime(sbny.Year - 1, 12, 31)};
				default:
					return GetSSQ(periodType,sbny);
			}
		}

		/// <summary>
		/// Maps the period code to a window type: "30" gives Q, "41" gives H, "40" gives Y, and
		/// anything else, null included, gives M.
		/// </summary>
		private static string GetSBQType(string nsqxdm) {
			if(nsqxdm == "30")
				return "Q";
			else if(nsqxdm == "41")
				return "H";
			else if(nsqxdm == "40")
				return "Y";
			else
				return "M";
		}

		/// <summary>
		/// 从申报期限表中取得申报期
		/// </summary>
		/// <param name="sbxmdm">表单代码</param>
		/// <param name="sbny">申报月份</param>
		/// <param name="type">期限代码</param>
		/// <returns></returns>
		public static DateTime[] GetSBQ(string sbxmdm,DateTime sbny,string type) {
			//以季度申报
            XmlNode quarterNode = sbqDocument.DocumentElement.SelectSingleNode("Quarter[QRow='" + sbxmdm + "']");
			// Forms listed under Quarter get a quarterly window; FB codes other than FB150 take
			// the full first month of the quarter instead of the due-day window.
			if(quarterNode != null)
				return GetQuarterSBQ(sbny,sbxmdm.StartsWith("FB") && sbxmdm != "FB150");
			else {
				// Default window is the whole filing month, e.g. sbny 2024-02-15 becomes
				// 2024-03-15 after AddMonths(1), and subtracting 15 days gives 2024-02-29.
				DateTime beginDate=new DateTime(sbny.Year,sbny.Month, 1);
				DateTime endDate=sbny.AddMonths(1);
				endDate=endDate.AddDays(-endDate.Day);

				// Rows typed 'Y' are always taken; for H or Q the predicate widens to include rows
				// of that type as well.
				string pz = string.Empty;
				if(type == "H")
					pz += " or Type='H'";
				else if(type=="Q")
					pz += " or Type='Q'";
				XmlNodeList xmlNodeList = sbqDocument.DocumentElement.SelectNodes("QT/QTRow[SBBDM='" + sbxmdm + "']/QTDateRow[Type='Y'" + pz + "]");
				// With no QT rows, only SB and HJ codes use the calendar; any other prefix falls
				// through to the whole-month window.
				if(xmlNodeList.Count == 0) {
					if(sbxmdm.StartsWith("SB") || sbxmdm.StartsWith("HJ")) {
						switch(type) {					
							case "Q":
								return GetQuarterSBQ(sbny,false);
							case "H":
								// The second half of the year uses July's window and the first
								// half January's.
								return sbny.Month > 6 ? GetMonthSBQ(new DateTime(sbny.Year, 7, 1)) : GetMonthSBQ(new DateTime(sbny.Year, 1, 1));
							case "Y":
								return GetMonthSBQ(new DateTime(sbny.Year, 1, 1));
						}
						// Type M, or any type not matched above, uses the due day for sbny's
						// month; if that row is absent the whole month is returned.
						XmlNode xmlNode = sbqDocument.DocumentElement.SelectSingleNode("Date/DateRow[Month='" + sbny.ToString("yyyyMM") + "']");
						if(xmlNode != null)
							return new DateTime[] {beginDate, new DateTime(sbny.Year, sbny.Month, int.Parse(xmlNode["Day"].InnerText))};
					}
				} else {
					// Each matching QTDateRow adds a Date1/Date2 pair parsed as yyyyMMdd, kept in
					// document order, so three rows give six dates.
					DateTime[] result = new DateTime[xmlNodeList.Count * 2];
					for(int i = 0;i < xmlNodeList.Count;i++) {
						result[i * 2] = DateTime.ParseExact(xmlNodeList[i]["Date1"].InnerText, "yyyyMMdd", null);
						result[i * 2 + 1] = DateTime.ParseExact(xmlNodeList[i]["Date2"].InnerText, "yyyyMMdd", null);
					}
					return result;
				}
				return new DateTime[] {beginDate, endDate};
			}
		}
		#endregion
		#region 基础信息校验

		/// <summary>
		/// 有些申报表的所属期起所属期止与税种品目的不同，如SB037与个人收入调节税品目的所属期起止不相同,由子类去处理。
		/// </summary>
		/// <param name="szpmRow"></param>
		/// <returns></returns>
		protected virtual bool ValidateSZPM2(DJ_SZPMRow szpmRow) {
			return true;
		}
		/// <summary>
		/// Accepts a tax item row for this form's period, and on success stores the window type and
		/// windows. Rows of another tax code are rejected before any state changes.
		/// </summary>
		public bool ValidateSZPM(DJ_SZPMRow szpmRow) {
			if(szpmRow.ZSXMDM != Type)
				return false;
			string nsqxdm = szpmRow.NSQXDM;
			// Sets SSQS and SSQZ before the range checks, so a rejected row still leaves its
			// period in these fields.
			DateTime[] ssq = GetSSQ(nsqxdm,Month);
			SSQS=ssq[0];
			SSQZ=ssq[1];
			// Compares yyyyMM strings, which order like dates, e.g. SSQS 202403 against KSSBNY
			// 20240401 gives "202403" < "202404", so the row is not yet valid. KSSBNY must have at
			// least six characters.
			if(szpmRow.KSSBNY!=null && szpmRow.KSSBNY.Length>0) {
				if(string.Compare(SSQS.ToString("yyyyMM"),szpmRow.KSSBNY.Substring(0,6))<0)
					return false;
			}
            if (szpmRow.JSSBNY != null && szpmRow.JSSBNY.Length > 0) {
				if(string.Compare(SSQZ.ToString("yyyyMM"),szpmRow.JSSBNY.Substring(0,6))>0)
					return false;
            }

			if(!ValidateSZPM2(szpmRow))
				return false;

			// Only reached on acceptance; GetPeriod reads Intervals right after this.
			IntervalType=GetSBQType(nsqxdm);
			Intervals=GetSBQ(ID,Month,IntervalType);
			return true;
		}
		/// <summary>
		/// Hook run by GetPeriod after a tax item was found; returning false makes GetPeriod report
		/// that no assessed data exists.
		/// </summary>
		public virtual bool ValidateHD() {
			return true;
		}
		/// <summary>
		/// Same start and end month checks as ValidateSZPM, but for given dates and without
		/// touching any fields.
		/// </summary>
		public bool ValidateSZPMSSQ(DJ_SZPMRow szpmRow,DateTime ssqs,DateTime ssqz) {
			if(szpmRow.KSSBNY!=null && szpmRow.KSSBNY.Length>0) {
				if(string.Compare(ssqs.ToString("yyyyMM"),szpmRow.KSSBNY.Substring(0,6))<0)
					return false;
			}
            if (szpmRow.JSSBNY != null && szpmRow.JSSBNY.Length > 0) {
				if(string.Compare(ssqz.ToString("yyyyMM"),szpmRow.JSSBNY.Substring(0,6))>0)
					return false;
            }
			return true;
		}
		#endregion

		/// <summary>
		/// Base helpers provide no abstract; subclasses may override this.
		/// </summary>
		public virtual SbxmAbstract GetSbxmAbstract() {
			return null;
		}
		/// <summary>
		/// 返回数据库筛选次序，如果取不到则默用据当月过滤
		/// </summary>
		/// <param name="sbxmdm"></param>
		/// <param name="sbny"></param>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public string GetPeriodFilter(string sbxmdm,DateTime sbny,string columnName) {
			ZenmetorSetRow zenmetorSetRow=ZenmetorSetRow.GetZenmetorSetRow(sbxmdm);
			DateTime[] duringTime=GetPeriod(zenmetorSetRow);
			if(duringTime==null) 
				return StaticLib.GetMonthFilterString(columnName,sbny);

			string format="yyyy-MM-dd";
            for (int i = 0; i < duringTime.Length; i += 2) {
				string beginDate=duringTime[i].ToString(format);
				// The end bound is the day after the window's last day and is used as an exclusive
				// upper bound, e.g. 2024-03-01..2024-03-15 with sbny 2024-03-10 gives
				// "col<#2024-03-16# AND col>=#2024-03-01#".
				string endDate=duringTime[i+1].AddDays(1).ToString(format);
				if(string.Compare(sbny.ToString(format),beginDate)>=0 && string.Compare(sbny.ToString(format),endDate)<=0) {
					return columnName+"<#"+endDate+"# AND "+columnName+">=#"+beginDate+"#";
				}
			}
			return StaticLib.GetMonthFilterString(columnName,sbny);
		}
		/// <summary>
		/// 取得表单的申报期与所属期
		/// </summary>
		/// <param name="zenmetorSetRow">表的相关信息</param>
		/// <returns></returns>
		public DateTime[] GetPeriod(ZenmetorSetRow zenmetorSetRow) {
			DateTime[] intervals=null;
			if(string.Compare(zenmetorSetRow.SBXMDM,"SB016",true)==0) {//房产税所属期起止是按纳税人的纳税期限对应到核定数据来自动生成的
				if(this.DJ_FCS==null || this.DJ_FCS.FCS==null || this.DJ_FCS.FCS.Length==0) {
					zenmetorSetRow.Status="不存在当期的核定数据";
					return null;
				} else {
					ArrayList ar=new ArrayList();
                    StringCollection sc = new StringCollection();
                    // Each distinct non-empty period code adds its windows; SSQS and SSQZ end up
                    // holding the last code's period.
                    foreach (DJ_FCSFCSRow row in DJ_FCS.FCS) {
						string nsqxdm=row.NSQXDM;
						if(nsqxdm==null || nsqxdm.Length==0)
							continue;
                        if (sc.Contains(nsqxdm))
                            continue;
                        DateTime[] ssq = GetSSQ(nsqxdm, this.Month);
                            if(nsqxdm=="40") {//因为要取当年缴纳的(不管是什么月份申报)
                                // For an annual code filed in November or December, the period
                                // moves one year ahead, e.g. a 2023 period becomes 2024.
                                if(this.Month.Month>10) {
                                    this.SSQS = ssq[0].AddYears(1);
                                    this.SSQZ = ssq[1].AddYears(1);
                                } else {
                                    this.SSQS = ssq[0];
                                    this.SSQZ = ssq[1];
                                }

                            } else {
                                this.SSQS = ssq[0];
                                this.SSQZ = ssq[1];
                            }
                        sc.Add(nsqxdm);
                        string sbqType = GetSBQType(nsqxdm);
                        // Monthly codes use SB000's calendar entry, while the other codes use this
                        // form's own entry.
                        ar.AddRange(SbxmBase.GetSBQ(sbqType == "M" ? "SB000" : zenmetorSetRow.SBXMDM, Month, sbqType));
					}
					intervals=(DateTime[])ar.ToArray(typeof(DateTime));
				}				
			} else if(string.Compare(zenmetorSetRow.SBXMDM,"SB017",true)==0) {//土地使用税所属期起止是按纳税人的纳税期限对应到核定数据来自动生成的
				if(this.DJ_TDSYS==null || this.DJ_TDSYS.TDSYS==null || this.DJ_TDSYS.TDSYS.Length==0) {
					zenmetorSetRow.Status="不存在当期的核定数据";
					return null;
				}
				// Only the first row with a period code is used. If no row has one, intervals
				// stays null and null is returned.
				foreach(DJ_TDSYSRow row in DJ_TDSYS.TDSYS) {
					string nsqxdm=row.NSQXDM;
					if(nsqxdm==null || nsqxdm.Length==0)
						continue;
					DateTime[] ssq=GetSSQ(nsqxdm,this.Month);
					this.SSQS=ssq[0];
					this.SSQZ=ssq[1];
					string type=GetSBQType(nsqxdm);
					intervals=SbxmBase.GetSBQ(zenmetorSetRow.SBXMDM,this.Month,type);
					break;
				}				
			} else if(zenmetorSetRow.SBXMDM=="HJ004" || string.Compare(zenmetorSetRow.SBXMDM,"HJ005",true)==0)
				intervals=GetSBQ(zenmetorSetRow.SBXMDM,this.Month,"Y");
			else if(zenmetorSetRow.SBXMDM.StartsWith("SB") || zenmetorSetRow.SBXMDM.StartsWith("HJ")) {
				// An empty Type means this form does not need a tax item.
				bool bFound = Type.Length == 0;
				// No tax item gives such an item its period: it is the month before the filing
				// month, as ValidateSZPM gives a monthly item (SB064's form shows and saves it).
				if(bFound) {
					DateTime[] ssq = GetSSQ(null, Month);
					SSQS = ssq[0];
					SSQZ = ssq[1];
				}
                if (string.Compare(zenmetorSetRow.SBXMDM,"SB069",true)==0)//个人住房房产税代征明细申报表与具体税种无关
                    bFound = true;
                // Takes the first row that ValidateSZPM accepts; that call has already stored
                // SSQS, SSQZ and Intervals.
                if (!bFound) {
					if(this.DJ_SZPM==null) {
						zenmetorSetRow.Status="不存在当期的核定数据";
						return null;
					}
					foreach(DJ_SZPMRow szpmRow in DJ_SZPM.SZPM) {
						if(!ValidateSZPM(szpmRow)) 
							continue;
						bFound=true;
						intervals=this.Intervals;
						break;
					}
				}
				// Fails when no tax item was found or when a subclass vetoes through ValidateHD.
				if(!bFound || !ValidateHD()) {
					zenmetorSetRow.Status="不存在当期的核定数据";
					return null;
				}
				
				// Reached when no tax item supplied windows (empty Type or SB069): HJ forms get
				// the annual window and SB forms the monthly one.
				if(intervals==null)
					intervals=GetSBQ(zenmetorSetRow.SBXMDM,this.Month,zenmetorSetRow.SBXMDM.StartsWith("HJ")?"Y":"M");
			} else if(zenmetorSetRow.SBXMDM=="FB222") {
                intervals = GetSBQ(zenmetorSetRow.SBXMDM, this.Month,"H");//附表222反避税不按季度，定义为半年
			} else {
                // An empty type means only the Quarter list, 'Y' QT rows or the whole filing month
                // apply.
                intervals = GetSBQ(zenmetorSetRow.SBXMDM, this.Month, "");
				// No tax item gives these items (FB.., JH..) a period either: the month before
				// the filing month, as for an SB item without one (FB152's, FB306's and JH001's
				// abstracts showed 00010101 in the outbox).
				DateTime[] ssq = GetSSQ(null, Month);
				SSQS = ssq[0];
				SSQZ = ssq[1];
			}
			return intervals;
		}
		/// <summary>
		/// 判断表单是否能在当前日期申报
		/// </summary>
		/// <param name="zenmetorSetRow"></param>
		/// <param name="serverDate">当前日期数据服务器的日期</param>
		/// <returns>是否在申报期</returns>
		public bool ValidateZenmetor(ZenmetorSetRow zenmetorSetRow,DateTime serverDate) {
			// Returns false, keeping GetPeriod's Status, when no period can be built.
			DateTime[] interval=GetPeriod(zenmetorSetRow);

			if(interval==null)
				return false;
			// Uses the later of the filing month and the server date, e.g. Month 2024-03-01 and
			// server 2024-03-12 gives 2024-03-12.
			DateTime date=Month>serverDate?Month:serverDate;
			if(interval != null) {
				// Both ends are inclusive, compared as yyyyMMdd strings across every pair.
				for(int i = 0;i < interval.Length;i += 2) {
					if(string.Compare(date.ToString("yyyyMMdd"),interval[i].ToString("yyyyMMdd"))>=0 &&
						string.Compare(date.ToString("yyyyMMdd"),interval[i+1].ToString("yyyyMMdd"))<=0)
						return true;
				}
				zenmetorSetRow.Status = "不在申报期";
				return false;
			}
			return true;
		}

		/// <summary>
		/// 取得纳税人本次申报是否取消辅导期，如果有个本月下期限的不检查辅导期，可以申报辅导机关下载的报表
		/// </summary>
		/// <returns></returns>
		public static bool GetSBZGRDBZ(NsrEnvironment environment,string nsrsbh,string bzlx) {
			// When several files match, the one with the greatest name after sorting is read,
			// using Encoding.Default.
			string[] documents=Directory.GetFiles(environment.HedsjDirectory,"*DJ_SBZGRDBZ*.xml");
			if(documents.Length>0) {
				Array.Sort(documents);
				XmlDocument xmlDocument=new XmlDocument();
                StreamReader sr = new StreamReader(documents[documents.Length-1], Encoding.Default);
                try {
                    xmlDocument.Load(sr);
                } finally {
                    sr.Close();
                }
                XmlNode xmlNode = xmlDocument.DocumentElement.SelectSingleNode("/DJ_SBZGRDBZ[NSRSBM='" + nsrsbh + "']/RDBZ/Row[BZLX='" + bzlx + "']");
				// True when the month before the filing month lies within HDSJ_Q..HDSJ_Z, where an
				// empty bound is open. E.g. SBNY 2024-04 gives 202403, and HDSJ_Q 20240101 with an
				// empty HDSJ_Z returns true.
				if(xmlNode!=null)
                    if (xmlNode["HDSJ_Q"].InnerText.Length == 0 ||
                        string.Compare(xmlNode["HDSJ_Q"].InnerText.Substring(0, 6),
                        environment.SBNY.AddMonths(-1).ToString("yyyyMM")) <= 0)
                        if (xmlNode["HDSJ_Z"].InnerText.Length == 0 ||
                            string.Compare(xmlNode["HDSJ_Z"].InnerText.Substring(0, 6),
                            environment.SBNY.AddMonths(-1).ToString("yyyyMM")) >= 0)
                        return true;
			}
			return false;
		}
        /// <summary>
        /// Returns the rate of the matching item, or an empty string when none matches.
        /// </summary>
        public string GetQualifiedRate(string code) {
            DJ_SZPMRow row = GetQualifiedTaxInfo(code);
            return row == null ? string.Empty : row.SL;
        }
        private XmlDocument LoadTaxCodeInfoDoc() {
            if (taxCodeInfoDoc == null) {
                // Takes the first matching file in directory order, without sorting; no file gives
                // null and nothing is cached.
                string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DM1_SB_ZSPM*.xml");
                if (files.Length == 0)
                    return null;
                XmlDocument doc = new XmlDocument();
                doc.Load(files[0]);
                taxCodeInfoDoc = doc;
            }
            return taxCodeInfoDoc;
        }
        public XmlNode GetTaxCodeInfo(string taxType, string taxCode) {
            XmlDocument doc = LoadTaxCodeInfoDoc();
            if (doc == null)
                return null;
            // The first Row whose tax type and tax item code both match is returned, or null.
            XmlNodeList list = doc.DocumentElement.SelectNodes("/DM_SB_ZSPM/Row[ZSXMDM='" + taxType + "' and ZSPMDM = '" + taxCode + "']");
            if (list.Count > 0)
                return list[0];
            else
                return null;

        }
		/// <summary>
		/// Filters on the environment's tax code rather than Type and on the item code, then
		/// returns the first row whose valid months cover SSQS..SSQZ. Requires DJ_SZPM to be set.
		/// </summary>
		public DJ_SZPMRow GetQualifiedTaxInfo(string code) {
			for(int i = 0;i<DJ_SZPM.SZPM.Length;i++) {
				if(DJ_SZPM.SZPM[i].ZSXMDM != NsrEnvironment.SBSZDM)
					continue;
				if(DJ_SZPM.SZPM[i].ZSPMDM != code)
					continue;
				if(SbxmBase.ValidateSZPMSSQ(DJ_SZPM.SZPM[i],SSQS,SSQZ))
					return DJ_SZPM.SZPM[i];
			}
			return null;
		}


        /// <summary>
        /// Per-instance cache of the newest deduction file, cleared by ClearAccountData.
        /// </summary>
        private XmlDocument deductionDoc=null;
        public XmlDocument GetDeductionInfo() {
            if (deductionDoc == null) {
                string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*WS_YHJHPJ*.xml");
                if (files.Length == 0)
                    return null;
                Array.Sort(files);
                deductionDoc = new XmlDocument();
                deductionDoc.Load(files[files.Length - 1]);
            }
            return deductionDoc;
        }


        public bool ExistDeductionInfo(string taxCode) {
            XmlDocument doc = GetDeductionInfo();
            if (doc == null)
                return false;
            // True as soon as one row with this item code has a window covering the current
            // period.
            foreach (XmlNode node in doc.DocumentElement.SelectNodes("/WS_YHJHPJ/YHJHPJ/Row"))
                if (node["ZSPMDM"] != null && node["ZSPMDM"].InnerText == taxCode
                    && ValidateDeductionInfoPeriod(node))
                    return true;
            return false;
        }
        public bool ValidateDeductionInfoPeriod(XmlNode node) {
            // A missing SSRQS becomes an empty string, which sorts before any month, so the start
            // bound then always passes. E.g. 20240101..20241231 covers SSQS 2024-03-01 to SSQZ
            // 2024-03-31.
            string ssqs=node["SSRQS"] == null ? string.Empty : node["SSRQS"].InnerText;
            string ssqz=node["SSRQZ"] == null ? string.Empty : node["SSRQZ"].InnerText;
            // The row matches when its window covers the period, compared by month (yyyyMM). An
            // empty SSRQZ on the row leaves the window open-ended.
            return string.Compare(ssqs.Length > 6 ? ssqs.Substring(0, 6) : ssqs, SSQS.ToString("yyyyMM")) <= 0 &&
                    (ssqz.Length == 0 || string.Compare(ssqz.Length > 6 ? ssqz.Substring(0, 6) : ssqz, SSQZ.ToString("yyyyMM")) >= 0);
        }

       
        /// <summary>
        /// Drops only the deduction cache so the next GetDeductionInfo reads the files again; the
        /// tax item code cache is kept.
        /// </summary>
        public void ClearAccountData() {
            deductionDoc = null;
        }

        #region 消费税开户数据
        /// <summary>
        /// Deserializes the newest matching file on every call, without caching, and returns the
        /// first row whose LB equals type, or null.
        /// </summary>
        public SB_XFSZBSJRow GetConsumptionOpeningData(string type) {
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_XFSZBSJ*.xml");
            if (files.Length > 0) {
                Array.Sort(files);
                SB_XFSZBSJ xfsj = StaticLib.DeSerialize(files[files.Length - 1], typeof(SB_XFSZBSJ)) as SB_XFSZBSJ;
                if (xfsj != null) {
                    foreach (SB_XFSZBSJRow row in xfsj.XFSZBSJ)
                        if (row.LB == type)
                            return row;
                }
            }
            return null;
        }
        /// <summary>
        /// Collects every row of the newest file whose LB equals type; no file or no match gives an
        /// empty array.
        /// </summary>
        public SB_XFSFBSJRow[] GetConsumptionOpeningDetailData(string type) {
            ArrayList list=new ArrayList();
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_XFSFBSJ*.xml");
            if (files.Length > 0) {
                Array.Sort(files);
                SB_XFSFBSJ xfsj=StaticLib.DeSerialize(files[files.Length-1], typeof(SB_XFSFBSJ)) as SB_XFSFBSJ;
                if (xfsj != null) {
                    foreach (SB_XFSFBSJRow row in xfsj.XFSFBSJ)
                        if (row.LB == type)
                            list.Add(row);
                }
            }
            return (SB_XFSFBSJRow[])list.ToArray(typeof(SB_XFSFBSJRow));
        }
        #endregion

        #region 扣缴减免
        #region XML扣缴减免数据
        /// <summary>
        /// These return only what the matching Load method has stored and stay null until then.
        /// </summary>
        public static XmlDocument DeductionCodeXmlDocument { get { return deductionCodeDoc; } }
        public static XmlDocument AgreementXmlDocument { get { return agreementDoc; } }
        public static XmlDocument DomesticPreferenceXmlDocument { get { return domesticPreferenceDoc; } }

        /// <summary>
        /// Reads the first file matching the pattern using Encoding.Default; null when there is
        /// none.
        /// </summary>
        private static XmlDocument LoadXmlDocument(string directory,string fileName) {
            string[] files = Directory.GetFiles(directory, fileName);
            if (files.Length > 0) {
                XmlDocument xmlDocument = new XmlDocument();
                StreamReader sr = new StreamReader(files[0], Encoding.Default);
                try {
                    xmlDocument.Load(sr);
                } finally {
                    sr.Close();
                }
                return xmlDocument;
            }
            return null;
        }
        private static XmlDocument deductionCodeDoc = null;
        private static XmlDocument agreementDoc = null;
        private static XmlDocument domesticPreferenceDoc = null;

        /// <summary>
        /// 读取减免性质代码定义表
        /// </summary>
        public static XmlDocument LoadDeductionCodeXmlDocument(string directory) {
            // Loaded once per process, so later calls ignore their directory argument. A null
            // result is not kept, so the load is tried again.
            if (deductionCodeDoc == null)
                deductionCodeDoc = LoadXmlDocument(directory, "DM1_SB_JMXZFLB.xml");
            return deductionCodeDoc;
        }
        /// <summary>
        /// 读取非减免性税收协定名称代码表
        /// </summary>
        public static XmlDocument LoadAgreementXmlDocument(string directory) {
            if (agreementDoc == null)
                agreementDoc = LoadXmlDocument(directory, "DM1_SB_SSXDTK.xml");
            return agreementDoc;
        }
        /// <summary>
        /// 读取国内税法中关于企业所得税专用代码表
        /// </summary>
        public static XmlDocument LoadDomesticPreferenceXmlDocument(string directory) {
            if (domesticPreferenceDoc == null)
                domesticPreferenceDoc = LoadXmlDocument(directory, "DM1_SB_GNSFYHXM.xml");
            return domesticPreferenceDoc;
        }
        #endregion
        /// <summary>
        /// Turns the filing tax code into the SRZLDM code used by the relief table, e.g. "02"
        /// becomes "03" and "03" becomes "02". Unlisted codes pass through unchanged.
        /// </summary>
        private string GetDeductionTypeCode() {
            switch (NsrEnvironment.SBSZDM) {
                case "02":
                    return "03";
                case "03":
                    return "02";
                case "06":
                    return "05";
                case "07":
                    return "08";
                case "14":
                    return "10";
                case "08":
                    return "12";
                default:
                    return NsrEnvironment.SBSZDM;
            }
        }
        /// <summary>
        /// 加载减免性质的树型结构节点 只允许填报相关联的减免性质
        /// </summary>
        /// <param name="treeList"></param>
        public void LoadDeductionTree(TreeList treeList) {
            // Does nothing until LoadDeductionCodeXmlDocument has loaded the table.
            if (DeductionCodeXmlDocument == null)
                return;
            Hashtable categoryTable = new Hashtable();
            Hashtable subCategoryTable = new Hashtable();
            // Builds three levels, category then subcategory then one leaf per code, and the
            // tables make sure each category and subcategory node is created only once. The tree
            // is not cleared first.
            foreach (XmlNode node in DeductionCodeXmlDocument.DocumentElement.SelectNodes("Row[SRZLDM='" + GetDeductionTypeCode() + "']")) {
                string categoryCode = node["JMXZDLDM"].InnerText;
                // The key joins both codes, e.g. "01" + "02" gives "0102", so equal subcategory
                // codes under different categories stay separate.
                string subCategoryCode = categoryCode + node["JMXZXLDM"].InnerText;
                string categoryName = node["JMXZDLMC"].InnerText;
                string subCategoryName = node["JMXZXLMC"].InnerText;
                string[] values = new string[] {node["JMXZDM"].InnerText,node["JMXZMC"].InnerText,node["FBNF"].InnerText,
                    node["WH"].InnerText,node["YHTK"].InnerText,node["YXQQ"].InnerText,node["YXQZ"].InnerText,
                    node["SXSM"].InnerText,node["JMFS"].InnerText,node["BZ"].InnerText};
                if (!categoryTable.Contains(categoryCode))
                    categoryTable.Add(categoryCode, treeList.AppendNode(new string[] { categoryName }, -1));
                TreeListNode categoryNode = categoryTable[categoryCode] as TreeListNode;
                if (!subCategoryTable.Contains(subCategoryCode))
                    subCategoryTable.Add(subCategoryCode, treeList.AppendNode(new string[] { subCategoryName }, categoryNode));
                TreeListNode subCategoryNode = subCategoryTable[subCategoryCode] as TreeListNode;
                treeList.AppendNode(values, subCategoryNode);
            }
        }
        /// <summary>
        /// 根据代码得到名称
        /// </summary>
        /// <param name="code">减免性质代码</param>
        /// <returns></returns>
        public string GetDeductionNameByCode(string code) {
            // Requires the relief table to be loaded; returns an empty string when no code matches
            // for the current tax type.
            XmlNode node = DeductionCodeXmlDocument.DocumentElement.SelectSingleNode("Row[SRZLDM='"
                + GetDeductionTypeCode() + "' and JMXZDM='" + code + "']/JMXZMC");
            if (node == null)
                return string.Empty;
            return node.InnerText;
        }
        #region 报表中带出相关数据
        /// <summary>
        /// 根据核定上来的税种品目加载相应代码名称到DataTable
        /// </summary>
        /// <param name="dataTable">要加载的表</param>
        public virtual void LoadCodeList(DataTable dataTable) {
            // Refills the table with one row per item of the environment's tax code that covers
            // SSQS..SSQZ and passes ValidateSZPM2. Columns 0 to 2 hold the code, the name and the
            // rate, where an empty rate gives 0.
            dataTable.Rows.Clear();
            foreach (DJ_SZPMRow szpmNode in DJ_SZPM.SZPM) {
                if (string.Compare(szpmNode.ZSXMDM,NsrEnvironment.SBSZDM)!=0) {
                    continue;
                }
                if (!ValidateSZPMSSQ(szpmNode, SSQS, SSQZ)) {
                    continue;
                }
                if (!ValidateSZPM2(szpmNode))
                    continue;
                DataRow row = dataTable.NewRow();
                row[0] = szpmNode.ZSPMDM;
                row[1] = szpmNode.ZSPMDM_MC;
                row[2] = szpmNode.SL == null || szpmNode.SL.Length == 0 ? 0 : decimal.Parse(szpmNode.SL);
                dataTable.Rows.Add(row);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Built from the environment's form code, used twice, rather than from ID; subclasses may
        /// override it.
        /// </summary>
        public virtual string reportFileName {
            get {
                //SB1_纳税人识别号_SB000_SB000_200703.xml这样的格式 
                return "SB1_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM +
                    "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }

	}

}
