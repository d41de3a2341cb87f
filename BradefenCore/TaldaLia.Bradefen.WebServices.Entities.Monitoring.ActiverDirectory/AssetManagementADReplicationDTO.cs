namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADReplicationDTO
    {
        public bool DataCompressionEnabled { get; set; }

        public string DestinationServer { get; set; }

        public bool Enabled { get; set; }

        public string Name { get; set; }

        public int ReplicationMinutes { get; set; }

        public string SourceServer { get; set; }

        public ADSiteLinkTransportType TransportType { get; set; }
    }
}
