/*
 * Collects taxpayer IDs and their management-office codes, writes them into an
 * Install\TaxParam.ini beside the running program, and can launch an upgrade executable from that
 * folder. AddAcount reads the newest registration XML in a directory and appends the ID and its
 * GLJGDM code to two static lists. CreateInstallerFile then writes both lists pipe-joined into a
 * fresh ini with TYSJLX=1. CreateInstallFile2 later rewrites that existing ini with TYSJLX=2. So
 * AddAcount calls must come before CreateInstallerFile, and the ini must exist before
 * CreateInstallFile2. Install only starts the executable if both the folder and the file exist.
 */
namespace Bravotix.Qyd.Manager{
    using System;
    using System.IO;
    using System.Collections;
    using System.Text;
    using System.Xml;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using Bravotix.Qyd.Util;
    using System.Diagnostics;

    /// <summary>
    /// 个人所得税测试包安装程序
    /// </summary>
    public class IncomeTaxInstaller
    {
        //定义静态字段
        static ArrayList accountList = new ArrayList();
        /// <summary>
        /// Parallel lists: entry i of accountList and entry i of codeList belong to the same payer,
        /// because the two are appended together only after a code has been found.
        /// </summary>
        static ArrayList codeList = new ArrayList();

        /// <summary>
        /// 将长路径转化为短路径
        /// </summary>
        /// <param name="path">长</param>
        /// <param name="shortPath">短</param>
        /// <param name="shortPathLength">路径长度</param>
        [DllImport("kernel32.dll", SetLastError = true, CharSet=CharSet.Auto)]
        public static extern int GetShortPathName(
            [MarshalAs(UnmanagedType.LPTStr)]
            string	path,	
   
            [MarshalAs(UnmanagedType.LPTStr)]
            StringBuilder  shortPath,
   
            int   shortPathLength
        );
        /// <summary>
        /// 增加账户ID
        /// </summary>
        /// <param name="payerID">付款单位代号（企业税务登记号）</param>
        /// <param name="hdDirectory">路径地址</param>
        public static void AddAcount(string payerID, string hdDirectory)
        {
            try
            {
                // A payer already recorded is skipped, so each ID appears at most once and its
                // code is read only the first time.
                if(accountList.Contains(payerID)) 
                    return;
                string strGLJGDM =String.Empty;     //管理机关代码
                string strFilter = "*_DJ_NSRXX_*.xml";  
                // A missing directory makes GetFiles throw, which is caught and logged below,
                // leaving both lists unchanged.
                string[] files = Directory.GetFiles(hdDirectory , strFilter);
                if(files.Length == 0) 
                    return;

                // The last path after sorting is the one read; of X_DJ_NSRXX_1.xml and
                // X_DJ_NSRXX_2.xml, the _2 file is used.
                Array.Sort(files); //按路径顺序来排序，取最后一个文件
                XmlDocument logxmlDoc=new XmlDocument();
                // The file is decoded as GB2312 through the reader, and the reader is closed even
                // if Load throws.
                StreamReader sr = new StreamReader(files[files.Length-1], Encoding.GetEncoding("gb2312"));
                try
                {
                    logxmlDoc.Load(sr);

                }
                finally
                {
                    sr.Close();
                }
                // GLJGDM must be a direct child of the root; if it is absent, SelectSingleNode
                // returns null, the InnerText access throws, and the payer is not added.
                strGLJGDM = logxmlDoc.DocumentElement.SelectSingleNode("GLJGDM").InnerText;
                // An empty code records nothing, so a later call for the same ID tries again.
                if(strGLJGDM.Length == 0) 
                    return;

                accountList.Add(payerID);
                codeList.Add(strGLJGDM);
            }
            catch(Exception ex)
            {
                StaticLib.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 二次写入唯一识别代码  个人所得税
        /// </summary>
        public static void CreateInstallFile2()
        {
            // If the Install folder is missing this returns quietly, but a missing TaxParam.ini
            // makes the StreamReader throw to the caller, since nothing here catches it.
            string instPath = Path.Combine(Application.StartupPath, "Install");
            if (!Directory.Exists(instPath)) return;
            instPath = Path.Combine(instPath, "TaxParam.ini");
            //读取原配置文件
            ArrayList contens = new ArrayList();
            StreamReader sr = new StreamReader(instPath, System.Text.Encoding.Default);
            string line;
            while ((line = sr.ReadLine()) != null)
                contens.Add(line);
            sr.Close();

            // The whole file is read into memory and the reader is closed before the same path is
            // reopened for overwriting.
            System.Threading.Thread.Sleep(1000);
            //覆盖原文件
            StreamWriter sw = new StreamWriter(instPath, false, System.Text.Encoding.Default);
            foreach (string con in contens)
            {
                // Any line starting with TYSJLX, whatever follows, is replaced by exactly
                // TYSJLX=2; all other lines are written back unchanged and in order.
                if (con.StartsWith("TYSJLX"))
                    sw.WriteLine("TYSJLX=2");
                else
                    sw.WriteLine(con);
            }
            sw.Close();

        }

        /// <summary>
        /// Writes the collected payers into a new TaxParam.ini, replacing any existing one. With
        /// accounts A,B and codes X,Y it writes QYSBH=A|B and SWJGDM=X|Y; with empty lists both
        /// keys are written with nothing after the '='. Failures are logged and swallowed.
        /// </summary>
        public static void CreateInstallerFile()
        {
            try
            {
                string qysbh = String.Empty;
                string swjgdm	= String.Empty;
                // A separator goes before every item except the first, so no leading or trailing
                // '|' appears.
                foreach( string s in accountList )
                {
                    if( qysbh.Length > 0)
                        qysbh += "|";
                    qysbh += s;
                }

                foreach( string s in codeList )
                {
                    if( swjgdm.Length > 0 )
                        swjgdm += "|";
                    swjgdm += s;
                }
                qysbh = "QYSBH=" + qysbh;
                string instPath = Path.Combine(Application.StartupPath, "Install");
                // Unlike CreateInstallFile2, this creates the Install folder when it is missing.
                if (!Directory.Exists(instPath)) Directory.CreateDirectory(instPath);
                instPath = Path.Combine(instPath, "TaxParam.ini");
                StreamWriter sw = new StreamWriter(instPath, false, System.Text.Encoding.Default);
                sw.WriteLine("[QYXX]");
                sw.WriteLine(qysbh);
                sw.WriteLine("SWJGDM="+swjgdm);
                sw.WriteLine("Areacode=3100");
                sw.WriteLine("Path=" + Application.StartupPath);
                sw.WriteLine("TYSJLX=1");
                sw.Close();
            }
            catch( Exception ex)
            {
                //记录日志
                StaticLib.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Starts the executable without waiting for it and ignores every exception without
        /// logging, so callers get no sign of failure.
        /// </summary>
        public static void Install()
        {
            try
            { 
                string instPath = Path.Combine(Application.StartupPath, "Install");
                if (!Directory.Exists(instPath)) return;
                string strInsFile = Path.Combine(instPath, "eTax@SH-Upgrade.exe");
                if (!File.Exists(strInsFile)) return;
                Process.Start(strInsFile);
            }
            catch { }
        }
    }

}
