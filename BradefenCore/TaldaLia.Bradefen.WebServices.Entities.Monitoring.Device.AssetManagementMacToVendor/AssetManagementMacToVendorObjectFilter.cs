namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementMacToVendor
{
    public class AssetManagementMacToVendorObjectFilter
    {
        public string MacAddress { get; set; }
    }
}
