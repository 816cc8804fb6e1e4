using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// Runs a scenario in a process of its own whose program folder (Application.StartupPath) is a
    /// fresh folder holding the program's assemblies, as it is for the program itself: under the
    /// test host, StartupPath is the SDK's folder, and the program keeps its plug-ins and its data
    /// beside itself. A scenario is a public static void method of this assembly taking string[].
    /// </summary>
    public static class ProgramFolder
    {
        /// <summary>
        /// Makes a program folder (links to every file of bin/), runs the scenario there and returns
        /// the folder, which keeps what the scenario wrote. The scenario's failure fails the test.
        /// </summary>
        public static string Run(Type type, string method, params string[] args)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "qyd-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(bin))
                Process.Start("ln", "-s \"" + f + "\" \"" + Path.Combine(dir, Path.GetFileName(f)) + "\"").WaitForExit();
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "Bravotix.Qyd.Tests.exe") + "\" " + type.FullName + " " + method + " " + string.Join(" ", args));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.WorkingDirectory = dir;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all"; // the code's backslash paths, as the README starts the program
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, method + " failed:\n" + output);
            }
            return dir;
        }

        /// <summary>A free loopback port, found by letting the system pick one.</summary>
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static int Main(string[] args)
        {
            try
            {
                Type type = Assembly.GetExecutingAssembly().GetType(args[0], true);
                string[] rest = new string[args.Length - 2];
                Array.Copy(args, 2, rest, 0, rest.Length);
                type.GetMethod(args[1]).Invoke(null, new object[] { rest });
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.InnerException ?? e);
                return 1;
            }
        }
    }
}
