using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// An account folder for the enterprise income tax forms and the opener's steps:
    /// the catalog creates the form, the account gives it its environment, as Account.InitializeSbxmBase
    /// does. Message boxes the forms show are answered and kept in Messages.
    /// </summary>
    public class IncomeTaxAccount
    {
        public const string Nsrsbh = "310101000000001";
        public string Dir;
        public System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
        /// <summary>How a question (Yes/No) is answered.</summary>
        public DialogResult Answer = DialogResult.Yes;
        public int Saves;
        private Timer timer = new Timer();

        public IncomeTaxAccount(string dir)
        {
            Dir = dir;
            foreach (string sub in new string[] { "ToSend", "Sent", "Hedsj", "Data" })
                Directory.CreateDirectory(Path.Combine(dir, sub));
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // A modal window is answered once it has been shown for a few ticks, when it has settled.
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    if (!form.Modal || !form.Visible)
                        continue;
                    int ticks = shown.Contains(form) ? (int)shown[form] + 1 : 1;
                    shown[form] = ticks;
                    if (ticks != 3)
                        continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (form.Text == "Open" && FileToOpen != null)
                        OpenFile(form);
                    else if (text == null)
                    {
                        if (Dialog != null)
                            Dialog(form);
                    }
                    else
                    {
                        Messages.Add((string)text.GetValue(form));
                        bool question = false;
                        foreach (Control c in form.Controls)
                            question |= c.Text == "Yes";
                        form.DialogResult = question ? Answer : DialogResult.OK;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Answers another modal dialog a form shows.</summary>
        public Action<Form> Dialog;

        /// <summary>The file an open-file dialog is answered with.</summary>
        public string FileToOpen;

        private Hashtable shown = new Hashtable();

        private void OpenFile(Control dialog)
        {
            ComboBox name = null;
            Button open = null;
            foreach (Control c in dialog.Controls)
            {
                if (c.GetType() == typeof(ComboBox))
                    name = (ComboBox)c;
                if (c is Button && c.Text == "Open")
                    open = (Button)c;
            }
            name.Text = FileToOpen;
            open.PerformClick();
        }

        public string Hedsj { get { return Path.Combine(Dir, "Hedsj"); } }
        public string ToSend { get { return Path.Combine(Dir, "ToSend"); } }

        /// <summary>Writes an assessment file (root element name, content) into Hedsj.</summary>
        public void Hd(string name, string content)
        {
            File.WriteAllText(Path.Combine(Hedsj, Nsrsbh + "_" + name + "_20240101.xml"),
                "<?xml version=\"1.0\" encoding=\"gb2312\"?><" + name + ">" + content + "</" + name + ">",
                System.Text.Encoding.GetEncoding("gb2312"));
        }

        /// <summary>A DJ_SZPM with one enterprise income tax row (04) of the rate and period code.</summary>
        public void Szpm(string sl, string nsqxdm)
        {
            Hd("DJ_SZPM", "<NSRSBM>" + Nsrsbh + "</NSRSBM><SZPM><Row><ZSXMDM>04</ZSXMDM><ZSPMDM>0401</ZSPMDM><ZSPMDM_MC>企业所得税</ZSPMDM_MC><JYXMDM>0101</JYXMDM><SL>" + sl
                + "</SL><NSQXDM>" + nsqxdm + "</NSQXDM><JSSBNY></JSSBNY></Row></SZPM>");
        }

        /// <summary>Creates the form of the item as the opener does and gives it the account's environment.</summary>
        public SbxmBase Open(string version, string code, DateTime sbny, DateTime ssqs, DateTime ssqz)
        {
            SbxmBase form = SbxmBase.GetSbxmBase(version, code);
            NsrEnvironment env = new NsrEnvironment();
            env.Dzbszhh = Nsrsbh;
            env.Nsrmc = "上海示例有限公司";
            env.SBXMDM = code;
            env.SBXMMC = ZenmetorSetRow.GetSbxmmc(version, code);
            env.SBSZDM = "04";
            env.SBSZ = "企业所得税";
            env.SBNY = sbny;
            env.CurDate = sbny.AddDays(5);
            env.CurFolder = FolderType.ToSend;
            env.AccountDirectory = Dir;
            env.ToSendDirectory = ToSend;
            env.SentDirectory = Path.Combine(Dir, "Sent");
            env.HedsjDirectory = Hedsj;
            env.DataDirectory = Path.Combine(Dir, "Data");
            form.NsrEnvironment = env;
            NsrBasicInfor nsr = new NsrBasicInfor();
            nsr.Nsrsbh = Nsrsbh;
            nsr.Nsrmc = env.Nsrmc;
            nsr.Nsrnm = "00012345";
            form.NsrBasicInfor = nsr;
            ReportHelper helper = ReportHelper.GetHelper(code);
            helper.NsrEnvironment = env;
            helper.ReportForm = form;
            form.Helper = helper;
            form.SSQS = helper.SSQS = ssqs;
            form.SSQZ = helper.SSQZ = ssqz;
            form.OnSave += delegate { Saves++; };
            forms.Add(form);
            return form;
        }

        private ArrayList forms = new ArrayList();

        /// <summary>Closes the forms the scenario opened (left to the finalizer, Mono's forms lay themselves out off the UI thread).</summary>
        public void Done()
        {
            timer.Stop();
            foreach (Form form in forms)
                form.Dispose();
        }

        /// <summary>Calls a form's own private method (its save, its calculation).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>The first control of type T on the form.</summary>
        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    return (T)c;
                T found = Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
