using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd.Data.WZXX;
using Bravotix.Qyd.MainFrame;
using Bravotix.Qyd.UIForm;
using Bravotix.Qyd.UIForm.TE;
using Bravotix.Qyd.Util;
using agsXMPP;
using agsXMPP.protocol.client;
using Xunit;
using Message = agsXMPP.protocol.client.Message;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The program's start, each in a program folder of its own: a link start while the program
    /// runs (the pipe hand-over, which Mono lacks), the splash's network warning, the update at
    /// start of a file without a version resource, the messenger's incoming messages, and the help
    /// of an error in the style sheet set for it.
    /// </summary>
    public class ProgramStartTests
    {
        [Fact]
        public void LinkStartWithoutWindowsPipesEndsAndIsLogged()
        {
            ProgramFolder.Run(typeof(ProgramStartTests), nameof(LinkHandOverScenario));
        }

        [Fact]
        public void NetworkWarningIsShownOnTheSplashThread()
        {
            ProgramFolder.Run(typeof(ProgramStartTests), nameof(NetworkWarningScenario));
        }

        [Fact]
        public void FileWithoutVersionIsFetchedOnce()
        {
            ProgramFolder.Run(typeof(ProgramStartTests), nameof(UpdateScenario));
        }

        [Fact]
        public void MessagesReachTheOpenMessengerDialog()
        {
            ProgramFolder.Run(typeof(ProgramStartTests), nameof(MessengerScenario));
        }

        [Fact]
        public void ErrorHelpIsShownInTheStyleSheetSetForIt()
        {
            ProgramFolder.Run(typeof(ProgramStartTests), nameof(ErrorHelpScenario));
        }

        static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void LinkHandOverScenario(string[] args)
        {
            // The running program holds the start's lock; the pipe reader it starts ends at once.
            InstanceLock.WaitOne("Bravotix.Qyd", 0);
            Type frame = typeof(FormMainFrame);
            frame.GetMethod("PipeThreadDoWork", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            // A second start with a link hands it over, or here logs why it cannot, and ends.
            string hash = Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes("310101000000001")));
            string link = "etaxshwsbs://" + hash.Replace("+", "-").Replace("/", "_") + "?XZHZ";
            frame.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[] { link } });

            string log = File.ReadAllText(Path.Combine(Application.StartupPath, "Log", "网上电子报税.txt"), Encoding.GetEncoding("gb2312"));
            Assert.Contains("EntryPointNotFoundException: CreateNamedPipe", log);
            Assert.Contains("EntryPointNotFoundException: CreateFile", log);
        }

        public static void NetworkWarningScenario(string[] args)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            manager.FixedURL = "http://127.0.0.1:" + FreePort();
            FormFlash flash = new FormFlash();
            flash.ShowAsFlash = true;
            flash.NeedUpdateSoftware = false;
            // The warning is answered 退出 from the splash's thread, where it has to run.
            bool? onSplashThread = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (form is FormNetConnectWarning && form.Visible && onSplashThread == null)
                    {
                        onSplashThread = !form.InvokeRequired;
                        form.DialogResult = DialogResult.Cancel;
                    }
            };
            timer.Start();
            flash.Show();
            while (!flash.StartQydEventFinished)
                Application.DoEvents();
            timer.Stop();
            Assert.Equal(QydStartMode.Close, flash.StartMode);
            Assert.True(onSplashThread);
        }

        static Message ChatMessage(string text)
        {
            Message msg = new Message();
            msg.From = new Jid("kf01@te.example/web");
            msg.Type = MessageType.chat;
            msg.Content = text;
            return msg;
        }

        public static void MessengerScenario(string[] args)
        {
            Type frame = typeof(FormMainFrame);
            MethodInfo onMessage = frame.GetMethod("teConnection_OnMessage", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo formTE = frame.GetField("formTE", BindingFlags.NonPublic | BindingFlags.Static);

            // A message after the login, before the first tree selection makes the messenger's window.
            Assert.Null(formTE.GetValue(null));
            onMessage.Invoke(null, new object[] { null, ChatMessage("早到的消息") });

            // The window made, on this thread: the first message opens the chat, the second comes while it is open.
            FormTE notifier = new FormTE();
            notifier.CreateControl();
            formTE.SetValue(null, notifier);
            string shown = null;
            int step = 0;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (form is FormTEMessenger && form.Visible && step < 2)
                    {
                        step++;
                        if (step == 1)
                            onMessage.Invoke(null, new object[] { null, ChatMessage("第二条") });
                        else
                        {
                            shown = ((TextBox)form.GetType().GetField("textBoxHistory", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text;
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
            };
            timer.Start();
            onMessage.Invoke(null, new object[] { null, ChatMessage("第一条") });
            timer.Stop();
            Assert.Contains("第一条", shown);
            Assert.Contains("第二条", shown);
        }

        public static void ErrorHelpScenario(string[] args)
        {
            // The error catalogue beside the program; its sheet is set by the caller, none lies beside the program.
            File.WriteAllText(Path.Combine(Application.StartupPath, "ErrorMessage.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><ErrMsgs><ErrMsg><Id>E01</Id><Text>证书已过期</Text></ErrMsg></ErrMsgs>", Encoding.UTF8);
            string sheet = Path.Combine(Application.StartupPath, "style", "error.xsl");
            Directory.CreateDirectory(Path.GetDirectoryName(sheet));
            File.WriteAllText(sheet, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"html\" encoding=\"utf-8\"/>"
                + "<xsl:template match=\"/\"><html><body>帮助：<xsl:value-of select=\"ErrMsg/Text\"/></body></html></xsl:template></xsl:stylesheet>", Encoding.UTF8);
            ErrorMessageBox.XslFileName = sheet;

            // What 帮助 in the error box does (FormShowErrorMessage.ShowHelp): the error's entry shown in the help window.
            FormHelpInfo help = new FormHelpInfo();
            help.IsXml = true;
            help.XmlString = (string)ErrorMessageBox.ErrorMessageList["E01"];
            help.Show();
            Control browser = (Control)help.GetType().GetField("axWebBrowserHelp", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(help);
            string shown = browser.Controls[0].Text;
            help.Close();
            Assert.Contains("帮助：证书已过期", shown);
        }

        public static void UpdateScenario(string[] args)
        {
            string data = Path.Combine(Application.StartupPath, "srv");
            Directory.CreateDirectory(Path.Combine(data, "rjgx"));
            byte[] page = Encoding.UTF8.GetBytes("<html><body>更新说明</body></html>");
            File.WriteAllBytes(Path.Combine(data, "rjgx", "whatsnew.htm"), page);
            ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
            crc.Update(page);
            File.WriteAllText(Path.Combine(data, "rjgx", "UpdateControl.xml"),
                "<QYDGXXY><FILE><FILENAME>whatsnew.htm</FILENAME><VER>1.0.0.0</VER><SIZE>" + page.Length + "</SIZE><CRC>"
                + crc.Value.ToString("x8") + "</CRC><CLIENT_PATH/></FILE></QYDGXXY>");
            int port = FreePort();
            TaxServer.Server server = new TaxServer.Server(port, data, TextWriter.Null);
            server.Start();
            try
            {
                Manager.Manager manager = Manager.Manager.GetManagerInstance();
                manager.FixedURL = "http://127.0.0.1:" + port;
                manager.WZ = WZXX.GetWZXX().WZH[0];
                manager.ServerDate = manager.WZ.CheckURLList(manager.FixedURL, manager.HttpClient);

                FormUpdate update = new FormUpdate();
                update.UpdateSoftware();
                Assert.True(update.RestartQyd);
                // What the Shell does on the restart: the new file in place, the list and the flag gone.
                File.Move(Path.Combine(Application.StartupPath, "NewVersionDirectory", "whatsnew.htm"), Path.Combine(Application.StartupPath, "whatsnew.htm"));
                File.Delete(Path.Combine(manager.TempDownDirectory, "UpdateList"));
                File.Delete(Path.Combine(Application.StartupPath, "QydUpdated"));

                update.UpdateSoftware();
                Assert.False(update.RestartQyd);
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "QydUpdated")));
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
