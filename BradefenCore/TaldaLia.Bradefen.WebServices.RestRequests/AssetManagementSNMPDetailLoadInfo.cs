namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class AssetManagementSNMPDetailLoadInfo
    {
        public bool LoadSnmpArpAppCache { get; set; }

        public bool LoadSnmpArpNetworkMapDeviceDetail { get; set; }

        public bool LoadSnmpArpRoutings { get; set; }
    }
}
