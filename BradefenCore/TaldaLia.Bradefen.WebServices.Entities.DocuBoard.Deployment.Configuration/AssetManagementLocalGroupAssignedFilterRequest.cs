using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public class AssetManagementLocalGroupAssignedFilterRequest
    {
        public LocalGroupAssignedFilter Filter { get; set; }
    }
}
