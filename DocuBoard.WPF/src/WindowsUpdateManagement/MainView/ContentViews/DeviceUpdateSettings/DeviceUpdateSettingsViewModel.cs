/*
 * Drives a screen where a tree of customers, sites, device categories and devices picks the
 * devices whose Windows updates are listed and filtered. Reference data (customers, sites,
 * devices, policies, special product settings) lives on the parent view model and is fetched only
 * while missing there, but jobs are fetched again on every full load. A tree selection becomes a
 * list of device ids. LoadUpdateData queries updates for those ids and joins each one with its
 * device, policy, customer and site into an unfiltered cache. CreateUpdatesList then filters that
 * cache into Updates using the five Show flags. The flags are read from local storage on
 * activation and written back on deactivation, and Initialize must supply the parent before
 * activation because most paths read it.
 */
using Caliburn.Micro;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradefen.Controls.Loading;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Helper;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.Filter;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.WinUpdate;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Tree;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DocuBoard.BL.Database.Contracts;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using Bradefen.Interfaces.DocuBoard.Device;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings;

public class DeviceUpdateSettingsViewModel : Screen, IViewModelWithLoading
{
    #region Private Fields

    private readonly ICustomerService _customerService;
    private readonly ICustomerSiteService _customerSiteService;
    private readonly IAssetManagementServerService _assetManagementServerService;
    private readonly IAssetManagementWindowsUpdateService _windowsUpdateService;
    private readonly IMessageManager _messageManager;
    private readonly ILocalInformationStorageService _storageService;
    private bool _isLoading;
    private string _loadingMessage;
    private bool _isLoaded;
    private string _searchText;
    private ObservableCollection<TreeItemViewModel> _treeItems;
    private TreeItemViewModel _selectedTreeItem;
    private ObservableCollection<WinUpdateInformationModel> _updates;
    private ObservableCollection<WinUpdateInformationModel> _selectedUpdates;
    private bool _showUpdatesWithAutomatedInstall;
    private bool _showUpdatesWithManualInstall;
    private bool _showUpdatesWithIgnoredInstall;
    private bool _showUpdateWithPendingUpdateJob;
    /// <summary>
    /// Device ids for the current tree selection. The same list instance is cleared and refilled on
    /// every selection and is reused by each filter setter's reload.
    /// </summary>
    private List<int> _deviceI3DsFromSelectedTreeItem;
    /// <summary>
    /// Jobs from the last successful LoadData. They are handed to every WinUpdateInformationModel
    /// and to SetUpdatesToInstall.
    /// </summary>
    private List<AssetManagementWindowsUpdateJobDTO> _jobs;
    private bool _showUpdatesWithoutManagedSettings;
    /// <summary>
    /// Parent screen that holds the shared caches of customers, sites, devices, policies, special
    /// product settings and updates. It is null until Initialize runs.
    /// </summary>
    private WindowsUpdateManagementViewModel _parentVM;
    /// <summary>
    /// Every model built by the newest completed update load, before the Show flags are applied.
    /// CreateUpdatesList filters from here into Updates.
    /// </summary>
    private List<WinUpdateInformationModel> _loadedUpdates;
    /// <summary>
    /// Counter that identifies the newest LoadUpdateData call. Each call takes the next value, and
    /// a call whose value is no longer current drops its result.
    /// </summary>
    private int _loadVersion;

    #endregion

    #region Constructor

    public DeviceUpdateSettingsViewModel(ICustomerService customerService, ICustomerSiteService customerSiteService,
        IAssetManagementServerService assetManagementServerService, IAssetManagementWindowsUpdateService windowsUpdateService, IMessageManager messageManager,
        ILocalInformationStorageService storageService)
    {
        _customerService = customerService;
        _customerSiteService = customerSiteService;
        _assetManagementServerService = assetManagementServerService;
        _windowsUpdateService = windowsUpdateService;
        _messageManager = messageManager;
        _storageService = storageService;

        InitializeLists();
        InitializeCommands();
    }

    /// <summary>
    /// Creates every list and collection up front, so the property setters, LoadUpdateData and
    /// CreateUpdatesList never meet a null collection. This holds even for the early load that
    /// Initialize triggers.
    /// </summary>
    private void InitializeLists()
    {
        _loadedUpdates = new List<WinUpdateInformationModel>();
        _deviceI3DsFromSelectedTreeItem = new List<int>();
        _jobs = new List<AssetManagementWindowsUpdateJobDTO>();

        TreeItems = new ObservableCollection<TreeItemViewModel>();
        Updates = new ObservableCollection<WinUpdateInformationModel>();
        SelectedUpdates = new ObservableCollection<WinUpdateInformationModel>();
    }

    private void InitializeCommands()
    {
        ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
        // Binds the command straight to the helper, so the command parameter string is passed
        // through unchanged.
        OpenKBArticleLinkCommand = new DelegateCommand<string>(WindowsUpdateHelper.OpenKBArticle);
        SetUpdatesToInstallCommand = new AsyncCommand(SetUpdatesToInstall, CanSetToInstall);
        // Acts on the first selected update only. The can-execute delegate asks the helper whether
        // the current selection allows opening.
        OpenWindowsUpdateInformationCommand = new AsyncCommand(
            () => WindowsUpdateHelper.OpenWindowsUpdateInformation(SelectedUpdates.First().Update.UpdateGUID),
            () => WindowsUpdateHelper.CanOpenInformation(SelectedUpdates));
        // Passes the first selected update's DTO and the parent's updates, reduced to one entry
        // per UpdateGUID. The special-products helpers therefore see each update once even when
        // several devices report it.
        OpenSpecialProductsWithNewRuleFromGuidCommand = new AsyncCommand(
            () => WindowsUpdateHelper.OpenSpecialProductsWithNewRuleFromGuid(SelectedUpdates.FirstOrDefault()?.Dto,
                _parentVM.Updates.DistinctBy(x => x.UpdateGUID).ToList()),
            () => WindowsUpdateHelper.CanOpenSpecialProductsWithNewRuleFromGuid(SelectedUpdates.FirstOrDefault()?.Dto));
        OpenSpecialProductsWithNewRuleFromKBCommand = new AsyncCommand(
            () => WindowsUpdateHelper.OpenSpecialProductsWithNewRuleFromKB(SelectedUpdates.FirstOrDefault()?.Dto,
                _parentVM.Updates.DistinctBy(x => x.UpdateGUID).ToList()),
            () => WindowsUpdateHelper.CanOpenSpecialProductsWithNewRuleFromKB(SelectedUpdates.FirstOrDefault()?.Dto));
    }

    #endregion

    #region Public Fields

    /// <summary>
    /// Indicates whether the view has been initially loaded.
    /// </summary>
    public bool IsLoaded
    {
        get => _isLoaded;
        set => Set(ref _isLoaded, value);
    }

    /// <summary>
    /// Contains the search text.
    /// </summary>
    public string SearchText
    {
        get => _searchText;
        set
        {
            Set(ref _searchText, value);
            TreeItems.Clear();
            // Rebuilds the tree from the parent's cached customers and sites on every change. The
            // fourth argument is true whenever a search text is set (including an empty string)
            // and false for null. Any expansion state of the old tree is lost.
            TreeItems.AddRange(WindowsUpdateHelper.GenerateTreeData(_parentVM.Customers, _parentVM.CustomerSites, value, value != null));
        }
    }

    /// <summary>
    /// Gets or sets whether updates with automated install should be displayed.
    /// </summary>
    public bool ShowUpdatesWithAutomatedInstall
    {
        get => _showUpdatesWithAutomatedInstall;
        set
        {
            Set(ref _showUpdatesWithAutomatedInstall, value);
            // Every filter change re-queries the service for the current devices, not just a
            // refilter of the cache. The call is fire-and-forget, so overlapping changes can run
            // loads concurrently; only the newest of them fills the list.
            LoadUpdateData(_deviceI3DsFromSelectedTreeItem).Forget();
        }
    }

    /// <summary>
    /// Gets or sets whether updates with manual install should be displayed.
    /// </summary>
    public bool ShowUpdatesWithManualInstall
    {
        get => _showUpdatesWithManualInstall;
        set
        {
            Set(ref _showUpdatesWithManualInstall, value);
            // The setter ignores Set's result, so it reloads from the service even when the value
            // did not change.
            LoadUpdateData(_deviceI3DsFromSelectedTreeItem).Forget();
        }
    }

    /// <summary>
    /// Gets or sets whether updates with a ignored install should be displayed.
    /// </summary>
    public bool ShowUpdatesWithIgnoredInstall
    {
        get => _showUpdatesWithIgnoredInstall;
        set
        {
            Set(ref _showUpdatesWithIgnoredInstall, value);
            LoadUpdateData(_deviceI3DsFromSelectedTreeItem).Forget();
        }
    }

    /// <summary>
    /// Gets or sets whether updates with a pending update job should be displayed.
    /// </summary>
    public bool ShowUpdateWithPendingUpdateJob
    {
        get => _showUpdateWithPendingUpdateJob;
        set
        {
            Set(ref _showUpdateWithPendingUpdateJob, value);
            LoadUpdateData(_deviceI3DsFromSelectedTreeItem).Forget();
        }
    }

    /// <summary>
    /// Gets or sets whether updates without a managed setting should be displayed.
    /// </summary>
    public bool ShowUpdatesWithoutManagedSettings
    {
        get => _showUpdatesWithoutManagedSettings;
        set
        {
            Set(ref _showUpdatesWithoutManagedSettings, value);
            LoadUpdateData(_deviceI3DsFromSelectedTreeItem).Forget();
        }
    }

    /// <summary>
    /// Contains the items to be displayed in the navigation tree.
    /// </summary>
    public ObservableCollection<TreeItemViewModel> TreeItems
    {
        get => _treeItems;
        set => Set(ref _treeItems, value);
    }

    /// <summary>
    /// Contains the item which is selected in the navigation tree.
    /// </summary>
    public TreeItemViewModel SelectedTreeItem
    {
        get => _selectedTreeItem;
        set
        {
            Set(ref _selectedTreeItem, value);
            // The list is emptied first, so a null value or an unrecognised node type ends up as
            // an empty id list. The load below then returns without querying the service.
            _deviceI3DsFromSelectedTreeItem.Clear();

            // These are separate ifs rather than else-ifs. At most one matches, because each
            // branch tests a different node type.
            if (value is WinUpdateCustomerTreeItemModel customerTreeItemModel)
            {
                _deviceI3DsFromSelectedTreeItem.AddRange(_parentVM.Devices.Where(x => x.CustomerI3D == customerTreeItemModel.Customer.I3D).Select(x => x.I3D).ToList());
            }

            if (value is WinUpdateCustomerSiteTreeItemModel siteTreeItemModel)
            {
                _deviceI3DsFromSelectedTreeItem.AddRange(_parentVM.Devices.Where(x => x.CustomerI3D == siteTreeItemModel.CustomerSite.CustomerI3D && x.CustomerSiteI3D == siteTreeItemModel.CustomerSite.I3D).Select(x => x.I3D).ToList());
            }

            if (value is WinUpdateDeviceCategoryTreeItemModel categoryTreeItemModel)
            {
                // The server category keeps devices whose DeviceClass is exactly "Server". Every
                // other category kind maps to exactly "Workstation", so devices with any other
                // class string appear under neither category.
                if (categoryTreeItemModel.CategoryKind == ChecklistVirtualObjectKind.vAmmServer)
                {
                    _deviceI3DsFromSelectedTreeItem.AddRange(_parentVM.Devices.Where(x =>
                        x.CustomerI3D == categoryTreeItemModel.CustomerI3D &&
                        x.CustomerSiteI3D == categoryTreeItemModel.CustomerSiteI3D && x.DeviceClass == "Server").Select(x => x.I3D).ToList());
                }
                else
                {
                    _deviceI3DsFromSelectedTreeItem.AddRange(_parentVM.Devices.Where(x =>
                        x.CustomerI3D == categoryTreeItemModel.CustomerI3D &&
                        x.CustomerSiteI3D == categoryTreeItemModel.CustomerSiteI3D && x.DeviceClass == "Workstation").Select(x => x.I3D).ToList());
                }
            }

            if (value is WinUpdateDeviceTreeItemModel deviceTreeItemModel)
            {
                // The id is taken through the parent's Devices rather than straight from the node.
                // A device missing from that cache therefore gives an empty list and no load.
                _deviceI3DsFromSelectedTreeItem.AddRange(_parentVM.Devices.Where(x => x.I3D == deviceTreeItemModel.Device.I3D).Select(x => x.I3D).ToList());
            }

            // Loads the updates for the new id list. Through the version counter, this also
            // supersedes any load still running for the previous selection.
            LoadUpdateData(_deviceI3DsFromSelectedTreeItem).Forget();
        }
    }

    /// <summary>
    /// Contains the updates which are displayed within the view.
    /// </summary>
    public ObservableCollection<WinUpdateInformationModel> Updates
    {
        get => _updates;
        set => Set(ref _updates, value);
    }

    /// <summary>
    /// Contains the updates which are selected in the view.
    /// </summary>
    public ObservableCollection<WinUpdateInformationModel> SelectedUpdates
    {
        get => _selectedUpdates;
        set => Set(ref _selectedUpdates, value);
    }

    #endregion

    #region Command

    public ICommand ClearSearchTextCommand { get; set; }
    public ICommand<string> OpenKBArticleLinkCommand { get; set; }
    public ICommand SetUpdatesToInstallCommand { get; set; }
    public ICommand OpenWindowsUpdateInformationCommand { get; set; }
    public ICommand OpenSpecialProductsWithNewRuleFromGuidCommand { get; set; }
    public ICommand OpenSpecialProductsWithNewRuleFromKBCommand { get; set; }


    #endregion

    #region Action

    public DeviceUpdateSettingsViewModel Initialize(WindowsUpdateManagementViewModel parent)
    {
        // This runs before _parentVM is assigned, which works because the id list is still empty.
        // LoadUpdateData returns at its empty check before touching the parent. Moving this after
        // a selection exists would reverse that.
        ShowUpdatesWithManualInstall = true;
        _parentVM = parent;
        return this;
    }

    protected override async Task OnActivateAsync(CancellationToken cancellationToken)
    {
        // Every activation goes through LoadAndCreateData, so the stored filters are reapplied
        // each time the screen is shown.
        await LoadAndCreateData();
    }

    public async Task LoadAndCreateData(TreeItemViewModel selectedTreeItem = null)
    {
        // Runs before the IsLoaded check, so the saved flags are restored even when the data load
        // is skipped. Each of the five setters fires its own update load.
        OnActivateSetFilter();

        // When already loaded, the tree, caches and the requested selection are left untouched and
        // selectedTreeItem is ignored.
        if (IsLoaded)
        {
            return;
        }

        TreeItems.Clear();
        // Clearing the selection empties the device id list, which stops any update load still in
        // flight from filling the list.
        SelectedTreeItem = null;
        await LoadData();
        // The tree is built only after LoadData, because it reads the parent's customers and
        // sites, which LoadData may have just fetched. The search flag is false here, unlike in
        // the SearchText setter.
        TreeItems.AddRange(WindowsUpdateHelper.GenerateTreeData(_parentVM.Customers, _parentVM.CustomerSites, SearchText, false));

        if (selectedTreeItem == null)
        {
            return;
        }

        // Each branch rebuilds the path to a node of the same kind in the new tree by matching
        // ids, because the passed item belongs to an older tree. A failed lookup returns and
        // leaves the nodes opened so far expanded, with no selection.
        if (selectedTreeItem is WinUpdateDeviceTreeItemModel deviceTreeItemModel)
        {
            // The "as" cast turns other node types into null, and the "?." makes them fail the
            // match instead of throwing.
            var customerTreeItem = TreeItems.Select(x => x as WinUpdateCustomerTreeItemModel).FirstOrDefault(
                y => y?.Customer.I3D == deviceTreeItemModel.Device.CustomerI3D);

            if (customerTreeItem == null)
            {
                return;
            }

            customerTreeItem.IsExpanded = true;

            var siteTreeItem = customerTreeItem.Children.Select(x => x as WinUpdateCustomerSiteTreeItemModel).FirstOrDefault(
                y => y?.CustomerSite.I3D == deviceTreeItemModel.Device.CustomerSiteI3D);

            if (siteTreeItem == null)
            {
                return;
            }

            // Site children are only queried after LoadData has been awaited. Category children
            // are likewise only queried after their own LoadData.
            await siteTreeItem.LoadData();
            siteTreeItem.IsExpanded = true;

            // The category is chosen from the device's class: "Server" means vAmmServer, and any
            // other class means vAmmWorkstation.
            var categoryTreeItemModel = siteTreeItem.Children.Select(x => x as WinUpdateDeviceCategoryTreeItemModel).FirstOrDefault(
                y => y?.CategoryKind == (deviceTreeItemModel.Device.DeviceClass == "Server"
                    ? ChecklistVirtualObjectKind.vAmmServer
                    : ChecklistVirtualObjectKind.vAmmWorkstation));
            if (categoryTreeItemModel == null)
            {
                return;
            }

            await categoryTreeItemModel.LoadData();
            categoryTreeItemModel.IsExpanded = true;

            // Setting SelectedTreeItem runs the selection logic, so the matching device's updates
            // load. If no child matches, the selection becomes null and the list stays empty.
            SelectedTreeItem = categoryTreeItemModel.Children.Select(x => x as WinUpdateDeviceTreeItemModel).FirstOrDefault(
                y => y?.Device.I3D == deviceTreeItemModel.Device.I3D);
        }
        else if (selectedTreeItem is WinUpdateDeviceCategoryTreeItemModel categoryTreeItemModel)
        {
            var customerTreeItem = TreeItems.Select(x => x as WinUpdateCustomerTreeItemModel).FirstOrDefault(
                y => y?.Customer.I3D == categoryTreeItemModel.CustomerI3D);

            if (customerTreeItem == null)
            {
                return;
            }

            customerTreeItem.IsExpanded = true;

            var siteTreeItem = customerTreeItem.Children.Select(x => x as WinUpdateCustomerSiteTreeItemModel).FirstOrDefault(
                y => y?.CustomerSite.I3D == categoryTreeItemModel.CustomerSiteI3D);

            if (siteTreeItem == null)
            {
                return;
            }

            await siteTreeItem.LoadData();
            siteTreeItem.IsExpanded = true;

            // For a category, the match is by kind only, within the site already found by customer
            // and site id.
            SelectedTreeItem = siteTreeItem.Children.Select(x => x as WinUpdateDeviceCategoryTreeItemModel).FirstOrDefault(
                y => y?.CategoryKind == categoryTreeItemModel.CategoryKind);
        }
        else if (selectedTreeItem is WinUpdateCustomerSiteTreeItemModel siteTreeItemModel)
        {
            var customerTreeItem = TreeItems.Select(x => x as WinUpdateCustomerTreeItemModel).FirstOrDefault(
                y => y?.Customer.I3D == siteTreeItemModel.CustomerSite.CustomerI3D);

            if (customerTreeItem == null)
            {
                return;
            }

            customerTreeItem.IsExpanded = true;

            SelectedTreeItem = customerTreeItem.Children.Select(x => x as WinUpdateCustomerSiteTreeItemModel).FirstOrDefault(
                y => y?.CustomerSite.I3D == siteTreeItemModel.CustomerSite.I3D);
        }
        else if (selectedTreeItem is WinUpdateCustomerTreeItemModel customerTreeItemModel)
        {
            SelectedTreeItem = TreeItems.Select(x => x as WinUpdateCustomerTreeItemModel).FirstOrDefault(
                y => y?.Customer.I3D == customerTreeItemModel.Customer.I3D);
        }
    }

    protected override Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
    {
        // Saves the flags before base deactivation, so the next activation of this screen reads
        // them back in OnActivateSetFilter.
        UpdateFilter();
        return base.OnDeactivateAsync(close, cancellationToken);
    }

    private void OnActivateSetFilter()
    {
        // The returned model is used without a null check.
        var filters = _storageService.LoadLocalInformation<WindowsUpdateFilterModel>();

        // Two storage names differ from the property names: ShowIgnoredUpdates maps to the
        // ignored-install flag, and ShowUpdatesWithPendingInstall maps to the pending-job flag.
        // UpdateFilter writes them back under the same pairs.
        ShowUpdatesWithAutomatedInstall = filters.ShowUpdatesWithAutomatedInstall;
        ShowUpdatesWithManualInstall = filters.ShowUpdatesWithManualInstall;
        ShowUpdatesWithIgnoredInstall = filters.ShowIgnoredUpdates;
        ShowUpdateWithPendingUpdateJob = filters.ShowUpdatesWithPendingInstall;
        ShowUpdatesWithoutManagedSettings = filters.ShowUpdatesWithoutManagedSettings;
    }

    private void UpdateFilter()
    {
        _storageService.SaveLocalInformation(new WindowsUpdateFilterModel()
        {
            ShowUpdatesWithAutomatedInstall = ShowUpdatesWithAutomatedInstall,
            ShowUpdatesWithManualInstall = ShowUpdatesWithManualInstall,
            ShowIgnoredUpdates = ShowUpdatesWithIgnoredInstall,
            ShowUpdatesWithPendingInstall = ShowUpdateWithPendingUpdateJob,
            ShowUpdatesWithoutManagedSettings = ShowUpdatesWithoutManagedSettings,
        });
    }

    /// <summary>
    /// Loads general data.
    /// </summary>
    public async Task LoadData()
    {
        // Clearing the selection, Updates and SelectedUpdates happens only when a load actually
        // runs.
        if (IsLoaded)
        {
            return;
        }

        SelectedTreeItem = null;
        Updates.Clear();
        SelectedUpdates.Clear();

        // Create temporary variables, so that the data from the request can be assigned to the correct data afterwards (e.g. to distinguish the customer callback from the server callback).
        Task<Result<List<CustomerPreviewDTO>>> customerGetResult = null;
        Task<Result<List<CustomerSiteDTO>>> customerSiteGetResult = null;
        Task<Result<AssetManagementDeviceResponseDTO>> devicesGetResult = null;
        Task<Result<List<AssetManagementWindowsUpdateDevicePolicyDTO>>> policyGetResult = null;
        Task<Result<List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>>> specialProductGetResult = null;

        // Collects only the requests that were actually started, so Task.WhenAll waits on those
        // alone. A cache skipped here keeps its request variable null.
        var tasks = new List<Task>();

        // A cache is refetched when it is null or empty. For example, an empty customer list on
        // the parent causes the customers to be requested again.
        if (!_parentVM.Customers.EmptyIfNull().Any())
        {
            customerGetResult = _customerService.SearchCustomersWithAssetManagementEntrys();
            tasks.Add(customerGetResult);
        }

        if (!_parentVM.CustomerSites.EmptyIfNull().Any())
        {
            customerSiteGetResult = _customerSiteService.GetCustomerSites(new());
            tasks.Add(customerSiteGetResult);
        }

        if (!_parentVM.Devices.EmptyIfNull().Any())
        {
            devicesGetResult = _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());
            tasks.Add(devicesGetResult);
        }

        if (!_parentVM.Policies.EmptyIfNull().Any())
        {
            policyGetResult = _windowsUpdateService.GetDeviceUpdatePoliciesByFilter(new());
            tasks.Add(policyGetResult);
        }

        if (!_parentVM.SpecialProductSettings.EmptyIfNull().Any())
        {
            specialProductGetResult = _windowsUpdateService.GetWindowsUpdateSpecialProductSettingsByFilter(new WindowsUpdateSpecialProductSettingsFilter());
            tasks.Add(specialProductGetResult);
        }

        // Always load the jobs again here because they can change within the current session.
        var jobGetResult = _windowsUpdateService.GetWindowsUpdateJobByFilter(new WindowsUpdateJobFilter());
        tasks.Add(jobGetResult);

        using (this.Loading(LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Lade_Daten____))
        {
            // All requests run in parallel. Their Result properties are read only after this
            // await, so every read below sees a finished task.
            await Task.WhenAll(tasks);

            // A failure in any one request discards all results, including the successful ones,
            // and leaves the parent's caches and _jobs as they were.
            if (HasError(customerGetResult) || HasError(customerSiteGetResult) || HasError(devicesGetResult) ||
                HasError(policyGetResult) || HasError(specialProductGetResult) || HasError(jobGetResult))
            {
                _messageManager.ShowError("Die Daten konnten nicht geladen werden.", "Fehler");
                return;
            }

            // Customers are assigned before sites and devices, because the two filters below keep
            // only rows whose customer id is in the parent's customer list as it stands at that
            // point.
            if (customerGetResult != null)
            {
                _parentVM.Customers = customerGetResult.Result.Data;
            }

            if (customerSiteGetResult != null)
            {
                _parentVM.CustomerSites = customerSiteGetResult.Result.Data.Where(x => _parentVM.Customers.Select(f => f.I3D).Contains(x.CustomerI3D)).ToList();
            }

            if (devicesGetResult != null)
            {
                // A device with no customer id is compared as 0. It is kept only if some customer
                // has I3D 0, and otherwise it is dropped from the cache.
                _parentVM.Devices = devicesGetResult.Result.Data.Result.Where(x => _parentVM.Customers.Select(f => f.I3D).Contains(x.CustomerI3D.GetValueOrDefault())).ToList();
            }

            if (policyGetResult != null)
            {
                _parentVM.Policies = policyGetResult.Result.Data;
            }

            if (specialProductGetResult != null)
            {
                _parentVM.SpecialProductSettings = specialProductGetResult.Result.Data;
            }

            // Replaces the job list even when every other cache was already filled, so newly
            // created jobs reach the next update load.
            _jobs = jobGetResult.Result.Data;
        }
    }

    private async Task LoadUpdateData(List<int> deviceI3Ds)
    {
        // Takes the next version before any await. For example, with _loadVersion at 3, call A
        // takes 4 and call B takes 5. When A's request returns, 4 != 5, so A leaves the list to B.
        var loadVersion = ++_loadVersion;
        // The cache is cleared at the start of every call, including calls that end at the empty
        // check below.
        _loadedUpdates.Clear();

        // With no devices selected, the call returns without a service request and without a
        // loading indicator. Updates is not cleared on this path.
        if (!deviceI3Ds.Any())
        {
            return;
        }

        using (this.Loading("Lade Update verfügbarkeiten"))
        {
            var result = await _windowsUpdateService.GetWindowsUpdatesByFilter(new() { DeviceI3Ds = deviceI3Ds });
            // Checked before the error branch as well, so a superseded load never shows an error
            // message.
            if (loadVersion != _loadVersion)
            {
                return;
            }

            if (result.IsError)
            {
                _messageManager.ShowError(
                    $"Die Update Liste konnte nicht geladen werden.{Environment.NewLine}{result.Message}",
                    "Fehler");
                return;
            }

            // Each returned update row is joined in memory with the parent's cached device,
            // policy, special product settings, customer and site.
            foreach (var update in result.Data)
            {
                // Rows for devices that are not in the parent's device cache are skipped. For
                // example, a device dropped by LoadData for an unknown customer never appears
                // here.
                var device = _parentVM.Devices.FirstOrDefault(x => x.I3D == update.DeviceI3D);

                if (device == null)
                {
                    continue;
                }

                var policy = WindowsUpdateHelper.GetPolicy(device, _parentVM.Policies);
                var specialProductSettings = WindowsUpdateHelper.GetSpecialProductsForDevice(device, _parentVM.SpecialProductSettings);

                var customer = _parentVM.Customers.FirstOrDefault(x => x.I3D == device.CustomerI3D);
                // The site must match on both site id and customer id, so a site id that exists
                // under a different customer counts as not found.
                var site = _parentVM.CustomerSites.FirstOrDefault(x => x.I3D == device.CustomerSiteI3D && x.CustomerI3D == device.CustomerI3D);

                var customerName = customer == null ? "Keiner" : customer.Name;
                // Two different texts come from this: "Keiner" when the device has no site id at
                // all, and "Nicht gefunden" when it has one but the site cache has no match.
                var customerSiteName = device.CustomerSiteI3D == null ? "Keiner" : site == null ? "Nicht gefunden" : site.Name;

                // All models share the same _jobs list instance.
                _loadedUpdates.Add(new WinUpdateInformationModel(update, customerName, customerSiteName, device, policy, specialProductSettings, _jobs));
            }

            // The list is refilled only when the load was still current and the request succeeded.
            CreateUpdatesList();
        }

    }

    private void CreateUpdatesList()
    {
        // Cleared before the empty check, so an empty cache leaves an empty list rather than stale
        // rows.
        Updates.Clear();

        if (!_loadedUpdates.Any())
        {
            return;
        }

        // The filtering is delegated to the helper with the five current flags, in this fixed
        // argument order.
        Updates.AddRange(WindowsUpdateHelper.FilterUpdates(
            _loadedUpdates,
            ShowUpdatesWithAutomatedInstall,
            ShowUpdatesWithManualInstall,
            ShowUpdatesWithIgnoredInstall,
            ShowUpdateWithPendingUpdateJob,
            ShowUpdatesWithoutManagedSettings));
    }

    public void ClearSearchText()
    {
        // Setting the property already regenerates the tree with a null search text. The lines
        // below then regenerate it once more, using the helper's three-argument form.
        SearchText = null;
        TreeItems.Clear();
        TreeItems.AddRange(WindowsUpdateHelper.GenerateTreeData(_parentVM.Customers, _parentVM.CustomerSites, SearchText));
    }

    private static bool HasError<T>(Task<Result<T>> task)
    {
        // A null task means that request was skipped because its cache was filled, so it counts as
        // no error. Reading Result is non-blocking here, because it is called only after
        // Task.WhenAll.
        return task != null && task.Result.IsError;
    }

    private bool CanSetToInstall()
    {
        // Any selection, including one that mixes devices, allows planning the installation.
        return SelectedUpdates.Any();
    }

    private async Task SetUpdatesToInstall()
    {
        using (this.Loading("Installation wird geplant!"))
        {
            // Passes the live SelectedUpdates collection together with the job list from the last
            // LoadData.
            await WindowsUpdateHelper.SetUpdatesToInstall(SelectedUpdates, _jobs);
        }
    }

    #endregion

    #region Indicator of ongoing operations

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
