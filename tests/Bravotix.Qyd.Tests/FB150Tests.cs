/*
 * Checks the FB150 stamp tax return through its cell editors. An account is assessed for one stamp
 * tax item with the given filing period code, and the form is opened for April 2024. Figures are
 * typed into cells addressed by row and column. Column 1 takes the amount or count, column 5 the
 * tax, column 8 the deduction and column 9 the balance, and row 15 holds the totals.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Stamp;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 029: FB150, the stamp tax return.</summary>
    public class FB150Tests
    {
        static readonly DateTime April = new DateTime(2024, 4, 1);

        static EditBox Cell(SbxmBase form, int row, int column)
        {
            // FindEdior looks up the editor at a row and column, and every check here relies on it
            // being an EditBox.
            return (EditBox)LocalTaxScenario.Find<UserControlSBXMBase>(form).FindEdior(row, column);
        }

        static SbxmBase Open(string nsqxdm)
        {
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_SZPM_20240401.xml",
                LocalTaxScenario.Szpm("09", "0101", "购销合同", "0.0003", nsqxdm));
            return LocalTaxScenario.Open("1", "FB150", account, April, FolderType.ToSend);
        }

        [Fact]
        public void StampTaxIsCalculatedSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(FB150Tests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open("06");
            // Code 06 gives March as the period, the month before April; code 30, used below,
            // gives a period starting on 1 January.
            Assert.Equal(new DateTime(2024, 3, 1), form.SSQS);
            Assert.Equal(new DateTime(2024, 3, 31), form.SSQZ);
            LocalTaxScenario.Type(Cell(form, 1, 1), "1000000");
            LocalTaxScenario.Type(Cell(form, 5, 1), "20000");
            // 1000000 at 0.0003 is 300, and 20000 at the row 5 rate of 0.001 is 20, so row 15
            // totals 320.
            Assert.Equal(300m, Cell(form, 1, 5).Value);
            Assert.Equal(20m, Cell(form, 5, 5).Value);
            Assert.Equal(320m, Cell(form, 15, 5).Value);

            LocalTaxScenario.Click(form, "保存");
            Assert.Contains("申报表保存成功！", LocalTaxScenario.Messages);
            // StaticLib.DeSerialize reads the saved file back as a Stamp, so what was written is
            // checked apart from the form.
            Stamp saved = (Stamp)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000020_FB150_FB150_202404.xml"), typeof(Stamp));
            Assert.Equal("300.00", saved.Body.Detail.DetailRows[0].TaxDue);
            Assert.Equal("0.001", saved.Body.Detail.DetailRows[4].Rate);
            Assert.Equal("20240301", saved.Head.SSQS);

            SbxmBase again = Open("06");
            Assert.Equal(1000000m, Cell(again, 1, 1).Value);
            Assert.Equal(320m, Cell(again, 15, 5).Value);
            // Row 12, column 2 shows "--" instead of a figure.
            Assert.Equal("--", Cell(again, 12, 2).Text);
        }

        [Fact]
        public void BooksAndLicencesPayFiveYuanAPieceAndDeductionsAreTotalled()
        {
            ProgramFolder.Run(typeof(FB150Tests), nameof(PiecesAndDeductions));
        }

        public static void PiecesAndDeductions(string[] args)
        {
            SbxmBase form = Open("30");
            Assert.Equal(new DateTime(2024, 1, 1), form.SSQS);
            LocalTaxScenario.Type(Cell(form, 13, 1), "4");
            LocalTaxScenario.Type(Cell(form, 14, 1), "3");
            // Row 13 pays 5 a piece, so 4 pieces give 20; row 14's 3 pieces give 15, for a total
            // of 35.
            Assert.Equal(20m, Cell(form, 13, 5).Value);
            Assert.Equal(35m, Cell(form, 15, 5).Value);
            LocalTaxScenario.Type(Cell(form, 13, 8), "5");
            LocalTaxScenario.Type(Cell(form, 14, 8), "2.5");
            // Deductions are totalled the same way: 5 plus 2.5.
            Assert.Equal(7.5m, Cell(form, 15, 8).Value);
            // A rate cell and the total row's input cell must not accept typing.
            Assert.True(Cell(form, 1, 2).ReadOnly);
            Assert.True(Cell(form, 15, 1).ReadOnly);
        }

        [Fact]
        public void ASecondDotTypedInsideAFigureIsRefused()
        {
            ProgramFolder.Run(typeof(FB150Tests), nameof(SecondDot));
        }

        public static void SecondDot(string[] args)
        {
            SbxmBase form = Open("30");
            LocalTaxScenario.Type(Cell(form, 13, 8), "5");
            LocalTaxScenario.Type(Cell(form, 14, 8), "2.5");
            EditBox box = Cell(form, 14, 8);
            box.Select(1, 0);                                       // the caret after the 2, a dot typed
            LocalTaxScenario.Raise(box, "OnKeyPress", new KeyPressEventArgs('.'));
            LocalTaxScenario.Type(box, box.Text);                   // and the box left
            // The second dot is refused, so the value stays 2.5 and the total stays 7.5.
            Assert.Equal(2.5m, box.Value);
            Assert.Equal(7.5m, Cell(form, 15, 8).Value);
        }

        [Fact]
        public void BalanceDueIsTaxDueLessTheDeduction()
        {
            ProgramFolder.Run(typeof(FB150Tests), nameof(BalanceDue));
        }

        public static void BalanceDue(string[] args)
        {
            SbxmBase form = Open("30");
            LocalTaxScenario.Type(Cell(form, 1, 1), "1000000");
            LocalTaxScenario.Type(Cell(form, 5, 1), "200000");
            LocalTaxScenario.Type(Cell(form, 5, 8), "50");
            LocalTaxScenario.Type(Cell(form, 13, 1), "4");
            // The balance is the tax less the deduction, row by row: 300; 200000 at 0.001 is 200,
            // less 50, which gives 150; and 20. The total is 470.
            Assert.Equal(300m, Cell(form, 1, 9).Value);
            Assert.Equal(150m, Cell(form, 5, 9).Value);
            Assert.Equal(20m, Cell(form, 13, 9).Value);
            Assert.Equal(470m, Cell(form, 15, 9).Value);
        }
    }
}
