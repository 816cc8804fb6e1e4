/*
 * Tests the securities stamp tax return SB055 on a local-tax account whose registration lists two
 * items: A-share trading at 0.001 and B-share trading at 0.002. Box maps a row and column of the
 * three-column grid to the editBoxs array. LocalTaxScenario opens the form for April in the
 * to-send folder, types values and collects the messages shown.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB055;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 064: SB055, securities stamp tax withheld.</summary>
    public class SB055Tests
    {
        static readonly DateTime April = new DateTime(2024, 4, 1);

        static string Account(string dir)
        {
            return LocalTaxScenario.Account(dir, "310101000000020_DJ_SZPM_20240401.xml",
                LocalTaxScenario.Szpm("09", "1601", "A股交易", "0.001", "06", "09", "1602", "B股交易", "0.002", "06"));
        }

        /// <summary>
        /// Cells are stored row by row, three to a row, so row 2, column 3 is index (2-1)*3+3-1 =
        /// 5.
        /// </summary>
        static EditBox Box(SbxmBase form, int row, int column)
        {
            return LocalTaxScenario.Field<EditBox[]>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "editBoxs")[(row - 1) * 3 + column - 1];
        }

        [Fact]
        public void WithheldTaxIsFilledSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(SB055Tests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            string account = Account(Path.GetFullPath("data"));
            SbxmBase form = LocalTaxScenario.Open("1", "SB055", account, April, FolderType.ToSend);
            // For an April filing the period starts on 2024-03-01, while the saved file name
            // carries 202404.
            Assert.Equal(new DateTime(2024, 3, 1), form.SSQS);
            Assert.Equal(0.1m, Box(form, 1, 2).Value);
            Assert.True(LocalTaxScenario.Type(Box(form, 1, 1), "1000000"));
            Assert.True(LocalTaxScenario.Type(Box(form, 2, 1), "300000"));
            // 1,000,000 at 0.001 gives 1000 and 300,000 at 0.002 gives 600. Their total of 1600
            // appears in the save message, the saved head and the abstract.
            Assert.Equal(1000m, Box(form, 1, 3).Value);
            Assert.Equal(600m, Box(form, 2, 3).Value);
            // Only two items are registered, so the third row stays read-only.
            Assert.True(Box(form, 3, 1).ReadOnly);

            LocalTaxScenario.Click(form, "保存");
            Assert.Contains("申报表保存成功！\r\n税额：1,600.00元", LocalTaxScenario.Messages);
            Yhs saved = (Yhs)StaticLib.DeSerialize(Path.Combine(account, "SBSJ", "ToSend", "SB1_310101000000020_SB055_SB055_202404.xml"), typeof(Yhs));
            Assert.Equal("1600.00", saved.Head.SE);
            Assert.Equal("20240301", saved.Head.SSQS);
            Assert.Equal("1602", saved.Body.DataRows[1].ZSPMDM);
            Assert.Equal("1600.00", form.GetSbxmAbstract().SE);

            SbxmBase again = LocalTaxScenario.Open("1", "SB055", account, April, FolderType.ToSend);
            Assert.Equal(300000m, Box(again, 2, 1).Value);
            Assert.Equal(600m, Box(again, 2, 3).Value);
            Assert.EndsWith("SB1_310101000000020_SB055_SB055_202404.xml", again.GetDataFileList()[0]);
        }

        [Fact]
        public void AWithheldTaxMayDifferFromTheComputedOneByAtMostAHundred()
        {
            ProgramFolder.Run(typeof(SB055Tests), nameof(TaxOutOfRange));
        }

        public static void TaxOutOfRange(string[] args)
        {
            SbxmBase form = LocalTaxScenario.Open("1", "SB055", Account(Path.GetFullPath("data")), April, FolderType.ToSend);
            LocalTaxScenario.Type(Box(form, 1, 1), "1000000");
            // Against the computed 1000, 1100 is exactly 100 off and passes, while 1100.01 is
            // refused with the message checked next.
            Assert.True(LocalTaxScenario.Type(Box(form, 1, 3), "1100"));
            Assert.False(LocalTaxScenario.Type(Box(form, 1, 3), "1100.01"));
            Assert.Equal("修改幅度不能超过100元！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
        }
    }
}
