namespace TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment
{
    public class InventoryAllCustomerSoftwareListFilter
    {
        public object DeviceClass { get; set; }

        public string Software { get; set; }
    }
}
