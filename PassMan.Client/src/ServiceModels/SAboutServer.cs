/*
 * Server diagnostics returned by GetServerInfo from the about endpoint, with every value kept as
 * text.
 */
namespace PassMan.Client.ServiceModels
{
    public class SAboutServer
    {
        public string ServerVersion { get; set; }
        public string NetVersion { get; set; }
        public string OsVersion { get; set; }
        public string PortSettings { get; set; }
        public string DnsInformation { get; set; }
        public string Ping { get; set; }
    }
}
