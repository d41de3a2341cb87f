// Console host of the password server stand-in (see PassManStandIn).
// Usage: PassManServer.exe [--port 10001] --user name:password [--user name:password ...]
using System;
using System.Collections.Generic;
using System.Configuration;

namespace PassManServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var port = int.TryParse(ConfigurationManager.AppSettings["Port"], out var configured) ? configured : 10001;
            var accounts = new Dictionary<string, string>();
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1]);
                else if (args[i] == "--user" && args[i + 1].IndexOf(':') > 0)
                {
                    var separator = args[i + 1].IndexOf(':');
                    accounts[args[i + 1].Substring(0, separator)] = args[i + 1].Substring(separator + 1);
                }
            }

            if (accounts.Count == 0)
            {
                Console.Error.WriteLine("Give at least one account: --user name:password");
                return 1;
            }

            using (var server = new PassManStandIn(port, accounts))
            {
                server.Start();
                Console.WriteLine($"Password server stand-in on http://127.0.0.1:{port}/ (root group {server.RootGroupId}); Ctrl+C stops it.");
                StandIns.LoopbackServer.WaitForCtrlC();
            }
            return 0;
        }
    }
}
