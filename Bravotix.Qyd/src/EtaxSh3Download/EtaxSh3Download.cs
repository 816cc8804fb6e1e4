using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using EtaxSh3Download.EtaxCM;

namespace EtaxSh3Download
{
    /// <summary>
    /// etax@sh3 的后台下载：when the program starts, asks the eTaxCM service (Manager setting
    /// EtaxCMURL; none set, nothing is asked) on a background thread which version of the
    /// "etax@sh3.setup" software is published. When it is not the one fetched before, the version's
    /// update.config (configurl) is downloaded into the folder EtaxSh3 of the program, the version
    /// noted there in ver.txt, and the finished update reported (G_FINISHUPDATE). Any failure only
    /// ends the check. FormMainFrame.Main starts it.
    /// </summary>
    public class EtaxSh3Download
    {
        private const string FolderName = "EtaxSh3";
        private const string VersionFileName = "ver.txt";
        private const string ConfigFileName = "update.config";

        public static void DownLoad()
        {
            Bravotix.Qyd.Manager.Manager manager = Bravotix.Qyd.Manager.Manager.GetManagerInstance();
            if (manager.EtaxCMURL == null || manager.EtaxCMURL.Trim().Length == 0)
                return;
            BaseRequest.ETaxCMUrl = manager.EtaxCMURL.Trim().TrimEnd('/');
            Bravotix.Qyd.Manager.Account account = manager.DefaultAccount;
            string nsrsbh = account == null ? string.Empty : account.Nsrsbm;
            string folder = Path.Combine(manager.RootDirectory, FolderName);
            Thread thread = new Thread(delegate () { Check(nsrsbh, folder); });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>The check itself: true when a new version was fetched and reported.</summary>
        public static bool Check(string nsrsbh, string folder)
        {
            try
            {
                string versionFile = Path.Combine(folder, VersionFileName);
                string currentVersion = File.Exists(versionFile) ? File.ReadAllText(versionFile).Trim() : string.Empty;

                SoftUpdatesRequest query = new SoftUpdatesRequest(SoftUpdateRequestType.VerControl);
                query.Nsrsbh = nsrsbh;
                query.CurrentVersion = currentVersion;
                query.SendRequest();
                if (!query.ExcuteResult || SoftUpdatesRequest.Ver == null || SoftUpdatesRequest.Ver.Length == 0
                    || SoftUpdatesRequest.Ver == currentVersion)
                    return false;

                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                WebClient wc = new WebClient();
                wc.DownloadFile(BaseRequest.ETaxCMUrl + "/" + SoftUpdatesRequest.UpdateConfigUrl, Path.Combine(folder, ConfigFileName));
                File.WriteAllText(versionFile, SoftUpdatesRequest.Ver);

                SoftUpdatesRequest finished = new SoftUpdatesRequest(SoftUpdateRequestType.G_FINISHUPDATE);
                finished.Nsrsbh = nsrsbh;
                finished.CurrentVersion = SoftUpdatesRequest.Ver;
                finished.SendRequest();
                return true;
            }
            catch (Exception ex)
            {
                StaticLib.WriteLog(ex.ToString());
                return false;
            }
        }
    }
}
