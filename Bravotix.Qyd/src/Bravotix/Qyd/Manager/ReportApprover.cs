/*
 * Decides which report codes a taxpayer may fill in and gathers them in one Hashtable per
 * instance. GetApprovedReportList first runs checks that depend only on the taxpayer ID or on the
 * newest XML files in the data directory, then tests each tax item row for item and sub-item
 * codes. The SB069 list comes from an XML resource embedded in a DLL beside the program and is
 * cached statically for all instances. Every check only adds codes, so the table grows across
 * calls and is returned as the same object.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// ReportApprover 的摘要说明。
	/// </summary>
	public class ReportApprover
	{
		/// <summary>
		/// Each entry uses the report code as both key and value; the Contains checks look at keys.
		/// </summary>
		Hashtable approvedList = new Hashtable();
		string nsrsbh;
		string hdDirectory;

		public ReportApprover(string nsrsbh, string hdDirectory)
		{
			this.nsrsbh = nsrsbh;
			this.hdDirectory = hdDirectory;
		}

		/// <summary>
		/// Shared by all instances; it stays null while the DLL is absent, so each call looks for
		/// the DLL again.
		/// </summary>
		private static XmlDocument sb069ListDoc = null;
		private void LoadSB069List()
		{
			if(sb069ListDoc==null)
			{
				string sb069Dll = Path.Combine(Application.StartupPath,"Bravotix.Qyd.Sbxm07.SB069.dll");
				if(File.Exists(sb069Dll))
				{
					// The resource is read by its full manifest name from the assembly loaded off
					// disk.
					Stream stream = Assembly.LoadFile(sb069Dll).GetManifestResourceStream("Bravotix.Qyd.Sbxm07.SB069.SWJGDM.xml");
					sb069ListDoc = new XmlDocument();
					sb069ListDoc.Load(stream);
				}
			}
		}
		private void ApproveSB069()
		{
			LoadSB069List();
			if(sb069ListDoc!=null)
			{
				// SB069 is approved when any Row under the root has an NSRSBH child equal to this
				// taxpayer ID.
				if(((XmlNode)sb069ListDoc.DocumentElement).SelectSingleNode("Row[NSRSBH='" + this.nsrsbh + "']")!=null)
					approvedList.Add("SB069","SB069");
			}
		}

		/// <summary>
		/// SB075 is approved only when the taxpayer ID equals one of the literal IDs listed here.
		/// </summary>
		private void ApproveSB075()
		{
			// 条件初审 - 果实精品版首批外贸企业的出口退税备案表XXXXXX_SB_GSJPBPSB。
			if (this.nsrsbh=="310043Z04311039" || 
				this.nsrsbh=="310101Z10107909" || 
				this.nsrsbh=="310104Z10487041" || 
				this.nsrsbh=="310105Z10530401" || 
				this.nsrsbh=="310106Z10609063" || 
				this.nsrsbh=="310107Z10734101" || 
				this.nsrsbh=="310108Z10809351" || 
				this.nsrsbh=="310109Z10930328" || 
				this.nsrsbh=="310110Z11050636" || 
				this.nsrsbh=="310112Z11207017" || 
				this.nsrsbh=="310113Z11308601" || 
				this.nsrsbh=="310114Z11493105" || 
				this.nsrsbh=="310115Z11507028" || 
				this.nsrsbh=="310226Z22607801" || 
				this.nsrsbh=="310227Z22705301" || 
				this.nsrsbh=="310228Z22807002" || 
				this.nsrsbh=="310229Z22993208" || 
				this.nsrsbh=="310230Z23035636")
				this.approvedList.Add("SB075","SB075");
		}

		/// <summary>
		/// 条件审批通过的报表 - 企业征收项目消费税的申报表
		/// </summary>
		/// <param name="szpmRow"></param>
		private void ApproveSB009(DJ_SZPMRow szpmRow)
		{
			// One row with item code "06" adds both SB009 and FB140; each is checked separately so
			// later "06" rows do not add a duplicate key.
			if(!approvedList.Contains("SB009"))			
				if(szpmRow.ZSXMDM=="06") 
					approvedList.Add("SB009","SB009");//消费税（及附加）申报表国税版
			if(!approvedList.Contains("FB140"))			
				if(szpmRow.ZSXMDM=="06") 
					approvedList.Add("FB140","FB140");//消费税表附表
		}
		/// <summary>
		/// 条件审批通过的报表 - 卷烟消费税纳税申报表
		/// </summary>
		/// <param name="szpmRow"></param>
		private void ApproveSB011(DJ_SZPMRow szpmRow)
		{
			// For example, item "06" with sub-item "0701" qualifies; item "06" with sub-item
			// "0601" does not.
			if(!approvedList.Contains("SB011"))			
				if(szpmRow.ZSXMDM=="06" && szpmRow.ZSPMDM.StartsWith("07"))
					approvedList.Add("SB011","SB011");
		}

		private void ApproveSB013()
		{
			if(!approvedList.Contains("SB013"))
			{
				// Uses the newest *SB_LSZS*.xml by sorted path and approves SB013 only if it has
				// at least one LSZS/Row under the root; with no such file nothing is added.
				string[] lszsFiles = Directory.GetFiles(this.hdDirectory , "*SB_LSZS*.xml");
				if(lszsFiles.Length>0)
				{
					Array.Sort(lszsFiles);
					XmlDocument xmlDoc = StaticLib.LoadXmlDocument(lszsFiles[lszsFiles.Length-1]);
					if(((XmlNode)xmlDoc.DocumentElement).SelectSingleNode("LSZS/Row")!=null)
						approvedList.Add("SB013","SB013");
				}
			}			
		}
		private void ApproveSB036(DJ_SZPMRow szpmRow)
		{
			if(!approvedList.Contains("SB036"))			
				if(szpmRow.ZSXMDM=="15")
					approvedList.Add("SB036","SB036");
		}
		private void ApproveSB072(DJ_SZPMRow szpmRow)
		{
			// Needs item "15" and a sub-item of 0000, 4003 or 4004; item "15" alone already
			// approves SB036.
			if(!approvedList.Contains("SB072"))			
				if(szpmRow.ZSXMDM=="15")
					if((szpmRow.ZSPMDM=="0000" || szpmRow.ZSPMDM=="4003" || szpmRow.ZSPMDM=="4004"))
						approvedList.Add("SB072","SB072");
		}
		private void ApproveSB076(DJ_SZPMRow szpmRow)
		{
			if(!approvedList.Contains("SB076"))			
				if(szpmRow.ZSXMDM=="65")
					approvedList.Add("SB076","SB076");
		}
		//审批
		private void ApproveHJ001(DJ_SZPMRow szpmRow)
		{
			// For item code "04" this adds HJ004 and HJ005; it never adds a code named HJ001.
			if(!approvedList.Contains("HJ004"))			
				if(szpmRow.ZSXMDM=="04")
					approvedList.Add("HJ004","HJ004");
			if(!approvedList.Contains("HJ005"))			
				if(szpmRow.ZSXMDM=="04")
					approvedList.Add("HJ005","HJ005");
		}
		//审批
		private void ApproveSB070(DJ_SZPMRow szpmRow)
		{
			if(!approvedList.Contains("SB070"))			
				if(szpmRow.ZSXMDM=="03" && szpmRow.ZSPMDM=="1831")
					approvedList.Add("SB070","SB070");
		}
		//审批
		private void ApproveSB071(DJ_SZPMRow szpmRow)
		{
			// Item "03" with any sub-item from 1731 to 1739 inclusive; sub-item 1831 is handled by
			// SB070 instead.
			if(!approvedList.Contains("SB071"))			
				if(szpmRow.ZSXMDM=="03")
					if(szpmRow.ZSPMDM=="1731" || szpmRow.ZSPMDM=="1732" || szpmRow.ZSPMDM=="1733" 
						|| szpmRow.ZSPMDM=="1734" || szpmRow.ZSPMDM=="1735" || szpmRow.ZSPMDM=="1736"
						|| szpmRow.ZSPMDM=="1737" || szpmRow.ZSPMDM=="1738" || szpmRow.ZSPMDM=="1739")
						approvedList.Add("SB071","SB071");
		}

		private void ApproveFB150()
		{
			// FB150 is approved for every taxpayer, with no condition.
			if(!approvedList.Contains("FB150"))
					approvedList.Add("FB150","FB150");

		}
		//对新准则收入附表进行审核
		private void ApproveFB152()
		{
			if(!approvedList.Contains("FB152"))
			{
				// Reads the newest *_DJ_YGZDCHDNSR_* file by sorted path; a missing file or a
				// missing BZ node leaves FB152 out.
				string[] ygzdFiles = Directory.GetFiles(this.hdDirectory , "*_DJ_YGZDCHDNSR_*.xml");
				if(ygzdFiles.Length>0)
				{
					Array.Sort(ygzdFiles);
					XmlDocument xmlDoc = StaticLib.LoadXmlDocument(ygzdFiles[ygzdFiles.Length-1]);
					XmlNode valueNode = ((XmlNode)xmlDoc.DocumentElement).SelectSingleNode("BZ");
					if(valueNode!=null)
						if(valueNode.InnerText=="1")//表示新准则
						approvedList.Add("FB152","FB152");
				}
			}
		}

		/// <summary>
		/// The five checks that need no rows always run first. A null dj_szpm or a null SZPM skips
		/// the row checks, so such a taxpayer gets only those codes.
		/// </summary>
		public Hashtable GetApprovedReportList(DJ_SZPM dj_szpm)
		{
			this.ApproveSB013();
			this.ApproveSB069();
			this.ApproveSB075();
			this.ApproveFB150();
			this.ApproveFB152();
			if(dj_szpm!=null)
			{
                if(dj_szpm.SZPM!=null)
				    foreach(DJ_SZPMRow r in dj_szpm.SZPM)
				    {
				        this.ApproveSB009(r);
				        this.ApproveSB011(r);
                        this.ApproveSB036(r);
                        this.ApproveSB070(r);
                        this.ApproveSB071(r);
                        this.ApproveSB072(r);
                        this.ApproveSB076(r);
                        this.ApproveHJ001(r);
				    }
			}
			return this.approvedList;
		}
	}
}
