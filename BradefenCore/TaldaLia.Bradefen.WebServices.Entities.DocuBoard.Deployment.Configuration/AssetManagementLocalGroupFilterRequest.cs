using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public class AssetManagementLocalGroupFilterRequest
    {
        public AssetManagementLocalGroupFilter Filter { get; set; }
    }
}
