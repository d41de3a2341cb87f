using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public class AssetManagementLocalGroupAssignedFilterRequest
    {
        public LocalGroupAssignedFilter Filter { get; set; }
    }
}
