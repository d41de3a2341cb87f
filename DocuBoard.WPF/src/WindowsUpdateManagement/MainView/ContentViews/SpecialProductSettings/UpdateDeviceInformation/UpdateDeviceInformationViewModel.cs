/*
 * Screen that shows which devices have one Windows update, and which customer sites they belong
 * to. Initialize stores its inputs, runs LoadData, and then builds the standard and list child
 * view models from the loaded data. The parent's loading overlay stays on for the whole sequence.
 * LoadData requests sites and the update's history in parallel. It then looks up every device
 * found in either source and keeps only the sites that own at least one of those devices.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Device;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Inventory;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.ContentViews.ListView;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.ContentViews.StandardView;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation
{
    public class UpdateDeviceInformationViewModel : Screen
    {
        /// <summary>
        /// Owner whose WaitContent and IsLoading drive the loading overlay.
        /// </summary>
        private WindowsUpdateManagementViewModel _parent;
        private WindowsUpdateManagementSettingsModel _update;

        /// <summary>
        /// List of update and device pairs passed in by the caller; LoadData keeps the entries with
        /// the current update's GUID to find devices.
        /// </summary>
        private List<AssetManagementWindowsUpdateDTO> _allUpdates;

        private IList<CustomerPreviewDTO> _customers;
        private List<CustomerSiteDTO> _customerSites;
        private List<AssetManagementDeviceDTO> _webserviceDevices;
        private List<AssetManagementWindowsUpdateHistoryDTO> _updateHistoryData;

        private StandardViewViewModel _standardViewViewModel;
        private ListViewViewModel _listViewViewModel;

        public UpdateDeviceInformationViewModel()
        {
            DisplayName = LocalizedStrings.UpdateDeviceInformationViewModel_UpdateDeviceInformationViewModel_PatchübersichtGeräte;
        }

        public WindowsUpdateManagementSettingsModel Update
        {
            get => _update;

            set => Set(ref _update, value);
        }

        public StandardViewViewModel StandardViewViewModel
        {
            get => _standardViewViewModel;

            set => Set(ref _standardViewViewModel, value);
        }

        public ListViewViewModel ListViewViewModel
        {
            get => _listViewViewModel;

            set => Set(ref _listViewViewModel, value);
        }

        /// <summary>
        /// The parent's loading overlay stays on until both child views are built; an exception
        /// before the end also clears it.
        /// </summary>
        public async Task Initialize(WindowsUpdateManagementViewModel parent, List<AssetManagementWindowsUpdateDTO> allUpdates, IList<CustomerPreviewDTO> customers, WindowsUpdateManagementSettingsModel update)
        {
            // Update must be assigned before LoadData, which reads Update.Update.UpdateGUID for
            // both requests.
            _parent = parent;
            _allUpdates = allUpdates;

            _customers = customers;

            Update = update;

            _parent.WaitContent = LocalizedStrings.PackageView_LadeDaten;
            using var loading = IsLoadingHelper.Set(x => _parent.IsLoading = x);

            await LoadData();

            // Both children get the same site, device and history lists. Each receives its own
            // copy of the customers from ToList. StandardViewViewModel initializes synchronously,
            // while ListViewViewModel's Initialize is awaited.
            StandardViewViewModel = IoC.Get<StandardViewViewModel>().Initialize(this, Update, _allUpdates, _customers.ToList(), _customerSites, _webserviceDevices, _updateHistoryData);
            ListViewViewModel = await IoC.Get<ListViewViewModel>().Initialize(this, Update, _allUpdates, _customers.ToList(), _customerSites, _webserviceDevices, _updateHistoryData);
        }

        private async Task LoadData()
        {
            List<int> deviceI3Ds = new List<int>();

            // Both requests start before either is awaited, so they run in parallel. Reading
            // .Result afterwards does not block, because WhenAll has completed.
            var customerSitesGetTask = IoC.Get<ICustomerSiteService>().GetCustomerSites(new CustomerSiteFilter());
            var updateHistoriesGetTask = IoC.Get<IAssetManagementWindowsUpdateService>().GetWindowsUpdateHistoryByUpdateGUID(Update.Update.UpdateGUID);

            await Task.WhenAll(customerSitesGetTask, updateHistoriesGetTask);

            var customerSites = customerSitesGetTask.Result.Data;
            _updateHistoryData = updateHistoriesGetTask.Result.Data;

            // Device IDs come from two sources: update entries for this GUID, and the history
            // rows. Each source is deduplicated on its own. For example, updates giving 5 and 7
            // and history giving 7 and 9 produce [5, 7, 7, 9], so an ID can repeat in the filter.
            var updateDevices = _allUpdates.Where(x => x.UpdateGUID == Update.Update.UpdateGUID).DistinctBy(x => x.DeviceI3D).Select(x => x.DeviceI3D);
            IEnumerable<int> updateHistoryDeviceI3D = _updateHistoryData.DistinctBy(x => x.DeviceI3D).Select(x => x.DeviceI3D);

            deviceI3Ds.AddRange(updateDevices);
            deviceI3Ds.AddRange(updateHistoryDeviceI3D);

            // This request depends on the IDs gathered above, so it runs after the parallel pair
            // instead of alongside it.
            var devicesGetResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter() { DeviceI3Ds = deviceI3Ds });
            _webserviceDevices = devicesGetResult.Data.Result.ToList();

            // A site is kept only when some loaded device has its I3D as CustomerSiteI3D, so sites
            // without devices for this update are dropped.
            _customerSites = customerSites.Where(x => _webserviceDevices.Select(f => f.CustomerSiteI3D).Contains(x.I3D)).ToList();
        }
    }
}
