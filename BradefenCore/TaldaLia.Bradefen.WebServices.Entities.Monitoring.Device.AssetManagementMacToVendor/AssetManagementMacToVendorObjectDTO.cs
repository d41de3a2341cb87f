namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementMacToVendor
{
    public class AssetManagementMacToVendorObjectDTO
    {
        public string MacAddress { get; set; }

        public string VendorName { get; set; }
    }
}
