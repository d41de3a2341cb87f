// Stand-in for the Whois library: the reply of a whois server for one domain.
using System.Collections;

namespace Whois.Domain
{
    public class WhoisRecord
    {
        public WhoisRecord(string domain, string server, ArrayList text)
        {
            Domain = domain;
            Server = server;
            Text = text;
        }

        public string Domain { get; }

        public string Server { get; }

        /// <summary>
        /// The reply, one line per entry.
        /// </summary>
        public ArrayList Text { get; }
    }
}
