using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.MainFrame;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>A return sent in this session opens from the sent box (已发件) without a restart.</summary>
    public class SentReturnBrowseTests
    {
        const string A = "310101000000001";

        [Fact]
        public void ReturnSentInThisSessionOpensFromTheSentBox()
        {
            ProgramFolder.Run(GetType(), nameof(SendThenBrowse));
        }

        /// <summary>
        /// SB059, whose pages are shared instances, is saved, sent through the account's send step
        /// (which loads the form once more), then opened by the main window's 已发件 handler.
        /// </summary>
        public static void SendThenBrowse(string[] args)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            TaxServer.Server server = SendReceiveTests.StartServer(manager);
            try
            {
                Account account = SendReceiveTests.NewAccount(manager, A, A);
                string[] assessed = ConsumptionTaxTests.Account.Assessed("03", "0104", "卷烟（甲类）", "0.56", "06", "0109", "卷烟（定额）", "150", "06");
                File.WriteAllText(Path.Combine(account.HDSJDirectory, A + "_DJ_SZPM_20240301.xml"), assessed[1].Replace("310101000000019", A));
                File.WriteAllText(Path.Combine(account.HDSJDirectory, A + "_DM1_SB_ZSPM_20240301.xml"), assessed[3]);
                SbxmBase form = SbxmBase.GetSbxmBase("1", "SB059");
                account.InitializeSbxmBase(form, "SB059", FolderType.Outbox);
                form.OnSave += delegate (object sender, EventArgs e)
                {
                    account.SaveSbxm((SbxmBase)sender);
                    account.SerializePartitionFile();
                };
                form.OnGetCAPassword += delegate { return account.Password; };
                form.OnGetCASignString += account.GetStringSign;
                LocalTaxScenario.Run(() =>
                {
                    form.LoadZenmetorData();
                    form.LoadZenmetorControl();
                    form.Show();
                });
                Control main = Bravotix.Qyd.Sbxm07.SB059.UserControlYlysxfpXfs.Instance;
                ConsumptionTaxTests.Account.Type(ConsumptionTaxTests.Account.Box(main, "editBoxR01C03"), 100000);
                LocalTaxScenario.Click(form, "保存");
                // 关闭 hides the modal form the opener shows (Close on a form shown without ShowDialog would dispose it).
                form.Hide();
                Assert.Contains("申报表保存成功！\r\n税额：56,000.00元", LocalTaxScenario.Messages);

                FormZenmetorSendProgress send = new FormZenmetorSendProgress();
                send.Send();
                Assert.True(send.SendFlag == SendResult.Success, send.SendFlag + " " + send.Message);
                DataRow sent = Assert.Single(manager.DataSetManager.DataTableSentList.Select("Dzbszhh='" + A + "'"));

                // 已发件: the row double-clicked gives the item, month and send count to the main window.
                FormMainFrame frame = new FormMainFrame();
                UserControlSentList sentList = new UserControlSentList();
                sentList.SBXMDM = "SB059";
                sentList.SBCS = (string)sent["SBCS"];
                sentList.SBNY = (DateTime)sent["SBNY"];
                typeof(FormMainFrame).GetField("sentList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frame, sentList);
                // The sent return opens modal: what its main table shows is read, then it is closed.
                string shown = null;
                Timer watch = new Timer { Interval = 100 };
                watch.Tick += delegate
                {
                    foreach (Form dialog in new System.Collections.ArrayList(Application.OpenForms))
                        if (dialog is SbxmBase && dialog.Modal)
                        {
                            EditBox sales = ConsumptionTaxTests.Account.Box(dialog, "editBoxR01C03");
                            shown = sales == null ? "no main table" : sales.Value + " " + ConsumptionTaxTests.Account.Box(dialog, "editBoxR01C04").Value;
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                };
                watch.Start();
                typeof(FormMainFrame).GetMethod("sentList_OnBrowseZenmetor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frame, new object[] { sentList, EventArgs.Empty });
                Assert.Equal("100000.00 56000.00", shown);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
