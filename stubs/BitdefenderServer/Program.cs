// Console host of the GravityZone API stand-in (see BitdefenderStandIn).
// Usage: BitdefenderServer.exe [--port 10002] --key <api key> [--partner <name>] [--inventory <file.json>]
// The inventory file holds {"items": [{"parentId": "...", "name": "...", "type": 3, "details": {...}}, ...]};
// items under the partner give "parentId": "partner". Installation packages go beside them:
// "packages": [{"companyId": "partner", "name": "...", "type": 1}, ...].
using System;
using System.Configuration;
using System.IO;
using Newtonsoft.Json.Linq;

namespace BitdefenderServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var port = int.TryParse(ConfigurationManager.AppSettings["Port"], out var configured) ? configured : 10002;
            string key = null, partner = "Partner", inventory = null;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--key": key = args[i + 1]; break;
                    case "--partner": partner = args[i + 1]; break;
                    case "--inventory": inventory = args[i + 1]; break;
                }
            }

            if (string.IsNullOrEmpty(key))
            {
                Console.Error.WriteLine("Give the API key to let in: --key <api key>");
                return 1;
            }

            using (var server = new BitdefenderStandIn(port, key, partner))
            {
                if (inventory != null)
                {
                    var given = JObject.Parse(File.ReadAllText(inventory));
                    foreach (JObject item in given["items"] ?? new JArray())
                    {
                        var parentId = (string)item["parentId"];
                        server.AddInventoryItem(parentId == "partner" ? server.PartnerCompanyId : parentId, item);
                    }
                    foreach (JObject package in given["packages"] ?? new JArray())
                    {
                        var companyId = (string)package["companyId"];
                        server.AddPackage(companyId == "partner" ? server.PartnerCompanyId : companyId, package);
                    }
                }
                server.Start();
                Console.WriteLine($"GravityZone API stand-in on http://127.0.0.1:{port}/ (partner company {server.PartnerCompanyId}); Ctrl+C stops it.");
                StandIns.LoopbackServer.WaitForCtrlC();
            }
            return 0;
        }
    }
}
