/*
 * Tests FB015, the fuel purchase, sale and stock detail. Account prepares a VAT-scenario account
 * and writes a two-grade code file that the row dialog lists. AddRow and the inline handlers fill
 * FormCpyGxcmxbInput through S.OnDialog and then call AddRecordCpy or ChangeRowValue on the page
 * that Page takes from the form. Each scenario saves, deserializes the CpyGxcmxb file from ToSend
 * and checks its rows and totals. One scenario also reopens the form to check what is loaded.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb;
using Bravotix.Qyd.Sbxm07.CpyGxcmxb;
using Bravotix.Qyd.Util;
using Xunit;
using S = Bravotix.Qyd.Tests.VatScenario;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 026: FB015, the fuel purchase, sale and stock detail.</summary>
    public class FuelStockTests
    {
        [Fact]
        public void FuelStockDetailIsEnteredSavedAndReadBack()
        {
            ProgramFolder.Run(typeof(FuelStockTests), nameof(FuelStockScenario));
        }

        private static NsrEnvironment Account(string root)
        {
            NsrEnvironment env = S.Account(root, "FB015", "成品油购销存情况明细表", new DateTime(2024, 4, 1));
            DM_SB_YPXH codes = new DM_SB_YPXH();
            codes.Row = new TypeDmYpxh[] { new TypeDmYpxh(), new TypeDmYpxh() };
            codes.Row[0].YPXHDM = "101"; codes.Row[0].YPXHMC = "汽油";
            codes.Row[1].YPXHDM = "201"; codes.Row[1].YPXHMC = "柴油";
            // The codes go into HedsjDirectory under the filing month's date. The scenario selects
            // index 2 in the combo and finds code 201 saved, so index 0 is not a grade.
            codes.Serial(Path.Combine(env.HedsjDirectory, "DM1_SB_YPXH_20240401.xml"));
            return env;
        }

        /// <summary>Adds a grade's row through the page's dialog (grade index, opening and closing stock).</summary>
        private static void AddRow(UserControlCpyGxcmxb page, int grade, decimal qckc, decimal qmkc)
        {
            S.OnDialog = delegate (Form form)
            {
                FormCpyGxcmxbInput input = (FormCpyGxcmxbInput)form;
                input.cboYpxh.SelectedIndex = grade;
                input.txtQckcZgsl.Value = qckc;
                input.txtQmkcZgsl.Value = qmkc;
                input.txtBqckYsje.Value = qckc * 10;
                ((Button)input.AcceptButton).PerformClick();
            };
            page.AddRecordCpy();
        }

        private static UserControlCpyGxcmxb Page(SbxmBase form)
        {
            // Reads the form's private page field by reflection. If that field is renamed,
            // GetField returns null and every call through Page fails.
            return (UserControlCpyGxcmxb)typeof(FormCpyGxcmxb).GetField("userControlCpyGxcmxb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void FuelStockScenario(string[] args)
        {
            S.Watch();
            string root = Path.Combine(Environment.CurrentDirectory, "account");
            NsrEnvironment env = Account(root);
            FormCpyGxcmxb form = (FormCpyGxcmxb)S.Open("1", env);
            int saved = 0;
            form.OnSave += delegate { saved++; };

            // An empty table fails the form's check, with its own message.
            Assert.Equal(new string[] { "请填写当月的成品油购销明细\n\r" }, form.ErrorCheck());
            // The row dialog refuses a row without a grade.
            S.OnDialog = delegate (Form f) { ((Button)f.AcceptButton).PerformClick(); f.Close(); };
            Page(form).AddRecordCpy();
            Assert.Equal("请选择油品型号！", S.LastMessage);

            AddRow(Page(form), 1, 100m, 80m);
            AddRow(Page(form), 2, 50.5m, 20m);
            // Save returns true and raises OnSave exactly once.
            Assert.True(form.Save());
            Assert.Equal(1, saved);
            Assert.Empty(form.ErrorCheck());
            form.Close();

            string file = Path.Combine(env.ToSendDirectory, "SB1_" + S.Nsrsbh + "_FB015_FB015_202404.xml");
            CpyGxcmxb data = (CpyGxcmxb)StaticLib.DeSerialize(file, typeof(CpyGxcmxb));
            // SKSSQ is the month before the filing month. SSQS is that month's first day, and the
            // abstract's SSQZ checked later is its last day.
            Assert.Equal("202403", data.Body.DataHead.SKSSQ);
            Assert.Equal("20240301", data.Head.SSQS);
            Assert.Equal(2, data.Body.DataRows.Length);
            Assert.Equal("201", data.Body.DataRows[1].YPXH);
            Assert.Equal("柴油", data.Body.DataRows[1].YPXH_MC);
            // The totals add the two rows: opening 100 + 50.5 = 150.5 and closing 80 + 20 = 100.
            Assert.Equal(150.5m, StaticLib.ToDecimal(data.Body.DataXj.QCKCSL_ZG));
            Assert.Equal(100m, StaticLib.ToDecimal(data.Body.DataXj.QMKCSL_ZG));
            Assert.Equal(1505m, StaticLib.ToDecimal(data.Body.DataXj.BQCKYSJE));

            // A fresh form loads the same rows back, and its summary is the saved file's.
            FormCpyGxcmxb again = (FormCpyGxcmxb)S.Open("1", env);
            // IsEmpty is false only if the saved rows came back into the reopened page.
            Assert.False(Page(again).IsEmpty());
            Assert.Equal(file, again.GetDataFileList()[0]);
            SbxmAbstract summary = again.GetSbxmAbstract();
            Assert.Equal("FB015", summary.Sbbdm);
            Assert.Equal("20240331", summary.SSQZ);
            again.Close();
        }

        [Fact]
        public void ChangingARowKeepsItsOwnUseQuantity()
        {
            ProgramFolder.Run(typeof(FuelStockTests), nameof(ChangeRowScenario));
        }

        /// <summary>A row with 自用 100 (第11列) changed through 修改 in another figure keeps its 自用 100 in the saved row and total.</summary>
        public static void ChangeRowScenario(string[] args)
        {
            S.Watch();
            NsrEnvironment env = Account(Path.Combine(Environment.CurrentDirectory, "account"));
            FormCpyGxcmxb form = (FormCpyGxcmxb)S.Open("1", env);
            // The first dialog sets only the grade and 自用 100. The second, opened by
            // ChangeRowValue on that row, changes only the amount. The saved row and the total
            // must both still carry 100 in BQCKFYSSL_ZY.
            S.OnDialog = delegate (Form f)
            {
                FormCpyGxcmxbInput input = (FormCpyGxcmxbInput)f;
                input.cboYpxh.SelectedIndex = 1;
                input.txtBqckFysZysl.Value = 100m;
                ((Button)f.AcceptButton).PerformClick();
            };
            Page(form).AddRecordCpy();
            S.OnDialog = delegate (Form f)
            {
                ((FormCpyGxcmxbInput)f).txtBqckYsje.Value = 1000m;
                ((Button)f.AcceptButton).PerformClick();
            };
            Page(form).ChangeRowValue();
            Assert.True(form.Save());
            form.Close();

            CpyGxcmxb data = (CpyGxcmxb)StaticLib.DeSerialize(Path.Combine(env.ToSendDirectory, "SB1_" + S.Nsrsbh + "_FB015_FB015_202404.xml"), typeof(CpyGxcmxb));
            Assert.Equal(1000m, StaticLib.ToDecimal(data.Body.DataRows[0].BQCKYSJE));
            Assert.Equal(100m, StaticLib.ToDecimal(data.Body.DataRows[0].BQCKFYSSL_ZY));
            Assert.Equal(100m, StaticLib.ToDecimal(data.Body.DataXj.BQCKFYSSL_ZY));
        }
    }
}
