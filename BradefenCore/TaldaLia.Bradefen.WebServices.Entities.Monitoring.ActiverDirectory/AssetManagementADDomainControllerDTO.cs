namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADDomainControllerDTO
    {
        public string ServerName { get; set; }

        public string ServerOS { get; set; }

        public string SiteName { get; set; }
    }
}
