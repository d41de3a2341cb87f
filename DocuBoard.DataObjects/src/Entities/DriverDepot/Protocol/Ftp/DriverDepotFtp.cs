using System.Security.Authentication;

namespace DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Ftp
{
    /// <summary>
    /// The driver depot's repository on an FTP server; FirstSslProtocol is the protocol tried first.
    /// </summary>
    public class DriverDepotFtp : IDriverDepotBaseProtocol
    {
        public DriverDepotProtocolType Protocol => DriverDepotProtocolType.Ftp;

        public string ProtocolDisplayString => "FTP";

        public string Hostname { get; set; }

        public uint HostPort { get; set; } = 21;

        public string FtpUsername { get; set; }

        public string FtpPassword { get; set; }

        public DriverDepotFtpEncryption Encryption { get; set; }

        public SslProtocols FirstSslProtocol { get; set; } = SslProtocols.Tls12;
    }

    public enum DriverDepotFtpEncryption
    {
        None,
        Explicit,
        Implicit
    }
}
