namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementHVSystemServiceRequestDTO
    {
        public int CustomerId { get; set; }
    }
}
