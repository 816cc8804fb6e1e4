using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// What the value-added tax parts' scenarios share: an account folder as the opener lays it
    /// out, a form created from the catalog and set up as Account.InitializeSbxmBase does, and a
    /// watcher that answers the modal dialogs the forms open (message boxes are read and closed;
    /// other dialogs go to a handler the scenario gives).
    /// </summary>
    public static class VatScenario
    {
        public const string Nsrsbh = "310101000000015";

        /// <summary>The texts of the message boxes shown so far.</summary>
        public static readonly ArrayList Messages = new ArrayList();

        /// <summary>What a dialog other than a message box gets; null closes it.</summary>
        public static Action<Form> OnDialog;

        /// <summary>The answer to message boxes that ask (Yes/No).</summary>
        public static DialogResult Answer = DialogResult.Yes;

        private static Timer watcher;
        private static ArrayList answered = new ArrayList();

        public static NsrEnvironment Account(string root, string sbxmdm, string sbxmmc, DateTime sbny)
        {
            NsrEnvironment env = new NsrEnvironment();
            env.Dzbszhh = Nsrsbh;
            env.Nsrmc = "上海示例有限公司";
            env.SWJGDM = "13101000000";
            env.SBNY = sbny;
            env.CurDate = sbny.AddDays(4);
            env.SBXMDM = sbxmdm;
            env.SBXMMC = sbxmmc;
            env.SBSZDM = "01";
            env.SBSZ = "增值税";
            env.CurFolder = FolderType.ToSend;
            env.AccountDirectory = root;
            env.ToSendDirectory = Directory.CreateDirectory(Path.Combine(root, "ToSend")).FullName;
            env.SentDirectory = Directory.CreateDirectory(Path.Combine(root, "Sent")).FullName;
            env.ReceivedDirectory = Directory.CreateDirectory(Path.Combine(root, "Received")).FullName;
            env.HedsjDirectory = Directory.CreateDirectory(Path.Combine(root, "Hedsj")).FullName;
            env.DataDirectory = Directory.CreateDirectory(Path.Combine(root, "Data")).FullName;
            return env;
        }

        /// <summary>The catalog's form of the item, set up for the account and shown (not modal).</summary>
        public static SbxmBase Open(string version, NsrEnvironment env)
        {
            SbxmBase form = SbxmBase.GetSbxmBase(version, env.SBXMDM);
            form.NsrEnvironment = env;
            form.NsrBasicInfor = new NsrBasicInfor();
            form.NsrBasicInfor.Nsrsbh = Nsrsbh;
            form.NsrBasicInfor.Nsrmc = env.Nsrmc;
            form.SSQS = new DateTime(env.SBNY.Year, env.SBNY.Month, 1).AddMonths(-1);
            form.SSQZ = form.SSQS.AddMonths(1).AddDays(-1);
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Starts answering dialogs (once per process).</summary>
        public static void Watch()
        {
            if (watcher != null)
                return;
            watcher = new Timer();
            watcher.Interval = 50;
            watcher.Tick += new EventHandler(Tick);
            watcher.Start();
        }

        private static void Tick(object sender, EventArgs e)
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (!form.Modal || !form.Visible || answered.Contains(form))
                    continue;
                answered.Add(form);
                // Mono's finalizer of an undisposed dialog lays out its owner again and may fail.
                GC.SuppressFinalize(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add(text.GetValue(form));
                    FieldInfo buttons = form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
                    MessageBoxButtons kind = buttons == null ? MessageBoxButtons.OK : (MessageBoxButtons)buttons.GetValue(form);
                    form.DialogResult = kind == MessageBoxButtons.OK || kind == MessageBoxButtons.OKCancel ? DialogResult.OK : Answer;
                    continue;
                }
                Action<Form> handler = OnDialog;
                OnDialog = null;
                // Run outside the tick, so that a message box the handler causes is answered too.
                if (handler != null)
                    form.BeginInvoke(handler, form);
                else
                    form.Close();
            }
        }

        /// <summary>The last message box text, or null.</summary>
        public static string LastMessage
        {
            get { return Messages.Count == 0 ? null : (string)Messages[Messages.Count - 1]; }
        }
    }
}
