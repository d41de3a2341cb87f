// Console host of the Bradefen web service stand-in (see BradefenServiceStandIn).
// Usage: mono BradefenServer.exe [--address http://127.0.0.1:8733/bradefen/] [--user name] [--password secret]
// Without arguments the values of BradefenServer.exe.config (appSettings) are used. Ctrl+C stops it.
using System;
using System.Configuration;
using StandIns;

namespace BradefenServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var address = ConfigurationManager.AppSettings["Address"];
            var userName = ConfigurationManager.AppSettings["UserName"];
            var password = ConfigurationManager.AppSettings["Password"];
            var version = ConfigurationManager.AppSettings["WebserviceVersion"];
            var dashboardVersion = ConfigurationManager.AppSettings["DashboardVersion"];
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--address": address = args[i + 1]; break;
                    case "--user": userName = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("Unknown argument " + args[i]);
                        return 1;
                }
            }

            using (var server = new BradefenServiceStandIn(address, userName, password, version, dashboardVersion))
            {
                server.Start();
                Console.WriteLine($"Bradefen web service stand-in on {server.Address} (user {userName}); Ctrl+C stops it.");
                LoopbackServer.WaitForCtrlC();
            }

            return 0;
        }
    }
}
