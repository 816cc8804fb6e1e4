/*
 * Reads declaration reference data from XML files and returns the rows that apply to one ZSXMDM
 * code. Each public method finds its source file the same way. If hdpath names an existing file,
 * that file is used. Otherwise hdpath is treated as a directory, and the last entry that
 * Directory.GetFiles returns for the matching static pattern is taken. The file is loaded through
 * the row type's DeSerial and then filtered into a new result object. A null result means no file
 * matched or the file had no rows; if no row passes the filter, the result holds an empty array
 * instead.
 */
using System;
using System.Collections;
using System.IO;
namespace Bravotix.Qyd.Data.Hd
{
	/// <summary>
	/// Holds no instance state. The only shared state is the public static pattern fields, so
	/// changing one changes the lookup for every caller.
	/// </summary>
	public class Hdxx
	{
		/// <summary>
		/// Wildcard patterns passed to Directory.GetFiles when hdpath is a directory; the asterisks
		/// match any text around the marker.
		/// </summary>
		public static string DJSZXMFilePattern="*DJ_SZXM*";
		public static string DJSZPMFilePattern="*DJ_SZPM*";
		public static string DMSBZspmFilePattern="*DM_SB_ZSPM*";
		public static string DMSBZsxmFilePattern="*DM_SB_ZSXM*";


		public Hdxx()
		{
		}

		/// <summary>
		/// Returns the rows for zsxmdm that start before sbny, a yyyyMM string, and whose end
		/// month, if set, is not earlier than the month before sbny.
		/// </summary>
		public DJ_SZPM GetSzpm(string zsxmdm,string hdpath,string sbny)
		{
			{
				string fileName="";
				if(File.Exists(hdpath))
					fileName=hdpath;
				else
				{
					// If hdpath is neither an existing file nor an existing directory, GetFiles
					// throws instead of returning an empty array. GetFiles does not promise any
					// order, so "last" means last as returned.
					string[] fileList=Directory.GetFiles(hdpath,DJSZPMFilePattern);
					if (fileList.Length>0)
						fileName=fileList[fileList.Length-1];
				}

				if (!fileName.Equals(""))
				{
					DJ_SZPM tobj;
					DJ_SZPM.DeSerial(fileName,out tobj);
					if (tobj==null || tobj.SZPM==null)
						return null;
					ArrayList arrayList=new ArrayList();
					foreach(TypeSzpmRow szpmRow in tobj.SZPM)
					{
						if (!szpmRow.ZSXMDM.Equals(zsxmdm))
							continue;
						// This is a string comparison, so it follows month order only while both
						// values are six-digit yyyyMM strings. A row that starts in the sbny month
						// itself is dropped.
						if (szpmRow.StartDeclarationMonth.CompareTo(sbny)>=0)
							continue;
						// Worked case: for sbny month M the cutoff is M minus one month, so a row
						// ending in M-1 is kept and a row ending in M-2 is skipped. An empty
						// JSSBNY leaves the end open. ParseExact throws FormatException when sbny
						// is not yyyyMM.
						if(!szpmRow.JSSBNY.Equals(""))
							if (szpmRow.JSSBNY.CompareTo(DateTime.ParseExact(sbny,"yyyyMM",null).AddMonths(-1).ToString("yyyyMM"))<0)
							continue;
						arrayList.Add(szpmRow);
					}
					// The ArrayList is copied into a typed array because the result's SZPM field
					// is typed.
					TypeSzpmRow[] dt=new TypeSzpmRow[arrayList.Count];
					for(int i=0;i<arrayList.Count;i++)
						dt[i]=(TypeSzpmRow)arrayList[i];
					DJ_SZPM result=new DJ_SZPM();
					result.SZPM=dt;
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Keeps the rows for zsxmdm whose month range covers the whole ssqs..ssqz period. A row is
		/// dropped when ssqs falls before its KSSBNY month or ssqz falls after its JSSBNY month. A
		/// null or empty bound leaves that side open. Only the first six characters of each bound
		/// are compared, so a bound must be at least that long. Example: a row running from month A
		/// to month B is kept for the period A..B, but not for a period that starts one month
		/// before A.
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_SZPM GetSzpmRowsByPeriod(string zsxmdm,string hdpath,DateTime ssqs,DateTime ssqz)
		{
			{
				string fileName="";
				if(File.Exists(hdpath))
					fileName=hdpath;
				else
				{
					string[] fileList=Directory.GetFiles(hdpath,DJSZPMFilePattern);
					if (fileList.Length>0)
						fileName=fileList[fileList.Length-1];
				}

				if (!fileName.Equals(""))
				{
					Bravotix.Qyd.Data.Hd07.DJ_SZPM tobj;
					Bravotix.Qyd.Data.Hd07.DJ_SZPM.DeSerial(fileName,out tobj);
					if (tobj==null || tobj.SZPM==null)
						return null;
					ArrayList arrayList=new ArrayList();
					foreach(Bravotix.Qyd.Data.Hd07.DJ_SZPMRow szpmRow in tobj.SZPM)
					{
						if (!szpmRow.ZSXMDM.Equals(zsxmdm))
							continue;
						if (szpmRow.KSSBNY!=null && szpmRow.KSSBNY.Length>0 && string.Compare(ssqs.ToString("yyyyMM"),szpmRow.KSSBNY.Substring(0,6))<0)
							continue;
						if(szpmRow.JSSBNY!=null && szpmRow.JSSBNY.Length>0)
							if (string.Compare(ssqz.ToString("yyyyMM"),szpmRow.JSSBNY.Substring(0,6))>0)
							continue;
						arrayList.Add(szpmRow);
					}
					Bravotix.Qyd.Data.Hd07.DJ_SZPMRow[] dt=new Bravotix.Qyd.Data.Hd07.DJ_SZPMRow[arrayList.Count];
					for(int i=0;i<arrayList.Count;i++)
						dt[i]=(Bravotix.Qyd.Data.Hd07.DJ_SZPMRow)arrayList[i];
					Bravotix.Qyd.Data.Hd07.DJ_SZPM result=new Bravotix.Qyd.Data.Hd07.DJ_SZPM();
					result.SZPM=dt;
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Applies the same filter as GetSzpm to the Hd07 row type, with KSSBNY as the start month.
		/// Here the whole KSSBNY string is compared with sbny, not just its first six characters.
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_SZPM GetSzpm07(string zsxmdm,string hdpath,string sbny)
		{
			{
				string fileName="";
				if(File.Exists(hdpath))
					fileName=hdpath;
				else
				{
					string[] fileList=Directory.GetFiles(hdpath,DJSZPMFilePattern);
					if (fileList.Length>0)
						fileName=fileList[fileList.Length-1];
				}

				if (!fileName.Equals(""))
				{
					Bravotix.Qyd.Data.Hd07.DJ_SZPM tobj;
					Bravotix.Qyd.Data.Hd07.DJ_SZPM.DeSerial(fileName,out tobj);
					if (tobj==null || tobj.SZPM==null)
						return null;
					ArrayList arrayList=new ArrayList();
					foreach(Bravotix.Qyd.Data.Hd07.DJ_SZPMRow szpmRow in tobj.SZPM)
					{
						if (!szpmRow.ZSXMDM.Equals(zsxmdm))
							continue;
						if (szpmRow.KSSBNY.CompareTo(sbny)>=0)
							continue;
						if(!szpmRow.JSSBNY.Equals(""))
							if (szpmRow.JSSBNY.CompareTo(DateTime.ParseExact(sbny,"yyyyMM",null).AddMonths(-1).ToString("yyyyMM"))<0)
							continue;
						arrayList.Add(szpmRow);
					}
					Bravotix.Qyd.Data.Hd07.DJ_SZPMRow[] dt=new Bravotix.Qyd.Data.Hd07.DJ_SZPMRow[arrayList.Count];
					for(int i=0;i<arrayList.Count;i++)
						dt[i]=(Bravotix.Qyd.Data.Hd07.DJ_SZPMRow)arrayList[i];
					Bravotix.Qyd.Data.Hd07.DJ_SZPM result=new Bravotix.Qyd.Data.Hd07.DJ_SZPM();
					result.SZPM=dt;
					return result;
				}
			}
			return null;
		}


		/// <summary>
		/// Returns every DJ_SZXM row whose ZSXMDM equals zsxmdm, with no month filter; the file is
		/// located with DJSZXMFilePattern.
		/// </summary>
		public DJ_SZXM GetSzxm(string zsxmdm,string hdpath)
		{
			{
				string fileName="";
				if(File.Exists(hdpath))
					fileName=hdpath;
				else
				{
					string[] fileList=Directory.GetFiles(hdpath,DJSZXMFilePattern);
					if (fileList.Length>0)
						fileName=fileList[fileList.Length-1];
				}
				
				if (!fileName.Equals(""))
				{
					DJ_SZXM tobj;
					DJ_SZXM.DeSerial(fileName,out tobj);
					
					if (tobj==null || tobj.SZXM==null)
						return null;
					ArrayList arrayList=new ArrayList(tobj.SZXM.Length);
					foreach(TypeSzxmRow szxmRow in tobj.SZXM)
						if (szxmRow.ZSXMDM.Equals(zsxmdm))
							arrayList.Add(szxmRow);
					TypeSzxmRow[] dt=new TypeSzxmRow[arrayList.Count];
					for(int i=0;i<arrayList.Count;i++)
						dt[i]=(TypeSzxmRow)arrayList[i];
					DJ_SZXM result=new DJ_SZXM();
					result.SZXM=dt;
					return result;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns the loaded row array as it is, with no filtering or copying. It returns null
		/// when no file matches or the file has no Row element.
		/// </summary>
		public TypeDmZspmRow[] GetDmSzpmRows(string hdpath)
		{
			string fileName="";
			if(File.Exists(hdpath))
				fileName=hdpath;
			else
			{
				string[] fileList=Directory.GetFiles(hdpath,DMSBZspmFilePattern);
				if (fileList.Length>0)
					fileName=fileList[fileList.Length-1];
			}
				
			if (!fileName.Equals(""))
			{
				DM_SB_ZSPM tobj;
				DM_SB_ZSPM.DeSerial(fileName,out tobj);
					
				if (tobj!=null && tobj.Row!=null)
					return tobj.Row;
			}
			return null;
		}

		/// <summary>
		/// Filters the output of GetDmSzpmRows by ZSXMDM. Equals is called on zsxmdm, so rows with
		/// a null ZSXMDM are simply skipped, but zsxmdm itself must not be null. The method returns
		/// null only when GetDmSzpmRows does.
		/// </summary>
		public TypeDmZspmRow[] GetDmSzpmRowsByProject(string hdpath,string zsxmdm)
		{
			TypeDmZspmRow[] all=GetDmSzpmRows(hdpath);
			if (all==null)
				return null;
			ArrayList arrayList=new ArrayList(all.Length);
			foreach(TypeDmZspmRow DmZspmRow in all)
				if (zsxmdm.Equals(DmZspmRow.ZSXMDM))
					arrayList.Add(DmZspmRow);
			return (TypeDmZspmRow[])arrayList.ToArray(typeof(TypeDmZspmRow));
		}

	}
}
