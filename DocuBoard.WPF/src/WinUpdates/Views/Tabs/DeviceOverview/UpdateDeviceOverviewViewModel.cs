/*
 * Runs a WPF screen that lists the Windows update state of each device. The list is scoped by a
 * tree of customers, sites, device kinds and devices, and narrowed by toggle and text filters. On
 * initialize it restores the saved toggles and loads customers, sites, devices and update jobs in
 * parallel into local caches. It then builds the tree from those caches and shows any load
 * failures in one message. Selecting a tree node or changing a filter builds a server request and
 * loads the first page of rows plus the total count; a newer load cancels older ones through a
 * shared dictionary of cancellation sources. Paging reuses the last request with a new offset, and
 * selected rows can become update jobs or exception rules.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WinUpdates.Helper;
using DocuBoard.WPF.Views.WinUpdates.Models;
using DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules;
using DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DeviceOverview.UpdateJobScheduleDialog;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DeviceOverview;

/// <summary>
/// Every filter setter and the tree selection start LoadFilteredUpdateData without awaiting it. The
/// class therefore relies on the cancellation dictionary, not on awaiting, so that only the newest
/// load fills the grid.
/// </summary>
public class UpdateDeviceOverviewViewModel : RiverViewModel
{
    /// <summary>
    /// Page size sent with every request and the divisor for the page count. With 250 matching rows
    /// CreatePages yields 3 pages, and page 3 starts at offset 200.
    /// </summary>
    private const int PageLimit = 100;
    private readonly IWindowManager _windowManager;
    private readonly ICustomerService _customerService;
    private readonly ICustomerSiteService _customerSiteService;
    private readonly IAssetManagementServerService _serverService;
    private readonly IWindowsUpdateService _windowsUpdateService;
    private readonly ILocalInformationStorageService _storageService;
    /// <summary>
    /// Collects one localized message per failed startup load, so DoInitialize can show them all in
    /// one dialog and then clear them.
    /// </summary>
    private List<string> _errorMessages;
    private ObservableCollection<CustomerTreeModel> _customerTree;
    private ObservableCollection<WindowsUpdateOverviewModel> _updates;
    private ObservableCollection<WindowsUpdateOverviewModel> _selectedUpdates;
    /// <summary>
    /// Request built by the last LoadFilteredUpdateData call that got past its early exits.
    /// MovePage changes only its page size and offset, so paging keeps the same device scope and
    /// filters.
    /// </summary>
    private FilteredWindowsUpdateRequest _currentFilter;
    /// <summary>
    /// These four caches are filled by LoadData and feed the tree, the device ids sent to the
    /// server, and the customer, site and device names shown in each row. A failed load leaves the
    /// list it had before.
    /// </summary>
    private List<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO> _loadedCustomers;
    private List<TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO> _loadedCustomerSites;
    private List<AssetManagementDeviceDTO> _loadedDevices;
    private List<WindowsUpdateJobDTO> _loadedUpdateJobs;
    /// <summary>
    /// Holds a customer, site, device-kind or device tree node, or anything else. Its runtime type
    /// decides both the device id scope of the request and which grid columns are visible.
    /// </summary>
    private object _selectedTreeItem;
    private string? _searchText;
    private bool _isCustomerColumnVisible = true;
    private bool _isCustomerSiteColumnVisible = true;
    private bool _isDeviceClassColumnVisible = true;
    private bool _isDeviceColumnVisible = true;
    private bool _automaticFilter;
    private bool _manualFilter;
    private bool _ignoreFilter;
    private bool _inactivePolicyFilter;
    private bool _withoutPolicyFilter;
    private bool _installedUpdates;
    private bool _installingUpdates;
    private bool _notInstalledUpdates;
    private bool _supersededUpdates;
    private int _currentPage;
    private int _totalPages;
    private int _updatesCount;
    /// <summary>
    /// Comma-separated text filters bound to grid columns. Each one is split by ToFilterList when a
    /// request is built, and it is reset to null when its column is hidden.
    /// </summary>
    private string _customerNameFilter;
    private string _customerSiteNameFilter;
    private string _deviceClassFilter;
    private string _deviceNameFilter;
    private string _categoryNameFilter;
    /// <summary>
    /// Maps each running LoadFilteredUpdateData call, by its own Guid, to a cancellation source. An
    /// entry lives from SetWebserviceIsBusy until that call removes it, and the number of remaining
    /// entries decides IsLoading at the end of each load.
    /// </summary>
    private Dictionary<Guid, CancellationTokenSource> _operationCancellationTokens;

    public UpdateDeviceOverviewViewModel(IMessageManager messageManager, IWindowManager windowManager,
        IWindowsUpdateService windowsUpdateService, ICustomerService customerService, ICustomerSiteService customerSiteService,
        IAssetManagementServerService assetManagementServerService, ILocalInformationStorageService localInformationStorageService) : base(
        messageManager, LocalizedStrings.WindowsUpdateManagementViewModel_WindowsUpdateManagementViewModel_WindowsUpdateManagement,
        WindowSettings.WithSize(1500, 806, 1000, 603))
    {
        _windowManager = windowManager;
        _windowsUpdateService = windowsUpdateService;
        _customerService = customerService;
        _customerSiteService = customerSiteService;
        _serverService = assetManagementServerService;
        _storageService = localInformationStorageService;

        _operationCancellationTokens = new Dictionary<Guid, CancellationTokenSource>();

        // Every collection and cache must exist before the view binds. The SearchText setter and
        // the load paths clear and read them without null checks.
        InitCollections();
    }

    public override void InitCommands()
    {
        base.InitCommands();
        ReloadCommand = new AsyncCommand(LoadFilteredUpdateData);
        // Commands that depend on the selection or the page carry can-execute predicates. The two
        // paging commands are re-evaluated explicitly in CreatePages.
        CreateUpdateJobCommand = new AsyncCommand(CreateUpdateJob, CanCreateUpdateJob);
        AddNewExceptionRuleFromUpdateIdCommand = new AsyncCommand(AddNewExceptionRuleFromUpdateId, CanAddExceptionRuleFromUpdateId);
        AddNewExceptionRuleFromKbNumberCommand = new AsyncCommand(AddNewExceptionRuleFromKbNumber, CanAddExceptionRuleFromKbNumber);
        ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
        NextPageCommand = new AsyncCommand(NextPage, CanNextPage);
        PreviousPageCommand = new AsyncCommand(PreviousPage, CanPreviousPage);
    }

    private void InitCollections()
    {
        CustomerTree = new ObservableCollection<CustomerTreeModel>();
        Updates = new ObservableCollection<WindowsUpdateOverviewModel>();
        SelectedUpdates = new ObservableCollection<WindowsUpdateOverviewModel>();
        _loadedCustomers = new List<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>();
        _loadedCustomerSites = new List<TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO>();
        _loadedDevices = new List<AssetManagementDeviceDTO>();
        _loadedUpdateJobs = new List<WindowsUpdateJobDTO>();
        _errorMessages = new List<string>();
    }

    public string? SearchText
    {
        get => _searchText;
        set
        {
            Set(ref _searchText, value);
            CustomerTree.Clear();
            // Rebuilds the tree from the cached lists on every change, without asking the server
            // again. The last argument is true for any non-null value.
            CustomerTree.AddRange(WinUpdatesHelper.GenerateTreeData(_loadedCustomers, _loadedCustomerSites, _loadedDevices, value, value is not null));
        }
    }

    public object SelectedTreeItem
    {
        get => _selectedTreeItem;
        set
        {
            Set(ref _selectedTreeItem, value);
            // Visibility is updated before the load because it clears the filters of hidden
            // columns, and the load started next must build its request from those cleared values.
            UpdateColumnVisibility();
            // Not awaited. A later selection or filter change cancels this load through its
            // registered source.
            LoadFilteredUpdateData().Forget();
        }
    }

    public bool IsCustomerColumnVisible
    {
        get => _isCustomerColumnVisible;
        set => Set(ref _isCustomerColumnVisible, value);
    }

    public bool IsCustomerSiteColumnVisible
    {
        get => _isCustomerSiteColumnVisible;
        set => Set(ref _isCustomerSiteColumnVisible, value);
    }

    public bool IsDeviceClassColumnVisible
    {
        get => _isDeviceClassColumnVisible;
        set => Set(ref _isDeviceClassColumnVisible, value);
    }

    public bool IsDeviceColumnVisible
    {
        get => _isDeviceColumnVisible;
        set => Set(ref _isDeviceColumnVisible, value);
    }

    public string CustomerNameFilter
    {
        get => _customerNameFilter;
        set
        {
            Set(ref _customerNameFilter, value);
            // Each edit starts an unawaited reload, so quick successive edits overlap.
            // SetWebserviceIsBusy in the newer call cancels the older ones.
            LoadFilteredUpdateData().Forget();
        }
    }

    public string CustomerSiteNameFilter
    {
        get => _customerSiteNameFilter;
        set
        {
            Set(ref _customerSiteNameFilter, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public string DeviceClassFilter
    {
        get => _deviceClassFilter;
        set
        {
            Set(ref _deviceClassFilter, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public string DeviceNameFilter
    {
        get => _deviceNameFilter;
        set
        {
            Set(ref _deviceNameFilter, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public string CategoryNameFilter
    {
        get => _categoryNameFilter;
        set
        {
            Set(ref _categoryNameFilter, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    /// <summary>
    /// Cancels every registered source, then registers this id, so a newer load cancels
    /// all loads already running. Every caller must remove its id again, or later loads keep
    /// cancelling a stale entry.
    /// </summary>
    private void SetWebserviceIsBusy(Guid id)
    {
        // Older sources are cancelled but not removed here. Each older call removes its own entry
        // when it finishes or catches the cancellation.
        foreach (CancellationTokenSource source in _operationCancellationTokens.Values) source.Cancel();
        // Dictionary.Add throws on a duplicate key. This does not happen in practice because every
        // caller passes a fresh Guid.
        _operationCancellationTokens.Add(id, new CancellationTokenSource());
    }

    public bool AutomaticFilter
    {
        get => _automaticFilter;
        set
        {
            Set(ref _automaticFilter, value);
            // Same unawaited reload as the text filters. While LoadFilter assigns these toggles
            // during startup no tree item is selected yet, so each of those loads exits at the
            // null-selection check.
            LoadFilteredUpdateData().Forget();
        }
    }

    public bool ManualFilter
    {
        get => _manualFilter;
        set
        {
            Set(ref _manualFilter, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public bool IgnoreFilter
    {
        get => _ignoreFilter;
        set
        {
            Set(ref _ignoreFilter, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public bool InactivePolicyFilter
    {
        get => _inactivePolicyFilter;
        set
        {
            Set(ref _inactivePolicyFilter, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public bool WithoutPolicyFilter
    {
        get => _withoutPolicyFilter;
        set
        {
            Set(ref _withoutPolicyFilter, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public bool InstalledUpdates
    {
        get => _installedUpdates;
        set
        {
            Set(ref _installedUpdates, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public bool InstallingUpdates
    {
        get => _installingUpdates;
        set
        {
            Set(ref _installingUpdates, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public bool NotInstalledUpdates
    {
        get => _notInstalledUpdates;
        set
        {
            Set(ref _notInstalledUpdates, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public bool SupersededUpdates
    {
        get => _supersededUpdates;
        set
        {
            Set(ref _supersededUpdates, value);
            LoadFilteredUpdateData().Forget();
        }
    }

    public int CurrentPage
    {
        get => _currentPage;
        set => Set(ref _currentPage, value);
    }

    public int TotalPages
    {
        get => _totalPages;
        set => Set(ref _totalPages, value);
    }

    public int UpdatesCount
    {
        get => _updatesCount;
        set => Set(ref _updatesCount, value);
    }

    public ObservableCollection<CustomerTreeModel> CustomerTree
    {
        get => _customerTree;
        set => Set(ref _customerTree, value);
    }

    public ObservableCollection<WindowsUpdateOverviewModel> Updates
    {
        get => _updates;
        set => Set(ref _updates, value);
    }

    public ObservableCollection<WindowsUpdateOverviewModel> SelectedUpdates
    {
        get => _selectedUpdates;
        set => Set(ref _selectedUpdates, value);
    }

    public ICommand ReloadCommand { get; set; }
    public ICommand CreateUpdateJobCommand { get; set; }
    public ICommand AddNewExceptionRuleFromUpdateIdCommand { get; set; }
    public ICommand AddNewExceptionRuleFromKbNumberCommand { get; set; }
    public ICommand ClearSearchTextCommand { get; set; }
    public ICommand NextPageCommand { get; set; }
    public ICommand PreviousPageCommand { get; set; }

    #region Loading

    protected override async Task DoInitialize()
    {
        // Waits for all four loads before building the tree. A load that failed at startup leaves
        // its cache empty, so the tree just lacks those entries.
        await LoadData();

        CustomerTree.AddRange(WinUpdatesHelper.GenerateTreeData(_loadedCustomers, _loadedCustomerSites, _loadedDevices, null, false));

        if (_errorMessages.Any())
        {
            // All startup failures are joined one per line into a single dialog and then cleared,
            // so they are shown only once.
            MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages), LocalizedStrings.Error);
            _errorMessages.Clear();
        }
    }

    private async Task LoadData()
    {
        // Restores the toggles synchronously, before any network request starts.
        LoadFilter();
        // The four requests run concurrently. Each one writes only its own cache and adds only its
        // own error message, so one failure does not stop the others.
        await Task.WhenAll(LoadCustomers(), LoadCustomerSites(), LoadDevices(), LoadUpdateJobs());
    }

    private async Task LoadUpdateJobs()
    {
        Result<List<WindowsUpdateJobDTO>> updateJobs = await _windowsUpdateService.GetWindowsUpdateJobsByFilter(new WindowsUpdateJobFilter());

        if (updateJobs.IsError)
        {
            _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadUpdateJobs_Beim_Laden_der_Update_Jobs_ist_ein_Fehler_aufgetreten_);
            DocuBoardLogging.DocuBoardUiLogger.Error($"Error during {GetType()}", updateJobs.Exception);
            return;
        }

        // Kept so that each WindowsUpdateOverviewModel receives the job list, and CreateUpdateJob
        // can append newly saved jobs to it.
        _loadedUpdateJobs = updateJobs.Data;
    }

    private async Task LoadCustomers()
    {
        Result<List<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>> customers = await _customerService.SearchCustomersWithAssetManagementEntrys(null);

        if (customers.IsError)
        {
            _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_ein_Fehler_aufgetreten_);
            DocuBoardLogging.DocuBoardUiLogger.Error($"Error during {GetType()}", customers.Exception);
            return;
        }

        _loadedCustomers = customers.Data;
    }

    private async Task LoadCustomerSites()
    {
        Result<List<TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO>> customerSites = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());

        if (customerSites.IsError)
        {
            _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomerSites_Beim_Laden_der_Standorte_ist_ein_Fehler_aufgetreten_);
            DocuBoardLogging.DocuBoardUiLogger.Error($"Error during {GetType()}", customerSites.Exception);
            return;
        }

        _loadedCustomerSites = customerSites.Data;
    }

    private async Task LoadDevices()
    {
        Result<AssetManagementDeviceResponseDTO> devices = await _serverService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());

        if (devices.IsError)
        {
            _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadDevices_Beim_Laden_der_Geräte_ist_ein_Fehler_aufgetreten_);
            DocuBoardLogging.DocuBoardUiLogger.Error($"Error during {GetType()}", devices.Exception);
            return;
        }

        // Only the Result collection of the response is kept, materialized into a list.
        _loadedDevices = devices.Data.Result.ToList();
    }

    private void LoadFilter()
    {
        WindowsUpdateFilterModel? filter = _storageService.LoadLocalInformation<WindowsUpdateFilterModel>();

        // A missing stored filter, or one with all nine toggles off, falls back to AutomaticFilter
        // and NotInstalledUpdates on. With every install-state toggle off, LoadFilteredUpdateData
        // would otherwise always show zero rows.
        if (filter == null || !filter.AutomaticFilter && !filter.ManualFilter && !filter.IgnoreFilter && !filter.InactivePolicyFilter
            && !filter.WithoutPolicyFilter && !filter.InstalledUpdates && !filter.InstallingUpdates && !filter.NotInstalledUpdates && !filter.SupersededUpdates)
        {
            AutomaticFilter = true;
            ManualFilter = false;
            IgnoreFilter = false;
            InactivePolicyFilter = false;
            WithoutPolicyFilter = false;
            InstalledUpdates = false;
            InstallingUpdates = false;
            NotInstalledUpdates = true;
            SupersededUpdates = false;
            return;
        }

        AutomaticFilter = filter.AutomaticFilter;
        ManualFilter = filter.ManualFilter;
        IgnoreFilter = filter.IgnoreFilter;
        InactivePolicyFilter = filter.InactivePolicyFilter;
        WithoutPolicyFilter = filter.WithoutPolicyFilter;
        InstalledUpdates = filter.InstalledUpdates;
        InstallingUpdates = filter.InstallingUpdates;
        NotInstalledUpdates = filter.NotInstalledUpdates;
        SupersededUpdates = filter.SupersededUpdates;
    }

    private async Task ReloadData()
    {
        // Empties the view and every cache before loading, so rows and tree never mix old and new
        // data. The tree is rebuilt only after all four loads finish.
        CustomerTree.Clear();
        Updates.Clear();
        SelectedUpdates.Clear();
        _loadedCustomers.Clear();
        _loadedCustomerSites.Clear();
        _loadedDevices.Clear();
        _loadedUpdateJobs.Clear();
        LoadingText = LocalizedStrings.UpdateDeviceOverviewViewModel_ReloadData_Aktualisiere_Daten____;
        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            await LoadData();
            CustomerTree.AddRange(WinUpdatesHelper.GenerateTreeData(_loadedCustomers, _loadedCustomerSites, _loadedDevices, null, false));
        }
    }

    private void ClearSearchText()
    {
        // Assigning through the property, not the field, rebuilds the tree.
        SearchText = string.Empty;
    }

    #region UpdateJobs

    /// <summary>
    /// Enabled when at least one selected row has no job yet. CreateUpdateJob then builds a job for
    /// every selected row.
    /// </summary>
    private bool CanCreateUpdateJob() => SelectedUpdates.EmptyIfNull().Any(x => !x.HasUpdateJob);

    private async Task CreateUpdateJob()
    {
        // The scheduling dialog supplies the schedule option, the time and the reboot flag used
        // for every job below.
        WindowsUpdateJobSchedulingViewModel viewModel = IoC.Get<WindowsUpdateJobSchedulingViewModel>().Initialize();
        WindowSettings settings = WindowSettings.WithSize(520, 275, 360, 275).NoResize();
        bool? result = await _windowManager.ShowDialogAsync(viewModel, null, settings);

        // A null result from the dialog counts as cancelled, and nothing is created.
        if (!result.GetValueOrDefault()) return;

        List<WindowsUpdateJobDTO> jobs = new List<WindowsUpdateJobDTO>();

        foreach (WindowsUpdateOverviewModel update in SelectedUpdates)
        {
            // Only the TimeScheduling option uses the chosen time; the other options get the
            // current time plus ten minutes. A row without DeviceI3D produces device id 0.
            jobs.Add(new WindowsUpdateJobDTO
            {
                State = TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.WindowsUpdateJobState.Waiting,
                UpdateID = update.UpdateID,
                DeviceI3D = update.DeviceI3D.GetValueOrDefault(),
                ExecuteInstant = viewModel.SelectedOption == ScheduleOptions.Instant,
                ExecuteOnPolicy = viewModel.SelectedOption == ScheduleOptions.WithPolicy,
                ScheduledExecution = viewModel.SelectedOption == ScheduleOptions.TimeScheduling ? viewModel.ScheduledDateTime : DateTime.Now.AddMinutes(10),
                RebootAfterExecution = viewModel.RebootAfterExecution
            });
        }

        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            Result<List<WindowsUpdateJobDTO>> saveResult = await _windowsUpdateService.SaveOrUpdateWinUpdateJobs(jobs);

            if (saveResult.IsError)
            {
                MessageManager.ShowError(LocalizedStrings.UpdateDeviceOverviewViewModel_CreateUpdateJob_Beim_Speichern_der_neuen_Jobs_ist_ein_Fehler_aufgetreten,
                    LocalizedStrings.Error);
                DocuBoardLogging.DocuBoardUiLogger.Error($"Error during {GetType()}: {saveResult.Message}",
                    saveResult.Exception);
                return;
            }

            // Saved jobs are appended to the cache. Rows matching a saved job on both UpdateID and
            // DeviceI3D are flagged, so the grid updates without a reload.
            _loadedUpdateJobs.AddRange(saveResult.Data);
            Updates.Where(x => saveResult.Data.Any(y => y.UpdateID == x.UpdateID && y.DeviceI3D == x.DeviceI3D)).ForEach(x => x.HasUpdateJob = true);
        }
    }

    #endregion

    #region ExceptionRules

    /// <summary>
    /// Requires exactly one selected row with a non-blank UpdateID. The count is checked first, so
    /// First() never runs on an empty selection.
    /// </summary>
    private bool CanAddExceptionRuleFromUpdateId() => SelectedUpdates.EmptyIfNull().ToList().Count == 1 &&
                                                      !string.IsNullOrWhiteSpace(SelectedUpdates.First().UpdateID);

    private Task AddNewExceptionRuleFromUpdateId()
    {
        ExceptionRuleManagementViewModel viewModel = IoC.Get<ExceptionRuleManagementViewModel>();
        // Initialization is started but not awaited before the window is shown.
        viewModel.Initialize(new ExceptionRuleManagementViewModelInitParams(ExceptionRuleKind.Update, SelectedUpdates.First().UpdateID, null,
            SelectedUpdates.First().Title)).Forget();
        return _windowManager.ShowRiverWindowAsync(viewModel);
    }

    /// <summary>
    /// Same rule as the update-id variant, but it checks KBArticle. The rule window then receives
    /// the KB number instead of the update id.
    /// </summary>
    private bool CanAddExceptionRuleFromKbNumber() => SelectedUpdates.EmptyIfNull().ToList().Count == 1 &&
                                                      !string.IsNullOrWhiteSpace(SelectedUpdates.First().KBArticle);

    private Task AddNewExceptionRuleFromKbNumber()
    {
        ExceptionRuleManagementViewModel viewModel = IoC.Get<ExceptionRuleManagementViewModel>();
        viewModel.Initialize(new ExceptionRuleManagementViewModelInitParams(ExceptionRuleKind.KbArticle, null, SelectedUpdates.First().KBArticle,
            SelectedUpdates.First().Title)).Forget();
        return _windowManager.ShowRiverWindowAsync(viewModel);
    }

    #endregion

    #endregion

    #region SaveData

    /// <summary>
    /// Stores only the nine toggles. Text filters, tree selection and search text are not kept, and
    /// LoadFilter reads this model back on the next initialize.
    /// </summary>
    public void SaveFilter()
    {
        WindowsUpdateFilterModel filter = new WindowsUpdateFilterModel
        {
            AutomaticFilter = AutomaticFilter,
            ManualFilter = ManualFilter,
            IgnoreFilter = IgnoreFilter,
            InactivePolicyFilter = InactivePolicyFilter,
            WithoutPolicyFilter = WithoutPolicyFilter,
            InstalledUpdates = InstalledUpdates,
            InstallingUpdates = InstallingUpdates,
            NotInstalledUpdates = NotInstalledUpdates,
            SupersededUpdates = SupersededUpdates
        };

        _storageService.SaveLocalInformation(filter);
    }

    /// <summary>
    /// Does nothing; the screen's persistent state goes through SaveFilter instead.
    /// </summary>
    protected override Task Save()
    {
        return Task.CompletedTask;
    }

    #endregion

    #region Paging

    private Task NextPage()
    {
        return MovePage(1);
    }

    private bool CanNextPage()
    {
        // Page numbers start at 1. CurrentPage is 0 when the first page came back without rows.
        return CurrentPage < TotalPages;
    }

    private Task PreviousPage()
    {
        return MovePage(-1);
    }

    private bool CanPreviousPage()
    {
        return CurrentPage > 1;
    }

    #endregion

    #region Filter

    /// <summary>
    /// Rebuilds the server filter from the tree selection, install-state toggles, policy toggles
    /// and column filters, then loads page 1 and the total count. It runs on every filter setter,
    /// so several calls can overlap; each registers its own id and cancels the older ones.
    /// </summary>
    private async Task LoadFilteredUpdateData()
    {
        //register cancellation tokens
        Guid id = Guid.NewGuid();
        // Registers before the early exits, so this call cancels older loads even when it ends up
        // loading nothing.
        SetWebserviceIsBusy(id);

        // Without a tree selection there is no device scope, so nothing is requested and the call
        // removes its own id.
        if (SelectedTreeItem == null)
        {
            _operationCancellationTokens.Remove(id);
            return;
        }

        // The grid is cleared before the toggles are checked, so turning off every install state
        // empties it.
        Updates.Clear();
        SelectedUpdates.Clear();

        List<TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update.WindowsUpdateInstallState> installStates = new List<TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update.WindowsUpdateInstallState>();

        if (InstalledUpdates) installStates.Add(TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update.WindowsUpdateInstallState.Installed);

        if (InstallingUpdates) installStates.Add(TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update.WindowsUpdateInstallState.Installing);

        if (NotInstalledUpdates) installStates.Add(TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update.WindowsUpdateInstallState.NotInstalled);

        if (SupersededUpdates) installStates.Add(TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update.WindowsUpdateInstallState.Superseded);

        LoadingText = LocalizedStrings.UpdateDeviceOverviewViewModel_LoadFilteredUpdateData_Lade_Updates____;
        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            // With no install state selected the server is not asked. Count and pages drop to
            // zero; since Updates was just cleared, CurrentPage becomes 0.
            if (!InstalledUpdates && !InstallingUpdates && !NotInstalledUpdates && !SupersededUpdates)
            {
                UpdatesCount = 0;
                CreatePages();
                _operationCancellationTokens.Remove(id);
                return;
            }

            // Offset 0 means every filter change restarts at the first page.
            _currentFilter = new FilteredWindowsUpdateRequest
            {
                DeviceI3Ds = GetDeviceI3DsFromSelectedTreeItem(),
                InstallStates = installStates,
                Automatic = AutomaticFilter,
                Manual = ManualFilter,
                Ignore = IgnoreFilter,
                UpdatesWithInactivePolicy = InactivePolicyFilter,
                UpdatesWithoutPolicy = WithoutPolicyFilter,
                CustomerNames = ToFilterList(CustomerNameFilter),
                CustomerSiteNames = ToFilterList(CustomerSiteNameFilter),
                DeviceClasses = ToFilterList(DeviceClassFilter),
                DeviceNames = ToFilterList(DeviceNameFilter),
                CategoryNames = ToFilterList(CategoryNameFilter),
                PageSize = PageLimit,
                Offset = 0
            };
            try
            {
                // Taken from this call's own entry, which older calls never remove. A newer call
                // can cancel it at any await below.
                CancellationToken token = _operationCancellationTokens.FirstOrDefault(x => x.Key == id).Value.Token;
                await LoadPage(token);
                // The count is requested after the rows with the same token, so a cancellation can
                // stop either request.
                Result<int>? filteredUpdateCount = await _windowsUpdateService.GetWindowsUpdateDeviceInformationCountByFilter(_currentFilter, token);
                // A null result or missing data gives a count of 0.
                UpdatesCount = filteredUpdateCount?.Data ?? 0;
                CreatePages();
            }
            catch (OperationCanceledException)
            {
                _operationCancellationTokens.Remove(id);
                IsLoading = true;
            }
            finally
            {
                _operationCancellationTokens.Remove(id);
            }
        }

        // Set after the using block. It stays true while any newer load is still registered, so an
        // older call finishing does not hide the indicator of a newer one.
        IsLoading = _operationCancellationTokens.Count > 0;
    }

    /// <summary>
    /// Turns the selected node into device ids from the cached devices. A customer node gives its
    /// devices, or an empty list if it has no CustomerI3D. A site node matches parent customer and
    /// site. A device-kind node also matches DeviceClass against the localized server or
    /// workstation agent name. A device node gives its single id, and anything else gives an empty
    /// list.
    /// </summary>
    private List<int> GetDeviceI3DsFromSelectedTreeItem()
    {
        return SelectedTreeItem switch
        {
            CustomerTreeModel customer => customer.CustomerI3D.HasValue
                ? _loadedDevices.Where(x => x.CustomerI3D == customer.CustomerI3D).Select(x => x.I3D).ToList()
                : new List<int>(),
            CustomerSiteTreeModel customerSite => _loadedDevices.Where(x => x.CustomerI3D == customerSite.GetParent().CustomerI3D && x.CustomerSiteI3D == customerSite.CustomerSiteI3D)
                .Select(x => x.I3D).ToList(),
            DeviceKindTreeModel deviceKind => _loadedDevices.Where(x => x.CustomerI3D == deviceKind.GetParent().GetParent().CustomerI3D
                                                                        && x.CustomerSiteI3D == deviceKind.GetParent().CustomerSiteI3D
                                                                        && x.DeviceClass.Equals(deviceKind.Kind == DeviceKind.Server
                                                                            ? LocalizedStrings.AGENT_DeviceClass_ServerAgent
                                                                            : LocalizedStrings.AGENT_DeviceClass_WorstationAgent)).Select(x => x.I3D).ToList(),
            DeviceTreeModel device => device.DeviceI3D.ObjectToList<int>(),
            _ => new List<int>()
        };
    }

    /// <summary>
    /// Relies on _currentFilter from the last LoadFilteredUpdateData. From page 2 with count 1 it
    /// gives page 3 and offset (3 - 1) * 100 = 200. It passes no token, so a later filter load
    /// cannot cancel a page move.
    /// </summary>
    private async Task MovePage(int count)
    {
        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            CurrentPage += count;
            _currentFilter.PageSize = PageLimit;
            _currentFilter.Offset = (CurrentPage - 1) * PageLimit;
            await LoadPage(CancellationToken.None);
        }
    }

    private async Task LoadPage(CancellationToken token)
    {
        // Clears before the request, so the grid stays empty while the page loads.
        Updates.Clear();
        SelectedUpdates.Clear();
        Result<List<TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects.WindowsUpdateDeviceDTO>> result = await _windowsUpdateService.GetFilteredUpdateDeviceData(_currentFilter, token);

        // Failures are only logged. The grid stays empty and the user gets no message.
        if (result.IsError)
        {
            DocuBoardLogging.DocuBoardUiLogger.Error($"Error during {GetType()}: {result.Message}", result.Exception);
            return;
        }

        // Checked after the request returns. A load cancelled in the meantime drops its result
        // instead of overwriting the rows of a newer load.
        if (token.IsCancellationRequested) return;

        foreach (TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects.WindowsUpdateDeviceDTO update in result.Data)
        {
            // Names come from the caches: first the device by DeviceI3D, then site and customer by
            // that device's ids. A device missing from the cache leaves all four name values null.
            AssetManagementDeviceDTO? device = _loadedDevices.FirstOrDefault(x => x.I3D == update.DeviceInformation.DeviceI3D);
            TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO? customerSite = _loadedCustomerSites.FirstOrDefault(x => x.I3D == device?.CustomerSiteI3D);
            Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO? customer = _loadedCustomers.FirstOrDefault(x => x.I3D == device?.CustomerI3D);

            Updates.Add(new WindowsUpdateOverviewModel(update, customer?.Name, customerSite?.Name, device?.DeviceClass, device?.ShortName, _loadedUpdateJobs));
        }
    }

    private void CreatePages()
    {
        // For example, 250 rows gives ceil(2.5) = 3 pages, and 0 rows gives 0 pages.
        TotalPages = (int)Math.Ceiling(UpdatesCount / (double)PageLimit);
        // Page 1 when the loaded page has rows, otherwise 0.
        CurrentPage = Updates.Any() ? 1 : 0;
        (NextPageCommand as AsyncCommand)?.RaiseCanExecuteChanged();
        (PreviousPageCommand as AsyncCommand)?.RaiseCanExecuteChanged();
    }

    #endregion

    #region Helper

    private List<string> ToFilterList(string? value)
    {
        // Blank input yields null rather than an empty list. For example, " a, ,b " gives ["a",
        // "b"], and ", ," also gives null after trimming.
        if (string.IsNullOrWhiteSpace(value)) return null;

        List<string> filterList = value.Split(',').Select(t => t.Trim()).Where(t => !string.IsNullOrEmpty(t)).ToList();

        return filterList.Count > 0 ? filterList : null;
    }

    #endregion

    /// <summary>
    /// Hides columns whose value is fixed by the selected node. A device node hides all four
    /// columns, a device-kind node keeps only the device column, and a site node keeps device class
    /// and device. A customer with an id also keeps the site column. A customer without an id, and
    /// any other selection, shows all four.
    /// </summary>
    private void UpdateColumnVisibility()
    {
        switch (_selectedTreeItem)
        {
            case DeviceTreeModel:
                IsCustomerColumnVisible = false;
                IsCustomerSiteColumnVisible = false;
                IsDeviceClassColumnVisible = false;
                IsDeviceColumnVisible = false;
                break;
            case DeviceKindTreeModel:
                IsCustomerColumnVisible = false;
                IsCustomerSiteColumnVisible = false;
                IsDeviceClassColumnVisible = false;
                IsDeviceColumnVisible = true;
                break;
            case CustomerSiteTreeModel:
                IsCustomerColumnVisible = false;
                IsCustomerSiteColumnVisible = false;
                IsDeviceClassColumnVisible = true;
                IsDeviceColumnVisible = true;
                break;
            case CustomerTreeModel customer:
                if (customer.CustomerI3D != null)
                {
                    IsCustomerColumnVisible = false;
                    IsCustomerSiteColumnVisible = true;
                    IsDeviceClassColumnVisible = true;
                    IsDeviceColumnVisible = true;
                }
                else
                {
                    IsCustomerColumnVisible = true;
                    IsCustomerSiteColumnVisible = true;
                    IsDeviceClassColumnVisible = true;
                    IsDeviceColumnVisible = true;
                }

                break;
            default:
                IsCustomerColumnVisible = true;
                IsCustomerSiteColumnVisible = true;
                IsDeviceClassColumnVisible = true;
                IsDeviceColumnVisible = true;
                break;
        }

        ClearHiddenFilters();
    }

    /// <summary>
    /// Writes the backing fields and raises the notifications directly, bypassing the setters.
    /// Clearing therefore starts no extra loads, and the load the caller starts next uses the
    /// cleared values.
    /// </summary>
    private void ClearHiddenFilters()
    {
        if (!IsCustomerColumnVisible && _customerNameFilter is not null)
        {
            _customerNameFilter = null;
            NotifyOfPropertyChange(nameof(CustomerNameFilter));
        }

        if (!IsCustomerSiteColumnVisible && _customerSiteNameFilter is not null)
        {
            _customerSiteNameFilter = null;
            NotifyOfPropertyChange(nameof(CustomerSiteNameFilter));
        }

        if (!IsDeviceClassColumnVisible && _deviceClassFilter is not null)
        {
            _deviceClassFilter = null;
            NotifyOfPropertyChange(nameof(DeviceClassFilter));
        }

        if (!IsDeviceColumnVisible && _deviceNameFilter is not null)
        {
            _deviceNameFilter = null;
            NotifyOfPropertyChange(nameof(DeviceNameFilter));
        }
    }
}
