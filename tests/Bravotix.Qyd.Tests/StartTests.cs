using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data.WZXX;
using Bravotix.Qyd.MainFrame;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The start-up work that needs no window, in a program folder of its own against the
    /// tax-server stand-in: the first account made and its downloads (XTCS.xml, the bureau's
    /// certificate), the Manager loading it from the folder at the next start, and that start's login,
    /// receipts and assessment data (A8); the update check finding nothing when the server lists the
    /// versions the program has; a refused login (an unknown taxpayer, a wrong password).
    /// </summary>
    public class StartTests
    {
        const string A = "310101000000001", Password = "123456";

        [Fact]
        public void SecondStartLoadsTheAccountLogsInAndDownloads()
        {
            string dir = ProgramFolder.Run(typeof(StartTests), nameof(StartScenario));
            string account = Path.Combine(dir, "DefaultGroup", A);
            Assert.True(File.Exists(Path.Combine(account, "SBSJ", "Received", A + "_TZHZ_9001.xml")));
            Assert.True(File.Exists(Path.Combine(account, "HDSJ", "1", A + "_DJ_NSRXX_20240301.xml")));
            Assert.Contains("9001", File.ReadAllText(Path.Combine(account, A + "_Partition.xml")));
        }

        [Fact]
        public void LoginIsRefusedForAnUnknownTaxpayerOrAWrongPassword()
        {
            ProgramFolder.Run(typeof(StartTests), nameof(RefusedLoginScenario));
        }

        /// <summary>The stand-in with taxpayer A (its key issued on start), a notice and assessment data waiting.</summary>
        static TaxServer.Server StartServer(Manager.Manager manager)
        {
            string data = Path.Combine(Application.StartupPath, "srv", A);
            Directory.CreateDirectory(Path.Combine(data, "hd", "HD"));
            Directory.CreateDirectory(Path.Combine(data, "tz"));
            File.WriteAllText(Path.Combine(data, "taxpayer.xml"), "<NSR><NSRMC>上海测试贸易有限公司</NSRMC><WZDM>SH</WZDM><CAKL>" + Password + "</CAKL></NSR>");
            File.WriteAllText(Path.Combine(data, "hd", "HD", A + "_DJ_NSRXX_20240301.xml"), "<DJ_NSRXX><NSRSBM>" + A + "</NSRSBM></DJ_NSRXX>");
            File.WriteAllText(Path.Combine(data, "tz", "9001.xml"), "<TZ><BT>关于按时申报的通知</BT><FKBZ>0</FKBZ></TZ>");
            int port = ProgramFolder.FreePort();
            TaxServer.Server server = new TaxServer.Server(port, Path.GetDirectoryName(data), TextWriter.Null);
            server.Start();
            manager.FixedURL = "http://127.0.0.1:" + port;
            manager.WZ = WZXX.GetWZXX().WZH[0];
            manager.ServerDate = manager.WZ.CheckURLList(manager.FixedURL, manager.HttpClient);
            return server;
        }

        /// <summary>An account of taxpayer dzbszhh with A's key, in the default group, as FormNewAccount makes it.</summary>
        static Account NewAccount(Manager.Manager manager, string dzbszhh)
        {
            Account account = Account.CreateNewAccount(dzbszhh, "测试企业");
            account.WZ = manager.WZ;
            account.FixedURL = manager.FixedURL;
            account.CAType = CALoadType.FromKeyFile;
            account.CAPathString = Path.Combine(Application.StartupPath, "srv", A, "ca.pfx");
            manager.DefaultGroup.AddAccount(account);
            manager.DefaultGroup.DownXTCS(account);
            manager.DefaultGroup.DownloadFJCA(account);
            return account;
        }

        public static void StartScenario(string[] args)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            TaxServer.Server server = StartServer(manager);
            try
            {
                Account first = NewAccount(manager, A);
                first.DownloadHzWhenStartup = true;
                first.SerializeConfigFile();
                Assert.True(File.Exists(Path.Combine(first.CADirectory, "310101.der")));

                // The next start reads the accounts from the program's folder.
                manager.LoadGroups();
                Assert.Equal(1, manager.AccountCount);
                Account account = manager.DefaultAccount;
                Assert.Equal(A, account.Dzbszhh);
                Assert.Equal("测试企业", account.AccountName);
                Assert.True(account.DownloadHzWhenStartup);
                Assert.Equal(manager.FixedURL, account.WZ.ServerURL);

                account.Password = Password;
                LoginProgress login = new LoginProgress { ServerURL = manager.WZ.ServerURL, Account = account };
                login.Start();
                Assert.True(login.LoginFlag, login.LoginProgressMessage);
                HZReceiveProgress hz = new HZReceiveProgress { Account = account };
                hz.Start();
                Assert.Equal(1, hz.HZCount);
                HDReceiveProgress hd = new HDReceiveProgress { Account = account };
                hd.Start();
                Assert.True(hd.DownHDFlag, hd.HdReceiveProgressMessage);
                Assert.Equal(manager.ServerDate.Date, account.HdsjDownDate.Date);

                // Nothing to update when the server lists the versions the program has.
                string core = Path.Combine(Application.StartupPath, "Bravotix.Qyd.dll");
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "srv", "rjgx"));
                File.WriteAllText(Path.Combine(Application.StartupPath, "srv", "rjgx", "UpdateControl.xml"),
                    "<QYDGXXY><FILE><FILENAME>Bravotix.Qyd.dll</FILENAME><VER>" + FileVersionInfo.GetVersionInfo(core).FileVersion
                    + "</VER><SIZE>" + new FileInfo(core).Length + "</SIZE></FILE></QYDGXXY>");
                FormUpdate update = new FormUpdate();
                update.UpdateSoftware();
                Assert.False(update.RestartQyd);
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "QydUpdated")));
            }
            finally
            {
                server.Stop();
            }
        }

        public static void RefusedLoginScenario(string[] args)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            TaxServer.Server server = StartServer(manager);
            try
            {
                Account unknown = NewAccount(manager, "310101999999999");
                unknown.Password = Password;
                LoginProgress login = new LoginProgress { ServerURL = manager.WZ.ServerURL, Account = unknown };
                login.Start();
                Assert.False(login.LoginFlag);
                Assert.Contains("纳税人不存在", login.LoginProgressMessage);

                Account account = NewAccount(manager, A);
                account.Password = "wrong";
                login = new LoginProgress { ServerURL = manager.WZ.ServerURL, Account = account };
                login.Start();
                Assert.False(login.LoginFlag);
                Assert.Equal("登录失败：证书口令错误", login.LoginProgressMessage);

                // A USB key that opens without its private key, as Mono may read a key opened with a
                // wrong PIN, is a wrong password too.
                string ukey = Path.Combine(Application.StartupPath, "ukey");
                Directory.CreateDirectory(ukey);
                File.Copy(Path.Combine(Application.StartupPath, "srv", A, "ca.der"), Path.Combine(ukey, "ukey.der"));
                X509Certificate2 certificate = new X509Certificate2(Path.Combine(ukey, "ukey.der"));
                File.WriteAllBytes(Path.Combine(ukey, "ukey.pfx"), certificate.Export(X509ContentType.Pkcs12, account.Password));
                Environment.SetEnvironmentVariable("QYD_UKEY", ukey);
                account.CAType = CALoadType.FromUKey;
                login = new LoginProgress { ServerURL = manager.WZ.ServerURL, Account = account };
                login.Start();
                Assert.False(login.LoginFlag);
                Assert.Equal("登录失败：证书口令错误", login.LoginProgressMessage);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
