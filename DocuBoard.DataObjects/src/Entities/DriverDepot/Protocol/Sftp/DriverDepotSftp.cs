namespace DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Sftp
{
    /// <summary>
    /// The driver depot's repository on an SFTP server.
    /// </summary>
    public class DriverDepotSftp : IDriverDepotBaseProtocol
    {
        public DriverDepotProtocolType Protocol => DriverDepotProtocolType.Sftp;

        public string ProtocolDisplayString => "SFTP";

        public string Hostname { get; set; }

        public uint HostPort { get; set; } = 22;

        public string SftpUsername { get; set; }

        public string SftpPassword { get; set; }
    }
}
