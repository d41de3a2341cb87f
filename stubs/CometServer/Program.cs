// Console host of the Comet backup server stand-in (see CometStandIn).
// Usage: CometServer.exe [--port 10003] --admin name:password [--data file.json]
// The data file holds {"users": [{"Username": "...", "Password": "...", "Jobs": [{...}, ...],
// "Devices": {"<device id>": {"FriendlyName": "..."}, ...}}, ...]}; the devices are connected.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Newtonsoft.Json.Linq;

namespace CometServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var port = int.TryParse(ConfigurationManager.AppSettings["Port"], out var configured) ? configured : 10003;
            var admins = new Dictionary<string, string>();
            string data = null;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    case "--admin" when args[i + 1].IndexOf(':') > 0:
                        var separator = args[i + 1].IndexOf(':');
                        admins[args[i + 1].Substring(0, separator)] = args[i + 1].Substring(separator + 1);
                        break;
                }
            }

            if (admins.Count == 0)
            {
                Console.Error.WriteLine("Give at least one administrator: --admin name:password");
                return 1;
            }

            using (var server = new CometStandIn(port, admins))
            {
                if (data != null)
                {
                    foreach (JObject user in JObject.Parse(File.ReadAllText(data))["users"] ?? new JArray())
                    {
                        var username = (string)user["Username"];
                        server.AddUser(username, (string)user["Password"]);
                        foreach (JObject job in user["Jobs"] ?? new JArray())
                            server.AddJob(username, job);
                        foreach (var device in (user["Devices"] as JObject ?? new JObject()).Properties())
                            server.AddDevice(username, device.Name, (JObject)device.Value);
                    }
                }
                server.Start();
                Console.WriteLine($"Comet server stand-in on http://127.0.0.1:{port}/; Ctrl+C stops it.");
                StandIns.LoopbackServer.WaitForCtrlC();
            }
            return 0;
        }
    }
}
