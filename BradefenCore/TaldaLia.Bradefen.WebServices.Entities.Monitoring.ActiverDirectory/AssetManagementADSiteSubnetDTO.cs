namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADSiteSubnetDTO
    {
        public string Subnetz { get; set; }
    }
}
