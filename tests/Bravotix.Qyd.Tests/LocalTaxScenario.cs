using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// What the declaration scenarios share: an account folder, a form opened from the catalog as the
    /// opener opens it (SbxmBase.GetSbxmBase, then what Account.InitializeSbxmBase gives it), its
    /// toolbar clicked, and the message boxes it shows read and answered.
    /// </summary>
    static class LocalTaxScenario
    {
        public const string Nsrsbh = "310101000000020";
        /// <summary>The texts of the message boxes shown so far.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>How a message box is answered.</summary>
        public static DialogResult Answer = DialogResult.OK;

        /// <summary>
        /// An account folder as the account keeps it (SBSJ/ToSend, SBSJ/Sent, HDSJ/version);
        /// hedsjFiles: name, content of assessment files (put under both versions, in GB2312 as the
        /// bureau gives them).
        /// </summary>
        public static string Account(string dir, params string[] hedsjFiles)
        {
            string account = Path.Combine(dir, Nsrsbh);
            foreach (string sub in new[] { "SBSJ/ToSend", "SBSJ/Sent", "HDSJ/0", "HDSJ/1" })
                Directory.CreateDirectory(Path.Combine(account, sub));
            for (int i = 0; i < hedsjFiles.Length; i += 2)
                foreach (string version in new[] { "0", "1" })
                    File.WriteAllText(Path.Combine(account, "HDSJ", version, hedsjFiles[i]), hedsjFiles[i + 1], System.Text.Encoding.GetEncoding("gb2312"));
            return account;
        }

        /// <summary>A DJ_SZPM file's content holding rows of (ZSXMDM, ZSPMDM, name, rate, NSQXDM).</summary>
        public static string Szpm(params string[] rows)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"gb2312\"?><DJ_SZPM><NSRSBM>" + Nsrsbh + "</NSRSBM><SZPM>";
            for (int i = 0; i < rows.Length; i += 5)
                xml += "<Row><ZSXMDM>" + rows[i] + "</ZSXMDM><ZSPMDM>" + rows[i + 1] + "</ZSPMDM><ZSPMDM_MC>" + rows[i + 2]
                    + "</ZSPMDM_MC><SL>" + rows[i + 3] + "</SL><NSQXDM>" + rows[i + 4] + "</NSQXDM><KSSBNY></KSSBNY><JSSBNY></JSSBNY></Row>";
            return xml + "</SZPM></DJ_SZPM>";
        }

        /// <summary>
        /// Creates the item's form from the catalog and gives it the account's environment, the
        /// taxpayer, its helper and period as the account does, then loads its data and controls
        /// and shows it.
        /// </summary>
        public static SbxmBase Open(string version, string code, string account, DateTime sbny, FolderType folder)
        {
            SbxmBase form = SbxmBase.GetSbxmBase(version, code);
            ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow(version, code);
            NsrEnvironment env = new NsrEnvironment();
            env.Dzbszhh = Nsrsbh;
            env.Nsrmc = "上海示例有限公司";
            env.SBNY = sbny;
            env.CurDate = sbny.AddDays(9);
            env.SBXMDM = code;
            env.SBXMMC = row.SBXMMC;
            env.SBSZDM = row.SBSZDM;
            env.CurFolder = folder;
            env.AccountDirectory = account;
            env.DataDirectory = Path.Combine(account, "SBSJ");
            env.ToSendDirectory = Path.Combine(env.DataDirectory, "ToSend");
            env.SentDirectory = Path.Combine(env.DataDirectory, "Sent");
            env.HedsjDirectory = Path.Combine(account, "HDSJ", version);
            form.NsrEnvironment = env;
            form.NsrBasicInfor = new NsrBasicInfor();
            form.NsrBasicInfor.Nsrsbh = Nsrsbh;
            form.NsrBasicInfor.Nsrmc = env.Nsrmc;
            form.NsrBasicInfor.Nsrnm = "00012345";
            ReportHelper helper = ReportHelper.GetHelper(code);
            helper.Type = row.SBSZDM ?? string.Empty;
            helper.NsrEnvironment = env;
            helper.NsrBasicInfor = form.NsrBasicInfor;
            helper.ReportForm = form;
            helper.DJ_SZPM = (Bravotix.Qyd.Data.Hd07.DJ_SZPM)Assessment(env, "DJ_SZPM", typeof(Bravotix.Qyd.Data.Hd07.DJ_SZPM));
            helper.DJ_FCS = (Bravotix.Qyd.Data.Hd07.DJ_FCS)Assessment(env, "DJ_FCS", typeof(Bravotix.Qyd.Data.Hd07.DJ_FCS));
            helper.DJ_TDSYS = (Bravotix.Qyd.Data.Hd07.DJ_TDSYS)Assessment(env, "DJ_TDSYS", typeof(Bravotix.Qyd.Data.Hd07.DJ_TDSYS));
            helper.GetPeriod(row);
            form.Helper = helper;
            form.SSQS = helper.SSQS;
            form.SSQZ = helper.SSQZ;
            Run(() =>
            {
                form.LoadZenmetorData();
                form.LoadZenmetorControl();
                form.Show();
                Application.DoEvents();
            });
            return form;
        }

        /// <summary>The account's assessment of this kind (its latest file), as the account gives it to a helper.</summary>
        private static object Assessment(NsrEnvironment env, string kind, Type type)
        {
            string[] files = Directory.GetFiles(env.HedsjDirectory, "*" + kind + "*.xml");
            Array.Sort(files);
            return files.Length == 0 ? null : Util.StaticLib.DeSerialize(files[files.Length - 1], type);
        }

        /// <summary>Runs an action that may show message boxes: each is read into Messages and answered with Answer.</summary>
        public static void Run(Action action)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in new ArrayList(Application.OpenForms))
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text == null)
                        continue;
                    Messages.Add((string)text.GetValue(box));
                    box.DialogResult = Answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Clicks the form's toolbar button with this text.</summary>
        public static void Click(Form form, string text)
        {
            ToolBar toolBar = Find<ToolBar>(form);
            foreach (ToolBarButton button in toolBar.Buttons)
                if (button.Text == text)
                {
                    MethodInfo click = typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic);
                    Run(() => click.Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(button) }));
                    return;
                }
            throw new ArgumentException("no button " + text);
        }

        /// <summary>Types text into a box as the user does: enters it, types, leaves it; false when its check keeps the focus.</summary>
        public static bool Type(Control box, string text)
        {
            bool valid = true;
            Run(() =>
            {
                Raise(box, "OnEnter", EventArgs.Empty);
                box.Text = text;
                Raise(box, "OnKeyUp", new KeyEventArgs(Keys.D0));
                Raise(box, "OnLeave", EventArgs.Empty);
                System.ComponentModel.CancelEventArgs validating = new System.ComponentModel.CancelEventArgs();
                Raise(box, "OnValidating", validating);
                valid = !validating.Cancel;
                if (valid)
                    Raise(box, "OnValidated", EventArgs.Empty);
            });
            return valid;
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>The first control of this type on the form, searched depth-first.</summary>
        public static T Find<T>(Control parent) where T : Control
        {
            List<T> all = FindAll<T>(parent);
            return all.Count == 0 ? null : all[0];
        }

        /// <summary>The controls of this type on the form (not those inside them), depth-first.</summary>
        public static List<T> FindAll<T>(Control parent) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Control control in parent.Controls)
                if (control is T)
                    found.Add((T)control);
                else
                    found.AddRange(FindAll<T>(control));
            return found;
        }

        /// <summary>A private or protected field of a page or form.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new ArgumentException("no field " + name);
        }
    }
}
