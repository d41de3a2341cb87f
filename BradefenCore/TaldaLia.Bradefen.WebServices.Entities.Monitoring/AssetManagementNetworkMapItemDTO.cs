namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementNetworkMapItemDTO
    {
        public global::Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO SNMPDevice { get; set; }

        public global::Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO WindowsDevice { get; set; }
    }
}
