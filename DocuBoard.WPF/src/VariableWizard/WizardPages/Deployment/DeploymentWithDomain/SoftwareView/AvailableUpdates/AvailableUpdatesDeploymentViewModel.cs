/*
 * Works out, for a customer's devices and deployable packages, which newer package versions each
 * device could receive, and lets the user choose which of them to install. Other wizard pages push
 * the selected customer, the device set and the package set through OnOtherPagePushData. The
 * customer push loads deployment rules and scheduled jobs; the device push starts pinging.
 * OnActivateAsync then runs the rule-based analysis, once per device or package push, and fills
 * DevicesWithSoftwareToUpdate. Accept changes made through the checkboxes, the selection or a job
 * template are rebuilt into each device's install list and pushed back to the wizard. Several 50
 * ms timestamp debounces and the _isUpdatingAcceptInVersions flag keep bulk changes from flooding
 * recalculation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Common;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using AssetManagementADChildFilter = Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory.AssetManagementADChildFilter;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment.DeploymentRules;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.AddRule;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Logic;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates.OldVersionAnalyse;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.NewSoftware;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates
{
    /// <summary>
    /// Wizard page for the available-updates step; its page icon and title are passed to the
    /// VariableWizardPage base.
    /// </summary>
    public class AvailableUpdatesDeploymentViewModel : VariableWizardPage
    {
        private readonly IPackageSchedulerService _packageSchedulerService;
        private readonly IPatchManagementDeployableJobAssignedObjectService _jobsAssignedObjectsService;
        
        /// <summary>
        /// Keeps AnalyseSoftwareWithUpdates to one run; a new device or package push resets it so
        /// the next activation analyses again.
        /// </summary>
        private bool _analyseSoftwareWasStarted;
        private DeploymentGroupViewModel _deploymentGroupViewModel;
        private DeploymentRuleLogic _deploymentRuleLogic;
        private ObservableCollection<DeploymentDevice> _devices;
        /// <summary>
        /// Set by the first PingDevices run for the current device set, so reactivating the page
        /// does not ping again.
        /// </summary>
        private bool _devicesWasPinged;
        /// <summary>
        /// Holds the result of the last FilteredDevices read; every other member uses this snapshot
        /// instead of filtering again.
        /// </summary>
        private List<DeviceWithOlderVersion> _filteredDevices;
        private bool _filterOnlyOnlineDevices;
        private bool _filterOnlyServer;
        private bool _filterOnlyWorkstations;
        /// <summary>
        /// Passed by ref to InitializeGroupViewModel, which sets it; customer and device pushes
        /// clear it so the group view is initialized again.
        /// </summary>
        private bool _groupViewModelWasInitialized;
        private bool _isAnalysingUpdates;
        /// <summary>
        /// True while Accept flags are being set in bulk; the refresh methods check it and skip
        /// recomputing checkbox state for each item that changes.
        /// </summary>
        private bool _isUpdatingAcceptInVersions;
        /// <summary>
        /// Each of these three timestamps serves one debounced method: a call stores DateTime.Now,
        /// waits 50 ms, and continues only if no later call has overwritten it.
        /// </summary>
        private DateTime _lastUpdateAllRefresh;
        private DateTime _lastUpdateSelectedRefresh;
        private DateTime _lastUpdateWizardDataRefresh;
        private ObservableCollection<PackageViewModel> _packages;
        private DeploymentPackageViewType _packageViewType;
        private ObservableCollection<object> _selectedItems;
        private bool _updateAll;
        private bool _updateSelected;
        private bool _updateSelectedSoftwareOnAllFilteredDevices;
        /// <summary>
        /// Set by the customer push; jobs, deployment rules, group initialization and AddRule all
        /// read its Customer.I3D.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;

        /// <summary>
        /// Services are resolved from the IoC container. All collections start empty, so bindings
        /// and handlers never see null.
        /// </summary>
        public AvailableUpdatesDeploymentViewModel() : base(
            new BitmapImage(ResourceLinks.Deployment),
            LocalizedStrings.AvailableUpdatesDeploymentViewModel_AvailableUpdatesDeploymentViewModel_VerfügbareUpdates)
        {
            _packageSchedulerService = IoC.Get<IPackageSchedulerService>();
            _jobsAssignedObjectsService = IoC.Get<IPatchManagementDeployableJobAssignedObjectService>();
            Requirements = string.Format(LocalizedStrings.FolgendesWirdFürDasDeploymentBenötigt0WMIZugriff0AdministrativeFreigabeCAufDemZielsystem, Environment.NewLine);
            DevicesWithSoftwareToUpdate = new ObservableCollection<DeviceWithOlderVersion>();
            // Assigned through the property setter so that the CollectionChanged handler gets
            // attached.
            SelectedItems = new ObservableCollection<object>();
            Packages = new ObservableCollection<PackageViewModel>();
            Devices = new ObservableCollection<DeploymentDevice>();
            AddRuleCommand = new DelegateCommand(AddRule);
            ApplyJobCommand =new AsyncCommand<int>(ApplyJob);
            Jobs = new ObservableCollection<PatchManagementDeployableJobDTO>();
        }

        

        /// <summary>
        /// Workstation and server filters exclude each other: setting one to true clears the other.
        /// Setting one to false leaves the other unchanged. The FilteredDevices notification makes
        /// the view read the getter again, which filters again.
        /// </summary>
        public bool FilterOnlyWorkstations
        {
            get => _filterOnlyWorkstations;
            set
            {
                _filterOnlyWorkstations = value;

                if (_filterOnlyWorkstations)
                {
                    _filterOnlyServer = false;
                    NotifyOfPropertyChange(() => FilterOnlyServer);
                }

                NotifyOfPropertyChange();
                NotifyOfPropertyChange(() => FilteredDevices);
            }
        }

        public bool FilterOnlyServer
        {
            get => _filterOnlyServer;
            set
            {
                _filterOnlyServer = value;

                if (_filterOnlyServer)
                {
                    _filterOnlyWorkstations = false;
                    NotifyOfPropertyChange(() => FilterOnlyWorkstations);
                }

                NotifyOfPropertyChange();
                NotifyOfPropertyChange(() => FilteredDevices);
            }
        }

        /// <summary>
        /// Reads each device's IsOnline, which PingDevices fills in asynchronously, so results can
        /// change while pings are still running.
        /// </summary>
        public bool FilterOnlyOnlineDevices
        {
            get => _filterOnlyOnlineDevices;
            set
            {
                _filterOnlyOnlineDevices = value;

                NotifyOfPropertyChange();
                NotifyOfPropertyChange(() => FilteredDevices);
            }
        }

        /// <summary>
        /// When exactly one DeploymentOldNewVersionItem is selected, sets Accept on every version
        /// item of the same package across the filtered devices. For example, checking it with a
        /// package 7 item selected accepts package 7 on each filtered device that lists it. With
        /// any other selection only the flag itself changes.
        /// </summary>
        public bool UpdateSelectedSoftwareOnAllFilteredDevices
        {
            get => _updateSelectedSoftwareOnAllFilteredDevices;
            set
            {
                _updateSelectedSoftwareOnAllFilteredDevices = value;

                if (SelectedItems?.FirstOrDefault() is DeploymentOldNewVersionItem selectedItem &&
                    SelectedItems.Count == 1)
                {
                    // Suppresses the per-item Accept feedback while the loop runs; otherwise each
                    // change would recompute this same checkbox.
                    _isUpdatingAcceptInVersions = true;
                    _filteredDevices.SelectMany(x => x.NewerVersions)
                        .Where(x => x.NewVersion.PackageI3D == selectedItem.NewVersion.PackageI3D)
                        .ForEach(x => { x.Accept = _updateSelectedSoftwareOnAllFilteredDevices; });
                    _isUpdatingAcceptInVersions = false;
                }

                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Setting this sets Accept on every newer version of each selected device row. Version
        /// items in the selection are ignored.
        /// </summary>
        public bool UpdateSelected
        {
            get => _updateSelected;
            set
            {
                _updateSelected = value;

                UpdateSelectedSoftware(_updateSelected);

                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Applies the value asynchronously through UpdateAllSoftware, so the Accept flags change
        /// after the setter has returned.
        /// </summary>
        public bool UpdateAll
        {
            get => _updateAll;
            set
            {
                _updateAll = value;

                UpdateAllSoftware(_updateAll).Forget();

                NotifyOfPropertyChange();
            }
        }

        public bool IsAnalysingUpdates
        {
            get => _isAnalysingUpdates;
            set
            {
                _isAnalysingUpdates = value;
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Filled only by AnalyseSoftwareWithUpdates. It holds just the devices that have at least
        /// one allowed or forbidden newer version.
        /// </summary>
        public ObservableCollection<DeviceWithOlderVersion> DevicesWithSoftwareToUpdate { get; }
        public ObservableCollection<PatchManagementDeployableJobDTO> Jobs { get; set; }

        public ObservableCollection<DeploymentDevice> Devices
        {
            get => _devices;
            private set
            {
                _devices = value;
                NotifyOfPropertyChange(() => Devices);
            }
        }

        /// <summary>
        /// Assigned from outside. UpdateAllSoftware changes only the devices that are in this list
        /// and also pass FilteredDevices.
        /// </summary>
        public List<DeviceWithOlderVersion> NotFilteredDevicesByDevExpress { get; set; }

        /// <summary>
        /// Filters again on every read and caches the result in _filteredDevices. Each newer
        /// version is unsubscribed and then subscribed again, so any number of reads leaves exactly
        /// one VersionAcceptChangedOnPropertyChanged subscription per item. The two false flags and
        /// the fresh empty VersionViewModel are fixed arguments to the shared filter.
        /// </summary>
        public List<DeviceWithOlderVersion> FilteredDevices
        {
            get
            {
                _filteredDevices = DevicesWithSoftwareToUpdate?.Where(x =>
                    PackageDeploymentViewModel.FilterDevicesExpression(x.Device, PackageViewType,
                        DeploymentGroupViewModel, false, false, FilterOnlyOnlineDevices,
                        FilterOnlyWorkstations, FilterOnlyServer, new VersionViewModel(new DeployablePackageVersionDTO()))).ToList();

                _filteredDevices?.SelectMany(x => x.NewerVersions).ForEach(x =>
                {
                    x.PropertyChanged -= VersionAcceptChangedOnPropertyChanged;
                    x.PropertyChanged += VersionAcceptChangedOnPropertyChanged;
                });

                return _filteredDevices;
            }
        }

        public ObservableCollection<PackageViewModel> Packages
        {
            get => _packages;
            private set
            {
                _packages = value;
                NotifyOfPropertyChange(() => Packages);
            }
        }

        /// <summary>
        /// Subscribes with -= then +=, so assigning the same collection again does not attach the
        /// handler twice.
        /// </summary>
        public ObservableCollection<object> SelectedItems
        {
            get => _selectedItems;
            set
            {
                _selectedItems = value;
                if (_selectedItems != null)
                {
                    SelectedItems.CollectionChanged -= SelectedItemsOnCollectionChanged;
                    SelectedItems.CollectionChanged += SelectedItemsOnCollectionChanged;
                }

                NotifyOfPropertyChange(() => SelectedItems);
            }
        }

        /// <summary>
        /// Switching to All shows every device again and resets the group view to None. The group
        /// handler reacts only to views other than None, so this reset does not switch back to
        /// Group.
        /// </summary>
        public DeploymentPackageViewType PackageViewType
        {
            get => _packageViewType;
            set
            {
                _packageViewType = value;

                if (value == DeploymentPackageViewType.All && DeploymentGroupViewModel != null)
                {
                    NotifyOfPropertyChange(() => FilteredDevices);
                    DeploymentGroupViewModel.CurrentView = DeploymentGroupViewType.None;
                }

                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Setting a group view model attaches the filter and property handlers with -= then +=,
        /// which also guards against duplicates when the same instance is assigned again.
        /// </summary>
        public DeploymentGroupViewModel DeploymentGroupViewModel
        {
            get => _deploymentGroupViewModel;
            set
            {
                _deploymentGroupViewModel = value;

                if (value != null)
                {
                    DeploymentGroupViewModel.FilterDependencyChanged -= DeploymentGroupViewModelOnFilterDependencyChanged;
                    DeploymentGroupViewModel.FilterDependencyChanged += DeploymentGroupViewModelOnFilterDependencyChanged;

                    _deploymentGroupViewModel.PropertyChanged -= DeploymentGroupViewModelOnPropertyChanged;
                    _deploymentGroupViewModel.PropertyChanged += DeploymentGroupViewModelOnPropertyChanged;
                }

                NotifyOfPropertyChange(() => DeploymentGroupViewModel);
            }
        }

        /// <summary>
        /// Both totals are computed once at the end of AnalyseSoftwareWithUpdates and do not follow
        /// later Accept changes.
        /// </summary>
        public int SumDevicesWithPendingUpdates { get; private set; }
        public int SumPendingUpdates { get; private set; }

        public ICommand AddRuleCommand { get; }
        public ICommand ApplyJobCommand { get; }

        #region Jobs

        /// <summary>
        /// Loads the customer's jobs and adds only those with a TemplateJobI3D, which are the ones
        /// ApplyJob can use. On error it shows a message and leaves Jobs unchanged. Needs
        /// _userSelectedCustomer to be set.
        /// </summary>
        private async Task LoadJobs()
        {
            var jobsResult = await _packageSchedulerService.PatchManagementGetDeployableJobsByFilter(
              new PatchManagementDeployableJobFilter()
              {
                  CustomerI3Ds = _userSelectedCustomer.Customer.I3D.ObjectToList(),
              });

            if (jobsResult.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.BeimLadenDerVerfügbarenJobsIstFolgenderFehlerAufgetreten01, Environment.NewLine, jobsResult.Message), nameof(LocalizedStrings.Error), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            jobsResult.Data.Where(x => x.TemplateJobI3D != null).ForEach(x =>
            {
                Jobs.Add(x);
            });
        }
        

        /// <summary>
        /// Returns the objects assigned to one job: devices, AD OUs or custom OUs. On error it
        /// shows a message and returns null, which ApplyJob treats as a reason to stop.
        /// </summary>
        private async Task<List<PatchManagementDeployableJobAssignedObjectDTO>> LoadJobDevices(int jobI3D)
        {
            var deviceResult = await IoC.Get<IPatchManagementDeployableJobAssignedObjectService>().GetAssignedObjects(new PatchManagementDeployableJobAssignedObjectFilter()
            {
                JobI3Ds = jobI3D.ObjectToList(),
            });

            if (deviceResult.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerZugewiesenenGeräte01, Environment.NewLine, deviceResult.Message), nameof(LocalizedStrings.Error), MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return deviceResult.Data;
        }

        /// <summary>
        /// Returns the packages assigned to one job, or null after showing an error message.
        /// </summary>
        private async Task<List<PatchManagementDeployableJobAssignedPackagesDTO>> LoadJobPackages(int jobI3D)
        {
            var packagesResult = await _packageSchedulerService.GetDeployableJobAssignedPackagesByFilter(new PatchManagementDeployableJobAssignedPackagesFilter()
            {
                DeployableJobI3Ds = jobI3D.ObjectToList(),
            });

            if (packagesResult.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.FehlerBeimLadenDerPakete01, Environment.NewLine, packagesResult.Message), nameof(LocalizedStrings.Error), MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return packagesResult.Data;
        }

        /// <summary>
        /// Pre-selects updates from a job template. The job's packages and assigned objects are
        /// loaded one after the other. The OUs are expanded into device ids, and every
        /// newer-version item on those devices whose PackageI3D equals a job package's
        /// PackagePortalI3D is accepted. It only sets Accept to true and never clears it. Devices
        /// that are not in DevicesWithSoftwareToUpdate are skipped. If either list is missing or
        /// empty, nothing changes.
        /// </summary>
        private async Task ApplyJob(int jobI3D)
        {
            var job = Jobs.FirstOrDefault(x => x.I3D == jobI3D);
            
            if (job is null)
            {
                return;
            }

            var packages = await LoadJobPackages(job.I3D);
            var devices = await LoadJobDevices(job.I3D);

            if (packages is null || devices is null || packages.Count == 0 || devices.Count == 0)
                return;

            // Devices assigned directly to the job; the OU expansions below append their computers
            // to this same list.
            var deviceI3Ds = devices.Where(x => x.ObjectType == DeployableJobAssignedObjectType.Device)
                .Select(x => x.ObjectI3D).ToList();

            var adOuI3Ds = devices.Where(x => x.ObjectType == DeployableJobAssignedObjectType.ActiveDirectoryOu)
                .Select(x => x.ObjectI3D).ToList();

            var customOuI3Ds = devices.Where(x => x.ObjectType == DeployableJobAssignedObjectType.CustomOu)
                .Select(x => x.ObjectI3D).ToList();

            // Both expansions run concurrently. Each appends to deviceI3Ds, so the list holds
            // direct and OU-derived ids before matching.
            await Task.WhenAll(AddAdComputers(deviceI3Ds, adOuI3Ds), AddComputersFromCustomOus(deviceI3Ds, customOuI3Ds));
            
            // Example: a job with package portal id 12 and an OU containing device 5 leads to
            // device 5's package 12 item being accepted, provided the analysis listed that device.
            var devicesToApplyTemplate = DevicesWithSoftwareToUpdate.Where(x => deviceI3Ds.Contains(x.Device.I3D))
                .ToList();

            foreach (var deviceWithOlder in devicesToApplyTemplate)
            {
                foreach (var item in deviceWithOlder.NewerVersions)
                {
                    foreach (var package in packages)
                    {
                        if (package.PackagePortalI3D == item.NewVersion.PackageI3D)
                        {
                            // Each Accept change raises the subscribed handler, which then
                            // refreshes the checkboxes and pushes new wizard data (debounced).
                            item.Accept = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Issues one AD computer query per OU and waits for all of them. If any query fails, the
        /// first error is shown and no ids are added from any OU. An empty OU list adds nothing.
        /// </summary>
        private async Task AddAdComputers(List<int> deviceI3Ds, List<int> adOuI3Ds)
        {
            var loadingTasks = adOuI3Ds.Select(x => IoC.Get<IAssetManagementAdServerService>()
                        .GetAssetManagementAdComputerByFilter(new AssetManagementADChildFilter()
                        {
                            OrganizationalUnitI3D = x,
                        })).ToList();

            await Task.WhenAll(loadingTasks);

            var errorTask = loadingTasks.FirstOrDefault(x => x.Result.IsError);

            if (errorTask != null)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.BeimLadenDerActiveDirectoryComputerIstEinFehlerAufgetreten01, Environment.NewLine, errorTask.Result.Message), nameof(LocalizedStrings.Error), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            var computers = loadingTasks.SelectMany(x => x.Result.Data.Computers).ToList();

            deviceI3Ds.AddRange(computers.Select(x => x.I3D));
        }

        /// <summary>
        /// Issues one query per custom OU. Results with no Data are skipped silently, so one
        /// failing OU does not block the others.
        /// </summary>
        private async Task AddComputersFromCustomOus(List<int> deviceI3Ds, List<int> customOuI3Ds)
        {
            var loadingTasks = customOuI3Ds.Select(x => IoC.Get<IAssetMangementOrgUnitServerService>().GetItemsFromOrgUnit(x)).ToList();

            await Task.WhenAll(loadingTasks);

            var devices = loadingTasks.Where(x => x.Result.Data != null).SelectMany(x => x.Result.Data.WindowsDevices).ToList();

            deviceI3Ds.AddRange(devices.Select(x => x.I3D));
        }

        #endregion

        /// <summary>
        /// The ping runs in the background. The group view is initialized, then the analysis is
        /// awaited; its own guard makes repeated activations cheap.
        /// </summary>
        protected override async Task OnActivateAsync(CancellationToken token)
        {
             PingDevices(Devices).Forget();
            InitializeGroupViewModel(ref _groupViewModelWasInitialized);
            await AnalyseSoftwareWithUpdates(_packages, _devices);
        }


        private async Task PingDevices(IList<DeploymentDevice> devices)
        {
            // Pings at most once per device set. A new DeploymentDevicesLoadedData clears the flag,
            // so a newly pushed device set is pinged again.
            if (Devices.Count == 0 || _devicesWasPinged)
                return;

            _devicesWasPinged = true;

            var tasks = new List<Task>();

            foreach (var device in devices)
            {
                // Each ping runs on the thread pool with error logging switched off. The
                // continuation stores the result in the device's IsOnline, which the online filter
                // reads.
                tasks.Add(Task.Run(async () => new Tuple<DeploymentDevice, bool>(device,
                        await new Ping().TryPingAsync(device.ShortName, logErrors: false)))
                    .ContinueWith(x => { x.Result.Item1.IsOnline = x.Result.Item2; }));
            }

            // Completes only after every device has been pinged; the caller does not wait for it.
            await Task.WhenAll(tasks);
        }

        /// <summary>
        /// Rebuilds each device's PackagesVersionsToInstall from its accepted newer versions and
        /// pushes all analysed devices to the other pages, not just the filtered ones. The 50 ms
        /// debounce turns a burst, such as UpdateAll changing 40 items, into a single push.
        /// </summary>
        private async Task UpdateWizardData()
        {
            var lastRefresh = _lastUpdateWizardDataRefresh = DateTime.Now;
            await Task.Delay(50);
            if (_lastUpdateWizardDataRefresh != lastRefresh)
            {
                return;
            }

            foreach (var device in DevicesWithSoftwareToUpdate)
            {
                device.Device.PackagesVersionsToInstall.Clear();
                device.Device.PackagesVersionsToInstall.AddRange(device.NewerVersions.Where(x => x.Accept).Select(x => x.NewVersion));
            }

            PushData(new InventoryWizardPagePackageDeploymentInformationChanged(DevicesWithSoftwareToUpdate.Select(x => x.Device).ToList()));
        }

        /// <summary>
        /// Brings the "selected software on all filtered devices" checkbox in line with the data
        /// without going through its setter, which would write Accept again. If the selected item
        /// is not accepted, the checkbox is cleared. It is checked only when every filtered item of
        /// that package is accepted; otherwise it keeps its state.
        /// </summary>
        private void UpdateSelectedSoftwareOnAllFilteredDevicesByItems(IList<object> selectedItems)
        {
            if (_isUpdatingAcceptInVersions || selectedItems == null || selectedItems.Count != 1)
            {
                return;
            }

            if (!(selectedItems.FirstOrDefault() is DeploymentOldNewVersionItem selectedItem))
            {
                return;
            }

            if (!selectedItem.Accept)
            {
                _updateSelectedSoftwareOnAllFilteredDevices = false;
                NotifyOfPropertyChange(() => UpdateSelectedSoftwareOnAllFilteredDevices);
                return;
            }

            if (!_filteredDevices.SelectMany(x => x.NewerVersions)
                .Where(x => x.NewVersion.PackageI3D == selectedItem.NewVersion.PackageI3D).All(x => x.Accept))
            {
                return;
            }

            _updateSelectedSoftwareOnAllFilteredDevices = true;
            NotifyOfPropertyChange(() => UpdateSelectedSoftwareOnAllFilteredDevices);
        }

        /// <summary>
        /// The selection changed, so the per-selection checkbox is recomputed (debounced) and the
        /// single-item checkbox is synced.
        /// </summary>
        private void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            RefreshUpdateSelectedSoftware().Forget();
            UpdateSelectedSoftwareOnAllFilteredDevicesByItems(_selectedItems);
        }

        /// <summary>
        /// Raised by any property change on a filtered version item; this keeps both bulk
        /// checkboxes and the pushed wizard data in step with Accept.
        /// </summary>
        private void VersionAcceptChangedOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            RefreshUpdateAllSoftware().Forget();
            UpdateSelectedSoftwareOnAllFilteredDevicesByItems(_selectedItems);
            UpdateWizardData().Forget();
        }

        #region RefreshSoftwareCheckboxes

        /// <summary>
        /// Debounced. Subscribes to the newer versions of the selected device rows and sets
        /// UpdateSelected to whether all of them are accepted. All() is true for an empty sequence,
        /// so a selection with no device rows shows the checkbox checked. The backing field is
        /// written directly so that Accept is not applied again.
        /// </summary>
        private async Task RefreshUpdateSelectedSoftware()
        {
            var lastRefresh = _lastUpdateSelectedRefresh = DateTime.Now;
            await Task.Delay(50);
            if (_lastUpdateSelectedRefresh != lastRefresh)
            {
                return;
            }

            var newVersionsFromDevices = SelectedItems.Where(x => x is DeviceWithOlderVersion).Cast<DeviceWithOlderVersion>().SelectMany(x => x.NewerVersions).ToArray();

            newVersionsFromDevices.
                ForEach(x =>
                {
                    x.PropertyChanged -= SelectedDeviceAcceptOnPropertyChanged;
                    x.PropertyChanged += SelectedDeviceAcceptOnPropertyChanged;
                });

            _updateSelected = newVersionsFromDevices.All(x => x.Accept);

            NotifyOfPropertyChange(() => UpdateSelected);
        }

        /// <summary>
        /// Reacts to changes on the selected device rows' items. These may be outside the current
        /// filter, where the FilteredDevices subscription would not reach.
        /// </summary>
        private void SelectedDeviceAcceptOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            RefreshUpdateSelectedSoftware().Forget();
        }

        private void UpdateSelectedSoftware(bool updateValue)
        {
            SelectedItems.Where(x => x is DeviceWithOlderVersion).Cast<DeviceWithOlderVersion>()
                .SelectMany(x => x.NewerVersions).ForEach(x => { x.Accept = updateValue; });
        }

        /// <summary>
        /// Debounced. Sets UpdateAll to whether every version on the filtered devices is accepted;
        /// no versions at all gives true. It is skipped before the first filter evaluation and
        /// during a bulk update.
        /// </summary>
        private async Task RefreshUpdateAllSoftware()
        {
            var lastRefresh = _lastUpdateAllRefresh = DateTime.Now;
            await Task.Delay(50);
            if (_lastUpdateAllRefresh != lastRefresh)
            {
                return;
            }

            if (_filteredDevices == null || _isUpdatingAcceptInVersions)
            {
                return;
            }

            _updateAll = _filteredDevices.SelectMany(x => x.NewerVersions).All(x => x.Accept);
            NotifyOfPropertyChange(() => UpdateAll);
        }

        /// <summary>
        /// Sets SelectAllVersions on each device that passes both filters. The flag is held for 100
        /// ms, longer than the 50 ms refresh debounce, so refreshes triggered by the loop see it
        /// set and skip.
        /// </summary>
        private async Task UpdateAllSoftware(bool updateValue)
        {
            _isUpdatingAcceptInVersions = true;

            foreach (var filteredDevice in FilteredDevices.Where(x => NotFilteredDevicesByDevExpress.Contains(x)))
            {
                filteredDevice.SelectAllVersions = updateValue;
            }

            await Task.Delay(100);
            _isUpdatingAcceptInVersions = false;
        }

        #endregion

        /// <summary>
        /// The filter is not re-evaluated while analysis is filling DevicesWithSoftwareToUpdate;
        /// the analysis refreshes FilteredDevices itself when it finishes.
        /// </summary>
        private void DeploymentGroupViewModelOnFilterDependencyChanged(object sender, EventArgs eventArgs)
        {
            if (!IsAnalysingUpdates)
            {
                NotifyOfPropertyChange(() => FilteredDevices);
            }
        }

        /// <summary>
        /// Choosing any group in the group view switches this page to group filtering and refreshes
        /// the device list.
        /// </summary>
        private void DeploymentGroupViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == nameof(DeploymentGroupViewModel.CurrentView) && DeploymentGroupViewModel.CurrentView != DeploymentGroupViewType.None)
            {
                PackageViewType = DeploymentPackageViewType.Group;
                NotifyOfPropertyChange(() => FilteredDevices);
            }
        }

        /// <summary>
        /// Replaces the rule logic with a fresh one initialized for the newly selected customer;
        /// nothing happens without a customer.
        /// </summary>
        private async Task LoadDeploymentRules()
        {
            if (_userSelectedCustomer == null)
            {
                return;
            }

            _deploymentRuleLogic = new DeploymentRuleLogic();
            await _deploymentRuleLogic.Initialize(_userSelectedCustomer.Customer.I3D);
        }

        /// <summary>
        /// The guard tests the Devices property but the loop walks the devices argument. For each
        /// device and package the rule logic yields a result: Undefined adds nothing, Order adds an
        /// allowed item, and any other result adds a Forbidden item. A device is kept only if it
        /// gets at least one item. Example: three devices with 2, 0 and 1 items give
        /// SumDevicesWithPendingUpdates 2 and SumPendingUpdates 3.
        /// </summary>
        private async Task AnalyseSoftwareWithUpdates(ObservableCollection<PackageViewModel> packages,
            ObservableCollection<DeploymentDevice> devices)
        {
            if (packages == null || Devices == null || _analyseSoftwareWasStarted)
                return;

            // Set before the work starts and not cleared on error, so a failed run is repeated
            // only after a new device or package push.
            _analyseSoftwareWasStarted = true;
            IsAnalysingUpdates = true;
            DevicesWithSoftwareToUpdate.Clear();

            try
            {
                await Task.Run(async () =>
                {
                    foreach (var device in devices)
                    {
                        var deviceWithOlderVersion = new DeviceWithOlderVersion(device);

                        foreach (var package in packages)
                        {
                            var deploymentRuleLogicResult = await _deploymentRuleLogic
                                .ApplyDeploymentLogic(device, package);

                            if (deploymentRuleLogicResult.Item1 == DeploymentRuleResult.Undefined)
                                continue;

                            var deviceLatestVersion =
                                VersionViewModel.GetDeviceLatestVersion(device, package.I3D);

                            // Skips a rule result already listed for this device with the same
                            // installed version string, so duplicates across packages are added
                            // only once.
                            if (deviceWithOlderVersion.NewerVersions.Any(x =>
                                    x.NewVersion == deploymentRuleLogicResult.Item2 &&
                                    x.OldVersion.Version == deviceLatestVersion.Version))
                                continue;

                            if (deploymentRuleLogicResult.Item1 == DeploymentRuleResult.Order)
                            {
                                var newVersion = deploymentRuleLogicResult.Item2;
                                // The portal id is written onto the version so that ApplyJob and
                                // the select-on-all-devices logic can match it; a null portal id
                                // becomes 0.
                                newVersion.PackageI3D = package.PackagePortalI3D.GetValueOrDefault();
                                deviceWithOlderVersion.NewerVersions.Add(new DeploymentOldNewVersionItem(
                                    newVersion,
                                    deviceLatestVersion));
                            }
                            else
                            {
                                var newVersion = deploymentRuleLogicResult.Item2;
                                newVersion.PackageI3D = package.PackagePortalI3D.GetValueOrDefault();
                                deviceWithOlderVersion.NewerVersions.Add(new DeploymentOldNewVersionItem(
                                    newVersion,
                                    deviceLatestVersion)
                                {
                                    Forbidden = true,
                                });
                            }
                        }

                        if (deviceWithOlderVersion.NewerVersions.Any())
                        {
                            DevicesWithSoftwareToUpdate.Add(deviceWithOlderVersion);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                IoC.Get<IMessageManager>().ShowError(LocalizedStrings.FolgenderFehlerIstBeimLadenDerUpdatesAufgetreten +
                                          Environment.NewLine + ex.Message, nameof(LocalizedStrings.Error), MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // Reached on success and after an error alike, so the busy flag and totals are always
            // reset and recomputed.
            IsAnalysingUpdates = false;

            SumDevicesWithPendingUpdates = DevicesWithSoftwareToUpdate.Count;
            NotifyOfPropertyChange(() => SumDevicesWithPendingUpdates);

            SumPendingUpdates = DevicesWithSoftwareToUpdate.Sum(x => x.NewerVersions.Count);
            NotifyOfPropertyChange(() => SumPendingUpdates);

            NotifyOfPropertyChange(() => DevicesWithSoftwareToUpdate);
            NotifyOfPropertyChange(() => FilteredDevices);
        }

        /// <summary>
        /// Customer push: reloads rules and jobs in the background and forces the group view to
        /// initialize again. Device push: re-arms the analysis and, only for a non-empty set,
        /// replaces the devices and pings them again. An empty push keeps the old devices but still
        /// allows a new analysis. Package push: replaces the packages and re-arms the analysis.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected customerSelected)
            {
                _groupViewModelWasInitialized = false;
                _userSelectedCustomer = customerSelected.Customer;
                LoadDeploymentRules().Forget();
                LoadJobs().Forget();
            }
            else if (wizardData is DeploymentDevicesLoadedData deploymentDevicesLoadedData)
            {
                _groupViewModelWasInitialized = false;
                _analyseSoftwareWasStarted = false;
                var tmpDevices = deploymentDevicesLoadedData.Devices;

                if (tmpDevices.Count > 0)
                {
                    Devices.Clear();
                    Devices.AddRange(tmpDevices);
                    _devicesWasPinged = false;
                    PingDevices(Devices).Forget();
                }
            }
            else if (wizardData is DeploymentPackagesLoadedData deploymentPackagesLoadedData)
            {
                _analyseSoftwareWasStarted = false;
                Packages.Clear();
                Packages.AddRange(deploymentPackagesLoadedData.Packages);
            }

            base.OnOtherPagePushData(sender, wizardData);
        }

        /// <summary>
        /// Runs once per customer or device push. It sets the caller's flag through ref before
        /// starting the group initialization in the background. It needs both devices and a
        /// customer, and DeploymentGroupViewModel must already be assigned.
        /// </summary>
        private void InitializeGroupViewModel(ref bool groupViewModelWasInitialized)
        {
            if (Devices == null || _userSelectedCustomer == null || groupViewModelWasInitialized)
            {
                return;
            }

            groupViewModelWasInitialized = true;
            DeploymentGroupViewModel.Initialize(_userSelectedCustomer.Customer.I3D, Devices.Select(x => x.I3D).ToList()).Forget();
        }

        

        #region AddRule

        /// <summary>
        /// Opens the add-rule dialog at a fixed 485x300 size. It passes the save callback, the
        /// current filtered devices and the next rule number, the current count plus one; for
        /// example, 4 existing rules give 5. Needs both a selected customer and loaded rule logic.
        /// </summary>
        private void AddRule()
        {
            // create add Dialog
            var viewModel = IoC.Get<AddDeploymentRuleViewModel>();
            viewModel.Initialize(x => SaveAndAddNewRule(x), _userSelectedCustomer.Customer.I3D, _deploymentRuleLogic.DeploymentRules.Count+1, true, FilteredDevices, _deploymentRuleLogic);
            
            var settings = WindowSettings.WithSize(485, 300, 485, 300);

            IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, settings);
        }

        /// <summary>
        /// A rule is added to the in-memory rule list only after the server has saved it. Existing
        /// analysis results are not recalculated.
        /// </summary>
        private async Task<DeploymentRule> SaveAndAddNewRule(DeploymentRule rule)
        {
            rule = await SaveRule(rule);

            if (rule == null)
                return null;

            _deploymentRuleLogic.DeploymentRules.Add(rule);
            return rule;
        }

        /// <summary>
        /// Saves a single rule and wraps the first returned DTO. An error shows a message and
        /// returns null; an empty result also returns null.
        /// </summary>
        private async Task<DeploymentRule> SaveRule(DeploymentRule rule)
        {

            var result = await IoC.Get<IDeploymentRuleService>().SaveOrUpdateDeploymentRules(rule.ToDto().ObjectToList());

            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.DeploymentRuleConfigurationViewModel_SaveRule_BeimHinzufügenDerNeuenRegelIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), nameof(LocalizedStrings.Error), MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            if (result.Data.Count == 0)
                return null;

            return new DeploymentRule(result.Data.First());

        }

        #endregion
    }
}
