namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementNetworkMapItemDTO
    {
        public object SNMPDevice { get; set; }

        public object WindowsDevice { get; set; }
    }
}
