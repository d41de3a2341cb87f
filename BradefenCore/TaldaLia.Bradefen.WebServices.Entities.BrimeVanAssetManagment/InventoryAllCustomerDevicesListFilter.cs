using Bradefen.Interfaces.Monitoring.Inventories;

namespace TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment
{
    public class InventoryAllCustomerDevicesListFilter
    {
        public CustomerDevicesFilterEnum FilterType { get; set; }

        public string SearchExpression { get; set; }
    }
}
