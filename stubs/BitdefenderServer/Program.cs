// Console host of the GravityZone API stand-in (see BitdefenderStandIn).
// Usage: BitdefenderServer.exe [--port 10002] --key <api key> [--partner <name>] [--inventory <file.json>]
// The inventory file holds {"items": [{"parentId": "...", "name": "...", "type": 3, "details": {...}}, ...]};
// items under the partner give "parentId": "partner".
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
                    foreach (JObject item in JObject.Parse(File.ReadAllText(inventory))["items"] ?? new JArray())
                    {
                        var parentId = (string)item["parentId"];
                        server.AddInventoryItem(parentId == "partner" ? server.PartnerCompanyId : parentId, item);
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
