/*
 * Shows where a single Windows update, identified by its GUID, appears across devices, with
 * customer and site names for each device. Callers set the GUID with Initialize before the screen
 * is activated. Activation then fetches all updates, customers, customer sites and devices in
 * parallel. The updates with that GUID are then joined in memory to these lists to build sorted
 * tree items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Loading;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.InformationView.Tree;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.InformationView
{
    public sealed class WindowsUpdateInformationViewModel : Screen, IViewModelWithLoading
    {
        private BindableCollection<WindowsUpdateInformationTreeItemViewModel> _updateInformationens;
        private string _loadingMessage;
        private bool _isLoading;
        private readonly IAssetManagementWindowsUpdateService _updateService;
        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IAssetManagementServerService _deviceService;
        private List<AssetManagementWindowsUpdateDTO> _updates;
        private List<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO> _customers;
        private List<TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO> _customerSites;
        private List<Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO> _devices;
        private string _guid;

        public WindowsUpdateInformationViewModel(IAssetManagementWindowsUpdateService updateService,
            ICustomerService customerService,
            ICustomerSiteService customerSiteService,
            IAssetManagementServerService deviceService)
        {
            _updateService = updateService;
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _deviceService = deviceService;
            DisplayName = LocalizedStrings.WindowsUpdateInformationViewModel_WindowsUpdateInformationViewModel_UpdateInformationen;
            UpdateInformationens = new BindableCollection<WindowsUpdateInformationTreeItemViewModel>();
            // Empty lists mean the lookups in CreateWindowsInformations find nothing rather than
            // hitting null if they run before a load.
            InitializeLists();
        }

        private void InitializeLists()
        {
            _updates = new List<AssetManagementWindowsUpdateDTO>();
            _customers = new List<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>();
            _customerSites = new List<TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO>();
            _devices = new List<Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO>();
        }

        public BindableCollection<WindowsUpdateInformationTreeItemViewModel> UpdateInformationens
        {
            get => _updateInformationens;
            set => Set(ref _updateInformationens, value);
        }

        /// <summary>
        /// Only stores the GUID, which is read on the next activation, and returns this so the call
        /// can be chained when the screen is created.
        /// </summary>
        public WindowsUpdateInformationViewModel Initialize(string guid)
        {
            _guid = guid;            
            return this;
        }

        protected override async Task OnActivateAsync(CancellationToken cancellationToken) => await LoadData();

        private async Task LoadData()
        {

            // The loading scope covers only the four fetches, so it ends before the tree items are
            // built.
            using (this.Loading())
            {
                var tasks = new List<Task>();

                // Each empty filter object is passed so the service returns its unfiltered set,
                // and the GUID is applied later in memory.
                var updateGetTask = _updateService.GetWindowsUpdatesByFilter(new AssetManagementWindowsUpdateFilter());
                var customerGetResult = _customerService.SearchCustomersWithAssetManagementEntrys();
                var customerSiteGetResult = _customerSiteService.GetCustomerSites(new TaldaLia.Bradefen.WebServices.Entities.CustomerArea.CustomerSiteFilter());
                var devicesGetTask = _deviceService.GetAssetManagementDeviceByFilter(new Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementDeviceFilter());

                tasks.AddMany(updateGetTask, customerGetResult, customerSiteGetResult, devicesGetTask);

                // After WhenAll every task has finished, so the .Result reads below do not block.
                await Task.WhenAll(tasks);

                _updates = updateGetTask.Result.Data;
                _customers = customerGetResult.Result.Data;
                _customerSites = customerSiteGetResult.Result.Data;
                // The device response wraps its collection one level deeper than the others, hence
                // Data.Result.
                _devices = devicesGetTask.Result.Data.Result.ToList();
            }
            CreateWindowsInformations(_guid);
        }

        private void CreateWindowsInformations(string guid)
        {
            // The match is an exact string comparison, so a GUID differing in case or formatting
            // yields no items.
            var filterUpdates = _updates.Where(x => x.UpdateGUID == guid).ToList();
            foreach (var update in filterUpdates)
            {
                // Updates whose device is not in the loaded device list are skipped silently.
                var device = _devices.FirstOrDefault(x => x.I3D == update.DeviceI3D);
                if (device != null)
                {
                    // The device's customer must be in the customer list, because First throws
                    // when nothing matches.
                    var customerName = _customers.First(x => x.I3D == device.CustomerI3D).Name;
                    // A device without a site gets an empty site name instead of a lookup. For
                    // example, a CustomerSiteI3D of null gives "".
                    var customerSiteName = device.CustomerSiteI3D  != null
                        ? _customerSites.First(x => x.I3D == device.CustomerSiteI3D).Name
                        : string.Empty;
                    // This constructor takes the device itself, whereas child nodes in the tree
                    // copy the already resolved names from their parent model.
                    var model = new WindowsUpdateInformationModel(update, customerName, customerSiteName, device);
                    var treeItem = IoC.Get<WindowsUpdateInformationTreeItemViewModel>();
                    treeItem.Initialize(model);
                    // Initializing the item first builds its child nodes, and it is then inserted
                    // in order of its title.
                    UpdateInformationens.AddSorted(treeItem, f => f.DisplayText, false);
                }
            }
        }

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
    }
}
