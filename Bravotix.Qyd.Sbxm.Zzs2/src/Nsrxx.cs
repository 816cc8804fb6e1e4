/*
 * Lazily loads a DJ_NSRXX record from the last file that GetFiles returns for the pattern in the
 * given directory, then caches it.
 */
using Bravotix.Qyd.Data.Hd;
using System.IO;
using Bravotix.Qyd.Data;
namespace Bravotix.Qyd.Sbxm.Zzs2{
public class Nsrxx
{
 string hdsjpath;
 Bravotix.Qyd.Data.Hd.DJ_NSRXX dj_nsrxx;
 public Nsrxx(string hdsjpath)
 {
  this.hdsjpath=hdsjpath;
 }
 public Bravotix.Qyd.Data.Hd.DJ_NSRXX GetNsrxx()
 {
  if (dj_nsrxx==null){
   string[] nsrxx_files = Directory.GetFiles(this.hdsjpath,NsrxxFilePattern);
   // With no matching file, null is returned and nothing is cached, so the next call searches the
   // directory again.
   if (nsrxx_files.Length==0){
     return null;
   }
   DJ_NSRXX.DeSerial(nsrxx_files[nsrxx_files.Length-1],out dj_nsrxx);
  }
  return dj_nsrxx;
 }
 public static string NsrxxFilePattern="*DJ_NSRXX*";
}
}
