// Stand-in for the invoicing software's zip helper (Tykp.Qyd.SBSJCheck.Zip), as part 053
// uses it; it unpacks with SharpZipLib.
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Tykp.Qyd.SBSJCheck.Zip
{
	public class ZipUtility
	{
		/// <summary>
		/// 把 zip 文件解压到目录中，保留压缩包内的子目录；落到目录之外的条目不解压。
		/// 不是 zip 文件时抛出异常。
		/// </summary>
		public static void UnZip2(string zipFile, string destinationDirectory)
		{
			string baseDir = Path.GetFullPath(destinationDirectory);
			if(!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				baseDir += Path.DirectorySeparatorChar;
			using(ZipInputStream zipStream = new ZipInputStream(File.OpenRead(zipFile)))
			{
				ZipEntry entry;
				while((entry = zipStream.GetNextEntry()) != null)
				{
					string target = Path.GetFullPath(Path.Combine(baseDir, entry.Name.Replace('\\', '/')));
					if(!target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
						continue;
					if(entry.IsDirectory)
					{
						Directory.CreateDirectory(target);
						continue;
					}
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					using(FileStream fs = File.Create(target))
					{
						zipStream.CopyTo(fs);
					}
				}
			}
		}
	}
}
