using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Manager;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// A return opened through the opener (ReportOpen.Show, as 填写申报表 and the outbox open it),
    /// typed into and saved, asks nothing when it is closed unchanged: neither right after the save
    /// (Mono validates every cell again when a form closes) nor when it is opened again and closed.
    /// </summary>
    public class ClosingUnchangedReturnTests
    {
        const string A = "310101000000031", Password = "123456";
        const string Question = "报表已修改，要保存吗？";

        [Fact]
        public void SavedOrReopenedReturnClosedUnchangedAsksNothing()
        {
            ProgramFolder.Run(typeof(ClosingUnchangedReturnTests), nameof(SaveReopenScenario));
        }

        public static void SaveReopenScenario(string[] args)
        {
            // The taxpayer's key, issued by the stand-in's bureau, held by the current account.
            string srv = Path.Combine(Application.StartupPath, "srv");
            Directory.CreateDirectory(Path.Combine(srv, A));
            File.WriteAllText(Path.Combine(srv, A, "taxpayer.xml"), "<NSR><NSRMC>上海报表示例有限公司</NSRMC><CAKL>" + Password + "</CAKL></NSR>");
            new TaxServer.Bureau(srv).Open(TextWriter.Null);
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            manager.ServerDate = new DateTime(2024, 4, 10);
            manager.LoadGroups();
            Account account = Account.CreateNewAccount(A, "上海报表示例有限公司");
            account.WZ = new Bravotix.Qyd.Data.XTCS.TypeWzdm { WZDM = "SH", WZMC = "上海", MainURL = "http://127.0.0.1:1" };
            account.CAType = CALoadType.FromKeyFile;
            account.CAPathString = Path.Combine(srv, A, "ca.pfx");
            account.Password = Password;
            manager.DefaultGroup.AddAccount(account);
            manager.CurrentAccount = account;
            Directory.CreateDirectory(account.HDSJDirectory);

            Open(account, delegate (Form form)
            {
                Assert.True(LocalTaxScenario.Type(Box(form, "cellQms1"), "1000"));
                Assert.True(LocalTaxScenario.Type(Box(form, "cellQms81"), "1000"));
                LocalTaxScenario.Click(form, "保存");
            });
            Assert.Contains("报表保存成功！", LocalTaxScenario.Messages);
            Assert.DoesNotContain(Question, LocalTaxScenario.Messages);
            Assert.Single(account.GetToSendRows());

            LocalTaxScenario.Messages.Clear();
            Open(account, delegate (Form form) { Assert.Equal(1000m, Box(form, "cellQms90").Value); });
            Assert.DoesNotContain(Question, LocalTaxScenario.Messages);
        }

        /// <summary>Opens FB501 as the main window does; once it shows, runs the step on it and closes it.</summary>
        static void Open(Account account, Action<Form> step)
        {
            Exception failure = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in new ArrayList(Application.OpenForms))
                    if (form is SbxmBase && form.Visible)
                    {
                        timer.Stop();
                        form.BeginInvoke((MethodInvoker)delegate
                        {
                            try { step(form); }
                            catch (Exception e) { failure = e; }
                            LocalTaxScenario.Run(form.Close);
                        });
                    }
            };
            timer.Start();
            LocalTaxScenario.Run(() => ReportOpen.Show(null, "1", "FB501",
                delegate (object sender, EventArgs e) { account.SaveSbxm((SbxmBase)sender); account.SerializePartitionFile(); },
                delegate { return account.Password; }, account.GetStringSign, null));
            timer.Stop();
            if (failure != null)
                throw failure;
        }

        static EditBox Box(Form form, string name)
        {
            return (EditBox)form.Controls.Find(name, true)[0];
        }
    }
}
