/*
 * Checks the filing-status list of FormSbqkList for one account in the default group. The scenario
 * sets up the Manager singleton as a proxy with a fixed server date, adds an account with its
 * registration and partition files, and reloads the groups so that those files are read. It then
 * shows the form, clicks the query button and reads the first grid row.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data.XTCS;
using Bravotix.Qyd.Manager;
using Declarations.Statistics;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>代理 > 申报情况查询 (004 FormSbqkList): the filing-status list of a group's accounts.</summary>
    public class FilingStatusListTests
    {
        [Fact]
        public void FirstQueryShowsTheAccountsRowWithTheTaxOfItsStandingFilings()
        {
            ProgramFolder.Run(GetType(), nameof(FirstQueryScenario));
        }

        /// <summary>
        /// One account whose April 2024 package of two was accepted, one of its filings cancelled
        /// since, listed by the first 查询 with the tax of the filing that stands.
        /// </summary>
        public static void FirstQueryScenario(string[] args)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            manager.RunAsProxy = true;
            manager.ServerDate = new DateTime(2024, 4, 10);
            manager.LoadGroups();
            Account account = Account.CreateNewAccount("310101000000011", "受理");
            account.WZ = new TypeWzdm { WZDM = "SH", WZMC = "上海", MainURL = "http://127.0.0.1:1" };
            manager.DefaultGroup.AddAccount(account);
            File.WriteAllText(Path.Combine(account.HDSJDirectory, account.Dzbszhh + "_DJ_NSRXX_20240301.xml"),
                "<DJ_NSRXX><NSRNM>11</NSRNM><NSRSBM>310101000000011</NSRSBM><NSRMC>受理公司</NSRMC></DJ_NSRXX>");
            // The partition holds one sent package of 150 and two April 2024 status rows of 100
            // and 50; the 50 row carries SBCXDM, so only 100 is expected in the list.
            File.WriteAllText(account.PartitionFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Partition><SBXH>1</SBXH><ToSend/><Sent><SentRow><SBXH>1</SBXH>"
                + "<SBCS>1</SBCS><SBNY>202404</SBNY><SE>150</SE></SentRow></Sent><Received/><SBQK><SBQKRow>"
                + "<SBXH>1</SBXH><SBXMDM>SB001</SBXMDM><SBNY>202404</SBNY><SBRQ>20240409100000</SBRQ><SE>100</SE><SBQKDM>0000</SBQKDM></SBQKRow><SBQKRow>"
                + "<SBXH>1</SBXH><SBXMDM>SB055</SBXMDM><SBNY>202404</SBNY><SBRQ>20240409100000</SBRQ><SE>50</SE><SBQKDM>0000</SBQKDM><SBCXDM>40000</SBCXDM></SBQKRow></SBQK></Partition>");
            // Groups are loaded again so the account is read back together with the files just
            // written.
            manager.LoadGroups();
            manager.SetCurrentGroup(null, manager.DefaultGroup);

            FormSbqkList form = new FormSbqkList();
            DataGrid grid = LocalTaxScenario.Field<DataGrid>(form, "dataGridList");
            LocalTaxScenario.Run(() =>
            {
                form.Show();
                LocalTaxScenario.Field<Button>(form, "buttonQuery").PerformClick();
                // DoEvents lets pending window messages from the query run before the grid is
                // read.
                Application.DoEvents();
            });
            Assert.Equal(1, grid.VisibleRowCount);
            // Column 2 holds NSRMC from the registration file.
            Assert.Equal("受理公司", grid[0, 2]);
            Assert.Equal(100m, Convert.ToDecimal(grid[0, 3]));         // 征收合计 without the cancelled filing
            form.Close();
        }
    }
}
