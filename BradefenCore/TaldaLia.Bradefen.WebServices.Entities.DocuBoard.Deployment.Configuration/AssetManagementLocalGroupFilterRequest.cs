namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public class AssetManagementLocalGroupFilterRequest
    {
        public object Filter { get; set; }
    }
}
