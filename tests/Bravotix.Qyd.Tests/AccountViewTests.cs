using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd.Data.XTCS;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;
using Bravotix.Qyd.WinControls;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The rules the main window's account views rest on (part 094), each run in a program folder of
    /// its own (the Manager singleton, the accounts' folders): which rows the outbox and the sent
    /// list show for a month, how the mail lists follow their rows, and when a filed declaration may
    /// be cancelled.
    /// </summary>
    public class AccountViewTests
    {
        const string A = "310101000000001", B = "310101000000002";

        static Manager.Manager Start(DateTime serverDate)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            manager.RunAsProxy = false;
            manager.ServerDate = serverDate;
            manager.LoadGroups();
            return manager;
        }

        static Account NewAccount(Manager.Manager manager, string dzbszhh)
        {
            Account account = Account.CreateNewAccount(dzbszhh, "企业" + dzbszhh);
            account.WZ = new TypeWzdm { WZDM = "SH", WZMC = "上海", MainURL = "http://127.0.0.1:1" };
            manager.DefaultGroup.AddAccount(account);
            return account;
        }

        static void AddRow(DataTable table, params object[] columnsAndValues)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
                row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            table.Rows.Add(row);
        }

        [Fact]
        public void OutboxAndSentListShowTheAccountsRowsOfTheMonth()
        {
            ProgramFolder.Run(typeof(AccountViewTests), nameof(OutboxAndSentListScenario));
        }

        public static void OutboxAndSentListScenario(string[] args)
        {
            Manager.Manager manager = Start(new DateTime(2024, 4, 10));
            Account a = NewAccount(manager, A);
            NewAccount(manager, B);
            DataSetManager ds = manager.DataSetManager;
            DateTime march = new DateTime(2024, 3, 1), april = new DateTime(2024, 4, 1);
            AddRow(ds.DataTableToSendList, "Dzbszhh", A, "SBNY", march, "SBXMDM", "SB101", "SBXMMC", "增值税");
            AddRow(ds.DataTableToSendList, "Dzbszhh", A, "SBNY", april, "SBXMDM", "SB101", "SBXMMC", "增值税");
            AddRow(ds.DataTableToSendList, "Dzbszhh", A, "SBNY", april, "SBXMDM", "FB150", "SBXMMC", "资产负债表");
            AddRow(ds.DataTableToSendList, "Dzbszhh", B, "SBNY", april, "SBXMDM", "SB101", "SBXMMC", "增值税");
            AddRow(ds.DataTableSentList, "Dzbszhh", A, "SBXH", "1", "SBCS", "1", "SBNY", new DateTime(2023, 12, 1));
            AddRow(ds.DataTableSentList, "Dzbszhh", A, "SBXH", "2", "SBCS", "1", "SBNY", march);
            AddRow(ds.DataTableSentList, "Dzbszhh", A, "SBXH", "3", "SBCS", "1", "SBNY", april);
            AddRow(ds.DataTableSentList, "Dzbszhh", B, "SBXH", "4", "SBCS", "1", "SBNY", april);
            manager.CurrentAccount = a;

            // The outbox shows the account's forms of its month, the server's month at first.
            UserControlToSendList toSend = new UserControlToSendList();
            toSend.LoadAccountData();
            Assert.Equal(2, toSend.Count);
            a.SBNY = march;
            toSend.UpdateSBNY();
            Assert.Equal(1, toSend.Count);

            // The sent list: a month, all months (MinValue) or a year.
            UserControlSentList sent = new UserControlSentList();
            sent.LoadAccountData();
            sent.UpdateList(april);
            Assert.Equal(1, sent.Count);
            sent.UpdateList(DateTime.MinValue);
            Assert.Equal(3, sent.Count);
            sent.UpdateList("2023");
            Assert.Equal(1, sent.Count);
        }

        [Fact]
        public void MailListsFollowTheirRowsAsTheyShrinkGrowAndChangeAccount()
        {
            ProgramFolder.Run(typeof(AccountViewTests), nameof(MailListScenario));
        }

        /// <summary>A press on a row of a mail list, as the user's click gives it.</summary>
        static void Press(UserControlMailList grid, int row)
        {
            Rectangle cell = grid.GetCellBounds(row, 0);
            LocalTaxScenario.Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + cell.Height / 2, 0));
        }

        /// <summary>
        /// 已发件: the fourth form of a package of four chosen, then a package of one, then a press
        /// in its form list; 发件箱: a form saved after a send emptied the list; 收件箱: the list
        /// shown for another account and again for the first.
        /// </summary>
        public static void MailListScenario(string[] args)
        {
            Manager.Manager manager = Start(new DateTime(2024, 4, 10));
            Account a = NewAccount(manager, A);
            Account b = NewAccount(manager, B);
            DataSetManager ds = manager.DataSetManager;
            DateTime april = new DateTime(2024, 4, 1);
            AddRow(ds.DataTableSentList, "Dzbszhh", A, "SBXH", "1", "SBCS", "1", "SBNY", april);
            AddRow(ds.DataTableSentList, "Dzbszhh", A, "SBXH", "2", "SBCS", "2", "SBNY", april);
            foreach (string code in new[] { "SB055", "SB059", "SB062", "SB068" })
                AddRow(ds.DataTableSBMXList, "Dzbszhh", A, "SBXH", "1", "SBXMDM", code);
            AddRow(ds.DataTableSBMXList, "Dzbszhh", A, "SBXH", "2", "SBXMDM", "SB001");
            AddRow(ds.DataTableToSendList, "Dzbszhh", A, "SBNY", april, "SBXMDM", "SB055", "SBXMMC", "印花税");
            File.WriteAllText(Path.Combine(a.ReceivedDirectory, "9001.xml"), "<TZ><HZHM>9001</HZHM><TZNR>通知</TZNR></TZ>", Encoding.Default);
            AddRow(ds.DataTableReceivedList, "Dzbszhh", A, "HZHM", "9001", "HZLX", "2", "FILENAME", "9001.xml", "FCRQ", april, "SBNY", april, "READ", true);
            manager.CurrentAccount = a;
            a.SBNY = april;
            Form form = new Form { Width = 900, Height = 600 };
            form.Show();

            UserControlSentList sent = new UserControlSentList { Dock = DockStyle.Fill };
            form.Controls.Add(sent);
            sent.LoadAccountData();
            sent.UpdateList(april);
            UserControlMailList packages = LocalTaxScenario.Field<UserControlMailList>(sent, "dataGridSent");
            UserControlMailList forms = LocalTaxScenario.Field<UserControlMailList>(sent, "dataGridSBMX");
            Press(packages, 1);                                  // newest first: package 1 is the second row
            Press(forms, 3);
            Press(packages, 0);
            Press(forms, 0);
            Assert.Equal(1, forms.Count);
            Assert.Equal(0, forms.SelectedRowIndex);

            form.Controls.Clear();
            UserControlToSendList toSend = new UserControlToSendList { Dock = DockStyle.Fill };
            form.Controls.Add(toSend);
            toSend.LoadAccountData();
            ds.DataTableToSendList.Rows.RemoveAt(0);            // sent
            toSend.RefreshDataBinding();
            AddRow(ds.DataTableToSendList, "Dzbszhh", A, "SBNY", april, "SBXMDM", "SB059", "SBXMMC", "消费税");
            toSend.UpdateToSendRows();                          // saved
            Assert.Equal(1, toSend.Count);

            form.Controls.Clear();
            UserControlReceivedList received = new UserControlReceivedList { Dock = DockStyle.Fill };
            form.Controls.Add(received);
            received.Initialize();
            received.LoadAccountData();
            manager.CurrentAccount = b;
            received.LoadAccountData();
            manager.CurrentAccount = a;
            received.LoadAccountData();
            UserControlMailList inbox = LocalTaxScenario.Field<UserControlMailList>(received, "dataGrid1");
            Assert.Equal(1, inbox.Count);
            Assert.Equal(8, inbox.TableStyles["DataTableReceivedList"].GridColumnStyles.Count);
            form.Close();
        }

        [Fact]
        public void ANoticeReadOnTheBoardIsSavedAndTheInboxCountTold()
        {
            ProgramFolder.Run(typeof(AccountViewTests), nameof(NoticeBoardScenario));
        }

        /// <summary>公告栏 shows the newest notice, which is then read: saved, and the main window told as by the inbox.</summary>
        public static void NoticeBoardScenario(string[] args)
        {
            Manager.Manager manager = Start(new DateTime(2024, 4, 10));
            Account a = NewAccount(manager, A);
            DateTime april = new DateTime(2024, 4, 1);
            File.WriteAllText(Path.Combine(a.ReceivedDirectory, "9001.xml"), "<TZ><HZHM>9001</HZHM><TZNR>通知</TZNR></TZ>", Encoding.Default);
            AddRow(manager.DataSetManager.DataTableReceivedList, "Dzbszhh", A, "HZHM", "9001", "HZLX", "2", "FILENAME", "9001.xml", "FCRQ", april, "SBNY", april, "READ", false);
            int told = 0;
            Bravotix.Qyd.UIForm.FormGongGaoLan board = new Bravotix.Qyd.UIForm.FormGongGaoLan { Account = a };
            board.OnReceivedListChanged += delegate { told++; };
            board.Show();
            Application.DoEvents();
            Assert.Equal(1, told);
            Assert.Contains("<READ>True</READ>", File.ReadAllText(a.PartitionFile));
            board.Close();
        }

        [Fact]
        public void AFiledDeclarationMayBeCancelledOnlyWhenAcceptedUnpaidAndRecent()
        {
            ProgramFolder.Run(typeof(AccountViewTests), nameof(EnableCancelScenario));
        }

        /// <summary>EnableCancel for the one row of a fresh account, filed for April 2024.</summary>
        static bool Cancellable(Manager.Manager manager, string dzbszhh, DateTime serverDate, params object[] columnsAndValues)
        {
            manager.ServerDate = serverDate;
            Account account = NewAccount(manager, dzbszhh);
            account.SBNY = new DateTime(2024, 4, 1);
            object[] row = new object[columnsAndValues.Length + 6];
            Array.Copy(new object[] { "Dzbszhh", dzbszhh, "SBXH", dzbszhh, "SBNY", account.SBNY }, row, 6);
            Array.Copy(columnsAndValues, 0, row, 6, columnsAndValues.Length);
            AddRow(manager.DataSetManager.DataTableSBQKList, row);
            manager.CurrentAccount = account;
            UserControlSBQK sbqk = new UserControlSBQK();
            sbqk.Initialize();
            sbqk.LoadAccountData();
            return sbqk.EnableCancel();
        }

        public static void EnableCancelScenario(string[] args)
        {
            Manager.Manager manager = Start(new DateTime(2024, 4, 10));
            DateTime april = new DateTime(2024, 4, 10), may = new DateTime(2024, 5, 10), june = new DateTime(2024, 6, 10);
            // A statement (FB) accepted by the bureau may be cancelled in its month and the next.
            Assert.True(Cancellable(manager, "310101000000011", april, "SBXMDM", "FB150", "SBQKDM", "0000"));
            Assert.True(Cancellable(manager, "310101000000012", may, "SBXMDM", "FB150", "SBQKDM", "0001"));
            Assert.False(Cancellable(manager, "310101000000013", june, "SBXMDM", "FB150", "SBQKDM", "0000"));
            // Not once the tax is paid, not when refused or still in process, not twice, not FB152.
            Assert.False(Cancellable(manager, "310101000000014", april, "SBXMDM", "FB150", "SBQKDM", "0000", "KKQKDM", "0000"));
            Assert.False(Cancellable(manager, "310101000000015", april, "SBXMDM", "FB150", "SBQKDM", "1001"));
            Assert.False(Cancellable(manager, "310101000000016", april, "SBXMDM", "FB150"));
            Assert.False(Cancellable(manager, "310101000000017", april, "SBXMDM", "FB150", "SBQKDM", "0000", "SBCXDM", "-1"));
            Assert.False(Cancellable(manager, "310101000000018", april, "SBXMDM", "FB152", "SBQKDM", "0000"));
            // A return (SB) only in the month after its period: a period ending in February is too old.
            Assert.False(Cancellable(manager, "310101000000019", april, "SBXMDM", "SB001", "SBQKDM", "0000", "SSQS", "20240201", "SSQZ", "20240229"));
        }
    }
}
