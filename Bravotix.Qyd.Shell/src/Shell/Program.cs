/*
 * Start-up launcher for the main program: it allows a single instance, applies a staged update,
 * then starts Bravotix.Qyd.MainFrame.exe. An update is applied only when the QydUpdated flag file
 * exists. In that case each file in the TempDownLoadFile\UpdateList XML is copied from
 * NewVersionDirectory to its client path, after the running main program is stopped, and Ocx files
 * are then registered. After a full pass, the list and the flag are deleted, 更新内容 may be shown,
 * and MainFrame receives the Shell's own arguments plus "-u".
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using System.Threading;
using System.Text;
using Bravotix.Qyd.Zip;

namespace Bravotix.Qyd.Shell
{
	public class QydShell
	{
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern void SwitchToThisWindow(IntPtr handle, bool alttab);
		public QydShell()
		{
		}

		/// <summary>
		/// 得到需要进行更新的文件列表
		/// </summary>
		/// <returns></returns>
		private static ArrayList GetUpdateFileList()
		{
            ArrayList arrList = new ArrayList();
            string strUpdataListXml = Path.Combine(tempDirectory, "UpdateList");
            if (!File.Exists(strUpdataListXml)) return arrList;
            StreamReader sr = new StreamReader(strUpdataListXml, Encoding.Default);
            string strXml;
            try {
                strXml = sr.ReadToEnd();
            } finally {
                sr.Close();
            }
			XmlDocument xd = new XmlDocument();
			xd.LoadXml(strXml);
            XmlNodeList nl = xd.DocumentElement.SelectNodes("/QYDGXXY/FILE");
            foreach (XmlNode n in nl)
			{
               FileItem objFileItem = new FileItem();
               objFileItem.FILENAME = n["FILENAME"].InnerText;
               objFileItem.CLIENT_PATH = n["CLIENT_PATH"].InnerText;
               objFileItem.FILETYPE = n["FILETYPE"].InnerText;
               arrList.Add(objFileItem);
			}
			return arrList;
		}
        

        //得到临时更新文件的目录
        private static string tempDirectory {
            // The directory is created on every read, so callers can use it without checking.
            get { 
				string directory = Path.Combine(Application.StartupPath,"TempDownLoadFile");
                if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
                return directory;
            }
        }

		/// <summary>
		/// 运行QYD主框架
		/// </summary>
		private static void RunMainFrame(string args)
		{
			Process p = new Process();
			p.StartInfo.FileName = Path.Combine(Application.StartupPath, "Bravotix.Qyd.MainFrame.exe");
			p.StartInfo.Arguments = args;
			p.Start();
        }

        //新版本存放目录
        private static string newVersionDirectory {
            get {
                string directory = Path.Combine(Application.StartupPath, "NewVersionDirectory");
                if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
                return directory;
            }
        }

        private static string updatedFile {
            get {
                return Path.Combine(Application.StartupPath, "QydUpdated");
            }
        }
        /// <summary>
        /// Only the first matching process is killed, and the method waits for it to exit. Any
        /// failure, such as no rights or the process already gone, is ignored.
        /// </summary>
        private static void KillBravotixProcess() {
            try {
				Process[] objProcess = Process.GetProcessesByName("Bravotix.Qyd.MainFrame");
				if (objProcess != null && objProcess.Length > 0) { objProcess[0].Kill(); objProcess[0].WaitForExit(); }
            }
            catch {
            }
        }

		[STAThread]
		static void Main(string[] cmdArgs)
		{
            //检查是否已经有exe运行
            Mutex objMutex = new Mutex(false, "Bravotix.Qyd");
            // The named mutex holds only within its process under Mono; InstanceLock holds across them.
            if (!objMutex.WaitOne(10000 , false) || !Bravotix.Qyd.Util.InstanceLock.WaitOne("Bravotix.Qyd", 10000)) return;

            bool isUpdate = false;//是否需要更新
            bool isUpdateWhatsnew = false;//是否需要更新whatsnew.htm
            ArrayList updateFileList;
            try {
                updateFileList = GetUpdateFileList();
            } catch {
                // An unreadable update list skips updating and starts the main program without
                // arguments.
                RunMainFrame(string.Empty);
                return;
			}

			if (File.Exists(updatedFile))
			{
				foreach (FileItem item in updateFileList)
				{
                    // The running Shell's own file is never copied here.
                    if (item.FILENAME.ToUpper() == "BRAVOTIX.QYD.SHELL.EXE") continue;
                    string clientPath = item.CLIENT_PATH;
                    if (clientPath == null || clientPath == string.Empty)
						clientPath = Application.StartupPath;
                    else
                        clientPath = Path.Combine(Application.StartupPath, clientPath);
                    if (!Directory.Exists(clientPath)) Directory.CreateDirectory(clientPath);

                    string updateFile = Path.Combine(newVersionDirectory, item.FILENAME);
                    //该文件是否为whatsnew.htm
                    bool isHtmFile = string.Compare(item.FILENAME, "whatsnew.htm", true) == 0;
                    // Only files actually staged in NewVersionDirectory are applied, and entries
                    // with no staged file are skipped.
                    if (File.Exists(updateFile))
                    { 
                        //重写文件
                        KillBravotixProcess();
                        string destFile = Path.Combine(clientPath, item.FILENAME);
                        try {
                            File.Copy(updateFile, destFile, true);
                        }
                        catch (IOException) {
                            // Returns without deleting the flag or the list. The next start
                            // retries, and only files still staged are copied again, because each
                            // one is deleted only after a successful copy.
                            MessageBox.Show("软件更新成功，需要重新启动计算机！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        File.Delete(updateFile);
                        isUpdate = true;
                        if (isHtmFile)
                            isUpdateWhatsnew = true;

                        if (string.Compare(item.FILETYPE, "Ocx", true) == 0)
						{
							try
							{
								// Registration runs silently and is not waited for. A failure to
								// start Regsvr32 is logged and the update carries on.
								Process.Start("Regsvr32.exe", "/s \"" + destFile + "\"");
							}
							catch (Exception ex)
							{
                                WriteLog(ex.ToString());
							}
						}
					}
				}
                //删除新版本XML文件
                string updateListXml=Path.Combine(tempDirectory, "UpdateList");
                if (File.Exists(updateListXml)) File.Delete(updateListXml);
                //删除更新标志文件
                try {
                    if (File.Exists(updatedFile)) File.Delete(updatedFile);
                }
                catch {
                }
            }
            // 更新软件 starts the Shell with -w (skip the website login); it is passed on to MainFrame.
            string args = string.Join(" ", cmdArgs);
			if (isUpdate)
			{
				//提示最新软件中的更新内容
                if (isUpdateWhatsnew && FormWhatsNew.ExistUpdate())
                {
                    FormWhatsNew frmWhatsNew = new FormWhatsNew();
					frmWhatsNew.ShowDialog();
				}
            	// "-u" is added only when at least one file was actually copied.
            	args += " -u";
			}
			RunMainFrame(args);
		}

        /// <summary>
		/// 写日志
		/// </summary>
        /// <param name="logstring"></param>
        private static void WriteLog(string logstring) {
            string logDirectory = Path.Combine(Application.StartupPath, "Log");
            if (!Directory.Exists(logDirectory))
                Directory.CreateDirectory(logDirectory);
            string logFileName = Path.Combine(logDirectory, "Bravotix.Qyd.Shell.txt");

            StreamWriter sw = null;
            try {
                sw = new StreamWriter(logFileName, true, Encoding.GetEncoding("gb2312"));
                sw.WriteLine("时间：" + DateTime.Now.ToString("G"));
                sw.WriteLine("信息：" + logstring);
                sw.WriteLine();
            } finally {
                if (sw != null) sw.Close();
            }
		}
    }
    //更新文件
    public class FileItem
    {
        public string FILENAME;
        public string FILETYPE;
        public string VER;
        public string CRC;
        public string SERVER_PATH;
        public string CLIENT_PATH;
    }
}
