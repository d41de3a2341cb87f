namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class AssetManagementNetworkScanPortDTO
    {
        public int I3D { get; set; }

        public int HostI3D { get; set; }

        public int Port { get; set; }

        public string Service { get; set; }

        public AssetManagementNetworkScanStatus Status { get; set; }
    }
}
