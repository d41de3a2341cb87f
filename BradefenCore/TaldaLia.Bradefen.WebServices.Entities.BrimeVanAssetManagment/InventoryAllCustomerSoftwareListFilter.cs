namespace TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment
{
    public class InventoryAllCustomerSoftwareListFilter
    {
        public string DeviceClass { get; set; }

        public string Software { get; set; }
    }
}
