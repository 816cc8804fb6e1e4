/*
 * Exercises the FB204 return, whose textBox1 is a computed total of income boxes. Open assigns
 * form 04 from the given month and opens for April 2024, so the period is March 2024; Box casts
 * the page control named textBox plus a number to EditBox. One scenario types amounts, checks the
 * total, saves, reads the XML back and reopens; the other checks that an empty return and a period
 * outside the assignment are refused.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using Xunit;
using FB204 = Bravotix.Qyd.Data.Zenmetor07.FB204.NSRXXQRBHBCSJ;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 033: FB204, the hotel and catering supplementary data.</summary>
    public class FB204Tests
    {
        static SbxmBase Open(string qsbsny)
        {
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_CJBBZ_20240401.xml", FB201Tests.Cjbbz("04", qsbsny));
            return LocalTaxScenario.Open("1", "FB204", account, new DateTime(2024, 4, 1), FolderType.ToSend);
        }

        static EditBox Box(SbxmBase form, int n)
        {
            return (EditBox)LocalTaxScenario.Find<UserControlSBXMBase>(form).PanelContent.Controls["textBox" + n];
        }

        [Fact]
        public void IncomeIsTotalledSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(FB204Tests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open("200801");
            // The total is computed, so it cannot be typed.
            Assert.True(Box(form, 1).ReadOnly);
            LocalTaxScenario.Type(Box(form, 2), "120000");
            LocalTaxScenario.Type(Box(form, 3), "80000.5");
            LocalTaxScenario.Type(Box(form, 6), "90000");
            // 120000 + 80000.5 = 200000.5; textBox6 is not part of the total.
            Assert.Equal(200000.5m, Box(form, 1).Value);

            LocalTaxScenario.Click(form, "保存");
            Assert.Contains("申报表保存成功！", LocalTaxScenario.Messages);
            FB204 saved = (FB204)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000020_FB204_FB204_202404.xml"), typeof(FB204));
            Assert.Equal("20240301", saved.Head.SSQS);
            // Each of the 12 rows carries one box, and row i holds textBox(i+1): row 0 is the
            // total written with two decimals, and row 5 has HC_XH "6".
            Assert.Equal(12, saved.Body.Datajdy.DataRows.Length);
            Assert.Equal("200000.50", saved.Body.Datajdy.DataRows[0].BQFSS);
            Assert.Equal("6", saved.Body.Datajdy.DataRows[5].HC_XH);
            Assert.Equal("90000.00", saved.Body.Datajdy.DataRows[5].BQFSS);
            // Besides the outbox file, a copy without the month suffix is kept in DataDirectory.
            Assert.True(File.Exists(Path.Combine(form.NsrEnvironment.DataDirectory, "SB1_310101000000020_FB204_FB204.xml")));

            // Reopening on the same account loads the saved amounts.
            SbxmBase again = Open("200801");
            Assert.Equal(80000.5m, Box(again, 3).Value);
            Assert.Equal(200000.5m, Box(again, 1).Value);
        }

        [Fact]
        public void AnEmptyReturnAndAPeriodOutsideTheAssignmentAreRefused()
        {
            ProgramFolder.Run(typeof(FB204Tests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            // 202405 starts after the March period, so the form warns and textBox2 is read-only.
            SbxmBase form = Open("202405");
            Assert.Equal("请选择核定范围内的所属期！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.True(Box(form, 2).ReadOnly);
            // 202403 covers March, so the form opens and only the empty save is refused.
            form = Open("202403");
            LocalTaxScenario.Click(form, "保存");
            Assert.Equal("申报数据尚未填写，请填写后保存！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }
    }
}
