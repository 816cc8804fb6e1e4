// Stand-in for the tax bureau's server: the console program.
//   mono bin/TaxServer.exe --port N --data DIR
// listens on http://127.0.0.1:N/ only and keeps its taxpayers in DIR (see Bureau.cs). It runs
// until it is stopped (Ctrl+C).
using System;
using System.Threading;

namespace TaxServer
{
    public class Program
    {
        public static int Main(string[] args)
        {
            int port = 8080;
            string data = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1]);
                else if (args[i] == "--data")
                    data = args[i + 1];
            }
            if (data == null || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("usage: mono TaxServer.exe --port N --data DIR");
                return 2;
            }
            Server server = new Server(port, data, Console.Out);
            server.Start();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
