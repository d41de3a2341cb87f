using Bradefen.Interfaces.Monitoring.Inventories;

namespace TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment
{
    public class InventoryAllCustomerSoftwareListFilter
    {
        public CustomerDeviceTypeFilterEnum DeviceClass { get; set; }

        public string Software { get; set; }
    }
}
