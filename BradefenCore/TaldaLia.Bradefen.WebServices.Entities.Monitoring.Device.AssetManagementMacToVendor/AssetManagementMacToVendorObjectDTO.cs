namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementMacToVendor
{
    public class AssetManagementMacToVendorObjectDTO
    {
        public int I3D { get; set; }

        public string MacAddress { get; set; }

        public string VendorName { get; set; }
    }
}
