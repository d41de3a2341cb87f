namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ConfiguredServices
{
    public class AssetManagementDhcpReservationFilter
    {
        public int AssetManagementDhcpScopeId { get; set; }
    }
}
