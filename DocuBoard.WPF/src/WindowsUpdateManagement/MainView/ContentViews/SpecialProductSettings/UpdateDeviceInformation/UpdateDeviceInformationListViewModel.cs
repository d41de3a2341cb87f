/*
 * Holds one device row for a list view: customer, site, device and install state. Each property
 * raises change notification through Set, so bound controls refresh when a value is replaced.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.Tree;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation
{
    public class UpdateDeviceInformationListViewModel : PropertyChangedBase
    {
        private CustomerPreviewDTO _customer;
        private CustomerSiteDTO _customerSite;
        private AssetManagementDeviceDTO _device;
        private InstallationInformationenum _installationInformation;

        public CustomerPreviewDTO Customer
        {
            get => _customer;

            set => Set(ref _customer, value);
        }

        public CustomerSiteDTO CustomerSite
        {
            get => _customerSite;

            set => Set(ref _customerSite, value);
        }

        public AssetManagementDeviceDTO Device
        {
            get => _device;

            set => Set(ref _device, value);
        }

        /// <summary>
        /// Uses the same enum that InstallInformationToImageConverter turns into an icon.
        /// </summary>
        public InstallationInformationenum InstallationInformation
        {
            get => _installationInformation;

            set => Set(ref _installationInformation, value);
        }
    }
}
