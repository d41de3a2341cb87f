using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap
{
    public class NetworkMapConnectorItemDTO : NetworkMapItemDTO
    {
        public Guid FirstSaveStartDeviceGuid { get; set; }

        public Guid FirstSaveEndDeviceGuid { get; set; }
    }
}
