namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery
{
    public class AssetManagementNetworkDiscoveryObjectFilter
    {
        public object CustomerI3Ds { get; set; }

        public object I3Ds { get; set; }
    }
}
