/*
 * Builds an account folder for one taxpayer and keeps a timer running that deals with dialogs
 * while a test drives forms. Every 50 ms the timer records and closes each message box with
 * Answer, and passes each other modal form once to Dialog. Env and Taxpayer supply what Open gives
 * a catalog form; Open counts its saves in Saves before loading data and then controls. Find and
 * Click reach controls and toolbar buttons anywhere below a parent.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The scenarios' account folder (ToSend, Sent, Data, Hedsj) for one taxpayer, the
    /// forms opened from the catalog as the opener does, and the message boxes they show answered
    /// and recorded.
    /// </summary>
    public class ScenarioAccount
    {
        /// <summary>
        /// Full path, so folders derived from it do not depend on the current directory.
        /// </summary>
        public readonly string Dir;
        /// <summary>
        /// The text of each message box, in the order they appeared.
        /// </summary>
        public readonly ArrayList Messages = new ArrayList();
        public int Saves;
        /// <summary>
        /// The result given to every message box; OK unless a test changes it.
        /// </summary>
        public DialogResult Answer = DialogResult.OK;
        /// <summary>Fills in and closes each other modal dialog that opens (a row dialog).</summary>
        public Action<Form> Dialog;
        /// <summary>
        /// Modal forms already passed to Dialog, so a form still open on the next tick is not
        /// filled again; it is never cleared.
        /// </summary>
        private readonly ArrayList handled = new ArrayList();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
        /// inside a modal dialog's own loop, so it can answer a dialog while ShowDialog blocks.
        /// </summary>
        private readonly Timer timer = new Timer();

        public ScenarioAccount(string dir)
        {
            Dir = Path.GetFullPath(dir);
            foreach (string sub in new[] { "ToSend", "Sent", "Data", "Hedsj" })
                Directory.CreateDirectory(Path.Combine(Dir, sub));
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // A snapshot of OpenForms, so closing or opening forms from here or from Dialog
                // does not change the collection being enumerated.
                foreach (Form f in new ArrayList(Application.OpenForms))
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Message boxes are recognised by type name, and their text is read from
                        // the private msgbox_text field.
                        Messages.Add(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = Answer;
                    }
                    else if (f.Modal && Dialog != null && !handled.Contains(f))
                    {
                        handled.Add(f);
                        Dialog(f);
                    }
            };
            timer.Start();
        }

        /// <summary>An assessment or code file in Hedsj, in GB2312 as the bureau gives it.</summary>
        public void Hd(string name, string xml)
        {
            // The XML declaration is prepended, and the file is written in GB2312 to match it.
            File.WriteAllText(Path.Combine(Dir, "Hedsj", name), "<?xml version=\"1.0\" encoding=\"gb2312\"?>" + xml,
                System.Text.Encoding.GetEncoding("gb2312"));
        }

        public NsrEnvironment Env(string code, string name, DateTime sbny, FolderType folder)
        {
            NsrEnvironment env = new NsrEnvironment();
            // The same id as Taxpayer's Nsrsbh; CurDate is nine days into the reporting month.
            env.Dzbszhh = "310000000000001";
            env.SBNY = sbny;
            env.CurDate = sbny.AddDays(9);
            env.SBXMDM = code;
            env.SBXMMC = name;
            env.CurFolder = folder;
            env.AccountDirectory = Dir;
            env.ToSendDirectory = Path.Combine(Dir, "ToSend");
            env.SentDirectory = Path.Combine(Dir, "Sent");
            env.HedsjDirectory = Path.Combine(Dir, "Hedsj");
            env.DataDirectory = Path.Combine(Dir, "Data");
            return env;
        }

        public static NsrBasicInfor Taxpayer()
        {
            NsrBasicInfor info = new NsrBasicInfor();
            info.Nsrsbh = "310000000000001";
            info.Nsrmc = "上海测试有限公司";
            info.Nsrnm = "12345678";
            info.Djlxmc = "外商独资";
            info.Jydz = "上海市某路1号";
            return info;
        }

        /// <summary>Creates the item's form from the catalog and loads it, as the opener does.</summary>
        public SbxmBase Open(string version, string code, string name, DateTime sbny, FolderType folder)
        {
            // Environment and taxpayer go in and the save counter is attached before any loading;
            // the form is returned without being shown.
            SbxmBase form = SbxmBase.GetSbxmBase(version, code);
            form.NsrEnvironment = Env(code, name, sbny, folder);
            form.NsrBasicInfor = Taxpayer();
            form.OnSave += delegate { Saves++; };
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and returns the first match; the cast throws if it is of
            // another type.
            Control[] found = parent.Controls.Find(name, true);
            Assert.True(found.Length > 0, name + " not found");
            return (T)found[0];
        }

        /// <summary>Clicks the form's toolbar button of that text.</summary>
        public static void Click(Control parent, string text)
        {
            Assert.True(TryClick(parent, text), "no button " + text);
        }

        static bool TryClick(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is ToolBar)
                    foreach (ToolBarButton button in ((ToolBar)c).Buttons)
                        if (button.Text == text)
                        {
                            // OnButtonClick is protected; invoking it raises the toolbar's
                            // ButtonClick for that button as a click would.
                            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(c, new object[] { new ToolBarButtonClickEventArgs(button) });
                            return true;
                        }
                // Children are searched depth first, and the first button with the text wins.
                if (TryClick(c, text))
                    return true;
            }
            return false;
        }
    }
}
