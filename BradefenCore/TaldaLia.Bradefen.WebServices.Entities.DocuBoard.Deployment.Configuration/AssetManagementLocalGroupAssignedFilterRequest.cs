namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public class AssetManagementLocalGroupAssignedFilterRequest
    {
        public object Filter { get; set; }
    }
}
