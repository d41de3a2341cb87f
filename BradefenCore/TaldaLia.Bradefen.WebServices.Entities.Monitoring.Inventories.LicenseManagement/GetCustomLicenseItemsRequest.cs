namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement
{
    public class GetCustomLicenseItemsRequest
    {
        public object Filter { get; set; }
    }
}
