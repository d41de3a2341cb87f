using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public class AssetManagementLocalGroupAssignedFilterRequest
    {
        public LocalGroupAssignedFilter Filter { get; set; }
    }
}
