/*
 * Shows a filterable list of Windows updates, each joined with its device, customer, site, policy,
 * special-product settings and the known update jobs. Initialize must hand over the parent view
 * model before the screen is activated, because loading and list building read and fill the
 * parent's shared collections (updates, customers, sites, devices, policies, special products). On
 * activation the saved filter flags are restored, and each flag setter rebuilds the list. Data is
 * then loaded once: only collections the parent still lacks are fetched, while jobs are always
 * fetched. On deactivation the flags are saved again, so the filter survives between visits.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Controls.Loading;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Helper;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.Filter;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.WinUpdate;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.ListView;

public class WinUpdateListViewViewModel : Screen, IViewModelWithLoading
{
    #region Private Variablen

    private bool _isLoading;
    private string _loadingMessage;
    private bool _isLoaded;

    /// <summary>
    /// Filter flags passed to WindowsUpdateHelper.FilterUpdates; they are restored from and saved
    /// to local storage under slightly different names on the filter model.
    /// </summary>
    private bool _showUpdatesWithAutomatedInstall;
    private bool _showUpdatesWithManualInstall;
    private bool _showUpdatesWithIgnoredInstall;
    private bool _showUpdateWithPendingUpdateJob;
    private bool _showUpdatesWithoutManagedSettings;

    //Service
    private readonly ICustomerService _customerService;
    private readonly ICustomerSiteService _customerSiteService;
    private readonly IAssetManagementServerService _assetManagementServerService;
    private readonly IAssetManagementWindowsUpdateService _windowsUpdateService;
    private readonly Zenvirix.MVVM.Util.Interfaces.IMessageManager _messageManager;
    private readonly ILocalInformationStorageService _storageService;

    /// <summary>
    /// Update jobs from the last successful load, kept here rather than on the parent; each list
    /// entry gets them, and they are passed on when selected updates are scheduled.
    /// </summary>
    private List<AssetManagementWindowsUpdateJobDTO> _jobs;

    private ObservableCollection<WinUpdateInformationModel> _updates;
    private ObservableCollection<WinUpdateInformationModel> _selectedUpdates;
    #endregion

    #region parent

    /// <summary>
    /// Owner of the shared data collections; stays null until Initialize runs, and CreateUpdateList
    /// does nothing but clear while it is null.
    /// </summary>
    private WindowsUpdateManagementViewModel _parentVM;
    #endregion

    #region Konstruktor
    /// <summary>
    /// Konstruktor
    /// </summary>
    public WinUpdateListViewViewModel(
        ICustomerService customerService,
        ICustomerSiteService customerSiteService,
        IAssetManagementServerService assetManagementServerService,
        IAssetManagementWindowsUpdateService windowsUpdateService,
        Zenvirix.MVVM.Util.Interfaces.IMessageManager messageManager,
        ILocalInformationStorageService storageService
    )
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
    /// Creates empty collections so bindings and the Clear calls in CreateUpdateList never meet
    /// null before the first load.
    /// </summary>
    private void InitializeLists()
    {
        _jobs = [];

        Updates = [];
        SelectedUpdates = [];
    }

    private void InitializeCommands()
    {
        OpenLinkCommand = new DelegateCommand<string>(p => WindowsUpdateHelper.OpenKBArticle(p));
        // Uses First() on the selection, so execution relies on the CanOpenInformation check
        // rejecting an empty selection.
        OpenWindowsUpdateInformationCommand = new AsyncCommand(
            () => WindowsUpdateHelper.OpenWindowsUpdateInformation(SelectedUpdates.First().Update.UpdateGUID),
            () => WindowsUpdateHelper.CanOpenInformation(SelectedUpdates));

        // Enabled only while at least one update is selected, as checked by CanSetToInstall.
        SetUpdatesToInstallCommand = new AsyncCommand(async () => await SetUpdatesToInstall(), CanSetToInstall);
        // Both special-product commands pass the first selected DTO (null if nothing is selected)
        // and the parent's updates reduced to one entry per UpdateGUID.
        OpenSpecialProductsWithNewRuleFromGuidCommand = new AsyncCommand(
            async () => await WindowsUpdateHelper.OpenSpecialProductsWithNewRuleFromGuid(SelectedUpdates.FirstOrDefault()?.Dto,
                _parentVM.Updates.DistinctBy(x => x.UpdateGUID).ToList()),
            () => WindowsUpdateHelper.CanOpenSpecialProductsWithNewRuleFromGuid(SelectedUpdates.FirstOrDefault()?.Dto));

        OpenSpecialProductsWithNewRuleFromKBCommand = new AsyncCommand(
            async () => await WindowsUpdateHelper.OpenSpecialProductsWithNewRuleFromKB(SelectedUpdates.FirstOrDefault()?.Dto,
                _parentVM.Updates.DistinctBy(x => x.UpdateGUID).ToList()),
            () => WindowsUpdateHelper.CanOpenSpecialProductsWithNewRuleFromKB(SelectedUpdates.FirstOrDefault()?.Dto));
    }

    #endregion

    #region Properties

    public bool IsLoaded
    {
        get { return _isLoaded; }
        set { Set(ref _isLoaded, value); }
    }

    /// <summary>
    /// Every flag setter rebuilds the whole list right after storing the value, even when the value
    /// did not change, and that rebuild also clears the current selection.
    /// </summary>
    public bool ShowUpdatesWithAutomatedInstall
    {
        get { return _showUpdatesWithAutomatedInstall; }
        set
        {
            Set(ref _showUpdatesWithAutomatedInstall, value);
            CreateUpdateList();
        }
    }

    public bool ShowUpdatesWithManualInstall
    {
        get { return _showUpdatesWithManualInstall; }
        set
        {
            Set(ref _showUpdatesWithManualInstall, value);
            CreateUpdateList();
        }
    }

    public bool ShowUpdatesWithIgnoredInstall
    {
        get { return _showUpdatesWithIgnoredInstall; }
        set
        {
            Set(ref _showUpdatesWithIgnoredInstall, value);
            CreateUpdateList();
        }
    }

    public bool ShowUpdateWithPendingUpdateJob
    {
        get { return _showUpdateWithPendingUpdateJob; }
        set
        {
            Set(ref _showUpdateWithPendingUpdateJob, value);
            CreateUpdateList();
        }
    }

    public bool ShowUpdatesWithoutManagedSettings
    {
        get { return _showUpdatesWithoutManagedSettings; }
        set
        {
            Set(ref _showUpdatesWithoutManagedSettings, value);
            CreateUpdateList();
        }
    }

    public ObservableCollection<WinUpdateInformationModel> Updates
    {
        get { return _updates; }
        set { Set(ref _updates, value); }
    }

    public ObservableCollection<WinUpdateInformationModel> SelectedUpdates
    {
        get { return _selectedUpdates; }
        set { Set(ref _selectedUpdates, value); }
    }
    public ICommand SetUpdatesToInstallCommand { get; set; }
    public ICommand OpenWindowsUpdateInformationCommand { get; set; }
    public DevExpress.Mvvm.ICommand<string> OpenLinkCommand { get; set; }
    public ICommand OpenSpecialProductsWithNewRuleFromGuidCommand { get; set; }
    public ICommand OpenSpecialProductsWithNewRuleFromKBCommand { get; set; }

    #endregion

    #region Other Method

    /// <summary>
    /// Initialisiert das <see cref="WinUpdateListViewViewModel"/>
    /// </summary>
    /// <param name="parent"></param>
    /// <returns>
    /// <see cref="WinUpdateListViewViewModel"/>
    /// </returns>
    public WinUpdateListViewViewModel Initialize(WindowsUpdateManagementViewModel parent)
    {
        _parentVM = parent;
        return this;
    }

    /// <summary>
    /// Filters are restored before loading, so the first list built after the data arrives already
    /// uses the saved flags.
    /// </summary>
    protected override async Task OnActivateAsync(CancellationToken cancellationToken)
    {
        OnActivateSetFilter();
        if (IsLoaded)
            return;
        await LoadData();
    }

    protected override Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
    {
        // Saves the current flags before base deactivation runs, so the next activation restores
        // exactly this state.
        UpdateFilter();
        return base.OnDeactivateAsync(close, cancellationToken);
    }

    /// <summary>
    /// Each assignment goes through a property setter, so restoring all five flags rebuilds the
    /// list five times in a row.
    /// </summary>
    private void OnActivateSetFilter()
    {
        var filter = _storageService.LoadLocalInformation<WindowsUpdateListViewFilterModel>();

        ShowUpdatesWithAutomatedInstall = filter.ShowUpdatesWithAutomatedInstall;
        ShowUpdatesWithManualInstall = filter.ShowUpdatesWithManualInstall;
        ShowUpdatesWithIgnoredInstall = filter.ShowIgnoredUpdates;
        ShowUpdateWithPendingUpdateJob = filter.ShowUpdatesWithPendingInstall;
        ShowUpdatesWithoutManagedSettings = filter.ShowUpdatesWithoutManagedSettings;
    }

    private void UpdateFilter()
    {
        // Mirrors OnActivateSetFilter: ShowIgnoredUpdates and ShowUpdatesWithPendingInstall on the
        // stored model map to the differently named properties here.
        var filter = new WindowsUpdateListViewFilterModel()
        {
            ShowUpdatesWithAutomatedInstall = ShowUpdatesWithAutomatedInstall,
            ShowUpdatesWithManualInstall = ShowUpdatesWithManualInstall,
            ShowIgnoredUpdates = ShowUpdatesWithIgnoredInstall,
            ShowUpdatesWithPendingInstall = ShowUpdateWithPendingUpdateJob,
            ShowUpdatesWithoutManagedSettings = ShowUpdatesWithoutManagedSettings
        };

        _storageService.SaveLocalInformation(filter);
    }

    /// <summary>
    /// Starts every needed request at once and waits for all of them. If any request reports an
    /// error, it shows a message and returns before writing to the parent or rebuilding the list,
    /// so the parent keeps its earlier data.
    /// </summary>
    public async Task LoadData()
    {
        if (IsLoaded) { return; }

        // A task stays null when the parent already holds that collection; the error check and the
        // assignments below use these nulls to skip those sources.
        Task<Result<List<AssetManagementWindowsUpdateDTO>>> updateDataGetTask = null;
        Task<Result<List<CustomerPreviewDTO>>> customerGetResult = null;
        Task<Result<List<CustomerSiteDTO>>> customerSiteGetResult = null;
        Task<Result<AssetManagementDeviceResponseDTO>> devicesGetResult = null;
        Task<Result<List<AssetManagementWindowsUpdateDevicePolicyDTO>>> policyGetResult = null;
        Task<Result<List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>>> specialProductGetResult = null;

        List<Task> tasks = [];

        // Unlike the other checks, Updates is not wrapped in EmptyIfNull, so the parent must
        // provide a non-null update collection here.
        if (!Enumerable.Any(_parentVM.Updates))
        {
            updateDataGetTask = _windowsUpdateService.GetWindowsUpdatesByFilter(new AssetManagementWindowsUpdateFilter());
            tasks.Add(updateDataGetTask);
        }

        if (!Enumerable.Any(_parentVM.Customers.EmptyIfNull()))
        {
            customerGetResult = _customerService.SearchCustomersWithAssetManagementEntrys();
            tasks.Add(customerGetResult);
        }

        if (!Enumerable.Any(_parentVM.CustomerSites.EmptyIfNull()))
        {
            customerSiteGetResult = _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
            tasks.Add(customerSiteGetResult);
        }

        if (!Enumerable.Any(_parentVM.Devices.EmptyIfNull()))
        {
            devicesGetResult = _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());
            tasks.Add(devicesGetResult);
        }

        if (!Enumerable.Any(_parentVM.Policies.EmptyIfNull()))
        {
            policyGetResult = _windowsUpdateService.GetDeviceUpdatePoliciesByFilter(new AssetManagementWindowsUpdatePolicyFilter());
            tasks.Add(policyGetResult);
        }

        if (!Enumerable.Any(_parentVM.SpecialProductSettings.EmptyIfNull()))
        {
            specialProductGetResult = _windowsUpdateService.GetWindowsUpdateSpecialProductSettingsByFilter(new WindowsUpdateSpecialProductSettingsFilter());
            tasks.Add(specialProductGetResult);
        }

        // Jobs are not cached on the parent and are requested on every load.
        Task<Result<List<AssetManagementWindowsUpdateJobDTO>>> jobGetResult =
            _windowsUpdateService.GetWindowsUpdateJobByFilter(new WindowsUpdateJobFilter());
        tasks.Add(jobGetResult);

        using (this.Loading(Resources.LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Lade_Daten____))
        {
            await Task.WhenAll(tasks);
            // The null-conditional checks let skipped requests count as successful; jobGetResult
            // is always created, so it is checked directly. Reading Result here does not block,
            // because WhenAll has already completed.
            if (updateDataGetTask?.Result.IsError == true || customerGetResult?.Result.IsError == true ||
                customerSiteGetResult?.Result.IsError == true || devicesGetResult?.Result.IsError == true ||
                policyGetResult?.Result.IsError == true || specialProductGetResult?.Result.IsError == true ||
                jobGetResult.Result.IsError)
            {
                _messageManager.ShowError("Die Daten konnten nicht geladen werden.", "Fehler");
                return;
            }

            if (updateDataGetTask != null)
            {
                _parentVM.Updates = updateDataGetTask.Result.Data;
            }

            // Customers must be stored before sites and devices, because both filters below match
            // against _parentVM.Customers, whether it was just loaded or already held by the
            // parent.
            if (customerGetResult != null)
            {
                _parentVM.Customers = customerGetResult.Result.Data;
            }

            if (customerSiteGetResult != null)
            {
                // Keeps only sites whose customer is among the known customers; for example, with
                // customers 5 and 7 loaded, a site belonging to customer 9 is dropped.
                _parentVM.CustomerSites = Enumerable.Where(customerSiteGetResult.Result.Data, x => Enumerable.Contains(Enumerable.Select(_parentVM.Customers, f => f.I3D), x.CustomerI3D)).ToList();
            }

            if (devicesGetResult != null)
            {
                // A device without a customer has its CustomerI3D replaced by 0, so it is kept
                // only if some customer has I3D 0. The device list sits inside the response DTO's
                // Result property.
                _parentVM.Devices = Enumerable.Where(devicesGetResult.Result.Data.Result, x => Enumerable.Contains(Enumerable.Select(_parentVM.Customers, f => f.I3D), x.CustomerI3D.GetValueOrDefault())).ToList();
            }

            if (policyGetResult != null)
            {
                _parentVM.Policies = policyGetResult.Result.Data;
            }

            if (specialProductGetResult != null)
            {
                _parentVM.SpecialProductSettings = specialProductGetResult.Result.Data;
            }

            _jobs = jobGetResult.Result.Data;
        }

        CreateUpdateList();
    }

    /// <summary>
    /// Builds one entry per update whose device is known, then applies the five flags. Updates
    /// without a matching device are left out silently, so devices dropped by the customer filter
    /// in LoadData also hide their updates.
    /// </summary>
    private void CreateUpdateList()
    {
        // Clearing happens before the parent check, so even without a parent the view shows an
        // empty list and no stale selection.
        Updates.Clear();
        SelectedUpdates.Clear();

        if (null == _parentVM)
            return;

        using var loading = this.Loading(Resources.LocalizedStrings.MicrosoftPatchManagementListViewModel_CreateUpdateList_Erstelle_Updateliste_);

        var list = new List<WinUpdateInformationModel>();
        foreach (var update in _parentVM.Updates)
        {
            // Only the first device with a matching I3D is used; duplicates later in the list are
            // ignored.
            var device = Enumerable.FirstOrDefault(_parentVM.Devices, x => x.I3D == update.DeviceI3D);
            if (device is null)
                continue;

            var policy = WindowsUpdateHelper.GetPolicy(device, _parentVM.Policies);
            var specialProducts = WindowsUpdateHelper.GetSpecialProductsForDevice(device, _parentVM.SpecialProductSettings);
            var customer = Enumerable.FirstOrDefault(_parentVM.Customers, x => x.I3D == device.CustomerI3D);
            // A site must match both its own I3D and the device's customer, so a site id that also
            // exists under another customer is not mixed up.
            var customerSite = Enumerable.FirstOrDefault(_parentVM.CustomerSites, x =>
                x.I3D == device.CustomerSiteI3D && x.CustomerI3D == device.CustomerI3D
            );

            // Placeholder names are used instead of nulls: "[KEINE]" when no customer is found.
            // For the site, a device with no site id gets "[INTERN]", while a site id that cannot
            // be found gets "[KEIN STANDORT]".
            var customerName = customer is null ? "[KEINE]" : customer.Name;
            var customerSiteName = device.CustomerSiteI3D is null ? "[INTERN]" :
                customerSite is null ? "[KEIN STANDORT]" : customerSite.Name;


            list.Add(new WinUpdateInformationModel(update, customerName, customerSiteName, device, policy, specialProducts,
                _jobs));
        }

        // Updates stays empty when no entry could be built, because FilterUpdates is only called
        // when there is something to filter.
        if (Enumerable.Any(list))
            Updates.AddRange(WindowsUpdateHelper.FilterUpdates(list, ShowUpdatesWithAutomatedInstall, ShowUpdatesWithManualInstall, ShowUpdatesWithIgnoredInstall,
                ShowUpdateWithPendingUpdateJob, ShowUpdatesWithoutManagedSettings));
    }

    private bool CanSetToInstall()
    {
        return Enumerable.Any(SelectedUpdates);
    }

    /// <summary>
    /// Passes the current selection and the loaded jobs to the helper, which works out the
    /// scheduling; the loading message is shown until the helper's task completes.
    /// </summary>
    private async Task SetUpdatesToInstall()
    {
        using var loading = this.Loading(Resources.LocalizedStrings.WinUpdateListViewViewModel_CreateUpdateList_Setze_Updatescohedule_);

        await WindowsUpdateHelper.SetUpdatesToInstall(SelectedUpdates, _jobs);
    }
    #endregion

    #region ILoadingPropertys

    /// <summary>
    /// Status vom Laden der Daten für den View
    /// </summary>
    public bool IsLoading
    {
        get { return _isLoading; }
        set { Set(ref _isLoading, value); }
    }

    /// <summary>
    /// Ladenachricht für den View
    /// </summary>
    public string LoadingMessage
    {
        get { return _loadingMessage; }
        set { Set(ref _loadingMessage, value); }
    }
    #endregion
}
