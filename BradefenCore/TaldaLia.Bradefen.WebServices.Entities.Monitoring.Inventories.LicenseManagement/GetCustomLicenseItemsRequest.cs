namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement
{
    public class GetCustomLicenseItemsRequest
    {
        public global::Bradefen.Interfaces.Monitoring.Inventories.LicenseCustomItemFilter Filter { get; set; }
    }
}
