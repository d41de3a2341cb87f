// Stand-in for the Whois library: a whois client (RFC 3912, TCP port 43) that asks the root
// whois server which server holds a top-level domain and then asks that server for the domain.
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Whois.Domain;

namespace Whois
{
    /// <summary>
    /// Finds the whois server of a top-level domain.
    /// </summary>
    public class WhoisServerLookup
    {
        /// <summary>
        /// Defaults for new lookups; a test points them at a server on 127.0.0.1.
        /// </summary>
        public static string DefaultRootServer { get; set; } = "whois.iana.org";

        public static int DefaultPort { get; set; } = 43;

        /// <summary>
        /// The root server that refers each top-level domain to its registry's server.
        /// </summary>
        public string RootServer { get; set; } = DefaultRootServer;

        public int Port { get; set; } = DefaultPort;

        public int Timeout { get; set; } = 10000;

        /// <summary>
        /// The label after the last dot, without a trailing dot; a name without a dot is its own
        /// top-level domain.
        /// </summary>
        public string GetTld(string domain)
        {
            string name = (domain ?? string.Empty).Trim().TrimEnd('.');
            int dot = name.LastIndexOf('.');
            return dot < 0 ? name : name.Substring(dot + 1);
        }

        /// <summary>
        /// The server named on the root server's "refer:" (or "whois:") line; the root server
        /// itself when it names none.
        /// </summary>
        public string Lookup(string domain)
        {
            var lines = WhoisClient.Query(RootServer, Port, GetTld(domain), Timeout);
            foreach (string line in lines)
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                    continue;
                string key = line.Substring(0, colon).Trim();
                string value = line.Substring(colon + 1).Trim();
                if ((key.Equals("refer", StringComparison.OrdinalIgnoreCase) || key.Equals("whois", StringComparison.OrdinalIgnoreCase)) && value.Length > 0)
                    return value;
            }
            return RootServer;
        }
    }

    /// <summary>
    /// Looks a domain up at the whois server of its top-level domain.
    /// </summary>
    public class WhoisLookup
    {
        public WhoisServerLookup ServerLookup { get; set; } = new WhoisServerLookup();

        public WhoisRecord Lookup(string domain)
        {
            if (string.IsNullOrWhiteSpace(domain))
                throw new ArgumentException("A domain name is required.", nameof(domain));

            string server = ServerLookup.Lookup(domain);
            var lines = WhoisClient.Query(server, ServerLookup.Port, domain.Trim(), ServerLookup.Timeout);
            return new WhoisRecord(domain.Trim(), server, lines);
        }
    }

    internal static class WhoisClient
    {
        /// <summary>
        /// Sends the query line and reads the reply until the server closes the connection.
        /// </summary>
        public static ArrayList Query(string server, int port, string query, int timeout)
        {
            using (var client = new TcpClient())
            {
                var connect = client.BeginConnect(server, port, null, null);
                if (!connect.AsyncWaitHandle.WaitOne(timeout))
                    throw new TimeoutException($"The whois server {server} did not answer.");
                client.EndConnect(connect);
                client.ReceiveTimeout = timeout;
                client.SendTimeout = timeout;
                using (var stream = client.GetStream())
                {
                    byte[] request = Encoding.ASCII.GetBytes(query + "\r\n");
                    stream.Write(request, 0, request.Length);
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        var lines = new ArrayList();
                        string line;
                        while ((line = reader.ReadLine()) != null)
                            lines.Add(line);
                        return lines;
                    }
                }
            }
        }
    }
}
