/*
 * Groups the device and software overviews of the all-customers dashboard. The constructor
 * resolves both child view models from the IoC container. Initialize starts both loads without
 * waiting, so it returns before either list arrives.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Inventory.Dashboards;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.Inventory
{
    public class InventoryAllCustomersDashboardViewModel : Screen
    {
        public InventoryAllCustomersDashboardViewModel()
        {
            this.AllCustomerDevicesViewModel = IoC.Get<AllCustomerDevicesViewModel>();
            this.AllCustomerSoftwareViewModel = IoC.Get<AllCustomerSoftwareViewModel>();
        }

        public void Initialize()
        {
            this.AllCustomerDevicesViewModel.Initialize().Forget();
            this.AllCustomerSoftwareViewModel.Initialize();
        }

        public AllCustomerDevicesViewModel AllCustomerDevicesViewModel { get; set; }

        public AllCustomerSoftwareViewModel AllCustomerSoftwareViewModel { get; set; }
    }
}
