using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADSiteLinkDTO
    {
        public int Cost { get; set; }

        public bool DataCompressionEnabled { get; set; }

        public string Name { get; set; }

        public bool NotificationEnabled { get; set; }

        public bool ReciprocalReplicationEnabled { get; set; }

        public TimeSpan ReplicationInterval { get; set; }

        public string Sites { get; set; }

        public ADSiteLinkTransportType TransportType { get; set; }
    }
}
