// Console host of the Wasabi S3 stand-in (see S3StandIn).
// Usage: WasabiServer.exe [--port 10004] --key accessKey:secretKey [--key ...]
// WasabiService reaches it after SetAlternativeWasabiUrl("http://127.0.0.1:10004").
using System;
using System.Collections.Generic;
using System.Configuration;

namespace WasabiServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var port = int.TryParse(ConfigurationManager.AppSettings["Port"], out var configured) ? configured : 10004;
            var keys = new Dictionary<string, string>();
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1]);
                else if (args[i] == "--key" && args[i + 1].IndexOf(':') > 0)
                {
                    var separator = args[i + 1].IndexOf(':');
                    keys[args[i + 1].Substring(0, separator)] = args[i + 1].Substring(separator + 1);
                }
            }

            if (keys.Count == 0)
            {
                Console.Error.WriteLine("Give at least one key pair: --key accessKey:secretKey");
                return 1;
            }

            using (var server = new S3StandIn(port, keys))
            {
                server.Start();
                Console.WriteLine($"S3 stand-in on http://127.0.0.1:{port}/; Ctrl+C stops it.");
                StandIns.LoopbackServer.WaitForCtrlC();
            }
            return 0;
        }
    }
}
