namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ConfiguredServices
{
    public class AssetManagementExMailboxFilter
    {
        public int ExchangeMailboxDbId { get; set; }
    }
}
