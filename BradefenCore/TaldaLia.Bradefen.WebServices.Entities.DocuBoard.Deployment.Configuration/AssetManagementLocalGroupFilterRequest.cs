using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public class AssetManagementLocalGroupFilterRequest
    {
        public AssetManagementLocalGroupFilter Filter { get; set; }
    }
}
