/*
 * A wizard page that turns a pushed job template into a new job and lets the user pick which of a
 * customer's devices it should run on. Other pages push the template, which is cloned into
 * RunningJob, and the customer, whose I3D is written into RunningJob. On activation, LoadData
 * fetches the packages assigned to the template and, when the customer changed, the customer's
 * devices and their operating systems, then rebuilds Devices from them. Any change on a device
 * wrapper pushes the current selection, each selected device carrying the job's package versions.
 * A DeploymentGroupViewModel can narrow the shown devices; its view switch and PackageViewType
 * keep each other in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common;
using static DocuBoard.Common.Constants;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.DataObjects.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.DeploymentJobManagement.AssignJobToDevices.Entity;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Commands;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using ICommand = Zenvirix.MVVM.Util.Commands.ICommand;
using Screen = Caliburn.Micro.Screen;
using StatusType = Bradefen.Common.StatusType;
using DeployablePackageVersionDTO = Bradefen.Data.WebServices.DocuBoard.DeployablePackageVersionDTO;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.DeploymentJobManagement.AssignJobToDevices
{
    /// <summary>
    /// Holds one job being configured (RunningJob) plus cached device and OS lists, so a later
    /// template push can rebuild the device list without reloading.
    /// </summary>
    public class AssignJobToDevicesViewModel : VariableWizardPage
    {
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly IMessageManager _messageManager;
        private readonly IPackageSchedulerService _packageSchedulerService;

        /// <summary>
        /// Template exactly as last pushed; RunningJob is derived from it with CloneWithJson, so
        /// edits to RunningJob are made on that result rather than assigned back here.
        /// </summary>
        private PatchManagementDeployableJobDTO _jobTemplateWizardData;
        private PatchManagementDeployableJobDTO _runningJob;
        private bool _isLoading;
        private bool _noDevicesFound;

        private DeploymentPackageViewType _packageViewType;
        private DeploymentGroupViewModel _deploymentGroupViewModel;
        /// <summary>
        /// Customer whose devices were last loaded, starting at 0. LoadData compares against it to
        /// skip reloading devices, e.g. a second activation for customer 5 only reloads packages. A
        /// customer of 0 (RunningJob.CustomerI3D null) matches the initial value, so no devices are
        /// loaded then.
        /// </summary>
        private int _lastLoadingCustomer;

        private List<PatchManagementDeployableJobAssignedPackagesOverviewDTO> _jobAssignedPackages;
        /// <summary>
        /// Cached results of the last device and OS loads, reused by OnOtherPagePushData when a new
        /// template arrives.
        /// </summary>
        private List<AssetManagementDeviceDTO> _deviceList;
        private List<AssetManagementOSDTO> _operatingSystems;

        public AssignJobToDevicesViewModel(IAssetManagementServerService assetManagementServerService,
                                           IMessageManager messageManager,
                                           IPackageSchedulerService packageSchedulerService)
            : base(new BitmapImage(Resources.ResourceLinks.Deployment), LocalizedStrings.JobKonfigurieren)
        {
            _assetManagementServerService = assetManagementServerService;
            _messageManager = messageManager;
            _packageSchedulerService = packageSchedulerService;
            // Set once at construction, so the minimum start time does not move while the page
            // stays open.
            StartJobMinDateTime = DateTime.Now;
            // Assigned through the property so the setter subscribes to the group view model's
            // filter and property events.
            DeploymentGroupViewModel = new DeploymentGroupViewModel(null, null, false);

            // Starts in device view; because the group view model already exists, this also resets
            // its CurrentView to None.
            PackageViewType = DeploymentPackageViewType.Device;
            Devices = new BindableCollection<DeploymentJobDevice>();
        }

        public DateTime StartJobMinDateTime { get; private set; }

        public DeploymentGroupViewModel DeploymentGroupViewModel
        {
            get => _deploymentGroupViewModel;
            set
            {
                _deploymentGroupViewModel = value;
                if (value != null)
                {
                    // Removing before adding keeps a single subscription when the same instance is
                    // assigned more than once.
                    DeploymentGroupViewModel.FilterDependencyChanged -= DeploymentGroupViewModelOnFilterDependencyChanged;
                    DeploymentGroupViewModel.FilterDependencyChanged += DeploymentGroupViewModelOnFilterDependencyChanged;

                    _deploymentGroupViewModel.PropertyChanged -= DeploymentGroupViewModelOnPropertyChanged;
                    _deploymentGroupViewModel.PropertyChanged += DeploymentGroupViewModelOnPropertyChanged;
                }

                NotifyOfPropertyChange(() => DeploymentGroupViewModel);
            }
        }

        public DeploymentPackageViewType PackageViewType
        {
            get => _packageViewType;
            set
            {
                _packageViewType = value;
                // Returning to device view resets the group's CurrentView to None, which makes
                // CreateFilterExpression pass every device again.
                if (_packageViewType == DeploymentPackageViewType.Device && DeploymentGroupViewModel != null)
                {
                    NotifyOfPropertyChange(() => FilteredDevices);
                    DeploymentGroupViewModel.CurrentView = DeploymentGroupViewType.None;
                }

                NotifyOfPropertyChange(() => PackageViewType);
            }
        }

        /// <summary>
        /// Recomputed into a new list on every read, so each property notification for it re-runs
        /// the filter over all of Devices.
        /// </summary>
        public List<DeploymentJobDevice> FilteredDevices => Devices?.Where(CreateFilterExpression).ToList();

        public BindableCollection<DeploymentJobDevice> Devices { get; }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public bool NoDevicesFound
        {
            get => _noDevicesFound;
            private set => Set(ref _noDevicesFound, value);
        }

        public PatchManagementDeployableJobDTO RunningJob
        {
            get => _runningJob;
            private set => Set(ref _runningJob, value);
        }

        public List<PatchManagementDeployableJobAssignedPackagesOverviewDTO> JobAssignedPackages
        {
            get => _jobAssignedPackages;
            private set => Set(ref _jobAssignedPackages, value);
        }

        /// <summary>
        /// Runs for any property change on any device wrapper, not only selection; it rebuilds the
        /// whole selection each time instead of tracking the one changed device.
        /// </summary>
        private void DeviceOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (Devices.Any(x => x.IsSelected))
            {
                // The fourth constructor argument is passed as null, and a null crawler flag is
                // treated as false.
                var deploymentDevices = Devices
                                       .Where(x => x.IsSelected)
                                       .Select(x => new DeploymentDevice(x.I3D, x.Device.ShortName, x.Device.DeviceClass,
                                                                         null, x.Device.IsSystemCralwerInstalled ?? false)
                                                        {
                                                            DeviceOs = x.OperatingSystem
                                                        })
                                       .ToList();

                foreach (var deploymentDevice in deploymentDevices)
                {
                    // Every selected device gets the same package versions, the ones assigned to
                    // the job. Until LoadPackages succeeds, no package versions are added.
                    deploymentDevice.PackagesVersionsToInstall.AddRange(JobAssignedPackages.EmptyIfNull().Select(
                                                                            f => new VersionViewModel(
                                                                                     new DeployablePackageVersionDTO
                                                                                     {
                                                                                         PortalI3D =
                                                                                             f.VersionPortalI3D,
                                                                                         Version =
                                                                                             f.VersionName,
                                                                                         PackageID =
                                                                                             f.PackageName
                                                                                     }))
                                                            );
                }

                // Pushes the selected devices to the other wizard pages.
                PushData(new InventoryWizardPagePackageDeploymentInformationChanged(deploymentDevices));
            }
            else
            {
                // With nothing selected, an argument-less event is pushed instead of one with an
                // empty list.
                PushData(new InventoryWizardPagePackageDeploymentInformationChanged());
            }
        }

        private void DeploymentGroupViewModelOnFilterDependencyChanged(object sender, EventArgs eventArgs)
        {
            NotifyOfPropertyChange(() => FilteredDevices);
        }

        private void DeploymentGroupViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a switch to a real group view reacts here; a switch back to None leaves
            // PackageViewType unchanged.
            if (e.PropertyName == nameof(DeploymentGroupViewModel.CurrentView) &&
                DeploymentGroupViewModel.CurrentView != DeploymentGroupViewType.None)
            {
                PackageViewType = DeploymentPackageViewType.Group;
                NotifyOfPropertyChange(() => FilteredDevices);
            }
        }

        /// <summary>
        /// Rejects a device only when group view is active, a group view model exists, its
        /// CurrentView is not None, and the device's I3D fails its filter; every other case lets
        /// the device through.
        /// </summary>
        private bool CreateFilterExpression(DeploymentJobDevice deploymentListViewModel)
        {
            if (PackageViewType == DeploymentPackageViewType.Group && DeploymentGroupViewModel != null &&
                DeploymentGroupViewModel.CurrentView != DeploymentGroupViewType.None &&
                !DeploymentGroupViewModel.IsFilterMatchDevice(deploymentListViewModel.I3D))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets IsLoading for the whole run and clears it in finally, even if a load throws.
        /// </summary>
        private async Task LoadData(int customerI3D, int jobTemplateI3D)
        {
            IsLoading = true;
            try
            {
                // Started before the device loads so packages are fetched concurrently; every exit
                // path below awaits this task, so IsLoading stays true until packages are done
                // too.
                var packageTask = LoadPackages(jobTemplateI3D);
                if (_lastLoadingCustomer == customerI3D)
                {
                    await Task.WhenAll(packageTask);
                    return;
                }

                // Recorded before the device request finishes, so a failed or empty device load
                // still counts as loaded for this customer.
                _lastLoadingCustomer = customerI3D;
                // An error also comes back as an empty list, which takes the branch below.
                _deviceList = await LoadDevices(customerI3D);

                // With no devices the group view is not initialised and the old Devices collection
                // is cleared.
                if (_deviceList.Count == 0)
                {
                    CreateDeviceList(_deviceList, _operatingSystems);
                    PushData(new InventoryWizardPagePackageDeploymentInformationChanged());
                    await Task.WhenAll(packageTask);
                    return;
                }

                // Not awaited: the device list below is built without waiting for the group data
                // to arrive.
                DeploymentGroupViewModel
                   .Initialize(customerI3D, _deviceList.Select(x => x.I3D).ToList())
                   .Forget();

                // Loaded only after the device request completes, so the two server calls run one
                // after the other.
                _operatingSystems = await LoadDevicesOperatingSystem(customerI3D);

                CreateDeviceList(_deviceList, _operatingSystems);
                await Task.WhenAll(packageTask);
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Replaces the contents of Devices in place, keeping the same collection the view is bound
        /// to.
        /// </summary>
        private void CreateDeviceList(List<AssetManagementDeviceDTO> devices,
                                      List<AssetManagementOSDTO> operatingSystems)
        {
            // Detaches the old wrappers first so discarded devices can no longer trigger selection
            // pushes.
            foreach (var deploymentJobDevice in Devices)
            {
                deploymentJobDevice.PropertyChanged -= DeviceOnPropertyChanged;
            }

            Devices.Clear();
            // Pairs each device with the first OS entry whose DeviceI3D matches, or null when
            // there is none.
            var deploymentDeviceList = devices
                                      .Select(x => new DeploymentJobDevice(x,
                                                                           operatingSystems.FirstOrDefault(f =>
                                                                               f.DeviceI3D == x.I3D)))
                                      .ToList();
            foreach (var deploymentDevice in deploymentDeviceList)
            {
                deploymentDevice.PropertyChanged += DeviceOnPropertyChanged;
            }

            Devices.AddRange(deploymentDeviceList);
            // Devices changed wholesale, so the filtered view is re-read.
            NotifyOfPropertyChange(() => FilteredDevices);
        }

        private async Task<List<AssetManagementOSDTO>> LoadDevicesOperatingSystem(int customerI3D)
        {
            var getAssetManagementOsByCustomerIdResult =
                await _assetManagementServerService.GetAssetManagementOsByCustomerId(customerI3D);
            // On failure the user is told and an empty list is returned, so devices are still
            // listed, just without OS data.
            if (getAssetManagementOsByCustomerIdResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_LoadAllOperatingSystems_EsIstFolgenderFehlerBeimLadenDerBetriebssystemeAufgetreten01, Environment.NewLine, getAssetManagementOsByCustomerIdResult.Message), Application.Current.FindText(LocalizedStrings.Fehler), MessageBoxButton.OK, MessageBoxImage.Error);
                return new List<AssetManagementOSDTO>();
            }

            if (getAssetManagementOsByCustomerIdResult.Data == null)
            {
                return new List<AssetManagementOSDTO>();
            }

            return getAssetManagementOsByCustomerIdResult.Data.ToList();
        }

        private async Task<List<AssetManagementDeviceDTO>> LoadDevices(int customerI3D)
        {
            var filter = new AssetManagementDeviceFilter
            {
                CustomerI3D = customerI3D
            };

            var assetManagementDeviceResponse = await _assetManagementServerService.GetAssetManagementDeviceByFilter(filter);

            if (assetManagementDeviceResponse.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadFolderInformationDevices_EsIstFolgenderFehlerBeimLadenDerGeräteAufgetreten01, Environment.NewLine, assetManagementDeviceResponse.Message), Application.Current.FindText(LocalizedStrings.Fehler), MessageBoxButton.OK, MessageBoxImage.Error);
                return new List<AssetManagementDeviceDTO>();
            }

            // Null or empty results set NoDevicesFound; an error response returns early and leaves
            // that flag untouched.
            if (assetManagementDeviceResponse.Data?.Result == null || assetManagementDeviceResponse.Data?.Result.Count == 0)
            {
                NoDevicesFound = true;
                return new List<AssetManagementDeviceDTO>();
            }

            // Excludes the device classes "esx", "switch" and "mobile" with ordinal,
            // case-sensitive comparison, so "ESX" would still be kept.
            return assetManagementDeviceResponse.Data.Result
                                                .Where(x => x.DeviceClass != "esx" && x.DeviceClass != "switch" &&
                                                            x.DeviceClass != "mobile").ToList();
        }

        /// <summary>
        /// Uses the customer and template set on RunningJob by earlier pushes, with 0 when either
        /// is null.
        /// </summary>
        protected override async Task OnActivateAsync(CancellationToken token)
        {
            await LoadData(RunningJob.CustomerI3D ?? 0, RunningJob.TemplateJobI3D ?? 0);
        }

        /// <summary>
        /// Asks for the packages of this one template with status OK, requesting the latest package
        /// version when the job is set to install only the latest.
        /// </summary>
        private async Task LoadPackages(int jobTemplateI3D)
        {
            var packagesAssignedToSelectedJobsResult =
                await _packageSchedulerService.GetDeployableJobAssignedPackagesOverviewByFilter(
                    new PatchManagementDeployableJobAssignedPackagesFilter
                    {
                        DeployableJobI3Ds = new List<int>{jobTemplateI3D},
                        Status = StatusType.OK,
                        OverwriteWithLatestPackageVersion =
                            RunningJob.InstallationTyp ==
                            DeployableJobInstallationTyp.LatestOnly
                    });
            // On error the message is shown and JobAssignedPackages keeps its earlier value.
            if (packagesAssignedToSelectedJobsResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.EsIstFolgenderFehlerBeimLadenDerPaketeAufgetreten01, Environment.NewLine, packagesAssignedToSelectedJobsResult.Message), Application.Current.FindText(LocalizedStrings.Fehler), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Data may be null here; DeviceOnPropertyChanged reads it through EmptyIfNull.
            JobAssignedPackages = packagesAssignedToSelectedJobsResult.Data;
        }

        /// <summary>
        /// The two type checks are independent, and the base handler runs for every push, handled
        /// or not.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected customerSelection)
            {
                // The customer's I3D is stored as CustomerI3D. This throws if a customer is
                // pushed before the job template has created RunningJob.
                RunningJob.CustomerI3D = customerSelection.Customer.Customer.I3D;
            }

            if (wizardData is ConvertJobTemplateToJobWizardData convertJobTemplateToJobWizardData)
            {
                // A null template clears RunningJob, after which OnActivateAsync cannot read its
                // customer.
                _jobTemplateWizardData = convertJobTemplateToJobWizardData.JobTemplate;
                if (_jobTemplateWizardData == null)
                {
                    RunningJob = null;
                }
                else
                {
                    // Makes a new job from the template: it remembers the template's I3D, gets I3D
                    // 0 and starts now.
                    RunningJob = _jobTemplateWizardData.CloneWithJson();
                    RunningJob.TemplateJobI3D = _jobTemplateWizardData.I3D;
                    RunningJob.I3D = 0;
                    RunningJob.StartJobDateTime = DateTime.Now;
                    // Rebuilds the wrappers only if both lists were loaded before, so a template
                    // pushed ahead of the first activation leaves Devices as it is.
                    if (_deviceList != null && _operatingSystems != null)
                    {
                        CreateDeviceList(_deviceList, _operatingSystems);
                    }
                }
            }

            // Passed on last, after RunningJob has been updated.
            base.OnOtherPagePushData(sender, wizardData);
        }
    }
}
