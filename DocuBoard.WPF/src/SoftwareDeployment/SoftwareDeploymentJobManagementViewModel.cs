/*
 * Lists the active deployable software jobs and lets the user filter them, edit a job's packages,
 * devices and conditional assignments, and save the result. Initialize loads customers through a
 * shared lazy cache, fetches every active job, wraps each one in a job model and keeps them in
 * _loadedJobs. CreateJobsList copies the matching jobs into the bound Jobs collection and selects
 * the first one, which makes the job model load its details. Device assignments and deletions of
 * stored package rows reach the server at once, while new jobs, new packages and conditional
 * assignments are written only when Save runs. History paging for the selected job is driven by
 * CurrentPage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.RestRequests.Deployment;
using DevExpress.Data;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using Bradefen.Interfaces.Time;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Dashboard;
using DocuBoard.WPF.Views.Deployment.AgentDashboard;
using DocuBoard.WPF.Views.Deployment.DeploymentJobTemplate.ConfigureJobTemplate.SelectPackage;
using DocuBoard.WPF.Views.Monitoring.Bundle.AssignToDevice;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.PackageManagement.WinGetPackageManagement;
using DocuBoard.WPF.Views.SoftwareDeployment.Entities;
using DocuBoard.WPF.Views.SoftwareDeployment.Models;
using DocuBoard.WPF.Views.SoftwareDeployment.Models.WinGet;
using DocuBoard.WPF.Views.VariableWizard;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Common;
using TaldaLia.Bradefen.WebServices.Entities.WinGet;

namespace DocuBoard.WPF.Views.SoftwareDeployment;

/// <summary>
/// Derives from the Caliburn.Micro Screen, so Set and NotifyOfPropertyChange raise the change
/// notifications the bound view listens to.
/// </summary>
public class SoftwareDeploymentJobManagementViewModel : Screen
{
    #region Fields

    private readonly IPackageSchedulerService _packageSchedulerService;
    private readonly IAssetManagementServerService _assetManagementServerService;
    private readonly IPackageManagerService _packageManagerService;
    private readonly IMonConditionalAssignmentService _monConditionalAssignmentService;
    private readonly ICustomerService _customerService;
    private readonly IWindowManager _windowManager;
    private readonly IMessageManager _messageManager;
    private readonly IPatchManagementDeployableJobAssignedObjectService _assignedObjectService;
    /// <summary>
    /// Currently selected job; the setter of SelectedJob loads its details, and most commands act
    /// only on this job.
    /// </summary>
    private PatchManagementDeployableJobModel _selectedJob;
    private bool _isLoading;
    /// <summary>
    /// Filtered view shown in the grid, rebuilt from _loadedJobs by CreateJobsList.
    /// </summary>
    private ObservableCollection<PatchManagementDeployableJobModel> _jobs;
    private MonConditionalAssignment _selectedConditionalAssignment;
    /// <summary>
    /// Lazy caches are handed to the device and conditional-assignment dialogs so they share one
    /// customer fetch and one site fetch instead of each loading their own.
    /// </summary>
    private AsyncLazy<IList<CustomerPreviewDTO>> _customersLazy;
    private AsyncLazy<List<CustomerSite>> _customerSitesLazy;
    /// <summary>
    /// Multi-selections from the grids, bound as plain object lists and cast to the row models when
    /// used.
    /// </summary>
    private List<object> _selectedAssignedDevice;
    private List<object> _selectedAssignedPackage;
    private string _searchText;
    /// <summary>
    /// Full set of jobs, active ones from the server plus any added locally. Add and Delete update
    /// both this list and Jobs so a later filter pass does not lose or revive entries.
    /// </summary>
    private ObservableCollection<PatchManagementDeployableJobModel> _loadedJobs;
    /// <summary>
    /// Evaluated once in the constructor and never refreshed, so a change in rights takes effect
    /// only for a new view model.
    /// </summary>
    private readonly bool _hasGlobalCustomerRight;
    /// <summary>
    /// Starts empty and is filled in Initialize; SelectedJob projects customer ids from it, so a
    /// selection made before Initialize passes an empty id list.
    /// </summary>
    private IList<CustomerPreviewDTO> _customers;
    /// <summary>
    /// One-based page number; the history API receives CurrentPage - 1 as a zero-based index.
    /// </summary>
    private int _currentPage;
    private int _pageCount;

    #endregion

    #region Constructor

    public SoftwareDeploymentJobManagementViewModel(IPackageSchedulerService packageSchedulerService, IAssetManagementServerService assetManagementServerService,
        IPackageManagerService packageManagerService, IMonConditionalAssignmentService monConditionalAssignmentService, ICustomerService customerService,
        IWindowManager windowManager, IMessageManager messageManager, IPatchManagementDeployableJobAssignedObjectService assignedObjectService,
        IAuthenticationHandler authenticationHandler)
    {
        _packageSchedulerService = packageSchedulerService;
        _assetManagementServerService = assetManagementServerService;
        _packageManagerService = packageManagerService;
        _monConditionalAssignmentService = monConditionalAssignmentService;
        _customerService = customerService;
        _windowManager = windowManager;
        _messageManager = messageManager;
        _assignedObjectService = assignedObjectService;
        _currentPage = 1;

        DisplayName = LocalizedStrings.SoftwareDeploymentJobManagementViewModel_SoftwareDeploymentJobManagementViewModel_Verteilungsauftrag;
        // AsyncContext.Run blocks the constructor until the asynchronous right check finishes, and
        // only IsSuccess of its result is kept.
        _hasGlobalCustomerRight = Nito.AsyncEx.AsyncContext.Run(() => authenticationHandler.HasRight(24090001)).IsSuccess;

        Intervals = new ObservableCollection<TimingSettingsIntervalKinds>
        {
            TimingSettingsIntervalKinds.Daily,
            TimingSettingsIntervalKinds.Weekly,
            TimingSettingsIntervalKinds.Monthly
        };
        // Collection expressions fill the option lists with every value of each enum, in
        // declaration order.
        DaySeedOptions = [.. Enum.GetValues(typeof(ChecklistRecurrenceDaySeedOption)).Cast<ChecklistRecurrenceDaySeedOption>()];
        DayOptions = [.. Enum.GetValues(typeof(RecurrenceDayOption)).Cast<RecurrenceDayOption>()];

        RadioOptions = new Dictionary<DeployableJobInstallationTyp, string>
        {
            [DeployableJobInstallationTyp.SelectedVersion] = LocalizedStrings.AusgewählteVersion,
            [DeployableJobInstallationTyp.LatestOnly] = LocalizedStrings.SelectPackageSourceViewModel_SelectPackageSourceViewModel_NurNeuesteVersion
        };

        InitCommands();

        // Neither factory runs here; the first GetValueAsync or GetValue call triggers the fetch
        // and later calls reuse the same result.
        _customersLazy = new AsyncLazy<IList<CustomerPreviewDTO>>(async () => await LoadCustomers());
        _customerSitesLazy = new AsyncLazy<List<CustomerSite>>(async () => await LoadCustomerSites());
        _customers = new List<CustomerPreviewDTO>();
        Jobs = [];
        _loadedJobs = [];

        var localInformationStorageService = IoC.Get<ILocalInformationStorageService>();
        var localLanguageInformation = localInformationStorageService.LoadLocalInformation<LocalLanguageInformation>();

        // Sets both the formatting culture and the UI culture of the current thread to the stored
        // language, falling back to the current culture when none was saved.
        Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture = localLanguageInformation.SelectedLanguage ?? CultureInfo.CurrentCulture;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Commands with a predicate stay disabled until it returns true. IsJobSelected needs a
    /// selected job whose Name is not null, and the conditional-assignment commands also check the
    /// user's customer rights.
    /// </summary>
    private void InitCommands()
    {
        AddCommand = new DelegateCommand(Add);
        SaveCommand = new AsyncCommand(Save);
        DeleteCommand = new AsyncCommand(Delete,IsJobSelected);
        AddSoftwareCommand = new AsyncCommand(AddSoftware,IsJobSelected);
        AddWinGetPackageCommand = new AsyncCommand(AddWinGetPackage,IsJobSelected);
        DeleteSoftwareCommand = new AsyncCommand(DeleteSoftware,IsJobSelected);
        AssignDevicesCommand = new AsyncCommand(AssignDevices,IsJobSelected);
        DeleteAssignedDeviceCommand = new AsyncCommand(DeleteAssignedDevice, IsAssignedDeviceSelected);
        DirectDeploymentCommand = new DelegateCommand(DirectDeployment);
        OpenAgentDashboardCommand =new DelegateCommand(OpenAgentDashboard);
        AddConditionalAssignmentCommand = new DelegateCommand(AddConditionalAssignment,IsJobSelected);
        EditConditionalAssignmentCommand = new DelegateCommand(EditConditionalAssignment, CanEditConditionalAssignment);
        CopyConditionalAssignmentCommand = new DelegateCommand(CopyConditionalAssignment, CanEditConditionalAssignment);
        DeleteConditionalAssignmentCommand = new DelegateCommand(DeleteConditionalAssignment,CanEditConditionalAssignment);
        ClearSearchTextCommand = new DelegateCommand(ClearSearchText);

        NextCommand = new AsyncCommand(Next, CanNext);
        PreviousCommand = new AsyncCommand(Previous, CanPrevious);
    }

    /// <summary>
    /// Must run before the view is usable, since it fills _customers and the job lists;
    /// IsLoadingHelper keeps IsLoading true for the whole using scope.
    /// </summary>
    public async Task Initialize()
    {
        using (IsLoadingHelper.Set(b => IsLoading = b))
        {
            // Customers are awaited before the jobs are built, because CreateJobsList sets
            // SelectedJob and its setter needs the customer ids.
            _customers = await _customersLazy.GetValueAsync();
            var jobsResult = await _packageSchedulerService.PatchManagementGetDeployableJobsByFilter(new PatchManagementDeployableJobFilter
            {
                Status = StatusType.Aktiv
            });
            // Jobs are sorted by name, and each DTO is wrapped in a job model that receives the
            // same services as this view model.
            _loadedJobs = jobsResult.Data.OrderBy(x => x.Name)
                .Select(x => new PatchManagementDeployableJobModel(_packageSchedulerService, _assetManagementServerService, _packageManagerService, _monConditionalAssignmentService, _customerService).Initialize(new PatchManagementDeployableJob(x))).ToObservableCollection();
            CreateJobsList();
        }
    }

    #endregion

    #region Properties

    public ICommand AddCommand { get; private set; }
    public ICommand SaveCommand { get; private set; }
    public ICommand DeleteCommand { get; private set; }
    public ICommand AddSoftwareCommand { get; private set; }
    public ICommand AddWinGetPackageCommand { get; private set; }
    public ICommand DeleteSoftwareCommand { get; private set; }
    public ICommand AssignDevicesCommand { get; private set; }
    public ICommand DeleteAssignedDeviceCommand { get; private set; }
    public ICommand DirectDeploymentCommand { get; private set; }
    public ICommand OpenAgentDashboardCommand { get; private set; }
    public ICommand AddConditionalAssignmentCommand { get; set; }
    public ICommand CopyConditionalAssignmentCommand { get; set; }
    public ICommand DeleteConditionalAssignmentCommand { get; set; }
    public ICommand EditConditionalAssignmentCommand { get; set; }
    public ICommand ClearSearchTextCommand { get; set; }
    public ICommand PreviousCommand { get; set; }
    public ICommand NextCommand { get; set; }

    public ObservableCollection<PatchManagementDeployableJobModel> Jobs
    {
        get => _jobs;
        set
        {
            Set(ref _jobs, value);
        }
    }

    public PatchManagementDeployableJobModel SelectedJob
    {
        get => _selectedJob;
        set
        {
            Set(ref _selectedJob, value);
            // Runs on every assignment, including null and re-selecting the same job, and passes
            // the global right plus the I3D of each known customer so the job model can limit what
            // it loads.
            _selectedJob?.LoadData(_hasGlobalCustomerRight, _customers.Select(x => x.I3D).ToList());
        }
    }

    public List<object> SelectedAssignedPackage
    {
        get => _selectedAssignedPackage;
        set
        {
            Set(ref _selectedAssignedPackage, value);
        }
    }

    public MonConditionalAssignment SelectedConditionalAssignment
    {
        get => _selectedConditionalAssignment;
        set
        {
            Set(ref _selectedConditionalAssignment, value);
        }
    }

    public List<object> SelectedAssignedDevice
    {
        get => _selectedAssignedDevice;
        set
        {
            Set(ref _selectedAssignedDevice, value);
        }
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => Set(ref _isLoading, value);
    }

    public string SearchText
    {
        get => _searchText;
        set
        {
            Set(ref _searchText, value);
            // Each keystroke rebuilds Jobs and moves the selection to the first match, which also
            // reloads that job's data.
            CreateJobsList();
        }
    }

    public int PageCount
    {
        get => _pageCount;
        set
        {
            // Raises notifications only when the value actually changes, and also refreshes
            // CurrentPageText.
            if (value == _pageCount) return;
            _pageCount = value;
            NotifyOfPropertyChange();
            NotifyOfPropertyChange(() => CurrentPageText);
        }
    }

    public string CurrentPageText => CurrentPage.ToString();

    public int CurrentPage
    {
        get => _currentPage;
        set
        {
            if (value == _currentPage) return;
            _currentPage = value;
            NotifyOfPropertyChange();
            NotifyOfPropertyChange(() => CurrentPageText);
        }
    }

    public ObservableCollection<ChecklistRecurrenceDaySeedOption> DaySeedOptions { get; set; }
    public ObservableCollection<RecurrenceDayOption> DayOptions { get; set; }
    public ObservableCollection<TimingSettingsIntervalKinds> Intervals { get; set; }

    public Dictionary<DeployableJobInstallationTyp, string> RadioOptions { get; set; }

    #endregion

    #region Private Methods

    /// <summary>
    /// Clears and refills the same collection instance instead of replacing it, so existing
    /// bindings to Jobs stay attached.
    /// </summary>
    private void CreateJobsList()
    {
        Jobs.Clear();

        if (string.IsNullOrWhiteSpace(SearchText))
        {
            Jobs.AddRange(_loadedJobs);
        }
        else
        {
            // A job matches when any tag or its name contains the search text, ignoring case; a
            // null name never matches because of the == true test. For example, "office" matches a
            // job tagged "MS-Office".
            Jobs.AddRange(_loadedJobs.Where(x=> x.Job.Tags.Any(y => y.Contains(SearchText, StringComparison.InvariantCultureIgnoreCase)) || x.Job.Name?.Contains(SearchText, StringComparison.InvariantCultureIgnoreCase) == true));
        }

        // Selects the first match, or null when nothing matches, which leaves IsJobSelected false
        // and disables the job commands.
        SelectedJob = Jobs.FirstOrDefault();
    }

    private void Add()
    {
        // The new job exists only locally until Save runs; it is added to both lists so it
        // survives the next filter pass.
        var newJob = new PatchManagementDeployableJobModel(_packageSchedulerService, _assetManagementServerService, _packageManagerService, _monConditionalAssignmentService, _customerService).Initialize(new PatchManagementDeployableJob
        {
        });

        Jobs.Add(newJob);
        _loadedJobs.Add(newJob);

        SelectedJob = newJob;
    }

    private async Task Save()
    {
        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            // Only jobs whose details are loaded and not currently loading are saved; ToList takes
            // a snapshot before the awaits inside the loop.
            foreach (var job in _loadedJobs.Where(x=> x.DataLoaded && !x.IsLoading).ToList())
            {
                // Sends one request holding the job DTO and all of its conditional assignments,
                // wrapped as a single-element list.
                var savedJobsResult = await _packageSchedulerService.PatchManagementSaveOrUpdateDeployableJobList(new SaveDeployableJobRequest
                {
                    Job = job.Job.ToDto(),
                    ConditionalAssignments = job.ConditionalAssignments!.Select(x=>x.ToDto()).ToList()
                }.ObjectToList());

                var savedJob = savedJobsResult.Data.FirstOrDefault();

                if (savedJob != null)
                {
                    // Copies the server id back into the model so later saves update this job
                    // instead of inserting it again.
                    job.Job.I3D = savedJob.I3D;
                    // Every package row is pointed at the saved job and its own I3D is reset to 0,
                    // because all stored package rows of the job are deleted next and then
                    // inserted again as new rows.
                    job.AssignedPackages.ForEach(x =>
                    {
                        if (x?.AssignedPackage != null)
                        {
                            x.AssignedPackage.JobI3D = savedJob.I3D;
                            x.AssignedPackage.I3D = 0;
                        }

                        if (x?.AssignedWinGetPackage != null)
                        {
                            x.AssignedWinGetPackage.JobI3D = savedJob.I3D;
                            x.AssignedWinGetPackage.I3D = 0;
                        }
                    });

                    await _packageSchedulerService.DeleteDeployableJobAssignedPackagesByFilter(new PatchManagementDeployableJobAssignedPackagesFilter
                    {
                        DeployableJobI3Ds = savedJob.I3D.ObjectToList()
                    });

                    // Classic packages need both a package and a version and are de-duplicated by
                    // version id, so two rows holding version 7 produce one saved row.
                    var savedPackages = job.AssignedPackages
                        .Where(x => x.Version != null && x.Package != null)
                        .DistinctBy(x => x.Version.I3D)
                        .Select(x => x.AssignedPackage.ToDto()).ToList();

                    // WinGet rows are de-duplicated by package id. With LatestOnly and a known
                    // latest version, that version's id is written; otherwise the chosen version's
                    // id is kept.
                    var savedWinGetPackages = job.AssignedPackages
                        .Where(x => x.SelectedWinGetPackageVersion != null && x.WinGetPackage != null)
                        .DistinctBy(x => x.WinGetPackage.I3D).Select(x =>
                        {
                            var currentVersion = job.Job.InstallationTyp == DeployableJobInstallationTyp.LatestOnly && x.LatestWinGetPackageVersion != null ? x.LatestWinGetPackageVersion : x.SelectedWinGetPackageVersion;
                            x.AssignedWinGetPackage.WinGetPackageVersionI3D = currentVersion.I3D;

                            return x.AssignedWinGetPackage.ToDto();
                        }).ToList();

                    savedPackages.AddRange(savedWinGetPackages);

                    // Both kinds of package rows are saved in one call. When the server returns no
                    // job, the package rows of that job are left untouched.
                    await _packageSchedulerService.SaveOrUpdateDeployableJobAssignedPackageList(savedPackages);
                }
            }
        }
    }

    private async Task Delete()
    {
        var result = _messageManager.Show(string.Format(LocalizedStrings.MöchtenSieWirklich0Löschen, SelectedJob.Job.Name),
            LocalizedStrings.Löschen, MessageBoxButton.YesNoCancel, MessageBoxImage.None);

        // The dialog offers Yes, No and Cancel, and only Yes continues.
        if (result != MessageBoxResult.Yes)
        {
            return;
        }
        
        // Jobs with I3D 0 were never stored, so they are only removed from the local lists.
        if (SelectedJob.Job.I3D > 0)
        {
            await _packageSchedulerService.DeleteDeployableJobsByFilter(new PatchManagementDeployableJobFilter
            {
                I3Ds = SelectedJob.Job.I3D.ObjectToList()
            });
        }

        // Removing the selected item leaves the grid to pick the next selection.
        Jobs.Remove(SelectedJob);
        _loadedJobs.Remove(SelectedJob);
    }

    public async Task Next()
    {
        // The page number is raised before loading, so leaving page 1 requests history index 1,
        // which is page 2.
        CurrentPage++;
        await _selectedJob?.LoadHistory(CurrentPage-1)!;
        NotifyOfPropertyChange(()=> CurrentPageText);
    }

    public async Task Previous()
    {
        CurrentPage--;
        // Falls back to a completed task when no job is selected, so only the page number changes.
        await (_selectedJob?.LoadHistory(CurrentPage - 1) ?? Task.CompletedTask);
        NotifyOfPropertyChange(() => CurrentPageText);
    }

    public bool CanNext()
    {
        // Enabled only when the loaded history holds 200 or more entries; a null job or null
        // history gives false, because a lifted comparison with null is false.
        return SelectedJob?.History?.Count >= 200;
    }

    public bool CanPrevious()
    {
        // Keeps the page number at 1 or higher.
        return CurrentPage > 1;
    }

    private void DirectDeployment()
    {
        // Opens the deployment wizard as a non-modal window; nothing from it flows back into this
        // view model.
        var variableWizardViewModel = new VariableWizardViewModel(VariableWizardConfiguration.SetDeploymentPages());
        var settings = WindowSettings.WithSize(950, 600, 700, 600);

        _windowManager.ShowWindowAsync(variableWizardViewModel, settings: settings);
    }

    private void OpenAgentDashboard()
    {
        var viewModel = IoC.Get<AgentDashboardViewModel>();
        var settings = WindowSettings.WithSize(1150, 600, 700, 600);

        _windowManager.ShowWindowAsync(viewModel, settings: settings);
        // Initialize is started without awaiting after the window opens, so the dashboard fills in
        // its data while it is already visible.
        _ = viewModel.Initialize();
    }

    private async Task AssignDevices()
    {
        // An unsaved job is stored first so it has an I3D the device assignments can refer to;
        // Save writes every loaded job, not just the selected one.
        if (SelectedJob.Job.I3D == 0)
        {
            await Save();
        }

        var viewModel = IoC.Get<MonBundleToDevicesViewModel>();
        var windowSettings = WindowSettings.WithSize(900, 509, 900, 509);

        // Passes the ids of the devices already assigned so the dialog starts with them checked.
        viewModel.Initialize(_customersLazy, _customerSitesLazy, SelectedJob.AssignedDevices.Select(x=>x.Device.I3D).ToList()); 
        var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);

        if (dialogResult != true)
        {
            return;
        }

        // After confirmation, all stored device assignments of the job are deleted and the local
        // list is cleared, so the checked devices fully replace the old set.
        await _assignedObjectService.DeleteAssignedObjects(new PatchManagementDeployableJobAssignedObjectFilter
        {
            JobI3Ds = SelectedJob.Job.I3D.ObjectToList()
        });

        SelectedJob.AssignedDevices.Clear();

        // Flattens the dialog's tree recursively so devices nested under customer or site nodes
        // are found.
        var nodes = viewModel.TreeItems.ToList().GetAllRecursive(treeItem => treeItem.Children);
        var deviceNodes = nodes.OfType<MonCheckBundleToDeviceDeviceTreeItemViewModel>().Where(treeItem => treeItem.IsChecked)
            .ToList();

        // With no device checked, the job is left with no device assignments at all.
        if (!deviceNodes.Any())
        {
            return;
        }
        // Each checked device becomes a device assignment tied to the job. GetValue returns the
        // cached customers, fetching them first if needed, and a device whose customer is not in
        // that list gets a null customer.
        var objectAssignments = deviceNodes
            .Select(x => new PatchManagementDeployableJobAssignedDeviceModel(
                    new PatchManagementDeployableJobAssignedObject(new Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler.
                        PatchManagementDeployableJobAssignedObjectDTO
                        {
                            ObjectType = DeployableJobAssignedObjectType.Device,
                            ObjectI3D = x.Device.I3D,
                            JobI3D = SelectedJob.Job.I3D
                        }),
                    x.Device,
                    _customersLazy.GetValue().FirstOrDefault(y => y.I3D == x.Device.CustomerI3D)))
            .ToList();

        await _assignedObjectService.SaveOrUpdateAssignedObjects(objectAssignments.Select(x => x.AssignedObject.ToDto()).ToList());

        // Replaces the collection with the new models; their AssignedObject values are the ones
        // built before the save call, not values returned by the server.
        SelectedJob.AssignedDevices = objectAssignments.ToObservableCollection();
    }

    private async Task DeleteAssignedDevice()
    {
        var result = _messageManager.Show(LocalizedStrings.SoftwareDeploymentJobManagementViewModel_DeleteAssignedDevice_Wollen_Sie_die_ausgewählten_Geräte_wirklich_aus_dem_Job_entfernen_, LocalizedStrings.Löschen, MessageBoxButton.YesNoCancel, MessageBoxImage.None);

        if (result != MessageBoxResult.Yes)
        {
            return;
        }

        // Casts the grid selection to device models; the command is enabled whenever the selection
        // list is not null, even if it is empty.
        var assignedDevices = SelectedAssignedDevice.Cast<PatchManagementDeployableJobAssignedDeviceModel>().ToList();

        // Deletes on the server by assignment id first, then removes the same models from the
        // job's local list.
        await _assignedObjectService.DeleteAssignedObjects(new PatchManagementDeployableJobAssignedObjectFilter
        {
            I3Ds = assignedDevices.Select(x => x.AssignedObject.I3D).ToList()
        });

        foreach (var assignedDevice in assignedDevices)
        {
            SelectedJob.AssignedDevices.Remove(assignedDevice);
        }
    }

    private void AddConditionalAssignment()
    {
        var monEditCheckBundleAssignmentViewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
        var windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);

        // InitCreate is not awaited. The callback adds the created assignment to the job's list,
        // and it is stored on the server by the next Save.
        _ = monEditCheckBundleAssignmentViewModel.InitCreate(SelectedJob.Job.I3D, MonConditionalAssignmentParentType.SoftwareDeploymentJob, _customersLazy, _customerSitesLazy, assignment =>
        {
            SelectedJob.ConditionalAssignments.Add(assignment);
        }, SelectedJob.Job.Name);
        _windowManager.ShowWindowAsync(monEditCheckBundleAssignmentViewModel, settings: windowSettings);
    }

    private void CopyConditionalAssignment()
    {
        // Works on a DTO copy whose I3D is set to 0 so it is stored as a new assignment, and whose
        // name gets a localized copy suffix between spaces.
        var selectedBundleAssignment = SelectedConditionalAssignment.ToDto();
        selectedBundleAssignment.I3D = 0;
        selectedBundleAssignment.Name = selectedBundleAssignment.Name + LocalizedStrings.Space + LocalizedStrings.MonitoringCheckBundleManagementViewModel_AddBundleAssignment_Kopie + LocalizedStrings.Space;
        var x = new MonConditionalAssignment(selectedBundleAssignment);

        var monEditCheckBundleAssignmentViewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
        var windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);

        // The copy is opened in the create path, so it reaches the job only through the callback,
        // after the user finishes the dialog.
        _ = monEditCheckBundleAssignmentViewModel.InitCreate(x, _customersLazy, _customerSitesLazy, assignment =>
        {
            SelectedJob.ConditionalAssignments.Add(assignment);
        });

        _windowManager.ShowWindowAsync(monEditCheckBundleAssignmentViewModel, settings: windowSettings);
    }

    private void DeleteConditionalAssignment()
    {
        var result = _messageManager.Show(LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie, LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen, MessageBoxButton.YesNo, MessageBoxImage.None);

        if (result != MessageBoxResult.Yes)
        {
            return;
        }

        // The assignment is flagged disabled before it is removed from the job's list, and Save
        // then sends only the remaining assignments.
        SelectedConditionalAssignment.IsDisabled = true;
        SelectedJob.ConditionalAssignments.Remove(SelectedConditionalAssignment);
    }

    private void EditConditionalAssignment()
    {
        var monEditCheckBundleAssignmentViewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
        var windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);

        // Edits the selected assignment in place, so no callback is needed for the job's list to
        // reflect the changes.
        _ = monEditCheckBundleAssignmentViewModel.InitEdit(SelectedConditionalAssignment, _customersLazy, _customerSitesLazy);

        _windowManager.ShowWindowAsync(monEditCheckBundleAssignmentViewModel, settings: windowSettings);
    }

    private async Task AddSoftware()
    {
        var viewModel = IoC.Get<SelectPackageViewModel>();
        var windowSettings = WindowSettings.WithSize(600, 450, 500, 450);

        var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);

        if (dialogResult != true)
        {
            return;
        }

        // Packages for which no version was chosen are skipped silently.
        foreach (var packageViewModel in viewModel.SelectedPackages)
        {
            var (package, version) = packageViewModel.GetPackageAndSelectedVersion();

            if (version != null)
            {
                // Local and portal ids exclude each other: a package with PortalI3D 12 gets
                // PackageI3D null and PackagePortalI3D 12, while a local package with PortalI3D
                // null keeps its own I3D. Versions follow the same rule.
                var assignedPackage = new PatchManagementDeployableJobAssignedPackages
                {
                    JobI3D = SelectedJob.Job.I3D,
                    PackageI3D = package.PortalI3D == null ? package.I3D : null,
                    VersionI3D = version.PortalI3D == null ? version.I3D : null,
                    PackagePortalI3D = package.PortalI3D,
                    VersionPortalI3D = version.PortalI3D,
                };

                var newPackage = new PatchManagementDeployableJobAssignedPackageModel
                {
                    Package = package,
                    Version = version,
                    AssignedPackage = assignedPackage
                };

                // Added only to the local model; the row is stored by the next Save.
                SelectedJob.AssignedPackages.Add(newPackage);
            }
        }
    }
    
    private async Task AddWinGetPackage()
    {
        var viewModel = IoC.Get<WinGetCatalogViewModel>();
        var windowSettings = WindowSettings.WithSize(900, 700, 900, 700);

        // Passes the WinGet rows already in the job so the catalog can mark them as already
        // chosen.
        if (SelectedJob.AssignedPackages.Any(x=> x.WinGetPackage != null))
        {
            viewModel.AlreadySelectedPackages.AddRange(SelectedJob.AssignedPackages.Where(x=> x.AssignedWinGetPackage != null).Select(x=>x.AssignedWinGetPackage).ToList());
        }

        var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);

        if (dialogResult != true)
        {
            return;
        }

        foreach (var winGetPackageModel in viewModel.SelectedPackages)
        {
            // Packages that were already assigned are skipped so the job does not get duplicate
            // rows.
            if (winGetPackageModel.AlreadySelected)
            {
                continue;
            }

            // The newest version is found by parsing version strings numerically, so "1.10" ranks
            // above "1.9", while a string that cannot be parsed ranks as 0.0. With no versions
            // listed, the chosen version is used.
            var latestWinGetPackageVersion = winGetPackageModel.Package.Versions.Any()
                ? winGetPackageModel.Package.Versions.OrderByDescending(x => Version.TryParse(x.Version, out var result) ? result : new Version(0, 0)).First()
                : winGetPackageModel.SelectedVersion;
                
            // The row always stores the chosen version's id; Save replaces it with the latest
            // version's id when the job uses LatestOnly.
            var assignedPackage = new PatchManagementDeployableJobAssignedPackages
            {
                JobI3D = SelectedJob.Job.I3D,
                WinGetPackageI3D = winGetPackageModel.Package.I3D,
                WinGetPackageVersionI3D = winGetPackageModel.SelectedVersion.I3D
            };

            var newPackage = new PatchManagementDeployableJobAssignedPackageModel
            {
                WinGetPackage = winGetPackageModel.Package,
                SelectedWinGetPackageVersion = winGetPackageModel.SelectedVersion,
                LatestWinGetPackageVersion = latestWinGetPackageVersion,
                WinGetPackageVersionString = SelectedJob.Job.InstallationTyp == DeployableJobInstallationTyp.SelectedVersion ? winGetPackageModel.SelectedVersion.Version : latestWinGetPackageVersion.Version,
                AssignedWinGetPackage = assignedPackage
            };

            SelectedJob.AssignedPackages.Add(newPackage);
        }
    }

    private async Task DeleteSoftware()
    {
         // Runs without a confirmation dialog. Rows with an I3D above 0 are deleted on the server
         // at once, and unsaved rows are only removed from the local list.
         var packages = SelectedAssignedPackage.Cast<PatchManagementDeployableJobAssignedPackageModel>().ToList();

         foreach (var package in packages)
         {
             if (package.AssignedPackage != null)
             {
                 if (package.AssignedPackage.I3D > 0)
                 {
                     await _packageSchedulerService.DeleteDeployableJobAssignedPackagesByFilter(new PatchManagementDeployableJobAssignedPackagesFilter
                     {
                         I3Ds = package.AssignedPackage.I3D.ObjectToList()
                     });
                 }

                 SelectedJob.AssignedPackages.Remove(package);
             }

            // A model can carry both a classic and a WinGet row; the second Remove then finds
            // nothing and simply returns false.
            if (package.AssignedWinGetPackage != null)
            {
                if (package.AssignedWinGetPackage.I3D > 0)
                {
                    await _packageSchedulerService.DeleteDeployableJobAssignedPackagesByFilter(new PatchManagementDeployableJobAssignedPackagesFilter
                    {
                        I3Ds = package.AssignedWinGetPackage.I3D.ObjectToList()
                    });
                }

                SelectedJob.AssignedPackages.Remove(package);
            }
        }
    }

    private bool IsJobSelected()
    {
        return SelectedJob?.Job?.Name != null;
    }

    private bool CanEditConditionalAssignment()
    {
        if (SelectedConditionalAssignment != null)
        {
            // An assignment tied to a customer is editable only if that customer is among the
            // job's allowed customers; one without a customer needs the global customer right.
            return SelectedConditionalAssignment.CustomerI3D != null ? _selectedJob.GetAllowedCustomerI3Ds().Contains((int)SelectedConditionalAssignment.CustomerI3D) : _hasGlobalCustomerRight;
        }

        return false;
    }

    private bool IsAssignedDeviceSelected()
    {
        return SelectedAssignedDevice != null;
    }

    private bool IsSoftwareSelected()
    {
        return SelectedAssignedPackage != null;
    }

    /// <summary>
    /// Factory for _customersLazy, so it runs at most once per view model; it returns only
    /// customers found by the asset-management customer search.
    /// </summary>
    private async Task<IList<CustomerPreviewDTO>> LoadCustomers()
    {
        var customerService = IoC.Get<ICustomerService>();
        var customersResult = await customerService.SearchCustomersWithAssetManagementEntrys();

        return customersResult.Data;
    }

    /// <summary>
    /// Factory for _customerSitesLazy; it uses a default site filter and wraps each DTO in a
    /// CustomerSite.
    /// </summary>
    private async Task<List<CustomerSite>> LoadCustomerSites()
    {
        var service = IoC.Get<ICustomerSiteService>();
        var filter = new TaldaLia.Bradefen.WebServices.Entities.CustomerArea.CustomerSiteFilter();

        var customerQuestionnaireResult = await service.GetCustomerSites(filter);
        return customerQuestionnaireResult.Data.Select(dto => new CustomerSite(dto)).ToList();
    }

    #endregion

    /// <summary>
    /// Clears the filter so Jobs again shows every loaded job and the selection returns to the
    /// first one.
    /// </summary>
    public void ClearSearchText()
    {
        SearchText = string.Empty;
        CreateJobsList();
    }
}
