/*
 * Loads and holds the Windows update rows shown on a customer's patch dashboard. Initialize must
 * be called before activation, because it sets the customer id and the filtered flag that Load
 * reads, and it also picks the tab caption. On the first activation, Load fetches the customer,
 * its sites and its active devices concurrently. It then requests update data for those devices
 * with a filter chosen by the filtered flag. CreateUpdateLists joins each update to its device,
 * site and customer names and appends one row per update to WinUpdates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Loading;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WinUpdates.Models;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Data.WebServices.Sales.Customers;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    public sealed class PatchDashboardViewModel : Screen, IViewModelWithLoading
    {
        #region fields 

        private int _customerI3D;
        /// <summary>
        /// Set before the first load starts, so later activations keep the existing rows instead of
        /// fetching again.
        /// </summary>
        private bool _isLoaded;
        private BindableCollection<WindowsUpdateOverviewModel> _winUpdates;
        private bool _isLoading;
        private string _loadingMessage;

        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly IWindowsUpdateService _windowsUpdateService;

        /// <summary>
        /// When true, only pending updates of automatic policies are requested; when false, all
        /// four install states and every policy category are requested.
        /// </summary>
        private bool _filtered;

        #endregion

        #region Ctor    
        public PatchDashboardViewModel(ICustomerService customerService, ICustomerSiteService customerSiteService, IAssetManagementServerService assetManagementServerService, IWindowsUpdateService windowsUpdateService)
        {
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _assetManagementServerService = assetManagementServerService;
            _windowsUpdateService = windowsUpdateService;

            // WinUpdates is non-null from construction on; CreateUpdateLists appends to this same
            // instance rather than replacing it.
            InitializeLists();
        }
        #endregion

        #region init

        private void InitializeLists()
        {
            WinUpdates = new BindableCollection<WindowsUpdateOverviewModel>();
        }

        public BindableCollection<WindowsUpdateOverviewModel> WinUpdates
        {
            get => _winUpdates;
            set => Set(ref _winUpdates, value);
        }

        public void Initialize(int customerI3D, bool filtered)
        {
            _customerI3D = customerI3D;
            _filtered = filtered;

            // Ansicht als Tab beschriften
            // Es macht einen Unterschied ob die Updates gefiltert angezeit werden oder alle zu einer Firma gehören
            if (_filtered)
                DisplayName = LocalizedStrings.PatchesCheckOutputResultDetailsView_AusstehendeUpdates;
            else
                DisplayName = LocalizedStrings.Patches;
        }

        #endregion

        #region Loading 

        protected override async Task OnActivateAsync(CancellationToken token)
        {
            // The flag is set before awaiting Load, so an activation that arrives while loading is
            // still in progress does not start a second load; a load that throws is not retried
            // later.
            if (!_isLoaded)
            {
                _isLoaded = true;
                await Load();
            }

            await base.OnActivateAsync(token);
        }

        private async Task Load()
        {
            List<Task> tasks = new List<Task>();

            using (this.Loading(LocalizedStrings.PatchDashboardViewModel_Load_Lade_Update_Daten____))
            {
                #region Web Service Calls

                //Load WinUpdates
                var customerGetResult = _customerService.GetCustomerByI3D(_customerI3D);
                // The three calls are started without awaiting so they run concurrently; each
                // returns a task whose result carries a Data payload.
                var customerSiteGetResult = _customerSiteService.GetCustomerSites(new CustomerSiteFilter() { CustomerI3Ds = _customerI3D.ObjectToList()});
                var deviceGetResult = _assetManagementServerService.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter() { CustomerI3D = _customerI3D });

                // Tasks for webservice calls     
                tasks.AddMany(customerGetResult, customerSiteGetResult, deviceGetResult);

                // wait until all web service calls have finished
                await Task.WhenAll(tasks);

                // Assign the results of the webservice calls to properties
                var customer = customerGetResult.Result.Data;
                // Reading Result here does not block, because WhenAll has already completed all
                // three tasks.
                var customerSites = customerSiteGetResult.Result.Data;
                var devices = deviceGetResult.Result.Data;

                // prepare filters 
                var updateRequest = new FilteredWindowsUpdateRequest() { DeviceI3Ds = devices.Select(x => x.I3D).ToList() };
                // The device ids from the previous step scope the update query, so only updates on
                // devices returned as active for this customer are fetched.
                if (_filtered)
                {
                    // Filtered: only pending updates under automatic policies, excluding manual,
                    // ignored, policy-less and inactive-policy updates.
                    updateRequest.InstallStates = new List<WindowsUpdateInstallState> {WindowsUpdateInstallState.Pending };
                    updateRequest.Automatic = true; updateRequest.Manual= false; updateRequest.Ignore = false; updateRequest.UpdatesWithoutPolicy= false; updateRequest.UpdatesWithInactivePolicy= false;
                }
                else
                {
                    // Unfiltered: installed, OK, pending and failed updates, with every policy
                    // category flag set to true.
                    updateRequest.InstallStates = new List<WindowsUpdateInstallState> { WindowsUpdateInstallState.Installed, WindowsUpdateInstallState.OK, WindowsUpdateInstallState.Pending, WindowsUpdateInstallState.Failed };
                    updateRequest.Automatic = true; updateRequest.Manual = true; updateRequest.Ignore = true; updateRequest.UpdatesWithoutPolicy = true; updateRequest.UpdatesWithInactivePolicy= true;
                }

                // Load the updates
                var updatesGetResult = await _windowsUpdateService.GetFilteredUpdateDeviceData(updateRequest, CancellationToken.None);
                var updates = updatesGetResult.Data;

                #endregion

                CreateUpdateLists(updates, customer, customerSites, devices);
            }
        }

        /// <summary>
        /// Names are found per update by linear search: first the device by DeviceI3D, then the
        /// site by that device's CustomerSiteI3D.
        /// </summary>
        private void CreateUpdateLists(List<WindowsUpdateDeviceDTO> updates, CustomerDTO customer,
            List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices)
        {
            // Fill the windowsUpdateList with all updates
            foreach (var update in updates)
            {
                // Example: an update with DeviceI3D 7 and no device 7 in the list gives a null
                // device, so its row gets a null site name, device class and short name instead of
                // failing.
                var device = devices.FirstOrDefault(x => x.I3D == update.DeviceInformation.DeviceI3D);
                // Add the new WindowsUpdateViewModel to the Update list
                WinUpdates.Add(new WindowsUpdateOverviewModel(update,customer?.Name, customerSites.FirstOrDefault(x => x.I3D == device?.CustomerSiteI3D)?.Name,device?.DeviceClass, device?.ShortName));
            }

            // _isLoaded is already true from OnActivateAsync; IsLoading is cleared here, still
            // inside the Loading scope opened by Load.
            _isLoaded = true;
            IsLoading = false;

        }

        /// <summary>
        /// IsLoading and LoadingMessage raise change notifications through Set so bound controls
        /// update.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public string LoadingMessage
        {
            get => _loadingMessage;
            set => Set(ref _loadingMessage, value);
        }

        #endregion
    }

}
