using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The business tax parts: each declaration is created from the catalog in a program
    /// folder, with an account folder and assessment data the scenario writes, filled, calculated,
    /// saved and loaded back by a fresh form; then its calculation rules and checks.
    /// </summary>
    public partial class BusinessTaxTests
    {
        #region 场景公用
        /// <summary>An account folder (ToSend, Sent, Data, Hedsj) and the environment of one item.</summary>
        internal static SbxmBase OpenForm(string dir, string version, string sbxmdm, DateTime sbny, bool sent = false)
        {
            foreach (string sub in new string[] { "ToSend", "Sent", "Data", "Hedsj" })
                Directory.CreateDirectory(Path.Combine(dir, sub));
            ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow(version, sbxmdm);
            SbxmBase form = SbxmBase.GetSbxmBase(version, sbxmdm);
            NsrEnvironment env = new NsrEnvironment();
            env.Dzbszhh = "31010100000000116";
            env.Nsrmc = "上海营改增示例有限公司";
            env.SBNY = sbny;
            env.CurDate = sbny.AddDays(4);
            env.SBXMDM = sbxmdm;
            env.SBXMMC = row.SBXMMC;
            env.SBSZDM = row.SBSZDM;
            env.SBSZ = row.SBSZDM == "02" ? "营业税" : "增值税";
            env.CurFolder = sent ? FolderType.Sent : FolderType.ToSend;
            env.AccountDirectory = dir;
            env.ToSendDirectory = Path.Combine(dir, "ToSend");
            env.SentDirectory = Path.Combine(dir, "Sent");
            env.DataDirectory = Path.Combine(dir, "Data");
            env.HedsjDirectory = Path.Combine(dir, "Hedsj");
            form.NsrEnvironment = env;
            form.NsrBasicInfor = new NsrBasicInfor();
            form.NsrBasicInfor.Nsrsbh = "310101000000116";
            form.NsrBasicInfor.Nsrmc = env.Nsrmc;
            form.NsrBasicInfor.Nsrnm = "00116";
            // The opener's helper: the item's assessment and period (ReportHelper.GetPeriod).
            form.Helper = ReportHelper.GetHelper(sbxmdm);
            form.Helper.NsrEnvironment = env;
            form.Helper.NsrBasicInfor = form.NsrBasicInfor;
            string[] szpm = Directory.GetFiles(env.HedsjDirectory, "*DJ_SZPM*.xml");
            if (szpm.Length > 0)
            {
                form.Helper.DJ_SZPM = (DJ_SZPM)StaticLib.DeSerialize(szpm[0], typeof(DJ_SZPM));
                form.Helper.GetPeriod(row);
                form.SSQS = form.Helper.SSQS;
                form.SSQZ = form.Helper.SSQZ;
            }
            return form;
        }

        /// <summary>A DJ_SZPM assessment file with rows of (ZSXMDM, ZSPMDM, name, rate).</summary>
        internal static void WriteSzpm(string dir, params string[][] items)
        {
            DJ_SZPM szpm = new DJ_SZPM();
            szpm.TaxpayerId = "310101000000116";
            szpm.SZPM = new DJ_SZPMRow[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                szpm.SZPM[i] = new DJ_SZPMRow();
                szpm.SZPM[i].ZSXMDM = items[i][0];
                szpm.SZPM[i].ZSPMDM = items[i][1];
                szpm.SZPM[i].ZSPMDM_MC = items[i][2];
                szpm.SZPM[i].SL = items[i][3];
                szpm.SZPM[i].NSQXDM = "06";
            }
            Directory.CreateDirectory(Path.Combine(dir, "Hedsj"));
            szpm.Serial(Path.Combine(dir, "Hedsj", "310101000000116_DJ_SZPM_20160601.xml"));
        }

        /// <summary>The first control of a type under a control, searched depth first.</summary>
        internal static T Find<T>(Control parent, string name = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && (name == null || c.Name == name))
                    return (T)c;
                T found = Find<T>(c, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Answers every message box the program shows with answer and keeps its text: a timer on
        /// the UI thread closes Mono's message box form while its modal loop runs.
        /// </summary>
        internal class MessageBoxes : IDisposable
        {
            public readonly ArrayList Texts = new ArrayList();
            public DialogResult Answer;
            private readonly Timer timer = new Timer();

            public MessageBoxes(DialogResult answer)
            {
                Answer = answer;
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form f in new ArrayList(Application.OpenForms))
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                        {
                            Texts.Add(Field(f, "msgbox_text"));
                            f.DialogResult = Answer;
                        }
                };
                timer.Start();
            }

            public string All
            {
                get { return string.Join("\n", (string[])Texts.ToArray(typeof(string))); }
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }
        #endregion
    }
}
