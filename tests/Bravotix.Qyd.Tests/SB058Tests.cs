/*
 * Fills the head office's quarterly return SB058, whose allocation page lists the branches on
 * record, then saves and reopens it and walks through its load and save checks. Open loads the
 * return for April 2024 against the first quarter, and account.Hd writes the registration and
 * branch records it reads. Branches reads the private dataTable1 behind the allocation page
 * through reflection.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Sbxm07.SB058;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 067: SB058, the head office's A return with its branch allocation table.</summary>
    public class SB058Tests
    {
        private static SbxmBase Open(IncomeTaxAccount account)
        {
            SbxmBase form = account.Open("1", "SB058", new DateTime(2024, 4, 1), new DateTime(2024, 1, 1), new DateTime(2024, 3, 31));
            form.LoadZenmetorData();
            return form;
        }

        private static DataTable Branches(UserControlFPB fpb)
        {
            return (DataTable)typeof(UserControlFPB).GetField("dataTable1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fpb);
        }

        [Fact]
        public void HeadOfficeReturnWithBranchesIsFilledSavedAndOpenedAgain()
        {
            ProgramFolder.Run(typeof(SB058Tests), nameof(FillSaveReopen));
        }

        public static void FillSaveReopen(string[] args)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(Path.GetFullPath("acct"));
            account.Szpm("0.25", "30");
            account.Hd("DJ_NSRXX", "<HZNSQYLB>0</HZNSQYLB><KDQSSZHBZ>1</KDQSSZHBZ>");
            // The head office totals are 5,000,000 revenue, 800,000 wages and 9,000,000 assets.
            // The one branch holds 3,000,000, 500,000 and 5,000,000, with a 0.6 share.
            account.Hd("SB_HZNSFZJG", "<SSQS>20240101</SSQS><SSQZ>20241231</SSQZ><SRZE>5000000</SRZE><GZZE>800000</GZZE><ZCZE>9000000</ZCZE>"
                + "<SYS><Row><NSRSBH>310101000000002</NSRSBH><FZJGMC>北京分公司</FZJGMC><SRE>3000000</SRE><GZE>500000</GZE><ZCE>5000000</ZCE><FPBL>0.6</FPBL></Row></SYS>");
            SbxmBase form = Open(account);
            Assert.Equal("", form.GetLoadError());
            form.LoadZenmetorControl();
            UserControlSB058 main = IncomeTaxAccount.Find<UserControlSB058>(form);
            UserControlFPB fpb = IncomeTaxAccount.Find<UserControlFPB>(form);
            // The width check fails with the actual width in its message.
            Assert.True(main.Width > 700, "the main sheet is as wide as its lines: " + main.Width);
            Assert.Equal(1, Branches(fpb).Rows.Count);                              // the branch on record
            // The 0.6 share displays as 60.
            Assert.Equal(60M, (decimal)Branches(fpb).Rows[0]["FPBL"]);
            // HJ sums the branch's three figures: 3,000,000 + 500,000 + 5,000,000 = 8,500,000.
            Assert.Equal(8500000M, (decimal)Branches(fpb).Rows[0]["HJ"]);
            main["SRZE", 1] = 1000000; main["SRZE", 2] = 1000000;
            main["LRZE", 1] = 400000; main["LRZE", 2] = 400000;
            main["FPBL", 2] = 0.6M; main["FPSDSE", 2] = 24000;
            Bravotix.Qyd.Forms.EditBox paid = (Bravotix.Qyd.Forms.EditBox)main.Controls.Find("editBoxR15C02", true)[0];
            paid.Value = 20000;                                                     // 实际已预缴, typed and left
            paid.IsModified = true;
            // OnValidated is not public on Control, so it is raised by reflection after IsModified
            // is set, as leaving the cell would.
            typeof(System.Windows.Forms.Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(paid, new object[] { EventArgs.Empty });
            // Profit of 400000 at 0.25 gives 100000 tax. Less the 20000 prepaid, 80000 is left to
            // share, and half of it, 40000, goes to the branches.
            Assert.Equal(80000M, main.KFTSDSE);
            Assert.Equal(40000M, main.FZJGFTSDSE);
            Assert.Equal(40000M, ((Bravotix.Qyd.Forms.EditBox)fpb.Controls.Find("editBoxFPSE", true)[0]).Value);
            // The branch's 0.6 share of the 40000 is its 24000.
            Assert.Equal(24000M, (decimal)Branches(fpb).Rows[0]["FPSE"]);
            fpb.Controls.Find("textBoxNSRSBM", true)[0].Text = IncomeTaxAccount.Nsrsbh;
            fpb.Controls.Find("textBoxJGMC", true)[0].Text = "上海示例有限公司";

            IncomeTaxAccount.Call(form, "Save");
            Assert.Equal(1, account.Saves);
            Assert.Contains("申报表保存成功！\r\n税额：80,000.00元", account.Messages);
            // A single message, the success one, shows the save raised nothing else.
            Assert.Equal(1, account.Messages.Count);                                // its check passes
            Assert.Empty(form.ErrorCheck());
            Assert.Equal("80000.00", form.GetSbxmAbstract().SE);

            SbxmBase again = Open(account);
            again.LoadZenmetorControl();
            main = IncomeTaxAccount.Find<UserControlSB058>(again);
            // After reopening, the 100000 tax and the head office's 20000 share come back from the
            // saved file.
            Assert.Equal(100000M, main["YNSDSE", 2]);
            Assert.Equal(20000M, main["ZJGFTSDSE", 2]);
            Assert.Equal(1, Branches(IncomeTaxAccount.Find<UserControlFPB>(again)).Rows.Count);
            Assert.Equal(60M, (decimal)Branches(IncomeTaxAccount.Find<UserControlFPB>(again)).Rows[0]["FPBL"]);
            account.Done();
        }

        [Fact]
        public void OnlyAHeadOfficeFilesAndItsTableIsChecked()
        {
            ProgramFolder.Run(typeof(SB058Tests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(Path.GetFullPath("acct"));
            account.Szpm("0.25", "30");
            account.Hd("DJ_NSRXX", "<HZNSQYLB>1</HZNSQYLB><KDQSSZHBZ>1</KDQSSZHBZ>");
            // HZNSQYLB 1 does not mark a head office, so the return refuses to load.
            Assert.Equal("只有标志为“总机构”的可填写本申报表！", Open(account).GetLoadError());

            account.Hd("DJ_NSRXX", "<HZNSQYLB>0</HZNSQYLB><KDQSSZHBZ>1</KDQSSZHBZ>");
            SbxmBase form = Open(account);
            form.LoadZenmetorControl();
            UserControlSB058 main = IncomeTaxAccount.Find<UserControlSB058>(form);
            main["SRZE", 1] = 500; main["SRZE", 2] = 100;
            IncomeTaxAccount.Call(form, "Save");
            // Cumulative revenue of 100 below the current 500 is refused; raising it to 500 moves
            // on to the next check.
            Assert.Contains("第1行“营业收入”的累计金额不能小于本期金额！", account.Messages);
            main["SRZE", 2] = 500;
            IncomeTaxAccount.Call(form, "Save");
            Assert.Contains("总机构纳税人识别号不能为空！", account.Messages);
            UserControlFPB fpb = IncomeTaxAccount.Find<UserControlFPB>(form);
            fpb.Controls.Find("textBoxNSRSBM", true)[0].Text = IncomeTaxAccount.Nsrsbh;
            fpb.Controls.Find("textBoxJGMC", true)[0].Text = "上海示例有限公司";
            IncomeTaxAccount.Call(form, "Save");
            // With no branches on record the save still goes through, along with a reminder to
            // fill in the branch list.
            Assert.Contains("请填写分配表中的分支机构情况\r\n", account.Messages);
            Assert.Equal(1, account.Saves);
            account.Done();
        }
    }
}
