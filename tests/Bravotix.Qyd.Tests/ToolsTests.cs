/*
 * Drives the backup, restore, start-link and network-settings tools end to end. Each scenario runs
 * by name through ProgramFolder.Run, so the manager singleton, its config file and the account
 * folders start out empty. The backup scenario takes a snapshot of every file in the default
 * group, disturbs the folder, restores it and compares the two snapshots. The link and settings
 * scenarios reach private members of FormMainFrame and FormSystemSetting by reflection. Shown
 * messages are read back through MessageBoxes, and the stored settings are read back through
 * Manager.Deserialize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd.Data.WZXX;
using Bravotix.Qyd.MainFrame;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;
using Xunit;
using MessageBoxes = Bravotix.Qyd.Tests.ConsumptionTaxTests.MessageBoxes;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// Tools, in a program folder of their own: 数据备份 then 数据恢复 gives back the account
    /// files; the start by link (etaxshwsbs://) is checked against the account folders; 网络设置 is
    /// kept in the program's settings and read back.
    /// </summary>
    public class ToolsTests
    {
        /// <summary>
        /// Fifteen-digit taxpayer number used for the backup account and as the valid number of the
        /// link checks, which need a folder of exactly this name under DefaultGroup.
        /// </summary>
        const string A = "310101000000001";

        [Fact]
        public void BackupThenRestoreGivesBackTheAccountFiles()
        {
            // ProgramFolder.Run looks the scenario up by name, so the scenario must stay public
            // static and take string[] args.
            ProgramFolder.Run(typeof(ToolsTests), nameof(BackupRestoreScenario));
        }

        [Fact]
        public void LinkIsCheckedAgainstTheAccountFolders()
        {
            ProgramFolder.Run(typeof(ToolsTests), nameof(LinkScenario));
        }

        [Fact]
        public void NetworkSettingsAreKeptAndReadBack()
        {
            ProgramFolder.Run(typeof(ToolsTests), nameof(SettingsScenario));
        }

        /// <summary>
        /// Keys are paths relative to dir, made by cutting dir's length off each full path, and
        /// values are the Base64 of the bytes, so comparing two dictionaries checks names and
        /// contents byte for byte. Empty folders leave no entry.
        /// </summary>
        static Dictionary<string, string> Files(string dir)
        {
            Dictionary<string, string> files = new Dictionary<string, string>();
            foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                files[f.Substring(dir.Length)] = Convert.ToBase64String(File.ReadAllBytes(f));
            return files;
        }

        public static void BackupRestoreScenario(string[] args)
        {
            // The first site entry is chosen and the manager config written before any account
            // exists, so the backup has a settings file to carry; the restore check later looks
            // for its <Wz> element.
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            manager.WZ = WZXX.GetWZXX().WZH[0];
            manager.Serialize();
            Account account = Account.CreateNewAccount(A, "测试企业");
            account.WZ = manager.WZ;
            manager.DefaultGroup.AddAccount(account);
            // The received folder is created first, because File.WriteAllText does not create
            // missing directories.
            Directory.CreateDirectory(account.ReceivedDirectory);
            File.WriteAllText(Path.Combine(account.ReceivedDirectory, A + "_TZHZ_9001.xml"), "<TZ><BT>通知</BT></TZ>");
            string group = manager.DefaultGroup.GroupDirectory;
            // This snapshot is the exact set the restore must bring back, with no more files and
            // no fewer.
            Dictionary<string, string> before = Files(group);

            string zip = Path.Combine(Application.StartupPath, "backup.zip");
            FormShuJuBeiFen.Backup(zip);
            // IsBackup must recognise the zip that Backup has just written.
            Assert.True(FormShuJuHuiFu.IsBackup(zip));

            // Changed after the backup: a file gone, one altered, one added.
            File.Delete(Path.Combine(account.ReceivedDirectory, A + "_TZHZ_9001.xml"));
            File.WriteAllText(account.ConfigFile, "<AccountConfig/>");
            File.WriteAllText(Path.Combine(account.RootDirectory, "extra.txt"), "x");
            // The manager config is overwritten without <Wz>, so the Contains check below proves
            // the restore rewrote the settings as well as the group.
            File.WriteAllText(manager.ConfigFile, "<ManagerConfig/>");

            FormShuJuHuiFu.Restore(zip);
            // The comparison fails if the deleted notice is missing, the account config keeps its
            // new bytes, or extra.txt is still there, so the restore has to remove files that the
            // zip lacks.
            Assert.Equal(before, Files(group));
            Assert.Contains("<Wz>", File.ReadAllText(manager.ConfigFile));

            // A zip that holds no settings and no group is not taken for a backup.
            string other = Path.Combine(Application.StartupPath, "other.zip");
            // A valid archive that holds one account config only, with neither the manager
            // settings nor a group folder.
            Bravotix.Qyd.Zip.ZipUtility.ZipFiles(new string[] { account.ConfigFile }, other);
            Assert.False(FormShuJuHuiFu.IsBackup(other));
        }

        /// <summary>The link of a taxpayer number as the website gives it: SHA-256, URL-safe Base64.</summary>
        static string Link(string nsrsbh, string action)
        {
            // SHA-256 gives 32 bytes, which encode to 44 Base64 characters ending in one '='. Only
            // '+' and '/' are swapped and the padding stays. The link is the scheme, those 44
            // characters, '?' and the action.
            string hash = Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(nsrsbh)));
            return "etaxshwsbs://" + hash.Replace("+", "-").Replace("/", "_") + "?" + action;
        }

        /// <summary>
        /// Imitates a start with the arguments -w and the link. GetActionParameter parses them, the
        /// result goes into the private static actionParameter that ValidateParameter reads, and
        /// ValidateParameter's bool is returned. Since the field is static, every call overwrites
        /// what the previous one left.
        /// </summary>
        static bool Validate(string link)
        {
            Type frame = typeof(FormMainFrame);
            frame.GetField("actionParameter", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, frame.GetMethod("GetActionParameter", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[] { "-w", link } }));
            return (bool)frame.GetMethod("ValidateParameter", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        public static void LinkScenario(string[] args)
        {
            // From here on, shown message texts are captured. A Take after every check means each
            // assertion sees only that check's message, or "" when none was shown.
            MessageBoxes.Watch();
            // A hash containing '/' and '+' in standard Base64 (H2T4...V/nLWA/AEorZx+NhLOBU=).
            Assert.False(Validate(Link(A, "TXSBB")), "no group folder: refused, silently");
            Assert.Equal("", MessageBoxes.Take());
            // With the group folder present but not the account's, the refusal now comes with the
            // invalid-number message instead of silently.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "DefaultGroup"));
            Assert.False(Validate(Link(A, "TXSBB")), "no account folder yet");
            Assert.Equal("无效纳税人识别号！", MessageBoxes.Take());
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "DefaultGroup", A));

            // Once the account folder exists, the hashed number matches it.
            Assert.True(Validate(Link(A, "TXSBB")));
            // A slash after the action is still accepted. An empty argument is accepted too, and
            // neither shows a message.
            Assert.True(Validate(Link(A, "XZHZ") + "/"));
            Assert.True(Validate(""));
            Assert.Equal("", MessageBoxes.Take());

            // A different fifteen-digit number that has no folder is refused as invalid.
            Assert.False(Validate(Link("310101000000002", "TXSBB")));
            Assert.Equal("无效纳税人识别号！", MessageBoxes.Take());
            // The empty number gets its own message, not the invalid-number one.
            Assert.False(Validate(Link("", "TXSBB")));
            Assert.Equal("纳税人识别号不能为空！", MessageBoxes.Take());
            // In standard Base64 the '/' of the hash is taken for the link's own slashes.
            Assert.False(Validate(Link(A, "TXSBB").Replace("_", "/")));
            Assert.Equal("无效纳税人识别号！", MessageBoxes.Take());
            // Without an action the start is refused, silently.
            Assert.False(Validate(Link(A, "").TrimEnd('?')));
            Assert.Equal("", MessageBoxes.Take());
        }

        /// <summary>
        /// Reads a private designer field of the form by name and sets a public property on that
        /// control, such as Text or Checked. A wrong field name makes GetField return null and the
        /// next call throw NullReferenceException.
        /// </summary>
        static void Set(Form form, string field, string property, object value)
        {
            object control = form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            control.GetType().GetProperty(property).SetValue(control, value, null);
        }

        static void Ok(Form form)
        {
            // Calls the private OK handler directly with a null sender, so its checks and saving
            // run without the dialog being shown.
            form.GetType().GetMethod("buttonOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        public static void SettingsScenario(string[] args)
        {
            MessageBoxes.Watch();
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            manager.WZ = WZXX.GetWZXX().WZH[0];

            FormSystemSetting form = new FormSystemSetting();
            Set(form, "textBoxServer", "Text", "http://127.0.0.1:18080/");
            Set(form, "radioButtonProxy", "Checked", true);
            Set(form, "textBoxProxyIP", "Text", "10.0.0.8");
            Ok(form);
            // With the proxy chosen but no port, OK shows the missing address-and-port message and
            // writes nothing, so the config file still does not exist.
            Assert.Equal("请输入代理服务器的地址和端口！", MessageBoxes.Take());
            Assert.False(File.Exists(manager.ConfigFile));

            Set(form, "textBoxProxyPort", "Text", "3128");
            Set(form, "textBoxUserName", "Text", "proxyuser");
            Set(form, "textBoxPassword", "Text", "pw1");
            Ok(form);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            string saved = File.ReadAllText(manager.ConfigFile);
            // The trailing slash typed in the server box is dropped before saving.
            Assert.Contains("<FixedURL>http://127.0.0.1:18080</FixedURL>", saved);
            // The password text itself does not appear in the file, yet Deserialize returns it
            // below.
            Assert.DoesNotContain("pw1", saved);

            // The next start reads them back, and the dialog shows them.
            manager.FixedURL = null;
            // With FixedURL cleared and a fresh HttpConfig in place, the values checked below can
            // only come from Deserialize reading the file.
            manager.HttpClient.Config = new Bravotix.Qyd.Net.HttpConfig();
            manager.Deserialize();
            Assert.Equal("http://127.0.0.1:18080", manager.FixedURL);
            Assert.True(manager.HttpClient.Config.IsUseProxy);
            Assert.Equal("10.0.0.8", manager.HttpClient.Config.ProxyIP);
            // The port typed as text comes back as the int 3128.
            Assert.Equal(3128, manager.HttpClient.Config.ProxyPort);
            Assert.Equal("proxyuser", manager.HttpClient.Config.ProxyUserName);
            Assert.Equal("pw1", manager.HttpClient.Config.ProxyPassword);
            // A new dialog only switches to no proxy. Its OK saves without any message, and the
            // reload shows the proxy turned off.
            FormSystemSetting again = new FormSystemSetting();
            Set(again, "radioButtonNoProxy", "Checked", true);
            Ok(again);
            manager.Deserialize();
            Assert.False(manager.HttpClient.Config.IsUseProxy);
            Assert.Equal("", MessageBoxes.Take());
        }
    }
}
