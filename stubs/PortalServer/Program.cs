// Console host of the licence portal stand-in (see PortalStandIn).
// Usage: PortalServer.exe [--port 10005] [--data issues.json]
// The data file holds {"securityIssues": [{"CveEntryId": "...", "Description": "...", "Score": 7.5,
// "CveSecurityIssueApplications": [{"Application": "...", "Version": "..."}, ...]}, ...]}.
// The client finds it by the setting PortalWebserviceURL = http://127.0.0.1:<port>/PortalLicenseService.
using System;
using System.Configuration;
using System.IO;
using Newtonsoft.Json.Linq;

namespace PortalServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var port = int.TryParse(ConfigurationManager.AppSettings["Port"], out var configured) ? configured : 10005;
            string data = null;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                }
            }

            using (var server = new PortalStandIn(port))
            {
                if (data != null)
                {
                    foreach (JObject issue in JObject.Parse(File.ReadAllText(data))["securityIssues"] ?? new JArray())
                        server.AddSecurityIssue(issue);
                }
                server.Start();
                Console.WriteLine($"Licence portal stand-in on http://127.0.0.1:{port}/; Ctrl+C stops it.");
                StandIns.LoopbackServer.WaitForCtrlC();
            }
            return 0;
        }
    }
}
