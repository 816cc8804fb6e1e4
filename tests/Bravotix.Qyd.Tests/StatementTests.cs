using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The financial statement parts: each form comes from the catalog, runs in an
    /// account folder of the scenario's own, saves into its outbox and loads back.
    /// </summary>
    public partial class StatementTests
    {
        /// <summary>The messages the forms showed (message boxes are closed as they open).</summary>
        public static List<string> Messages = new List<string>();
        private static List<Form> opened = new List<Form>();

        /// <summary>
        /// Creates the catalog's form for the item in an account folder under the program folder
        /// (outbox, sent, data and assessment folders, month March 2024), as the account opens it,
        /// then loads its data and controls.
        /// </summary>
        public static SbxmBase Open(string version, string sbxmdm)
        {
            return Open(version, sbxmdm, new DateTime(2024, 3, 15));
        }

        public static SbxmBase Open(string version, string sbxmdm, DateTime sbny)
        {
            SbxmBase form = SbxmBase.GetSbxmBase(version, sbxmdm);
            string account = Path.Combine(Application.StartupPath, "Account");
            NsrEnvironment env = new NsrEnvironment();
            env.Dzbszhh = "310101000000021";
            env.Nsrmc = "上海报表示例有限公司";
            env.SBNY = sbny;
            env.CurDate = sbny;
            env.SBXMDM = sbxmdm;
            env.SBXMMC = ZenmetorSetRow.GetZenmetorSetRow(version, sbxmdm).SBXMMC;
            env.CurFolder = FolderType.ToSend;
            env.AccountDirectory = account;
            env.ToSendDirectory = Path.Combine(account, "ToSend");
            env.SentDirectory = Path.Combine(account, "Sent");
            env.DataDirectory = Path.Combine(account, "Data");
            env.HedsjDirectory = Path.Combine(account, "Hedsj");
            foreach (string dir in new string[] { env.ToSendDirectory, env.SentDirectory, env.DataDirectory, env.HedsjDirectory })
                Directory.CreateDirectory(dir);
            NsrBasicInfor nsr = new NsrBasicInfor();
            nsr.Nsrsbh = env.Dzbszhh;
            nsr.Nsrmc = env.Nsrmc;
            nsr.Nsrnm = "00021";
            form.NsrEnvironment = env;
            form.NsrBasicInfor = nsr;
            form.OnGetCAPassword += delegate { return "123456"; };
            form.OnGetCASignString += delegate (string source) { return "SIGN"; };
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            opened.Add(form);
            return form;
        }

        /// <summary>Disposes the forms the scenario opened (Mono's finalizer would lay them out on its own thread).</summary>
        public static void CloseAll()
        {
            foreach (Form form in opened)
                form.Dispose();
            opened.Clear();
        }

        /// <summary>
        /// Runs a private method of the form (its toolbar actions), closing the message boxes it
        /// shows and keeping their text in Messages.
        /// </summary>
        public static object Invoke(object target, string method, params object[] args)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate { CloseDialogs(); };
            timer.Start();
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
            }
            finally
            {
                timer.Stop();
            }
        }

        private static void CloseDialogs()
        {
            List<Form> dialogs = new List<Form>();
            foreach (Form form in Application.OpenForms)
                if (form.Modal)
                    dialogs.Add(form);
            foreach (Form dialog in dialogs)
            {
                string text = dialog.Text;
                foreach (FieldInfo field in dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (field.FieldType == typeof(string) && field.GetValue(dialog) != null)
                        text += "|" + field.GetValue(dialog);
                Messages.Add(text);
                dialog.Close();
            }
        }

        /// <summary>The first control of type T on the form, searched through its children.</summary>
        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                    return (T)control;
                T found = Find<T>(control);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>The first control whose class is named typeName, searched through the children.</summary>
        public static Control Find(Control parent, string typeName)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.GetType().Name == typeName)
                    return control;
                Control found = Find(control, typeName);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>A field of the object, private ones too (the pages a form keeps before it shows them).</summary>
        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>A public property or field of the object.</summary>
        public static object Get(object target, string name)
        {
            PropertyInfo property = target.GetType().GetProperty(name);
            return property != null ? property.GetValue(target, null) : target.GetType().GetField(name).GetValue(target);
        }

        public static bool Said(string text)
        {
            return Messages.Exists(delegate (string message) { return message.Contains(text); });
        }
    }
}
