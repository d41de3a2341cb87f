/*
 * Loads customers, customer sites and asset-management devices in parallel, builds a searchable
 * customer tree from them, and on request shows the Windows update policies for the devices under
 * the selected tree node, plus KB articles looked up for those policies. The three cached lists
 * are the shared state: they feed the tree, the device-id selection and the customer-id list
 * handed to Details. DoInitialize must finish before a selection can yield device ids, because
 * those ids come only from _loadedDevices. Selecting a node loads nothing by itself; policies and
 * KB articles are fetched only when ReloadCommand runs LoadFilteredUpdateData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Bradefen.Data.WebServices.CustomerPortal;
using Bradefen.Data.WebServices.CustomerPortal.Grid;
using Bradefen.Data.WebServices.CustomerPortal.Request;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using static DocuBoard.Common.Constants;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Views.WinUpdates.Helper;
using DocuBoard.WPF.Views.WinUpdates.Models;
using DocuBoard.WPF.Views.WinUpdates.Models.Policy;
using DevExpress.Mvvm;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.UpdateReportOverview
{
    /// <summary>
    /// Interaction logic for <see cref="UpdateReportOverviewView"/>
    /// </summary>
    public class UpdateReportOverviewViewModel : DetailedRiverViewModel<WindowsUpdatePolicyDTO, WindowsUpdatePolicyModel>
    {
        #region Service's and Member's

        /// <summary>
        ///     Bradefen service for loading required data
        /// </summary>
        private readonly ICustomerService _customerService;

        /// <summary>
        ///     Bradefen service for loading required data
        /// </summary>
        private readonly ICustomerSiteService _customerSiteService;

        /// <summary>
        ///     Bradefen service for loading required data
        /// </summary>
        private readonly ICustomerPortalRequestService _customerPortalRequestService;

        /// <summary>
        ///     Bradefen service for loading required data
        /// </summary>
        private readonly IAssetManagementServerService _serverService;

        /// <summary>
        ///     Bradefen service for data operations
        /// </summary>
        private readonly IWindowsUpdateService _windowsUpdateService;

        /// <summary>
        /// Cached customers; feeds the tree and the customer-id list passed to each Details model.
        /// A failed load leaves whatever list was here before.
        /// </summary>
        private List<CustomerPreviewDTO> _loadedCustomers;

        /// <summary>
        /// Cached customer sites; read only when the tree is generated.
        /// </summary>
        private List<CustomerSiteDTO> _loadedCustomerSites;

        /// <summary>
        /// Cached devices; the only source of device ids for the policy filter, matched by
        /// customer, site and device class.
        /// </summary>
        private List<AssetManagementDeviceDTO> _loadedDevices;

        /// <summary>
        ///     Backing field for <see cref="CustomerTree" />
        /// </summary>
        private ObservableCollection<CustomerTreeModel> _customerTree;

        /// <summary>
        ///     Backing field for <see cref="SelectedTreeItem" />
        /// </summary>
        private object _selectedTreeItem;

        /// <summary>
        ///     Backing field for <see cref="KbArticles" />
        /// </summary>
        private ObservableCollection<KbArticleModel> _kbArticles;

        /// <summary>
        /// Filled by whichever of the three concurrent loaders fail, then shown once and emptied by
        /// LoadData.
        /// </summary>
        private List<string> _errorMessages;

        /// <summary>
        ///     Backing field for <see cref="SearchText" />
        /// </summary>
        private string _searchText;
        #endregion

        #region Constructor

        /// <summary>
        ///     Constructor for <see cref="UpdateReportOverviewViewModel" />
        /// </summary>
        public UpdateReportOverviewViewModel(IMessageManager messageManager, IStartup startup, IWindowsUpdateService windowsUpdateService, ICustomerService customerService, ICustomerSiteService customerSiteService, IAssetManagementServerService assetManagementServerService, ICustomerPortalRequestService customerPortalRequestService) : base(messageManager, LocalizedStrings.WindowsUpdateManagementViewModel_WindowsUpdateManagementViewModel_WindowsUpdateManagement, WindowSettings.WithSize(1500, 806, 1000, 603))
        {
            _windowsUpdateService = windowsUpdateService;
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _serverService = assetManagementServerService;
            _customerPortalRequestService = customerPortalRequestService;
            // Must run in the constructor so the lists and collections exist before DoInitialize,
            // SearchText or a reload touches them.
            InitLists();
        }
        #endregion

        #region Initialization

        /// <inheritdoc />
        public override void InitCommands()
        {
            base.InitCommands();
            // Reload only re-queries policies and KB articles for the current selection; the
            // cached customers, sites and devices are not fetched again.
            ReloadCommand = new AsyncCommand(LoadFilteredUpdateData);
            ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
        }

        /// <summary>
        /// Initializes all <see cref="ObservableCollection{T}"/> and <see cref="List"/>
        /// </summary>
        private void InitLists()
        {
            _loadedCustomers = new List<CustomerPreviewDTO>();
            _loadedCustomerSites = new List<CustomerSiteDTO>();
            _loadedDevices = new List<AssetManagementDeviceDTO>();
            _errorMessages = new List<string>();
            CustomerTree = new ObservableCollection<CustomerTreeModel>();
            KbArticles = new ObservableCollection<KbArticleModel>();
        }

        /// <inheritdoc />
        protected override async Task LoadDetails()
        {
            // With no selected policy, Details keeps its previous value.
            if (SelectedItem != null)
            {
                // Passes the ids of all loaded customers, so an empty cache gives the model an
                // empty list.
                Details = new WindowsUpdatePolicyModel(SelectedItem, 0, false, _loadedCustomers.Select(x => x.I3D).ToList());
            }
        }

        /// <summary>
        /// Sets the <see cref="Details"/>
        /// </summary>
        private void LoadDetailsAsNew()
        {
            // Starts from an empty model and switches the view model into new mode.
            Details = new WindowsUpdatePolicyModel();
            IsNewMode = true;
        }

        #endregion

        #region Bindings

        /// <summary>
        ///     Contains all customers, deviceKinds and devices in a tree
        /// </summary>
        public ObservableCollection<CustomerTreeModel> CustomerTree
        {
            get => _customerTree;
            set => Set(ref _customerTree, value);
        }

        /// <summary>
        ///     All <see cref="KbArticleModel" />
        /// </summary>
        public ObservableCollection<KbArticleModel> KbArticles
        {
            get => _kbArticles;
            set => Set(ref _kbArticles, value);
        }

        /// <summary>
        ///     The currently selected item of the <see cref="CustomerTree" />
        /// </summary>
        public object SelectedTreeItem
        {
            get => _selectedTreeItem;
            // Only stores the node; the data follows it when ReloadCommand runs.
            set => Set(ref _selectedTreeItem, value);
        }
        /// <summary>
        /// If set, the search results will be highlighted in the <see cref="CustomerTree"/>
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                Set(ref _searchText, value);
                // The tree is rebuilt from the cached lists on every change rather than filtered
                // in place.
                CustomerTree.Clear();
                // The last argument is true for any non-null text, including the empty string that
                // ClearSearchText sets.
                CustomerTree.AddRange(WinUpdatesHelper.GenerateTreeData(_loadedCustomers, _loadedCustomerSites, _loadedDevices, value, value != null));
            }
        }

        /// <summary>
        /// Reload the data
        /// </summary>
        public ICommand ReloadCommand { get; set; }
        /// <summary>
        /// Clear <see cref="SearchText"/>
        /// </summary>
        public ICommand ClearSearchTextCommand { get; set; }

        #endregion
        #region Methods

        /// <inheritdoc />
        protected override async Task DoInitialize()
        {
            // Awaited first because the tree below is generated from the lists this call fills.
            await LoadData();
            CustomerTree.AddRange(WinUpdatesHelper.GenerateTreeData(_loadedCustomers, _loadedCustomerSites,
                _loadedDevices, null));
        }

        /// <summary>
        /// Load and set required data
        /// </summary>
        private async Task LoadData()
        {
            // The three requests run concurrently; each writes only its own field, and a failing
            // one leaves that field unchanged while the others still complete.
            await Task.WhenAll(
                LoadCustomers(),
                LoadCustomerSites(),
                LoadDevices());


            // Failures are shown together in one message, one line each; for example, if sites and
            // devices both fail, the message has two lines. Clearing afterwards keeps a later
            // LoadData from repeating them.
            if (_errorMessages.Any())
            {
                MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages));
                _errorMessages.Clear();
            }
        }

        /// <summary>
        /// Load customers with asset management entry
        /// </summary>
        /// <returns></returns>
        private async Task LoadCustomers()
        {
            var customersResult = await _customerService.SearchCustomersWithAssetManagementEntrys();

            if (customersResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_ein_Fehler_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error($"[{GetType()}] Fehler beim Laden der Kunden: ", customersResult.Exception);
                return;
            }

            // Replaces the list reference instead of copying into the existing list.
            _loadedCustomers = customersResult.Data;
        }

        /// <summary>
        /// Load all customerSites
        /// </summary>
        /// <returns></returns>
        private async Task LoadCustomerSites()
        {
            var customerSitesResult = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());

            if (customerSitesResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomerSites_Beim_Laden_der_Standorte_ist_ein_Fehler_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error($"[{GetType()}] Fehler beim Laden der Standorte: ", customerSitesResult.Exception);
                return;
            }

            _loadedCustomerSites = customerSitesResult.Data;
        }

        /// <summary>
        /// Load all Devices
        /// </summary>
        /// <returns></returns>
        private async Task LoadDevices()
        {
            var devicesResult = await _serverService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());

            if (devicesResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadDevices_Beim_Laden_der_Geräte_ist_ein_Fehler_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error($"[{GetType()}] Fehler beim Laden der Geräte: ",
                    devicesResult.Exception);
                return;
            }

            // The paged device result is turned into a list so the filters below can enumerate it
            // repeatedly.
            _loadedDevices = devicesResult.Data.Result.ToList();
        }

        /// <summary>
        /// Refresh all views with updated data
        /// </summary>
        private async Task ReloadData()
        {
            LoadingText = LocalizedStrings.ExceptionRuleManagementViewModel_ReloadData_Aktualisiere_Daten____;
            // IsLoading is driven through the disposable from IsLoadingHelper.Set for the span of
            // the using block, so it covers the awaited LoadData as well.
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                _loadedCustomers.Clear();
                _loadedCustomerSites.Clear();
                _loadedDevices.Clear();
                KbArticles.Clear();
                CustomerTree.Clear();
                // Clearing the tree selection and the selected policy keeps them from pointing at
                // objects of the emptied caches.
                SelectedTreeItem = null;
                SelectedItem = null;
                await LoadData();
            }
        }

        /// <summary>
        /// Clear the <see cref="SearchText"/>
        /// </summary>
        private void ClearSearchText() => SearchText = string.Empty;

        /// <summary>
        /// Load all windows updates policies and set them in the <see cref="UpdateReportOverviewViewModel.Items"/>
        /// </summary>
        /// <returns></returns>
        private async Task LoadFilteredUpdateData()
        {
            // Emptied before the null check, so an empty selection never shows KB rows from an
            // earlier node.
            KbArticles.Clear();
            if (SelectedTreeItem == null)
            {
                return;
            }

            LoadingText = LocalizedStrings.DistinctUpdatesOverviewViewModel_LoadFilteredUpdateData_Beziehe_Update_Daten____;
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                // Cleared inside the loading scope so the grid is empty while the request is
                // pending.
                Items.Clear();
                KbArticles.Clear();
                // The filter carries only device ids; a customer node without an id yields an
                // empty list.
                var policiesResult = await _windowsUpdateService.GetWindowsUpdatePoliciesByFilter(new WindowsUpdatePolicyFilter
                {
                    DeviceI3Ds = GetDeviceI3DsFromSelectedTreeItem()
                });

                if (policiesResult.IsError)
                {
                    // On failure Items and KbArticles stay empty and only the log records the
                    // error.
                    policiesResult.CatchAndLogError(GetType().ToString());
                    return;
                }



                // Policies are shown before any KB lookup starts, so the grid fills while the KB
                // requests are still running.
                Items.AddRange(policiesResult.Data);

                // One request after another rather than in parallel, one for each distinct
                // ArticleWuid, so policies that share it do not add their KB rows twice.
                foreach (var wuid in policiesResult.Data.WithoutNull().Select(x => x.ArticleWuid).Distinct())
                {
                    // Null wuids can come through Distinct; GetKbArticles skips them without a
                    // request.
                    await GetKbArticles(wuid);
                }
            }
        }

        /// <summary>
        /// Builds a KB search request for one update id, then adds one KbArticleModel per product
        /// name found in the returned rows.
        /// </summary>
        private async Task GetKbArticles(Guid? wuid)
        {
            // Policies without an article wuid have nothing to search for.
            if (wuid == null)
            {
                return;
            }

            var gridRequest = new CustomerPortalGridRequest
            {
                GridRequestType = GridRequestType.KBSearch,
                SearchCriteria = new List<SearchCriterion>
                {
                    new()
                    {
                        // nameof gives the property name as the column to match, and the wuid text
                        // is the search value.
                        ColumnName = nameof(CustomerPortalUpdateDTO.MicrosoftWUAUpdateId),
                        SearchCriterionPropertyName = nameof(SearchCriterion.SearchText),
                        SearchCriterionPropertyValue = wuid.ToString()

                    }
                }
            };
            var kbArticlesResult = await _customerPortalRequestService.GetKbArticles(gridRequest);

            if (kbArticlesResult.IsError)
            {
                // A failed lookup adds nothing for this wuid; the caller's loop still continues
                // with the next one.
                kbArticlesResult.CatchAndLogError(this);
                return;
            }

            var allOsNames = kbArticlesResult.Data.ServiceResult.Rows.Select(x => x.ProductName).ToList();
            // Groups rows by product name; for rows (Win10, KB1), (Win11, KB2), (Win10, KB3) this
            // gives Win10 with KB1 and KB3, and Win11 with KB2.
            var osVersions = allOsNames.GroupBy(x => x);
            foreach (var version in osVersions)
            {
                // Collects the same rows as the group, in their original order.
                var kbArticles = kbArticlesResult.Data.ServiceResult.Rows.Where(x => x.ProductName.Equals(version.Key)).ToList();
                // All KB ids of the product go into one argument string, and the date comes from
                // the group's first row, converted to local time; a missing date stays null.
                KbArticles.Add(new KbArticleModel(CAStringConstants.CreateKBArticleArgument(kbArticles.Select(x => x.KBArticleId)), version.Key, true, kbArticles[0].LastUpdatedDate?.LocalDateTime));

            }
        }
        /// <summary>
        /// Returns device I3s related to the <see cref="SelectedTreeItem"/>
        /// </summary>
        /// <returns></returns>
        private List<int> GetDeviceI3DsFromSelectedTreeItem()
        {
            switch (SelectedTreeItem)
            {
                // A customer node takes every cached device of that customer, or none when the
                // node has no customer id.
                case CustomerTreeModel customerTreeModel:
                    return customerTreeModel.CustomerI3D.HasValue ? _loadedDevices.Where(x => x.CustomerI3D == customerTreeModel.CustomerI3D).Select(x => (int)x.I3D).ToList() : new();
                // A site node needs both its parent's customer id and its own site id to match.
                case CustomerSiteTreeModel customerSiteTreeModel:
                    return _loadedDevices.Where(x => x.CustomerI3D == customerSiteTreeModel.GetParent().CustomerI3D && x.CustomerSiteI3D == customerSiteTreeModel.CustomerSiteI3D).Select(x => (int)x.I3D).ToList();
                // A kind node uses the grandparent's customer and the parent's site, and maps
                // Asset to the computer class and any other kind to the server class.
                case DeviceKindTreeModel deviceKindTreeModel:
                    return _loadedDevices.Where(x => x.CustomerI3D == deviceKindTreeModel.GetParent().GetParent().CustomerI3D && x.CustomerSiteI3D == deviceKindTreeModel.GetParent().CustomerSiteI3D && x.DeviceClass.Equals(deviceKindTreeModel.Kind == DeviceKind.Asset ? ManagementDeviceClass.ComputerClass : ManagementDeviceClass.ServerClass)).Select(x => (int)x.I3D).ToList();

                // A device node yields just its own id.
                case DeviceTreeModel deviceTreeModel:
                    return deviceTreeModel.DeviceI3D.ObjectToList<int>();
                // Any other selection gives an empty id list.
                default:
                    return new List<int>();
            }
        }

        /// <inheritdoc />
        protected override Task DoSave()
        {
            // Saving is not supported here; any call to DoSave throws NotSupportedException.
            throw new NotSupportedException();
        }
        #endregion
    }
}
