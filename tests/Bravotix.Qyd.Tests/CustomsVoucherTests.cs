/*
 * Tests two forms: the customs voucher list (JH001) and the customs audit result form (JH002).
 * Both run as scenarios through ProgramFolder.Run, and S (VatScenario) builds the account, opens
 * forms and records dialogs and messages. Private members are reached by reflection, through Field
 * and the form's private Save method. Voucher files are written the way the collecting software
 * writes them. Received results and the partition file are written by hand before the audit form
 * is opened.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Sbxm07.FP005;
using Bravotix.Qyd.Sbxm07.JH001;
using Bravotix.Qyd.Util;
using Xunit;
using S = Bravotix.Qyd.Tests.VatScenario;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Parts 057 (JH001, customs vouchers for deduction) and 058 (JH002, the customs audit results).</summary>
    public class CustomsVoucherTests
    {
        [Fact]
        public void CustomsVouchersAreImportedAndChecked()
        {
            ProgramFolder.Run(typeof(CustomsVoucherTests), nameof(CustomsVoucherScenario));
        }

        [Fact]
        public void CustomsAuditResultIsShownAndConfirmedOnce()
        {
            ProgramFolder.Run(typeof(CustomsVoucherTests), nameof(AuditResultScenario));
        }

        private static object Field(object form, string name)
        {
            // Reads a private instance field by name. A misspelled name makes GetField return
            // null, and the following GetValue call throws.
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>A voucher file as the collecting software writes it.</summary>
        private static string Vouchers(string dir, string name, params string[] records)
        {
            // Any number of Record elements are joined inside one taxpayer block for S.Nsrsbh, and
            // the text is saved in the gb2312 encoding.
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"GBK\"?><SCHEMA NAME=\"HGWSPZ\" SSSQ=\"202404\"><TAXPAYER SWSBH=\""
                + S.Nsrsbh + "\"><Records>" + string.Join("", records) + "</Records></TAXPAYER></SCHEMA>", Encoding.GetEncoding("gb2312"));
            return file;
        }

        private static string Record(string fphm, string se)
        {
            // Only the voucher number and tax amount vary; date, port name and port code are the
            // same in every record.
            return "<Record FPHM=\"" + fphm + "\" TFRQ=\"2024-03-20\" SE=\"" + se + "\" JKKAMC=\"吴淞海关\" JKKADM=\"2202\" BZ=\"\"/>";
        }

        public static void CustomsVoucherScenario(string[] args)
        {
            S.Watch();
            NsrEnvironment env = S.Account(Path.Combine(Environment.CurrentDirectory, "account"), "JH001", "海关完税凭证抵扣清单", new DateTime(2024, 4, 1));
            CustomsVoucherForm form = (CustomsVoucherForm)S.Open("1", env);
            UserControlHGWSPZ page = (UserControlHGWSPZ)Field(form, "usercontrolHGWSPZ");

            // A voucher without an amount is refused, with its line and the page's own message.
            DataTable errors = null;
            // The error dialog's second control is a grid; its table is captured and the dialog
            // closed so the import can return.
            S.OnDialog = delegate (Form f) { errors = (DataTable)((DataGridView)f.Controls[1]).DataSource; f.Close(); };
            // The second record has an empty SE. It is reported with HC "2", and only the first
            // record is kept.
            page.ImportXml(Vouchers(env.DataDirectory, "bad.xml", Record("220220241000000001-L01", "1200.50"), Record("220220241000000002-L01", "")));
            Assert.Equal("2", errors.Rows[0]["HC"]);
            Assert.Equal("税款金额不能为空", errors.Rows[0]["NR"]);
            Assert.Equal(1, page.rowCount());

            // Voucher …001 is in both files, yet the count is 2 rather than 3; the total is
            // 1200.50 + 300 = 1500.50.
            page.ImportXml(Vouchers(env.DataDirectory, "good.xml", Record("220220241000000001-L01", "1200.50"), Record("220220241000000003-L02", "300")));
            Assert.Equal("导入成功", S.LastMessage);
            Assert.Equal(2, page.rowCount());
            Assert.Equal(1500.50m, page.TotalTaxAmount());
            // An afternoon time is set so the saved SBRQ shows the hour as 14, which only the
            // 24-hour clock gives.
            env.CurDate = new DateTime(2024, 4, 9, 14, 30, 0);
            // Save is private and is called by reflection; the file is written to the ToSend
            // folder under the SB1 prefix.
            typeof(CustomsVoucherForm).GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            form.Close();

            // The declaration date is written with the 24-hour clock.
            DeclarationForm saved = (DeclarationForm)StaticLib.DeSerialize(Path.Combine(env.ToSendDirectory, "SB1_" + S.Nsrsbh + "_JH001_JH001_202404.xml"), typeof(DeclarationForm));
            Assert.Equal("20240409 143000", saved.Head.SBRQ);

            // Saved and opened again, the vouchers read back as imported (the port's name too).
            form = (CustomsVoucherForm)S.Open("1", env);
            // "dt" is the page's private table of vouchers, read straight from the reopened form.
            DataTable rows = (DataTable)Field(Field(form, "usercontrolHGWSPZ"), "dt");
            Assert.Equal("吴淞海关", rows.Rows[0]["JKKAMC"]);

            // A port's name with '&' is saved so that the voucher list opens again.
            ((UserControlHGWSPZ)Field(form, "usercontrolHGWSPZ")).ImportXml(Vouchers(env.DataDirectory, "amp.xml",
                "<Record FPHM=\"220220241000000004-L01\" TFRQ=\"2024-03-20\" SE=\"80\" JKKAMC=\"吴淞&amp;海关\" JKKADM=\"2202\" BZ=\"\"/>"));
            typeof(CustomsVoucherForm).GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            form.Close();
            form = (CustomsVoucherForm)S.Open("1", env);
            rows = (DataTable)Field(Field(form, "usercontrolHGWSPZ"), "dt");
            Assert.Equal("吴淞&海关", rows.Rows[0]["JKKAMC"]);
            form.Close();
        }

        public static void AuditResultScenario(string[] args)
        {
            S.Watch();
            // The style sheet sits in Xsl/ beside the program; the scenario's program folder links files only.
            string xsl = Path.Combine(Application.StartupPath, "Xsl");
            if (!Directory.Exists(xsl))
            {
                // CodeBase gives the path of this test assembly in the program folder. Resolving
                // its link gives the real build folder, which holds the Xsl copy.
                string bin = Path.GetDirectoryName(ReadLink(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath));
                Directory.CreateDirectory(xsl);
                File.Copy(Path.Combine(bin, "Xsl", "JH003.xsl"), Path.Combine(xsl, "JH003.xsl"));
            }

            string root = Path.Combine(Environment.CurrentDirectory, "account");
            NsrEnvironment env = S.Account(root, "JH002", "海关稽核结果确认", new DateTime(2024, 4, 1));
            // Before any audit result is received the form opens with no tab, nothing to confirm or print.
            FormFP005 none = (FormFP005)S.Open("1", env);
            // With no received result, the form has no tab and OK is disabled.
            Assert.Equal(0, ((Crownwood.Magic.Controls.TabControl)Field(none, "tabControl")).TabPages.Count);
            Assert.False(((Button)Field(none, "buttonOK")).Enabled);
            ((Button)Field(none, "buttonPrint")).PerformClick();
            none.Close();

            // This is the audit result file, holding the XFSE amount that the tab must show.
            File.WriteAllText(Path.Combine(env.ReceivedDirectory, "JH003_202403.xml"), "<JH003><NSRSBH>" + S.Nsrsbh + "</NSRSBH><XFSE>1500.50</XFSE></JH003>");
            // Of the two receipts, only the HZLX 6 row for 202403 names the result file. The HZLX
            // 0 row must not add a tab.
            File.WriteAllText(Path.Combine(root, "account_Partition.xml"), "<Partition><SBXH>1</SBXH><Received>"
                + "<ReceivedRow><HZLX>6</HZLX><SBNY>202403</SBNY><FILENAME>JH003_202403.xml</FILENAME></ReceivedRow>"
                + "<ReceivedRow><HZLX>0</HZLX><SBNY>202402</SBNY><FILENAME>other.xml</FILENAME></ReceivedRow></Received></Partition>");
            File.WriteAllText(Path.Combine(root, S.Nsrsbh + "_SSSX.xml"), "<SSSX><SBQK/></SSSX>");

            FormFP005 form = (FormFP005)S.Open("1", env);
            int sent = 0;
            // Counts how many times the form asks to send, and the OK click must raise this
            // exactly once.
            form.OnSendZenmetor += delegate { sent++; };
            Crownwood.Magic.Controls.TabControl tabs = (Crownwood.Magic.Controls.TabControl)Field(form, "tabControl");
            Assert.Equal(1, tabs.TabPages.Count);
            // The tab title is built from the receipt's SBNY of 202403.
            Assert.Equal("报送月份(2024年3月)", tabs.TabPages[0].Title);
            Assert.Contains("1500.50", tabs.TabPages[0].Controls[0].Controls[0].Text);

            Button ok = (Button)Field(form, "buttonOK");
            Assert.True(ok.Enabled);
            // Confirming writes the JH002 form with JHYF taken from the result's month, then
            // disables OK so it can't be confirmed twice.
            ok.PerformClick();
            Assert.Equal(1, sent);
            Assert.False(ok.Enabled);
            string file = Path.Combine(env.ToSendDirectory, "SB1_" + S.Nsrsbh + "_JH002_JH002_202404.xml");
            Bravotix.Qyd.Sbxm07.JH002.JH002 jh002 = (Bravotix.Qyd.Sbxm07.JH002.JH002)StaticLib.DeSerialize(file, typeof(Bravotix.Qyd.Sbxm07.JH002.JH002));
            Assert.Equal("202403", jh002.Body.JHYF);
            form.Close();

            // Once this month's JH004 result is there, confirmation is off.
            File.WriteAllText(Path.Combine(env.HedsjDirectory, "JH_" + S.Nsrsbh + "_JH004_202403.xml"), "<JH004/>");
            FormFP005 again = (FormFP005)S.Open("1", env);
            Assert.False(((Button)Field(again, "buttonOK")).Enabled);
            again.Close();
        }

        private static string ReadLink(string path)
        {
            // readlink -f follows every link to the final path. The call needs the readlink
            // program on the PATH, and the output is trimmed of its line break.
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("readlink", "-f \"" + path + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi))
                return p.StandardOutput.ReadToEnd().Trim();
        }
    }
}
