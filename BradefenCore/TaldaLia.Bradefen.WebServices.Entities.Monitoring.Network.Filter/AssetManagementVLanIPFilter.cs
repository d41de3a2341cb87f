namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter
{
    public class AssetManagementVLanIPFilter
    {
        public bool LoadAllInformation { get; set; }

        public object VLanI3Ds { get; set; }
    }
}
