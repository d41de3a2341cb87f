using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public class AssetManagementLocalGroupFilterRequest
    {
        public AssetManagementLocalGroupFilter Filter { get; set; }
    }
}
