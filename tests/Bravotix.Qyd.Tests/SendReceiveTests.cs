/*
 * Runs sending and receiving against a tax server started in-process. StartServer writes taxpayers
 * A and B and a voucher for A into the server's data folder, starts the server on a free port and
 * points the manager at it. NewAccount makes an account that logs in with a chosen taxpayer's key
 * file, and SaveDeclaration fills and saves an SB055 return into that account's outbox. Each
 * scenario then calls the progress forms' Send and Receive directly and checks the manager's
 * DataSetManager tables, the account's folders and partition file, and the server's folder. Calls
 * must come in the order StartServer, NewAccount, SaveDeclaration, and every scenario stops the
 * server in finally.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.WZXX;
using Bravotix.Qyd.MainFrame;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.UIControl;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// Sending and receiving through the work the main window's progress forms do (without showing them),
    /// in a program folder of its own against the tax-server stand-in: a declaration saved in the
    /// outbox is sent and lands at the server and in the sent box; its receipt and a voucher are
    /// fetched, the voucher's print counted; a sent declaration is cancelled; and the refusals the
    /// code checks.
    /// </summary>
    public class SendReceiveTests
    {
        /// <summary>
        /// A and B are taxpayer ids; Password is both the accounts' CA password and the server's
        /// CAKL; Pzhm names the voucher waiting for A.
        /// </summary>
        const string A = "310101000000001", B = "310101000000002", Password = "123456", Pzhm = "3101240001";

        [Fact]
        public void SavedDeclarationIsSentAndItsReceiptAndVoucherFetched()
        {
            // Run returns the program folder; the server keeps one package folder per received
            // declaration under srv/A/sb, with its files in files.
            string dir = ProgramFolder.Run(GetType(), nameof(SendScenario));
            string[] received = Directory.GetDirectories(Path.Combine(dir, "srv", A, "sb"));
            string package = Assert.Single(received);
            Assert.Single(Directory.GetFiles(Path.Combine(package, "files"), "SB1_" + A + "_SB055_SB055_*.xml"));
        }

        [Fact]
        public void SentDeclarationIsCancelledAndItsStatusFollowsTheReceipt()
        {
            ProgramFolder.Run(GetType(), nameof(CancelScenario));
        }

        [Fact]
        public void WrongPasswordOrKeyNothingSelectedAndNothingNewAreRefused()
        {
            ProgramFolder.Run(GetType(), nameof(RefusalScenario));
        }

        /// <summary>
        /// A notice that asks for feedback (FKBZ) shows its 反馈确认 bar above the notice, not over
        /// the notice's first lines.
        /// </summary>
        [Fact]
        public void NoticeAskingForFeedbackShowsItsBarAboveTheText()
        {
            // A unique temp name ending in _TZHZ_9002.xml; the file is deleted in finally even
            // when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_TZHZ_9002.xml");
            File.WriteAllText(file, "<TZ><HZHM>9002</HZHM><SWJGMC>上海市税务局</SWJGMC><TZNR>请核对本月申报数据并反馈意见。</TZNR><FKBZ>1</FKBZ></TZ>", Encoding.Default);
            try
            {
                using (Form form = new Form { ClientSize = new Size(600, 400) })
                {
                    UserControlHZ hz = new UserControlHZ { Dock = DockStyle.Fill, HZFileName = file, HZLB = "2", HZHM = "9002" };
                    // The account builds the notice's HTML; the FKBZ flag must not reach it as
                    // text.
                    hz.HZHTMLContent = Account.CreateNewAccount(A, "测试企业").GetHZHTMLDocument(file, "2");
                    Assert.Contains("<p>请核对本月申报数据并反馈意见。</p>", hz.HZHTMLContent);
                    Assert.DoesNotContain("FKBZ", hz.HZHTMLContent);
                    form.Controls.Add(hz);
                    form.Show();
                    hz.LoadHZ();
                    Button feedback = LocalTaxScenario.FindAll<Button>(hz).Find(b => b.Text == "反馈确认");
                    Assert.True(feedback.Visible);
                    // The browser must start at or below the bottom of the bar holding the button;
                    // the failure message gives both bounds.
                    Assert.True(hz.WebBrowser.Top >= feedback.Parent.Bottom, hz.WebBrowser.Bounds + " under " + feedback.Parent.Bounds);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>The stand-in with taxpayers A and B (their keys issued on start) and a voucher of A waiting.</summary>
        internal static TaxServer.Server StartServer(Manager.Manager manager)
        {
            // Under the startup path, the same folder NewAccount later takes key files from.
            string data = Path.Combine(Application.StartupPath, "srv");
            foreach (string id in new[] { A, B })
            {
                Directory.CreateDirectory(Path.Combine(data, id, "pz"));
                // Each taxpayer's record carries CAKL equal to Password.
                File.WriteAllText(Path.Combine(data, id, "taxpayer.xml"), "<NSR><NSRMC>测试企业" + id + "</NSRMC><WZDM>SH</WZDM><CAKL>" + Password + "</CAKL></NSR>");
            }
            // Voucher Pzhm for A, with the bank, account and 2400 total that SendScenario expects
            // after fetching it.
            File.WriteAllText(Path.Combine(data, A, "pz", Pzhm + ".xml"), "<?xml version=\"1.0\" encoding=\"gb2312\"?><TZ><DZBSZHH>" + A + "</DZBSZHH><NSRSBH>" + A + "</NSRSBH><PZHM>" + Pzhm
                + "</PZHM><KHYH>工商银行上海分行</KHYH><YHZH>1001200030004</YHZH><ZJE>2400.00</ZJE><PZNR>代扣代缴个人所得税</PZNR></TZ>", Encoding.GetEncoding("gb2312"));
            // A free port keeps separate runs from colliding; TextWriter.Null discards the
            // server's log.
            int port = ProgramFolder.FreePort();
            TaxServer.Server server = new TaxServer.Server(port, data, TextWriter.Null);
            server.Start();
            manager.FixedURL = "http://127.0.0.1:" + port;
            manager.WZ = WZXX.GetWZXX().WZH[0];
            // ServerDate comes from checking the first site against FixedURL; SendScenario uses it
            // as the clock to compare send times with.
            manager.ServerDate = manager.WZ.CheckURLList(manager.FixedURL, manager.HttpClient);
            return server;
        }

        /// <summary>An account of taxpayer dzbszhh using the key of keyOf, its registration data in place, the current account.</summary>
        internal static Account NewAccount(Manager.Manager manager, string dzbszhh, string keyOf)
        {
            // keyOf can differ from dzbszhh: RefusalScenario gives B's account A's key.
            Account account = Account.CreateNewAccount(dzbszhh, "测试企业");
            account.WZ = manager.WZ;
            account.FixedURL = manager.FixedURL;
            account.CAType = CALoadType.FromKeyFile;
            account.CAPathString = Path.Combine(Application.StartupPath, "srv", keyOf, "ca.pfx");
            account.Password = Password;
            manager.DefaultGroup.AddAccount(account);
            manager.DefaultGroup.DownloadFJCA(account);
            // Registration data with ZZSNSLXDM 10, written into the account's HDSJ directory.
            File.WriteAllText(Path.Combine(account.HDSJDirectory, dzbszhh + "_DJ_NSRXX_20240301.xml"),
                "<DJ_NSRXX><NSRSBM>" + dzbszhh + "</NSRSBM><ZZSNSLXDM>10</ZZSNSLXDM></DJ_NSRXX>");
            // Becomes the manager's current account; a later NewAccount call replaces it.
            manager.CurrentAccount = account;
            return account;
        }

        /// <summary>
        /// SB055 (securities stamp tax withheld) filled in and saved into the account's outbox, the
        /// form wired to the account as the main window wires it (the CA password entered).
        /// </summary>
        static void SaveDeclaration(Account account)
        {
            // One item at rate 0.001: the 1000000 typed below gives 1000, the tax in the save
            // message.
            File.WriteAllText(Path.Combine(account.HDSJDirectory, account.Dzbszhh + "_DJ_SZPM_20240301.xml"), "<DJ_SZPM><NSRSBM>" + account.Dzbszhh
                + "</NSRSBM><SZPM><Row><ZSXMDM>09</ZSXMDM><ZSPMDM>1601</ZSPMDM><ZSPMDM_MC>A股交易</ZSPMDM_MC><SL>0.001</SL><NSQXDM>06</NSQXDM></Row></SZPM></DJ_SZPM>");
            SbxmBase form = SbxmBase.GetSbxmBase("1", "SB055");
            account.InitializeSbxmBase(form, "SB055", FolderType.Outbox);
            // Saving stores the return in the account first and then writes the partition file.
            form.OnSave += delegate (object sender, EventArgs e)
            {
                account.SaveSbxm((SbxmBase)sender);
                account.SerializePartitionFile();
            };
            // The form gets its CA password and signature from the account.
            form.OnGetCAPassword += delegate { return account.Password; };
            form.OnGetCASignString += account.GetStringSign;
            LocalTaxScenario.Run(() =>
            {
                form.LoadZenmetorData();
                form.LoadZenmetorControl();
                form.Show();
            });
            // The first box of the form's page, reached through its private editBoxs array.
            EditBox[] boxes = LocalTaxScenario.Field<EditBox[]>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "editBoxs");
            Assert.True(LocalTaxScenario.Type(boxes[0], "1000000"));
            LocalTaxScenario.Click(form, "保存");
            form.Close();
            Assert.Contains("申报表保存成功！\r\n税额：1,000.00元", LocalTaxScenario.Messages);
            // Exactly one row waits in the outbox.
            Assert.Single(account.GetToSendRows());
        }

        public static void SendScenario(string[] args)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            TaxServer.Server server = StartServer(manager);
            try
            {
                Account account = NewAccount(manager, A, A);
                SaveDeclaration(account);
                // A fresh selection form accepts its default selection: CheckSelection returns
                // null.
                Assert.Null(new FormZenmetorSendSelect().CheckSelection());
                // The baseline is one second past the server date, then the test waits a second,
                // so a send time taken before the wait would fail the FSSJ check below.
                DateTime earliestSend = manager.ServerDate.AddSeconds(1);
                System.Threading.Thread.Sleep(1000);

                FormZenmetorSendProgress send = new FormZenmetorSendProgress();
                int changed = 0;
                send.OnDataRowsChanged += delegate { changed++; };
                send.Send();
                Assert.True(send.SendFlag == SendResult.Success, send.SendFlag + " " + send.Message);
                // OnDataRowsChanged is raised once for the send.
                Assert.Equal(1, changed);
                DataSetManager ds = manager.DataSetManager;
                Assert.Empty(account.GetToSendRows());
                Assert.Empty(Directory.GetFiles(account.ToSendDirectory, "*_SB055_*"));
                DataRow sent = Assert.Single(ds.DataTableSentList.Select("Dzbszhh='" + A + "'"));
                Assert.True((DateTime)sent["FSSJ"] >= earliestSend, "发出时间 " + sent["FSSJ"] + " is not the time of the send");
                string sbxh = (string)sent["SBXH"];
                // The declaration's status row is 0000 right after sending.
                Assert.Equal("0000", Assert.Single(ds.DataTableSBQKList.GetSBQKRows(A, sbxh))["SBQKDM"]);
                // Sent copies go under a folder named by the reporting month as yyyyMM followed by
                // SBCS.
                Assert.Single(Directory.GetFiles(Path.Combine(account.SentDirectory, account.SBNY.ToString("yyyyMM") + sent["SBCS"]), "SB1_*_SB055_SB055_*.xml"));

                // 收取回执: the declaration's receipt lands in the inbox, and the sent row shows it.
                FormHZReceiveProgress receive = new FormHZReceiveProgress();
                receive.Receive();
                Assert.Equal(1, receive.HZCount);
                DataRow hz = Assert.Single(ds.DataTableReceivedList.Select("Dzbszhh='" + A + "' AND HZLX='0'"));
                Assert.Equal(sbxh, hz["SBXH"]);
                Assert.True(File.Exists(Path.Combine(account.ReceivedDirectory, (string)hz["FILENAME"])));
                // The sent row's HZQK takes the receipt type's name.
                Assert.Equal(hz["HZLXMC"], ds.DataTableSentList.GetSentRow(A, sbxh)["HZQK"]);
                Assert.Contains(sbxh, File.ReadAllText(account.PartitionFile));

                // 下载凭证 and 打印: the voucher with its bank and amount, each print counted by the server.
                FormHZReceiveProgress vouchers = new FormHZReceiveProgress { PZ = true };
                vouchers.Receive();
                Assert.Equal(1, vouchers.HZCount);
                DataRow pz = ds.DataTableReceivedList.GetReceivedRow(A, Pzhm);
                Assert.Equal(DataTableReceivedList.PZHZLX, pz["HZLX"]);
                Assert.Equal("工商银行上海分行", pz["KHYH"]);
                Assert.Equal(2400m, pz["ZJE"]);
                FormPZ view = new FormPZ { FileName = (string)pz["FILENAME"], DataRow = pz };
                Assert.True(view.CAHostRegistered);
                Assert.True(view.LoadPZ());
                // RecordPrint returns null when it succeeds; each call adds one to DYCS, which is
                // also written to A_PZ.xml in the account root.
                Assert.Null(view.RecordPrint());
                Assert.Null(view.RecordPrint());
                Assert.Equal(2, pz["DYCS"]);
                Assert.Contains("<DYCS>2</DYCS>", File.ReadAllText(Path.Combine(account.RootDirectory, A + "_PZ.xml")));
            }
            finally
            {
                server.Stop();
            }
        }

        public static void CancelScenario(string[] args)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            TaxServer.Server server = StartServer(manager);
            try
            {
                Account account = NewAccount(manager, A, A);
                SaveDeclaration(account);
                FormZenmetorSendProgress send = new FormZenmetorSendProgress();
                send.Send();
                Assert.True(send.SendFlag == SendResult.Success, send.SendFlag + " " + send.Message);
                new FormHZReceiveProgress().Receive();
                DataRow status = Assert.Single(manager.DataSetManager.DataTableSBQKList.Select("Dzbszhh='" + A + "'"));

                // 撤销申报 from the filing-status view (the main window calls it once confirmed).
                UserControlSBQK sbqk = new UserControlSBQK();
                sbqk.Initialize();
                sbqk.LoadAccountData();
                // Cancelling sends the request: SBCXDM becomes -1 and CXSJB_SB055.xml lands in the
                // server's package folder named by SBXH.
                LocalTaxScenario.Run(sbqk.ZuoFei);
                Assert.Contains("撤销请求发送成功，请耐心等待处理结果。", LocalTaxScenario.Messages);
                Assert.Equal("-1", status["SBCXDM"]);
                Assert.True(File.Exists(Path.Combine(Application.StartupPath, "srv", A, "sb", (string)status["SBXH"], "CXSJB_SB055.xml")));

                // The cancel receipt: the filing status shows the bureau's answer.
                FormHZReceiveProgress receive = new FormHZReceiveProgress();
                // The cancel receipt is HZLX 4; it sets SBCXDM to 40000, shown as 撤销成功, and the
                // partition file keeps it.
                receive.Receive();
                Assert.Equal(1, receive.HZCount);
                Assert.Single(manager.DataSetManager.DataTableReceivedList.Select("Dzbszhh='" + A + "' AND HZLX='4'"));
                Assert.Equal("40000", status["SBCXDM"]);
                Assert.Equal("撤销成功", status["SBQKDisplay"]);
                Assert.Contains("<SBCXDM>40000</SBCXDM>", File.ReadAllText(account.PartitionFile));
            }
            finally
            {
                server.Stop();
            }
        }

        public static void RefusalScenario(string[] args)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            TaxServer.Server server = StartServer(manager);
            try
            {
                Account account = NewAccount(manager, A, A);
                SaveDeclaration(account);

                // Nothing ticked: the selection is refused and nothing changes hands.
                FormZenmetorSendSelect select = new FormZenmetorSendSelect();
                // Clearing every tick is refused with a message; ticking all is accepted again.
                select.SetAllChecked(false);
                Assert.Equal("请选择要发送的报表！", select.CheckSelection());
                select.SetAllChecked(true);
                Assert.Null(select.CheckSelection());

                // A wrong CA password: no login, nothing sent, the form stays in the outbox.
                account.Password = "654321";
                FormZenmetorSendProgress send = new FormZenmetorSendProgress();
                send.Send();
                Assert.Equal(SendResult.Failed, send.SendFlag);
                Assert.StartsWith("登录失败：", send.Message);
                Assert.Single(account.GetToSendRows());
                string filed = Path.Combine(Application.StartupPath, "srv", A, "sb");
                Assert.False(Directory.Exists(filed) && Directory.GetDirectories(filed).Length > 0);

                // Nothing waiting at the server.
                account.Password = Password;
                FormHZReceiveProgress receive = new FormHZReceiveProgress();
                receive.Receive();
                Assert.Equal(0, receive.HZCount);
                Assert.Equal("没有新的回执。", receive.Message);

                // Taxpayer B's account holding A's key: the server refuses the login.
                NewAccount(manager, B, A);
                send = new FormZenmetorSendProgress();
                send.Send();
                Assert.Equal(SendResult.Failed, send.SendFlag);
                Assert.Contains("CA证书序列号不符", send.Message);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
