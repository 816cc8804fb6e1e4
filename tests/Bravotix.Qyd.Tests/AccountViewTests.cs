using System;
using System.Data;
using Bravotix.Qyd.Data.XTCS;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The rules the main window's account views rest on (part 094), each run in a program folder of
    /// its own (the Manager singleton, the accounts' folders): which rows the outbox and the sent
    /// list show for a month, and when a filed declaration may be cancelled.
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
