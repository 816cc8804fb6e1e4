/*
 * Fills the SB011 interest tax withholding form for one month, saves it and reopens it.
 * ScenarioAccount sets up a test account, writes the item file through Hd and opens the form. Grid
 * cells are reached by their R00C00 names. The item rows in the file decide which item codes and
 * rates fill the form's rows. When no item applies to the month, the opener gives a load error.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 060: SB011, tax withheld on savings interest.</summary>
    public class LxsdsTests
    {
        const string Name = "储蓄存款利息所得税扣缴个人所得税报告表";
        /// <summary>
        /// The month the form is filed for, which gives the 200803 ending of the data file name.
        /// </summary>
        static readonly DateTime Sbny = new DateTime(2008, 3, 1);

        /// <summary>
        /// Builds names like editBoxR01C03, with row and column padded to two digits.
        /// </summary>
        static EditBox Cell(Control form, int row, int column)
            => ScenarioAccount.Find<EditBox>(form, "editBoxR" + row.ToString("00") + "C" + column.ToString("00"));

        [Fact]
        public void FilledSavedAndReopened() => ProgramFolder.Run(GetType(), nameof(FillScenario));

        public static void FillScenario(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            // Two items, 0701 at 0.2 and 0702 at 0.05, both open-ended, fill the first two rows of
            // the form in file order.
            a.Hd("DJ_SZPM_1.xml", "<DJ_SZPM><SZPM>"
                + "<Row><ZSXMDM>06</ZSXMDM><ZSPMDM>0701</ZSPMDM><SL>0.2</SL><KSSBNY>200701</KSSBNY><JSSBNY /></Row>"
                + "<Row><ZSXMDM>06</ZSXMDM><ZSPMDM>0702</ZSPMDM><SL>0.05</SL><KSSBNY>200701</KSSBNY><JSSBNY /></Row>"
                + "</SZPM></DJ_SZPM>");
            SbxmBase form = a.Open("1", "SB011", Name, Sbny, FolderType.ToSend);
            Assert.Equal("", form.GetLoadError());
            form.Show();
            // Row 1's first column gets its item code from the first item row.
            Assert.Equal("0701", ScenarioAccount.Find<TextBox>(form, "editBoxR01C01").Text);
            Cell(form, 1, 3).Value = 10000;
            Cell(form, 1, 4).Value = 2000;
            Cell(form, 1, 8).Value = 12;
            Cell(form, 2, 3).Value = 4000;
            // Clicking the 保存 button saves the form, and Saves counts it once.
            ScenarioAccount.Click(form, "保存");
            Assert.Equal(1, a.Saves);
            // 10000 + 2000 in columns 3 and 4.
            Assert.Equal(12000m, Cell(form, 1, 5).Value);
            // 12000 at 0.2.
            Assert.Equal(2400m, Cell(form, 1, 7).Value);
            // The total row adds 2400 and 4000 at 0.05 (200).
            Assert.Equal(2600m, Cell(form, 6, 7).Value);
            Assert.Equal("2600.00", form.GetSbxmAbstract().SE);
            // Exactly one data file, named from the taxpayer number, form code and month.
            Assert.Equal("SB1_310000000000001_SB011_SB011_200803.xml", Path.GetFileName(Assert.Single(form.GetDataFileList())));
            // One SBKZ row is produced for the saved return.
            Assert.Single(form.GenerateSBKZRows(Directory.CreateDirectory("out").FullName));
            form.Close();

            SbxmBase again = a.Open("1", "SB011", Name, Sbny, FolderType.ToSend);
            again.Show();
            Assert.Equal("0702", ScenarioAccount.Find<TextBox>(again, "editBoxR02C01").Text);
            // The rate from the item row is stored with the row and loaded back.
            Assert.Equal(0.05m, Cell(again, 2, 6).Value);
            Assert.Equal(12m, Cell(again, 1, 8).Value);
            Assert.Equal(2600m, Cell(again, 6, 7).Value);
            // The whole fill, save and reopen went through without showing a message.
            Assert.Empty(a.Messages);
        }

        [Fact]
        public void WithoutAssessmentTheOpenerShowsTheLoadError() => ProgramFolder.Run(GetType(), nameof(NoAssessmentScenario));

        public static void NoAssessmentScenario(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            // A single item whose KSSBNY is 200801.
            a.Hd("DJ_SZPM_1.xml", "<DJ_SZPM><SZPM><Row><ZSXMDM>06</ZSXMDM><ZSPMDM>0701</ZSPMDM><SL>0.2</SL><KSSBNY>200801</KSSBNY><JSSBNY /></Row></SZPM></DJ_SZPM>");
            SbxmBase form = a.Open("1", "SB011", Name, new DateTime(2008, 1, 1), FolderType.ToSend);
            // Opened for the month of that KSSBNY, the form reports that it has no assessment for
            // the month and cannot be filled.
            Assert.Equal("本月该申报表无核定信息，不能填写", form.GetLoadError());
        }
    }
}
