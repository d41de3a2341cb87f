using System;
using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class AssetManagementNetworkScanHostDTO
    {
        public int CustomerI3D { get; set; }

        public Guid? DeviceGuid { get; set; }

        public int DeviceId { get; set; }

        public BradefenObjectKindNumeric DeviceType { get; set; }

        public string HostIP { get; set; }

        public int I3D { get; set; }

        public DateTime LastScanned { get; set; }

        public string OS { get; set; }
    }
}
