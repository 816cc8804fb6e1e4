/*
 * Tests SB069, a grid return of collected housing tax rows. Rows are typed into the grid, and the
 * form's Save button writes one XML file per account into that account's outbox. The files are
 * deserialized back to check the head totals, the row numbers and the period start. Reopening the
 * same month reloads the rows from that file.
 */
using System;
using System.Collections;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using SB069 = Bravotix.Qyd.Data.Zenmetor07.SB069.SB069;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 077: SB069, the rows of collected housing tax.</summary>
    public class SB069Tests
    {
        static readonly DateTime April = new DateTime(2024, 4, 1);
        /// <summary>
        /// This is the file name expected for the scenario account's April return in its outbox.
        /// </summary>
        const string File1 = "SB1_310101000000020_SB069_SB069_202404.xml";

        /// <summary>Adds a row as typed into the grid: the account (null for the form's own) and the columns given.</summary>
        static void AddRow(GridView view, string account, string fczbh, string ssse)
        {
            view.AddNewRow();
            int row = view.FocusedRowHandle;
            if (account != null)
                view.SetRowCellValue(row, view.Columns["DZBSZHH"], account);
            view.SetRowCellValue(row, view.Columns["FCZBH"], fczbh);
            view.SetRowCellValue(row, view.Columns["SSSE"], ssse);
            // UpdateCurrentRow commits the new row. Without it the last row could stay in edit
            // mode and be missed by Save.
            view.UpdateCurrentRow();
        }

        [Fact]
        public void CollectedTaxRowsAreSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(SB069Tests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"));
            SbxmBase form = LocalTaxScenario.Open("1", "SB069", account, April, FolderType.ToSend);
            // the window is named after the form's own title
            Assert.Equal("发件箱\\2024年4月\\" + LocalTaxScenario.Field<System.Windows.Forms.Label>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "labelTitle").Text, form.Text);
            GridView view = LocalTaxScenario.Field<GridView>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "gridView");
            AddRow(view, null, "沪房地(2023)001", "120.5");
            AddRow(view, null, "沪房地(2023)002", "79.5");
            LocalTaxScenario.Click(form, "保存");
            // The shown tax is the sum of the rows, 120.5 + 79.5 = 200.00.
            Assert.Contains("申报表保存成功！\r\n税额：200.00元", LocalTaxScenario.Messages);
            SB069 saved = (SB069)StaticLib.DeSerialize(Path.Combine(account, "SBSJ", "ToSend", File1), typeof(SB069));
            Assert.Equal("200.00", saved.Head.SE);
            // For an April filing the saved period starts on 1 March, and the rows are numbered
            // from "1" in order, so the second row's XH is "2".
            Assert.Equal("20240301", saved.Head.SSQS);
            Assert.Equal("2", saved.Body.DataRows[1].XH);
            Assert.Equal("200.00", form.GetSbxmAbstract().SE);

            SbxmBase again = LocalTaxScenario.Open("1", "SB069", account, April, FolderType.ToSend);
            GridView view2 = LocalTaxScenario.Field<GridView>(LocalTaxScenario.Find<UserControlSBXMBase>(again), "gridView");
            // Reloading the same month must give back both rows in their saved order.
            Assert.Equal(2, view2.DataRowCount);
            Assert.Equal("沪房地(2023)002", view2.GetRowCellValue(1, view2.Columns["FCZBH"]));
            Assert.Equal("200.00", again.GetSbxmAbstract().SE);
        }

        [Fact]
        public void RowsOfSeveralAccountsGoToEachAccountsOutbox()
        {
            ProgramFolder.Run(typeof(SB069Tests), nameof(SeveralAccounts));
        }

        public static void SeveralAccounts(string[] args)
        {
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"));
            // A second account folder sits next to the first so that rows marked with its number
            // have an outbox to go to.
            string other = Path.Combine(Path.GetFullPath("data"), "310101000000021");
            Directory.CreateDirectory(other);
            SbxmBase form = LocalTaxScenario.Open("1", "SB069", account, April, FolderType.ToSend);
            GridView view = LocalTaxScenario.Field<GridView>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "gridView");
            AddRow(view, "310101000000020", "A-1", "10");
            AddRow(view, "310101000000021", "B-1", "20");
            AddRow(view, "310101000000021", "B-2", "30");
            // IDList2Save names the accounts to save for. The third number has no rows and no
            // folder, and only the two files checked below are asserted.
            form.IDList2Save = new ArrayList { "310101000000020", "310101000000021", "310101000000099" };
            LocalTaxScenario.Click(form, "保存");
            // The message reports the total over all accounts, 10 + 20 + 30, while each file holds
            // only its own rows: 10.00 here and 20 + 30 = 50.00 for the other account.
            Assert.Contains("申报表保存成功！\r\n税额：60.00元", LocalTaxScenario.Messages);
            SB069 mine = (SB069)StaticLib.DeSerialize(Path.Combine(account, "SBSJ", "ToSend", File1), typeof(SB069));
            SB069 theirs = (SB069)StaticLib.DeSerialize(Path.Combine(other, "SBSJ", "ToSend", "SB1_310101000000021_SB069_SB069_202404.xml"), typeof(SB069));
            Assert.Equal("10.00", mine.Head.SE);
            Assert.Equal(new[] { "B-1", "B-2" }, Array.ConvertAll(theirs.Body.DataRows, r => r.FCZBH));
            Assert.Equal("50.00", theirs.Head.SE);
        }
    }
}
