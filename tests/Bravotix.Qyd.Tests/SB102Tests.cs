/*
 * Exercises the small-scale taxpayer's VAT return. Account writes a serialized two-item
 * assessment, or none, and Open builds the form from the catalog with its helper and period,
 * loading data before controls. The two Type overloads enter values either into the main item grid
 * or into an EditBox of a page; the EditBox overload runs the page's own validated handler. The
 * form's private Save is called by reflection, and results are checked on the main return's boxes,
 * the recorded messages and the file in ToSend. A second form on the same account proves the save
 * round-trips, and an account without an assessment shows how loading refuses.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.SB102;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using S = Bravotix.Qyd.Tests.VatScenario;
using Return = Bravotix.Qyd.Data.Zenmetor07.SB102.SB102;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 084: SB102, the small-scale taxpayer's VAT return.</summary>
    public class SB102Tests
    {
        [Fact]
        public void ReturnIsFilledCalculatedSavedAndReadBack()
        {
            ProgramFolder.Run(typeof(SB102Tests), nameof(ReturnScenario));
        }

        [Fact]
        public void ReductionsAndOffsetsAreLimitedAndAReturnNeedsAnAssessment()
        {
            ProgramFolder.Run(typeof(SB102Tests), nameof(ChecksScenario));
        }

        /// <summary>An account with two assessed VAT items (goods 3%, services 5%) for March 2024.</summary>
        private static NsrEnvironment Account(string root, bool assessed)
        {
            // The reporting month is the month after the tax period that Open sets.
            NsrEnvironment env = S.Account(root, "SB102", "增值税纳税申报表（适用于小规模纳税人）", new DateTime(2024, 4, 1));
            // With assessed false, Hedsj has no DJ_SZPM file; ChecksScenario uses that for its
            // bare account.
            if (assessed)
            {
                DJ_SZPM szpm = new DJ_SZPM();
                szpm.TaxpayerId = S.Nsrsbh;
                szpm.SZPM = new DJ_SZPMRow[] { Item("0101", "货物", "0.03"), Item("0102", "服务", "0.05") };
                // Serial writes the assessment where the form's loading looks for it: the taxpayer
                // id, DJ_SZPM and the reporting month's first day.
                szpm.Serial(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_DJ_SZPM_20240401.xml"));
            }
            return env;
        }

        private static DJ_SZPMRow Item(string code, string name, string rate)
        {
            DJ_SZPMRow row = new DJ_SZPMRow();
            row.ZSXMDM = "01";
            row.ZSPMDM = code;
            row.ZSPMDM_MC = name;
            row.SL = rate;
            row.NSQXDM = "06";
            return row;
        }

        /// <summary>The catalog's form with its helper, set up and loaded as the opener does.</summary>
        private static FormSB102 Open(NsrEnvironment env)
        {
            // Unlike SB101's Open, the helper gets no DJ_SZPM here; the bare-account case shows
            // loading reads the assessment file itself, since its absence raises a message.
            FormSB102 form = (FormSB102)SbxmBase.GetSbxmBase("1", "SB102");
            form.NsrEnvironment = env;
            form.NsrBasicInfor = new NsrBasicInfor();
            form.NsrBasicInfor.Nsrsbh = S.Nsrsbh;
            form.NsrBasicInfor.Nsrmc = env.Nsrmc;
            form.Helper = ReportHelper.GetHelper("SB102");
            form.Helper.NsrEnvironment = env;
            form.SSQS = new DateTime(2024, 3, 1);
            form.SSQZ = new DateTime(2024, 3, 31);
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            form.Show();
            // Lets queued window messages run before the test reads controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>Types a value into a cell of the main return's item grid.</summary>
        private static void Type(int row, string field, decimal value)
        {
            // The grid is a private field; SetRowCellValue stands for a typed edit, and the
            // recalculated boxes are checked afterwards.
            GridView view = (GridView)typeof(UserControlSB102).GetField("gridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(UserControlSB102.Instance);
            view.SetRowCellValue(row, view.Columns[field], value);
        }

        /// <summary>Types a value into an EditBox of a page and leaves it.</summary>
        private static void Type(UserControlSBXMBase page, int row, int column, decimal value)
        {
            // Value is set and marked modified, then the page's validated handler is called
            // directly, as when focus leaves the box, so its recalculation runs.
            EditBox box = page.FindEdior(row, column);
            box.Value = value;
            box.IsModified = true;
            page.EditorValidated(box, EventArgs.Empty);
        }

        /// <summary>
        /// Depth-first search for the first DataGridView below control; null when there is none.
        /// </summary>
        private static DataGridView FirstGrid(Control control)
        {
            foreach (Control child in control.Controls)
            {
                DataGridView grid = child as DataGridView ?? FirstGrid(child);
                if (grid != null)
                    return grid;
            }
            return null;
        }

        private static bool Save(FormSB102 form)
        {
            // Save is non-public, so it is called by reflection and its bool returned.
            return (bool)typeof(FormSB102).GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        public static void ReturnScenario(string[] args)
        {
            S.Watch();
            NsrEnvironment env = Account(Path.Combine(Environment.CurrentDirectory, "account"), true);
            FormSB102 form = Open(env);
            Assert.Equal(string.Empty, form.GetLoadError());
            int saved = 0;
            // Counts OnSave raises; one successful save must raise it exactly once.
            form.OnSave += delegate { saved++; };

            // Two items: the tax is the amount times the item's rate, less reductions and payments.
            Assert.Equal(2, UserControlSB102.Instance.SZPMTable.Rows.Count);
            // At the items' rates, 10000 × 0.03 = 300 and 2000 × 0.05 = 100, with a 100 reduction
            // on the first and 50 paid on the second.
            Type(0, "JSJE", 10000m);
            Type(0, "JMJE", 100m);
            Type(1, "JSJE", 2000m);
            Type(1, "YJJE", 50m);
            // The attachment's offset (typed) is part of the reduction.
            Type(UserControlZZSNSSBBFLZL.Instance, 1, 2, 280m);
            Type(UserControlZZSNSSBBFLZL.Instance, 1, 4, 200m);
            UserControlSB102 main = UserControlSB102.Instance;
            // Expected totals: sales 12000; tax 400; reduction 300 (100 typed plus the 200
            // offset); 400 − 300 = 100; less the 50 paid leaves 50.
            Assert.Equal(12000m, main.FindEdior(5, 1).Value);
            Assert.Equal(400m, main.FindEdior(6, 1).Value);
            Assert.Equal(300m, main.FindEdior(7, 1).Value);
            Assert.Equal(100m, main.FindEdior(8, 1).Value);
            Assert.Equal(50m, main.FindEdior(10, 1).Value);
            // The form is modified before saving; the freshly opened form below is not.
            Assert.True(main.Modified);

            Assert.True(Save(form));
            Assert.Equal(1, saved);
            Assert.StartsWith("申报表保存成功！", S.LastMessage);
            form.Close();

            // Name: SB1_, taxpayer id, SB102 twice and the reporting month as yyyyMM; it is the
            // first entry of GetDataFileList.
            string file = Path.Combine(env.ToSendDirectory, "SB1_" + S.Nsrsbh + "_SB102_SB102_202404.xml");
            Assert.Equal(file, form.GetDataFileList()[0]);
            Return data = (Return)StaticLib.DeSerialize(file, typeof(Return));
            // SE is the 50 payable, and SSQS is the period start written yyyyMMdd.
            Assert.Equal(50m, StaticLib.ToDecimal(data.Head.SE));
            Assert.Equal("20240301", data.Head.SSQS);
            // One Datamx row per item; the second has YNSE 100, from 2000 × 0.05.
            Assert.Equal(2, data.Body.Datamx.Length);
            Assert.Equal("0102", data.Body.Datamx[1].ZSPMDM);
            Assert.Equal(100m, StaticLib.ToDecimal(data.Body.Datamx[1].YNSE));
            Assert.Equal(2, data.Body.SZHD.DataRows.Length);
            Assert.Equal(80m, StaticLib.ToDecimal(data.Body.DJSEMXNEW.DataRows[0].QMYE));

            // A fresh form loads the same values, and the summary reads the saved return.
            FormSB102 again = Open(env);
            Assert.Equal(10000m, UserControlSB102.Instance.SZPMTable.Rows[0]["JSJE"]);
            Assert.Equal(50m, UserControlSB102.Instance.FindEdior(10, 1).Value);
            Assert.Equal(200m, UserControlZZSNSSBBFLZL.Instance.FindEdior(1, 4).Value);
            Assert.False(UserControlSB102.Instance.Modified);
            SbxmAbstract summary = again.GetSbxmAbstract();
            Assert.Equal(50m, StaticLib.ToDecimal(summary.SE));
            // Sbbdm lists the attachment code FB110NEW.
            Assert.Contains("FB110NEW", summary.Sbbdm);
            again.Close();
        }

        public static void ChecksScenario(string[] args)
        {
            S.Watch();
            NsrEnvironment env = Account(Path.Combine(Environment.CurrentDirectory, "account"), true);
            FormSB102 form = Open(env);
            // Built up front so each refused save can be shown to leave no file.
            string file = Path.Combine(env.ToSendDirectory, "SB1_" + S.Nsrsbh + "_SB102_SB102_202404.xml");

            // A reduction larger than the item's tax is refused with the main return's message.
            Type(0, "JSJE", 1000m);
            Type(0, "JMJE", 31m);
            Assert.False(Save(form));
            Assert.Equal("主表第1行（货物）的减免税额不能大于应纳税额，请检查。", S.LastMessage);
            Assert.False(File.Exists(file));

            // An offset larger than what may be offset is refused by the attachment.
            Type(0, "JMJE", 30m);
            // Attachment row 1 allows 100 in column 1, so an actual offset of 120 is refused; 100
            // passes below.
            Type(UserControlZZSNSSBBFLZL.Instance, 1, 1, 100m);
            Type(UserControlZZSNSSBBFLZL.Instance, 1, 4, 120m);
            Assert.False(Save(form));
            Assert.Equal("增值税纳税申报表（适用于小规模纳税人）附列资料第1行的本期实际抵减税额不能大于本期应抵减税额，请检查。", S.LastMessage);
            Assert.False(File.Exists(file));

            // Visiting the new-item row of the reliefs' grid adds no row: the return saves.
            Type(UserControlZZSNSSBBFLZL.Instance, 1, 4, 100m);
            // tabControl1 is private; selecting the last tab and pumping messages brings up the
            // deduction page before its grid is searched.
            Crownwood.Magic.Controls.TabControl tabs = (Crownwood.Magic.Controls.TabControl)typeof(FormSB102).GetField("tabControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            tabs.SelectedIndex = tabs.TabPages.Count - 1;
            Application.DoEvents();
            DataGridView reliefs = FirstGrid(UserControlDeduction.Instance);
            // Putting the current cell on NewRowIndex only visits the new-item row; the saved
            // Deduction must stay empty.
            reliefs.CurrentCell = reliefs[1, reliefs.NewRowIndex];
            Application.DoEvents();
            Assert.True(Save(form));
            Return data = (Return)StaticLib.DeSerialize(file, typeof(Return));
            Assert.Empty(data.Body.Deduction.DataRows);
            form.Close();

            // Without an assessment of the month the return cannot be filled in.
            NsrEnvironment bare = Account(Path.Combine(Environment.CurrentDirectory, "bare"), false);
            FormSB102 empty = Open(bare);
            // The missing assessment file produces a message, and the form then refuses to be
            // filled.
            Assert.Equal("系统找不到税种项目核定信息文件", S.Messages[S.Messages.Count - 1]);
            Assert.Equal("本期该申报表无核定信息，不能填写！", empty.GetLoadError());
            empty.Close();
        }
    }
}
