/*
 * Checks that accounts, groups and their filing tables are written under a program root folder and
 * read back the same way. The constructor points the shared Manager singleton at a new temp folder
 * and loads groups from it, so each test starts from an empty tree. Dispose reloads the groups and
 * deletes the folder. Tests build accounts with NewAccount and put rows into the DataSetManager
 * tables with AddRow. They then either reload through LoadGroups and compare, or call the filing
 * checks directly. Checks that may show message boxes run inside DismissingMessageBoxes so that a
 * box can't hold up the run.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data.XTCS;
using Bravotix.Qyd.Manager;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The accounts as the program keeps them (Manager, Group, Account, part 006), in a program
    /// folder of their own. One class, so that the Manager singleton is used by one test at a time.
    /// </summary>
    public class AccountTests : IDisposable
    {
        /// <summary>
        /// A and B are account numbers of fifteen characters. The first test shows that the
        /// reloaded account reports A's first six characters, 310101, as its SWJGDM.
        /// </summary>
        const string A = "310101000000001", B = "310101000000002", Password = "123456";
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder name and
        /// never reads files another test left behind.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "accounts-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every instance holds the same singleton, so any setting a test changes on it must be set
        /// again in the constructor.
        /// </summary>
        readonly Manager.Manager manager = Manager.Manager.GetManagerInstance();

        public AccountTests()
        {
            // The root is set before LoadGroups so that groups are read from the new, empty
            // folder.
            manager.RootDirectory = dir;
            // This is reset for every test because GroupAccountsAreLoadedFromTheirFolders sets it
            // to true on the shared instance.
            manager.RunAsProxy = false;
            // The server date is pinned so results don't depend on the day of the run. The rows
            // and file names below use the month it falls in.
            manager.ServerDate = new DateTime(2024, 4, 10);
            manager.LoadGroups();
        }

        public void Dispose()
        {
            // Reloading before the delete rebuilds the singleton's groups from the folder, so the
            // accounts this test added are not carried into the next test.
            manager.LoadGroups();
            Directory.Delete(dir, true);
        }

        static Account NewAccount(string dzbszhh)
        {
            // The name is "企业" followed by the number; the first test expects exactly this name
            // after a reload.
            Account account = Account.CreateNewAccount(dzbszhh, "企业" + dzbszhh);
            // Every account gets the same WZ. The first test checks that its WZDM survives the
            // round trip, and the group test copies it onto a Group.
            account.WZ = new TypeWzdm { WZDM = "SH", WZMC = "上海", MainURL = "http://127.0.0.1:1" };
            return account;
        }

        /// <summary>
        /// The arguments come in name, value pairs. For example ("Dzbszhh", A, "SE", 12.5m) sets
        /// two columns, and columns that aren't named keep their defaults. An odd count makes the
        /// read at i + 1 run past the end of the array.
        /// </summary>
        static void AddRow(DataTable table, params object[] columnsAndValues)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
                row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            table.Rows.Add(row);
        }

        /// <summary>Runs an action that may show message boxes, closing each one it shows.</summary>
        static void DismissingMessageBoxes(Action action)
        {
            // A Windows Forms timer ticks through the message loop, and a modal message box keeps
            // that loop running. So every 200 ms the Tick handler closes whatever forms are open,
            // message boxes included.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Application.OpenForms is copied first because closing a form removes it from
                // that collection while the loop is still walking it.
                foreach (Form form in new ArrayList(Application.OpenForms))
                    form.Close();
            };
            timer.Start();
            // The finally block stops and disposes the timer even if the action throws, so no
            // timer keeps closing forms in later tests.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void AccountFilesAreWrittenAndReadBack()
        {
            // Builds one account with settings, a selected item and a row in every filing table.
            // It writes the account out, checks the folder layout, then reloads from disk and
            // checks every value.
            Account account = NewAccount(A);
            account.FixedURL = "http://127.0.0.1:8080";
            account.SavePassword = true;
            account.Password = Password;
            account.HdsjDownDate = new DateTime(2024, 4, 1);
            // The item is added with its select flag true, which GetZenmetorSetSelectFlag("SB101")
            // must report after the reload.
            account.SetZenmetorSet("SB101", "增值税", true, null, null);
            // Adding the account to the default group places its folder at DefaultGroup/<number>
            // under the root; the checks below rely on this.
            manager.DefaultGroup.AddAccount(account);

            DataSetManager ds = manager.DataSetManager;
            DateTime april = new DateTime(2024, 4, 1);
            AddRow(ds.DataTableToSendList, "Dzbszhh", A, "SBNY", april, "SBXMDM", "SB101", "SBXMMC", "增值税", "SE", 12.5m);
            AddRow(ds.DataTableSentList, "Dzbszhh", A, "SBXH", "1057001", "SBCS", "1", "SBNY", april, "FSSJ", new DateTime(2024, 4, 9, 10, 0, 0));
            AddRow(ds.DataTableSBMXList, "Dzbszhh", A, "SBXH", "1057001", "SBXMDM", "FB150", "SE", 3m);
            // SBQKDM "0000" on FB150 must come back as SBQKType.SBCG.
            AddRow(ds.DataTableSBQKList, "Dzbszhh", A, "SBXH", "1057001", "SBXMDM", "FB150", "SBNY", april, "SSQS", "20240301", "SBQKDM", "0000", "SBQKMC", "受理成功");
            // SBQKDM "-1" on FP001, kept in the SSSX list, must come back as SBQKType.Sent.
            AddRow(ds.DataTableSSSXBLQKList, "Dzbszhh", A, "SBXH", "1057002", "SBXMDM", "FP001", "SBNY", april, "SBQKDM", "-1");
            AddRow(ds.DataTableReceivedList, "Dzbszhh", A, "HZHM", "9001", "HZLX", "0", "SBXH", "1057001", "SBNY", april, "ErrCount", 0);
            // This is a second receipt with HZLX "8" and a DYCS count. The filter on HZLX = '0' at
            // the end of the test must not match it.
            AddRow(ds.DataTableReceivedList, "Dzbszhh", A, "HZHM", "9002", "HZLX", "8", "PZHM", "9002", "FCRQ", april, "DYCS", 2);
            account.SBCS = 1;
            // Only this call and AddAccount write files here, and between them the four files
            // checked next must exist.
            account.SerializePartitionFile();

            string root = Path.Combine(dir, "DefaultGroup", A);
            foreach (string file in new[] { A + "_Config.xml", A + "_Partition.xml", A + "_SSSX.xml", A + "_PZ.xml" })
                Assert.True(File.Exists(Path.Combine(root, file)), file);
            // The account's folders are derived from its own root: SBSJ/ToSend for forms to send
            // and HDSJ/1 for assessment data.
            Assert.Equal(Path.Combine(root, "SBSJ", "ToSend"), account.ToSendDirectory);
            Assert.Equal(Path.Combine(root, "HDSJ", "1"), account.HDSJDirectory);

            // Reloading replaces what is in memory, so everything asserted below was read back
            // from the files.
            manager.LoadGroups();
            Account back = manager.GetAccountByDzbszhh(A);
            Assert.Equal("企业" + A, back.AccountName);
            Assert.Equal(Password, back.Password);
            Assert.Equal("http://127.0.0.1:8080", back.FixedURL);
            Assert.Equal("SH", back.WZ.WZDM);
            // SWJGDM is never set in this test; its value is the first six characters of A.
            Assert.Equal("310101", back.SWJGDM);
            Assert.Equal(new DateTime(2024, 4, 1), back.HdsjDownDate);
            Assert.True(back.GetZenmetorSetSelectFlag("SB101"));
            Assert.Equal(1, back.SBCS);
            // SB101 has an April row in the ToSend list, and IsZenmetorTX reports true for it.
            Assert.True(back.IsZenmetorTX("SB101"));
            Assert.Equal(SBQKType.SBCG, back.GetSBQK("FB150"));
            Assert.Equal(SBQKType.Sent, back.GetSBQK("FP001"));
            // SBCS was stored as the string "1" and comes back as a string, while DYCS comes back
            // as an int, as it was added.
            Assert.Equal("1", (string)manager.DataSetManager.DataTableSentList.GetSentRow(A, "1057001")["SBCS"]);
            Assert.Single(manager.DataSetManager.DataTableSBMXList.Select("SBXH='1057001'"));
            Assert.Equal(2, (int)manager.DataSetManager.DataTableReceivedList.GetReceivedRow(A, "9002")["DYCS"]);
            // ReceivedView's table holds both receipts; exactly one has HZLX '0'.
            Assert.Single(back.ReceivedView.Table.Select("Dzbszhh='" + A + "' AND HZLX='0'"));
        }

        [Fact]
        public void GroupAccountsAreLoadedFromTheirFolders()
        {
            manager.DefaultGroup.AddAccount(NewAccount(A));
            // Serialize writes the group's own file into its folder before any account is added.
            Group group = new Group { ParentDirectory = dir, GroupName = "G1", GroupCaption = "一组", WZ = NewAccount(B).WZ };
            group.Serialize();
            group.AddAccount(NewAccount(B));
            // This is a folder inside G1 that isn't an account; the assertion on G1's keys shows
            // it is not loaded.
            Directory.CreateDirectory(Path.Combine(group.GroupDirectory, "NotAnAccount"));
            // This top-level folder has no group file of its own, and it must not be loaded as a
            // group even though it holds a folder named like an account.
            Directory.CreateDirectory(Path.Combine(dir, "NotAGroup", "310101000000003"));

            manager.RunAsProxy = true;
            manager.LoadGroups();
            // Only the two real groups are loaded, with DefaultGroup first.
            Assert.Equal(new[] { "DefaultGroup", "G1" }, Array.ConvertAll(manager.Groups.ToArray(), g => ((Group)g).GroupName));
            Group loaded = manager.GetGroupByGroupName("G1");
            Assert.Equal("一组", loaded.GroupCaption);
            Assert.Equal(new[] { B }, new ArrayList(loaded.Accounts.Keys).ToArray());
            Assert.Equal(2, manager.AccountCount);
            // A, the only account in the default group, becomes the default account.
            Assert.Equal(A, manager.DefaultAccount.Dzbszhh);

            // The group table is keyed by 组编号, and RelationGroup2Account links each group row to
            // its account rows.
            DataRow g1 = manager.DataSetManager.DataTableGroup.Select("组编号='G1'")[0];
            Assert.Equal(B, g1.GetChildRows(DataSetManager.RelationGroup2Account)[0]["Dzbszhh"]);
            // Besides the real groups, the table holds exactly one AllGroups row.
            Assert.Single(manager.DataSetManager.DataTableGroup.Select("组编号='AllGroups'"));
        }

        static void WriteHd(Account account, string type, string xml)
        {
            // The file is named <account>_<type>_<date>.xml and is placed in the account's HDSJ
            // folder, which is where the assessment data is read from.
            File.WriteAllText(Path.Combine(account.HDSJDirectory, account.Dzbszhh + "_" + type + "_20240301.xml"), xml);
        }

        static string Nsrxx(string id, string zzsnslxdm, string zclxdm)
        {
            // Only the account, ZCLXDM and ZZSNSLXDM vary between cases; CWBBDM, HZNSQYLB and
            // KDQSSZHBZ stay fixed.
            return "<DJ_NSRXX><NSRSBM>" + id + "</NSRSBM><ZCLXDM>" + zclxdm + "</ZCLXDM><ZZSNSLXDM>" + zzsnslxdm
                + "</ZZSNSLXDM><CWBBDM>12</CWBBDM><HZNSQYLB>1</HZNSQYLB><KDQSSZHBZ>0</KDQSSZHBZ></DJ_NSRXX>";
        }

        static string Szpm(string id, params string[] rows)
        {
            string xml = "<DJ_SZPM><NSRSBM>" + id + "</NSRSBM><SZPM>";
            // Items are given in threes (ZSXMDM, ZSPMDM, ZSFSDM) with NSQXDM always 10. A count
            // that is not a multiple of three runs past the end of the array.
            for (int i = 0; i < rows.Length; i += 3)
                xml += "<Row><ZSXMDM>" + rows[i] + "</ZSXMDM><ZSPMDM>" + rows[i + 1] + "</ZSPMDM><ZSFSDM>" + rows[i + 2] + "</ZSFSDM><NSQXDM>10</NSQXDM></Row>";
            return xml + "</SZPM></DJ_SZPM>";
        }

        [Fact]
        public void ItemsOfferedFollowTheAssessmentData()
        {
            // A general VAT taxpayer with enterprise income tax paid on accounts and an income tax item.
            Account general = NewAccount(A);
            manager.DefaultGroup.AddAccount(general);
            // ZZSNSLXDM "20" with ZCLXDM "110": the asserts show SB001 and SB101 offered, and
            // SB002 and SB102 not.
            WriteHd(general, "DJ_NSRXX", Nsrxx(A, "20", "110"));
            WriteHd(general, "DJ_SZPM", Szpm(A, "01", "0101", "10", "04", "0100", "10", "06", "0200", "10"));
            // A small-scale taxpayer with deemed income tax, foreign-invested, and withholding data.
            Account small = NewAccount(B);
            manager.DefaultGroup.AddAccount(small);
            // ZZSNSLXDM "10" with ZCLXDM "250" gives the reverse: SB002 and SB102 are offered, and
            // SB001 and SB101 are not.
            WriteHd(small, "DJ_NSRXX", Nsrxx(B, "10", "250"));
            // This differs from the general account in the "04" item's ZSFSDM (50 instead of 10)
            // and in having no "06" item.
            WriteHd(small, "DJ_SZPM", Szpm(B, "01", "0101", "10", "04", "0100", "50"));
            // Withholding data is given as its own SB_LSZS file with one row.
            WriteHd(small, "SB_LSZS", "<SB_LSZS><LSZS><Row><ZSXMDM>06</ZSXMDM></Row></LSZS></SB_LSZS>");

            // Only the keys of the returned table, the item codes, are checked.
            Hashtable g = general.ZenmetorToSelectByHd();
            foreach (string code in new[] { "SB001", "SB101", "JH001", "JH002", "SB056", "SB009", "FB140", "SB021", "SB022", "FB150", "FB501" })
                Assert.True(g.ContainsKey(code), code);
            foreach (string code in new[] { "SB002", "SB102", "SB065", "SB013" })
                Assert.False(g.ContainsKey(code), code);

            Hashtable s = small.ZenmetorToSelectByHd();
            foreach (string code in new[] { "SB002", "SB037", "SB102", "SB065", "SB013", "FB150" })
                Assert.True(s.ContainsKey(code), code);
            foreach (string code in new[] { "SB001", "SB101", "SB056", "SB009" })
                Assert.False(s.ContainsKey(code), code);

            // Seeding a new account's item set from its assessment data selects SB002 and creates
            // no row at all for SB001.
            small.InitialNewAccountSBXMSet();
            Assert.True(small.GetZenmetorSetSelectFlag("SB002"));
            Assert.Null(small.GetZenmetorSetRow("SB001"));
        }

        [Fact]
        public void ReportSendCheckRefusesARepeatFilingAndAnOldVersion()
        {
            Account account = NewAccount(A);
            manager.DefaultGroup.AddAccount(account);
            manager.CurrentAccount = account;
            DateTime april = new DateTime(2024, 4, 1);
            // CheckRepetition returns true when the item may be sent. The current account has no
            // SBQK rows yet, so SB101 passes.
            Assert.True(ReportSendCheck.CheckRepetition(null, "SB101"));

            // An SBQK row with code "0000" for SB101 in April marks it as already filed.
            AddRow(manager.DataSetManager.DataTableSBQKList, "Dzbszhh", A, "SBXH", "1", "SBXMDM", "SB101", "SBNY", april, "SBQKDM", "0000");
            bool repeat = true;
            // The refusal shows a message box, so the call runs with boxes dismissed; repeat
            // starts as true so that a false result is known to come from the call.
            DismissingMessageBoxes(() => repeat = ReportSendCheck.CheckRepetition(null, "SB101"));
            Assert.False(repeat);
            // The filing record is per item, so FB150 is still allowed.
            Assert.True(ReportSendCheck.CheckRepetition(null, "FB150"));
            account.IsTestAccount = true;
            // The same record doesn't block a test account.
            DismissingMessageBoxes(() => repeat = ReportSendCheck.CheckRepetition(null, "SB101"));
            Assert.True(repeat);
            account.IsTestAccount = false;
            // With SBCXDM set to "40000" on that row, SB101 passes again without any box.
            manager.DataSetManager.DataTableSBQKList.Rows[0]["SBCXDM"] = "40000";
            Assert.True(ReportSendCheck.CheckRepetition(null, "SB101"));

            // A form saved with the old forms (version 0) must be filled again, unless both
            // versions use the same form.
            AddRow(manager.DataSetManager.DataTableToSendList, "Dzbszhh", A, "SBNY", april, "SBXMDM", "SB101");
            AddRow(manager.DataSetManager.DataTableToSendList, "Dzbszhh", A, "SBNY", april, "SBXMDM", "SB002");
            // Saved forms are named SB<version>_<account>_<item>_<item>_<yyyymm>.xml; the prefix
            // SB0 marks the version 0 forms.
            string old = Path.Combine(account.ToSendDirectory, "SB0_" + A + "_SB101_SB101_202404.xml");
            File.WriteAllText(old, "<SB101/>");
            File.WriteAllText(Path.Combine(account.ToSendDirectory, "SB0_" + A + "_SB002_SB002_202404.xml"), "<SB002/>");
            string version = null;
            // An old-version SB101 form returns an empty string after a message box.
            DismissingMessageBoxes(() => version = ReportSendCheck.CheckVersion(null, new Data.ZenmetorSetRow { SBXMDM = "SB101" }));
            Assert.Equal(string.Empty, version);
            // SB002 returns "0" with no box to dismiss, since a box here would block the run.
            Assert.Equal("0", ReportSendCheck.CheckVersion(null, new Data.ZenmetorSetRow { SBXMDM = "SB002" }));
            // Renaming the same file to the SB1 prefix makes CheckVersion report version "1".
            File.Move(old, Path.Combine(account.ToSendDirectory, "SB1_" + A + "_SB101_SB101_202404.xml"));
            Assert.Equal("1", ReportSendCheck.CheckVersion(null, new Data.ZenmetorSetRow { SBXMDM = "SB101" }));
        }

        /// <summary>
        /// 发送 with only a statement selected (FB801, of a month before last): no warning of reports not
        /// yet sent, as for FB5*-FB7* statements.
        /// </summary>
        [Fact]
        public void SendingOnlyAnFB8StatementIsNotWarned()
        {
            Account account = NewAccount(A);
            manager.DefaultGroup.AddAccount(account);
            account.ZenmetorSetRowList.Add(new Data.ZenmetorSetRow { SBXMDM = "FB801", SelectFlag = true });
            AddRow(manager.DataSetManager.DataTableToSendList, "Dzbszhh", A, "SBNY", new DateTime(2024, 4, 1), "SBXMDM", "FB801", "XZBZ", true);
            // The statement's SSQS lies two months before the account's month.
            File.WriteAllText(Path.Combine(account.ToSendDirectory, "SB1_" + A + "_FB801_FB801_202404.xml"), "<Kjbb><Head><SSQS>20240201</SSQS></Head></Kjbb>");
            // This runs without DismissingMessageBoxes, so any warning box would block the test;
            // returning at all is the check.
            account.WarningCheck();
        }
    }
}
