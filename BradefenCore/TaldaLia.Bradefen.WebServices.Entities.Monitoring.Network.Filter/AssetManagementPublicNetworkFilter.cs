namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter
{
    public class AssetManagementPublicNetworkFilter
    {
        public object CustomerI3Ds { get; set; }

        public object I3Ds { get; set; }

        public bool LoadAllInformation { get; set; }
    }
}
