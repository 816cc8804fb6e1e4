/*
 * Runs whole scenarios through the account manager, the account tree, the statistics form and the
 * sent list, then checks what each leaves on disk, in the DataSet tables and in form fields. Each
 * [Fact] only passes ProgramFolder.Run its type and the name of a public static scenario method,
 * using nameof so the two stay in step. Every scenario begins the same way: Start configures the
 * manager and loads its groups, NewGroup writes a group and registers it, and NewAccount creates
 * an account in a group. Private handlers are reached by reflection, and some calls run inside
 * LocalTaxScenario.Run, one scenario presetting LocalTaxScenario.Answer and reading
 * LocalTaxScenario.Messages afterwards.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Bravotix.Qyd.Data.XTCS;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;
using Bravotix.Qyd.WinControls;
using Declarations.Statistics;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The rules behind the account, group and proxy jobs, each in a program folder of its
    /// own: an account created, renamed (names with @ . , ! or none refused) and deleted on disk
    /// and in its group's list; the search of 转到帐户 (J30); the filing-status statistics (J32)
    /// counted from a group's partition files; a sent form copied back to the outbox (J13).
    /// </summary>
    public class AccountManagementTests
    {
        const string A = "310101000000001", B = "310101000000002";

        static Manager.Manager Start(bool proxy)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            // RunAsProxy and ServerDate are set on the instance before LoadGroups reads the
            // groups. The scenarios expect April 2024 as the current month, which matches 10
            // April: partition rows hold SBNY 202404, and the copied form must land in the 202404
            // outbox.
            manager.RunAsProxy = proxy;
            manager.ServerDate = new DateTime(2024, 4, 10);
            manager.LoadGroups();
            return manager;
        }

        /// <summary>A group of the program's folder, as 新建帐户组 makes it.</summary>
        static Group NewGroup(Manager.Manager manager, string name, string caption)
        {
            // ParentDirectory is the manager's RootDirectory, so the group folder is GroupName
            // under it. The later check for Group1 under Application.StartupPath relies on these
            // being the same folder.
            Group group = new Group { ParentDirectory = manager.RootDirectory, GroupName = name, GroupCaption = caption, WZ = Site() };
            group.Serialize();
            manager.Groups.Add(group);
            // GroupList looks up the row added here in DataTableGroup. Without that row, Select
            // returns an empty array and GroupList's [0] throws IndexOutOfRangeException.
            manager.DataSetManager.DataTableGroup.NewGroup(name, caption);
            return group;
        }

        static TypeWzdm Site()
        {
            return new TypeWzdm { WZDM = "SH", WZMC = "上海", MainURL = "http://127.0.0.1:1" };
        }

        static Account NewAccount(Group group, string dzbszhh, string name)
        {
            Account account = Account.CreateNewAccount(dzbszhh, name);
            account.WZ = Site();
            group.AddAccount(account);
            return account;
        }

        static string[] GroupList(Manager.Manager manager, string groupName)
        {
            DataRow group = manager.DataSetManager.DataTableGroup.Select("组编号='" + groupName + "'")[0];
            // Account numbers come back in the order GetChildRows gives the rows related through
            // RelationGroup2Account. The assertions compare whole arrays, so that order matters.
            return Array.ConvertAll(group.GetChildRows(DataSetManager.RelationGroup2Account), r => (string)r["Dzbszhh"]);
        }

        [Fact]
        public void AccountIsCreatedRenamedAndDeletedOnDiskAndInItsGroup()
        {
            ProgramFolder.Run(GetType(), nameof(AccountScenario));
        }

        public static void AccountScenario(string[] args)
        {
            Manager.Manager manager = Start(true);
            Group group = NewGroup(manager, "Group1", "一组");
            Account a = NewAccount(group, A, "甲公司");
            NewAccount(group, B, "乙公司");
            // Example: StartupPath\Group1\310101000000001\310101000000001_Config.xml, that is, the
            // group folder, then the account number as both a folder and a file prefix.
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Group1", A, A + "_Config.xml")));
            Assert.Equal(new[] { A, B }, GroupList(manager, "Group1"));

            // 更名 in the account tree: the refused names leave the account as it was.
            UserControlAccountTree tree = new UserControlAccountTree();
            foreach (Group g in manager.Groups)
                tree.LoadGroups(g);
            tree.SelectGroupNode(group, a);
            // treeView_AfterLabelEdit is private, hence the Instance | NonPublic lookup. It is
            // invoked with tree.TreeView as sender and an edit argument built on the node of
            // account a, which SelectGroupNode has just selected.
            MethodInfo afterEdit = typeof(UserControlAccountTree).GetMethod("treeView_AfterLabelEdit", BindingFlags.Instance | BindingFlags.NonPublic);
            // Each refused name contains @, a full stop, a comma or !, or is empty. The name is
            // passed as Assert.True's message, so a failure shows which name was accepted; a
            // refusal shows as edit.Cancel set to true.
            foreach (string refused in new[] { "甲@公司", "甲.公司", "甲,公司", "甲!", "" })
            {
                TreeViewAdvLabelEditEventArgs edit = new TreeViewAdvLabelEditEventArgs(tree.SelectedNode, refused);
                LocalTaxScenario.Run(() => afterEdit.Invoke(tree, new object[] { tree.TreeView, edit }));
                Assert.True(edit.Cancel, refused);
            }
            // After all five refusals the account keeps its first name, so no refused edit reached
            // the account.
            Assert.Equal("甲公司", a.AccountName);
            afterEdit.Invoke(tree, new object[] { tree.TreeView, new TreeViewAdvLabelEditEventArgs(tree.SelectedNode, "甲贸易公司") });
            Assert.Equal("甲贸易公司", a.AccountName);

            // 删除帐户: the tree moves to the other account without passing through none, the
            // account's folder, rows and place in the group go.
            tree.SelectGroupNode(group, manager.GetAccountByDzbszhh(B));
            ArrayList selected = new ArrayList();
            // The handler is attached only after B is selected, so that selection is not recorded.
            // From here on, every SelectionChanged appends the current account, null included.
            tree.TreeView.SelectionChanged += delegate { selected.Add(tree.GetCurrentAccount()); };
            Account b = tree.GetCurrentAccount();
            tree.DeleteAccount();
            group.DeleteAccount(b);
            // The list must hold exactly one entry, a. Any moment with no account selected would
            // have added a null first.
            Assert.Equal(new object[] { a }, selected.ToArray());
            // b was read as the current account before deletion, so its RootDirectory can still be
            // checked afterwards.
            Assert.False(Directory.Exists(b.RootDirectory));
            Assert.Null(manager.GetAccountByDzbszhh(B));
            Assert.Equal(new[] { A }, GroupList(manager, "Group1"));
        }

        [Fact]
        public void GoToAccountFindsByTaxpayerNumberAccountNumberOrName()
        {
            ProgramFolder.Run(GetType(), nameof(SearchScenario));
        }

        public static void SearchScenario(string[] args)
        {
            Manager.Manager manager = Start(true);
            Group group = NewGroup(manager, "Group1", "一组");
            // i runs from 1 to 11, giving 310101000000001 to 310101000000011 (the prefix plus two
            // digits, 15 characters). Even i (2, 4, 6, 8, 10) go to Group1 and odd i to the
            // default group, so the counts below span both groups.
            for (int i = 1; i <= 11; i++)
                NewAccount(i % 2 == 0 ? group : manager.DefaultGroup, "3101010000000" + i.ToString("00"), "企业" + i);
            // A branch account files under its head office's number and name, which its assessment data gives.
            Account branch = NewAccount(group, "31010100000000201", "分支机构");
            // The file goes into HDSJDirectory as <Dzbszhh>_DJ_NSRXX_<date>.xml. LoadGroups runs
            // again afterwards, so the manager reloads the accounts with this file present.
            File.WriteAllText(Path.Combine(branch.HDSJDirectory, branch.Dzbszhh + "_DJ_NSRXX_20240301.xml"),
                "<DJ_NSRXX><NSRSBM>91310000MA1FL0001X</NSRSBM><NSRMC>上海甲贸易有限公司</NSRMC></DJ_NSRXX>");
            manager.LoadGroups();

            Func<string, NasrStringType, string[]> find = (text, type) =>
                Array.ConvertAll(manager.GetMatchedAccounts(text, type).ToArray(), o => ((Account)o).Dzbszhh);
            // Worked counts for 3101010000000: by Nasrsbm, the 11 plain accounts match but the
            // branch does not, because its taxpayer number is 91310000MA1FL0001X from the file
            // above. By Nasrdm, all 12 account numbers match, the branch included.
            Assert.Equal(11, find("3101010000000", NasrStringType.Nasrsbm).Length);
            Assert.Equal(12, find("3101010000000", NasrStringType.Nasrdm).Length);
            // 00000007 occurs only inside 310101000000007, not at its start, so a match may fall
            // anywhere in the number.
            Assert.Equal(new[] { "310101000000007" }, find("00000007", NasrStringType.Nasrsbm));
            Assert.Equal(new[] { branch.Dzbszhh }, find("91310000MA1FL0001X", NasrStringType.Nasrsbm));
            Assert.Equal(new[] { branch.Dzbszhh }, find("甲贸易", NasrStringType.Nasrmc));
            // The head office number is the branch's taxpayer number but no account's number, so
            // the Nasrdm search finds nothing.
            Assert.Empty(find("91310000MA1FL0001X", NasrStringType.Nasrdm));
            Assert.Empty(find("310102", NasrStringType.Nasrsbm));
        }

        [Fact]
        public void StatisticsAreCountedFromTheGroupsPartitionFiles()
        {
            ProgramFolder.Run(GetType(), nameof(StatisticsScenario));
        }

        /// <summary>An account's partition file with one declaration of April 2024 in this state.</summary>
        static void WritePartition(Account account, string sbqkdm, string kkqkdm, string kkqkmc)
        {
            // With no deduction code, KKQKDM and KKQKMC are left out entirely rather than written
            // empty.
            string kk = kkqkdm == null ? string.Empty : "<KKQKDM>" + kkqkdm + "</KKQKDM><KKQKMC>" + kkqkmc + "</KKQKMC>";
            // The file is written in gb2312, as its declaration states. It holds one SBQK row
            // whose SBNY 202404 is the server date's month and whose SBQKDM is the filing state.
            File.WriteAllText(account.PartitionFile, "<?xml version=\"1.0\" encoding=\"gb2312\"?><Partition><SBXH>1</SBXH><ToSend/><Sent/><Received/><SBQK><SBQKRow>"
                + "<SBXH>" + account.Dzbszhh + "</SBXH><SBXMDM>SB001</SBXMDM><SBNY>202404</SBNY><SBRQ>20240409100000</SBRQ><SE>100</SE>"
                + "<SBQKDM>" + sbqkdm + "</SBQKDM>" + kk + "</SBQKRow></SBQK></Partition>", System.Text.Encoding.GetEncoding("gb2312"));
        }

        public static void StatisticsScenario(string[] args)
        {
            Manager.Manager manager = Start(true);
            Group group = NewGroup(manager, "Group1", "一组");
            // Six of the seven Group1 accounts get a partition: SBQKDM 0000 with no deduction,
            // 0000 with deduction codes 0000, 1001 and 2001, then 1001 and -1. Account 017 gets
            // none, and 018 is in the default group.
            WritePartition(NewAccount(group, "310101000000011", "受理"), "0000", null, null);
            WritePartition(NewAccount(group, "310101000000012", "已扣款"), "0000", "0000", "扣款成功");
            WritePartition(NewAccount(group, "310101000000013", "余额不足"), "0000", "1001", "余额不足");
            WritePartition(NewAccount(group, "310101000000014", "扣款失败"), "0000", "2001", "帐户冻结");
            WritePartition(NewAccount(group, "310101000000015", "申报失败"), "1001", null, null);
            WritePartition(NewAccount(group, "310101000000016", "处理中"), "-1", null, null);
            NewAccount(group, "310101000000017", "未申报");
            NewAccount(manager.DefaultGroup, "310101000000018", "别组");
            manager.LoadGroups();
            // Making Group1 current is what limits the query to it, which is why 018 is counted in
            // none of the boxes below.
            manager.SetCurrentGroup(null, manager.GetGroupByGroupName("Group1"));

            DeclarationStatisticsForm form = new DeclarationStatisticsForm();
            LocalTaxScenario.Run(() =>
            {
                form.Show();
                // LocalTaxScenario.Field fetches a form's field by name, here the query button and
                // then the text boxes.
                LocalTaxScenario.Field<Button>(form, "buttonQuery").PerformClick();
            });
            Func<string, string> count = name => LocalTaxScenario.Field<TextBox>(form, name).Text;
            Assert.Equal("7", count("textBoxYsbs"));  // 应申报
            Assert.Equal("6", count("textBoxYisbs")); // 已申报：受理, 扣款成功, 余额不足, 扣款失败, 申报失败, 处理中
            Assert.Equal("1", count("textBoxWsbs"));  // 应申报 = 已申报 + 未申报
            // Worked counts: 7 to file, 6 filed, 1 not. One failed (SBQKDM 1001), leaving 5
            // succeeded. Deduction failures are codes 1001 and 2001, so 2; code 1001 alone is also
            // counted as insufficient balance.
            Assert.Equal("1", count("textBoxSbsbs"));
            Assert.Equal("5", count("textBoxSbcgs")); // 已申报 less 申报失败
            Assert.Equal("2", count("textBoxKksbs"));
            Assert.Equal("1", count("textBoxYebzs"));
            form.Close();
        }

        [Fact]
        public void LastSentFilingOfTheListIsDeleted()
        {
            ProgramFolder.Run(GetType(), nameof(DeleteSentScenario));
        }

        /// <summary>已发件 (J13): the selected filing, the last of the list, deleted with its folder.</summary>
        public static void DeleteSentScenario(string[] args)
        {
            Manager.Manager manager = Start(false);
            Account account = NewAccount(manager.DefaultGroup, A, "甲公司");
            manager.CurrentAccount = account;
            foreach (string sbxh in new[] { "1057001", "1057002" })
            {
                DataRow sent = manager.DataSetManager.DataTableSentList.NewRow();
                // SBCS is the last digit of SBXH, 1 or 2. Each filing's folder is 202404 followed
                // by that digit: 2024041 and 2024042.
                sent["Dzbszhh"] = A; sent["SBXH"] = sbxh; sent["SBCS"] = sbxh.Substring(6); sent["SBNY"] = new DateTime(2024, 4, 1);
                manager.DataSetManager.DataTableSentList.Rows.Add(sent);
                Directory.CreateDirectory(Path.Combine(account.SentDirectory, "202404" + sbxh.Substring(6)));
            }
            Form form = new Form { Width = 900, Height = 600 };
            UserControlSentList list = new UserControlSentList { Dock = DockStyle.Fill };
            form.Controls.Add(list);
            form.Show();
            list.LoadAccountData();
            list.UpdateList(DateTime.MinValue);
            UserControlMailList grid = LocalTaxScenario.Field<UserControlMailList>(list, "dataGridSent");
            grid.SelectedRowIndex = 1;
            // The grid's SelectedRowIndex and its binding Position are both moved to row 1.
            // DoEvents then processes pending messages so that row is current before the handler
            // runs.
            grid.BindingContext[grid.DataSource, grid.DataMember].Position = 1;
            Application.DoEvents();

            // Answer is preset so the confirmation is answered Yes. The expected Messages hold
            // only that question, so any other message fails the test.
            LocalTaxScenario.Answer = DialogResult.Yes;
            // menuItemDeleteSent_Click is private and is invoked with a null sender and null event
            // arguments.
            LocalTaxScenario.Run(() => typeof(UserControlSentList).GetMethod("menuItemDeleteSent_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, null }));
            Assert.Equal(new[] { "是否删除已发件？" }, LocalTaxScenario.Messages.ToArray());
            Assert.Equal(1, grid.Count);
            Assert.False(Directory.Exists(Path.Combine(account.SentDirectory, "2024041")));
            grid.CurrentRowIndex = 0;
            form.Close();
        }

        [Fact]
        public void SentFormIsCopiedBackToTheOutboxOfTheMonth()
        {
            ProgramFolder.Run(GetType(), nameof(CopyToOutboxScenario));
        }

        public static void CopyToOutboxScenario(string[] args)
        {
            Manager.Manager manager = Start(false);
            Account account = NewAccount(manager.DefaultGroup, A, "甲公司");
            manager.CurrentAccount = account;
            DataSetManager ds = manager.DataSetManager;
            DateTime march = new DateTime(2024, 3, 1);
            DataRow sent = ds.DataTableSentList.NewRow();
            sent["Dzbszhh"] = A; sent["SBXH"] = "1057001"; sent["SBCS"] = "1"; sent["SBNY"] = march;
            ds.DataTableSentList.Rows.Add(sent);
            DataRow sbmx = ds.DataTableSBMXList.NewRow();
            // This SBMX row is tied to the sent row by Dzbszhh and SBXH 1057001, and it is the row
            // handed to CopySBMXRowToToSend.
            sbmx["Dzbszhh"] = A; sbmx["SBXH"] = "1057001"; sbmx["SBXMDM"] = "SB055"; sbmx["SBXMMC"] = "证券交易印花税代扣代缴申报表"; sbmx["SE"] = 1000m;
            ds.DataTableSBMXList.Rows.Add(sbmx);
            // The March filing's folder is 2024031, the year and month plus SBCS 1;
            // CopySBMXRowToToSend is later given the same march and "1".
            string folder = Path.Combine(account.SentDirectory, "2024031");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "SB1_" + A + "_SB055_SB055_202403.xml"), "<?xml version=\"1.0\" encoding=\"gb2312\"?><Yhs><Head><NSRSBH>" + A
                + "</NSRSBH><SBBDM>SB055</SBBDM><SBNY>202403</SBNY><SSQS>20240201</SSQS><SSQZ>20240229</SSQZ><SBRQ>20240305</SBRQ><SE>1000.00</SE></Head>"
                + "<Body><DataRows><Row><XH>1</XH><ZSPMDM>1601</ZSPMDM><ZSPMMC>A股交易</ZSPMMC><JSJE>1000000.00</JSJE><SL>0.001</SL><YINGNSEJE>1000.00</YINGNSEJE></Row></DataRows></Body></Yhs>", System.Text.Encoding.GetEncoding("gb2312"));

            // 复制到发件箱: the form goes into the outbox of the account's month (April).
            LocalTaxScenario.Run(() => account.CopySBMXRowToToSend(march, "1", sbmx, null));
            Assert.Contains("复制成功！", LocalTaxScenario.Messages);
            // The copy keeps the file name except its month, with 202403 becoming 202404. The
            // ToSend row then carries 1 April 2024 as SBNY and the same form code, SB055.
            Assert.True(File.Exists(Path.Combine(account.ToSendDirectory, "SB1_" + A + "_SB055_SB055_202404.xml")));
            // Assert.Single fails on zero or several rows, so exactly one outbox row for A is
            // expected; that row is returned for the checks below.
            DataRow copy = Assert.Single(ds.DataTableToSendList.Select("Dzbszhh='" + A + "'"));
            Assert.Equal(new DateTime(2024, 4, 1), copy["SBNY"]);
            Assert.Equal("SB055", copy["SBXMDM"]);
        }
    }
}
