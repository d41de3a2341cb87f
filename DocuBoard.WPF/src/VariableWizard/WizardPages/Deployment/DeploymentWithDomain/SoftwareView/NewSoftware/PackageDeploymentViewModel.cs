/*
 * Backs the wizard page where one version of a chosen package is queued for installation on domain
 * devices. Other wizard pages push the customer, the device list and the loaded packages into
 * OnOtherPagePushData. Activation then pings the devices in the background and initializes the
 * group view model once per customer and device set. FilteredDevices is recomputed on every read
 * through FilterDevicesExpression, and the view is told to re-read it whenever the selected
 * package or version, the two software filters, the view type or the group filter changes. The add
 * command appends the selected version to each selected device's install list and pushes the
 * device list back to the wizard.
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
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DevExpress.Mvvm;
using DevExpress.Xpf.Ribbon;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Domain;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.NewSoftware
{
    public class PackageDeploymentViewModel : VariableWizardPage
    {
        private readonly IAssetManagementServerService _browser;
        private DeploymentGroupViewModel _deploymentGroupViewModel;
        private ObservableCollection<DeploymentDevice> _devices;
        /// <summary>
        /// Set before the pings start so a second PingDevices call skips; cleared when a new device
        /// list arrives.
        /// </summary>
        private bool _devicesWasPinged;
        private readonly IMessageManager _messageManager;
        private bool _noDevicesFound;
        private readonly IPackageManagerService _packageManagerService;
        private ObservableCollection<PackageViewModel> _packages;
        private DeploymentPackageViewType _packageViewType;
        private ObservableCollection<DeploymentDevice> _selectedDevices;
        private PackageViewModel? _selectedPackage;
        private bool _showDevicesOlderSoftware;
        private bool _showDevicesWithoutSoftware;
        /// <summary>
        /// Needed, together with Devices, before the group view model can be initialized.
        /// </summary>
        private CustomerWithOrder? _userSelectedCustomer;
        /// <summary>
        /// Passed by ref into InitializeGroupViewModel; reset whenever the customer or the device
        /// list changes, so the next activation initializes again.
        /// </summary>
        private bool _groupViewModelWasInitialized;

        public PackageDeploymentViewModel(IMessageManager messageManager, IPackageManagerService packageManagerService,
            IAssetManagementServerService browser) : base(new BitmapImage(ResourceLinks.Deployment),
            LocalizedStrings.Neuinstallation)
        {
            // The localized format string receives Environment.NewLine as its {0} argument.
            Requirements = string.Format(
                LocalizedStrings.FolgendesWirdFürDasDeploymentBenötigt0WMIZugriff0AdministrativeFreigabeCAufDemZielsystem,
                Environment.NewLine);
            _browser = browser;
            _messageManager = messageManager;
            _packageManagerService = packageManagerService;

            // Runs before Packages and Devices exist; the FilteredDevices getter uses Devices?.,
            // so the notification it raises is harmless here.
            ShowDevicesWithoutSoftware = true;
            Packages = new ObservableCollection<PackageViewModel>();
            // Subscribed before any item is added, so every package added later gets its
            // SelectedVersion change wired to the device filter.
            Packages.CollectionChanged += PackagesOnCollectionChanged;
            Devices = new ObservableCollection<DeploymentDevice>();

            SelectedDevices = new ObservableCollection<DeploymentDevice>();

            InitializeCommands();

            // Must exist before PackageViewType is set below, because that setter writes to its
            // CurrentView; the customer and device ids are supplied later through Initialize.
            DeploymentGroupViewModel = new DeploymentGroupViewModel(null!, null, false);

            PackageViewType = DeploymentPackageViewType.Device;
        }

        public ICommand AddSoftwareToSelectedDeviceCommand { get; private set; }
        public ICommand SelectAllFilteredDevicesCommand { get; private set; }

        public bool NoDevicesFound
        {
            set => Set(ref _noDevicesFound, value);
            get => _noDevicesFound;
        }

        public DeploymentGroupViewModel DeploymentGroupViewModel
        {
            set
            {
                _deploymentGroupViewModel = value;

                if (value != null)
                {
                    // Removing before adding keeps the handler to one subscription when the same
                    // instance is assigned again.
                    DeploymentGroupViewModel.FilterDependencyChanged -=
                        DeploymentGroupViewModelOnFilterDependencyChanged;
                    DeploymentGroupViewModel.FilterDependencyChanged += DeploymentGroupViewModelOnFilterDependencyChanged;

                    _deploymentGroupViewModel.PropertyChanged -= DeploymentGroupViewModelOnPropertyChanged;
                    _deploymentGroupViewModel.PropertyChanged += DeploymentGroupViewModelOnPropertyChanged;
                }

                NotifyOfPropertyChange();
            }
            get => _deploymentGroupViewModel;
        }


        public ObservableCollection<PackageViewModel> Packages
        {
            set => Set(ref _packages, value);
            get => _packages;
        }

        public PackageViewModel? SelectedPackage
        {
            set
            {
                _selectedPackage = value;
                NotifyOfPropertyChange();
                // Packages and FilteredDevices are re-announced because the filter reads
                // SelectedPackage.SelectedVersion.
                NotifyOfPropertyChange(() => Packages);
                NotifyOfPropertyChange(() => FilteredDevices);
            }
            get => _selectedPackage;
        }

        public DeploymentPackageViewType PackageViewType
        {
            set
            {
                _packageViewType = value;

                if (value == DeploymentPackageViewType.Device && DeploymentGroupViewModel != null)
                {
                    NotifyOfPropertyChange(() => FilteredDevices);
                    // Switching back to the device view clears the group selection; the group
                    // PropertyChanged handler ignores None, so this does not flip the view back to
                    // Group.
                    DeploymentGroupViewModel.CurrentView = DeploymentGroupViewType.None;
                }

                NotifyOfPropertyChange();
            }
            get => _packageViewType;
        }

        public bool ShowDevicesWithoutSoftware
        {
            set
            {
                _showDevicesWithoutSoftware = value;
                NotifyOfPropertyChange(() => ShowDevicesWithoutSoftware);

                if (value)
                {
                    // The backing field is written rather than the setter, so the two flags
                    // exclude each other without recursion; both may still be false, and then
                    // neither software filter applies.
                    _showDevicesOlderSoftware = false;
                    NotifyOfPropertyChange(() => ShowDevicesOlderSoftware);
                }

                NotifyOfPropertyChange(() => FilteredDevices);
            }
            get => _showDevicesWithoutSoftware;
        }

        public bool ShowDevicesOlderSoftware
        {
            set
            {
                _showDevicesOlderSoftware = value;
                NotifyOfPropertyChange(() => ShowDevicesOlderSoftware);

                if (value)
                {
                    _showDevicesWithoutSoftware = false;
                    NotifyOfPropertyChange(() => ShowDevicesWithoutSoftware);
                }

                NotifyOfPropertyChange(() => FilteredDevices);
            }
            get => _showDevicesOlderSoftware;
        }

        public List<DeploymentDevice> FilteredDevices
        {
            // Evaluated anew on every read, with online, workstation and server filtering switched
            // off. Each read also rewrites CurrentSoftwareVersion on the devices it checks, as a
            // side effect of FilterDevicesExpression.
            get => Devices?.Where(x => FilterDevicesExpression(x,
                PackageViewType,
                DeploymentGroupViewModel,
                ShowDevicesOlderSoftware,
                ShowDevicesWithoutSoftware,
                false,
                false,
                false,
                SelectedPackage?.SelectedVersion)).ToList();
        }

        public ObservableCollection<DeploymentDevice> Devices
        {
            set => Set(ref _devices, value);
            get => _devices;
        }

        public ObservableCollection<DeploymentDevice> SelectedDevices
        {
            set => Set(ref _selectedDevices, value);
            get => _selectedDevices;
        }

        private void InitializeCommands()
        {
            AddSoftwareToSelectedDeviceCommand = new DelegateCommand(AddSoftwareToSelectedDevice,
                CanAddSoftwareToSelectedDevice);
            SelectAllFilteredDevicesCommand = new DelegateCommand(SelectAllFilteredDevices);
        }

        private void SelectAllFilteredDevices()
        {
            // FilteredDevices is materialized once by ToList, so the selection holds exactly the
            // devices visible at the time of the call.
            SelectedDevices.Clear();
            FilteredDevices.ForEach(x => SelectedDevices.Add(x));
        }

        private bool CanAddSoftwareToSelectedDevice()
        {
            if (SelectedDevices == null)
                return false;

            if (SelectedDevices.Count == 0)
                return false;

            if (SelectedPackage == null)
                return false;

            // A single selected device that already has this package queued disables the command.
            // With two or more devices it stays enabled even if all of them have it, because
            // AddSoftwareToSelectedDevice skips those one by one.
            if (SelectedDevices.Count == 1 && SelectedDevices.First().PackagesVersionsToInstall.Any(x =>
                    x.PackageI3D == SelectedPackage.I3D))
            {
                return false;
            }

            return true;
        }

        private void AddSoftwareToSelectedDevice()
        {
            var tryToInstall32BitSoftwareAtAnOsWhichSupports64Bit = false;

            foreach (var device in SelectedDevices)
            {
                // Matching is by package, not by version, so a device with any version of this
                // package already queued is left unchanged.
                if ((device.PackagesVersionsToInstall.Any(x => x.PackageI3D == SelectedPackage.I3D)))
                {
                    continue;
                }

                // A device whose OS architecture string contains "64" does not receive a 32-bit
                // version; the flag records that at least one device was skipped this way.
                if (device.DeviceOs?.OSArchitecture?.Contains("64") == true)
                {
                    if (SelectedPackage.SelectedVersion.Architecture ==
                        DeployableVersionArchitecture.X8632BitVersion)
                    {
                        tryToInstall32BitSoftwareAtAnOsWhichSupports64Bit = true;
                        continue;
                    }
                }

                device.PackagesVersionsToInstall.Add(SelectedPackage.SelectedVersion);
            }

            // Only one error dialog is shown after the loop, however many devices were skipped.
            if (tryToInstall32BitSoftwareAtAnOsWhichSupports64Bit)
            {
                _messageManager.ShowError(
                    LocalizedStrings.SieKönnenKeine64BitSoftwareAufEinem32BitGerätInstallieren,
                    "Error",
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }

            // Pushed even when no device changed.
            UpdateWizardData();
        }

        private void PackagesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                // Only items reported in NewItems and OldItems are wired or unwired here.
                foreach (PackageViewModel item in notifyCollectionChangedEventArgs.NewItems)
                {
                    item.PropertyChanged += PackageViewModelOnChanged;
                }
            }

            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                foreach (PackageViewModel item in notifyCollectionChangedEventArgs.OldItems)
                {
                    item.PropertyChanged -= PackageViewModelOnChanged;
                }
            }
        }

        private void PackageViewModelOnChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == nameof(PackageViewModel.SelectedVersion))
            {
                NotifyOfPropertyChange(() => FilteredDevices);
            }
        }

        private void DeploymentGroupViewModelOnFilterDependencyChanged(object sender, EventArgs eventArgs)
        {
            NotifyOfPropertyChange(() => FilteredDevices);
        }

        protected override Task OnActivateAsync(CancellationToken token)
        {
            // The ping is started without being awaited, so activation completes at once while
            // IsOnline values fill in later.
            PingDevices(Devices).Forget();
            InitializeGroupViewModel(ref _groupViewModelWasInitialized);

            return Task.CompletedTask;
        }

        private void InitializeGroupViewModel(ref bool groupViewModelWasInitialized)
        {
            // Initialization is deferred until both a device list and a customer have been pushed.
            // It runs at most once until OnOtherPagePushData resets the flag.
            if (Devices == null || _userSelectedCustomer == null || groupViewModelWasInitialized)
                return;

            // The flag is set before the asynchronous Initialize starts, so a second activation
            // while it is still running does not start it again.
            groupViewModelWasInitialized = true;
            DeploymentGroupViewModel.Initialize(_userSelectedCustomer.Customer.I3D, Devices.Select(x => x.I3D).ToList()).Forget();
        }

        private void DeploymentGroupViewModelOnPropertyChanged(object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Any group view other than None switches this page to the group view, so the group
            // filter in FilterDevicesExpression takes effect.
            if (propertyChangedEventArgs.PropertyName == nameof(DeploymentGroupViewModel.CurrentView) &&
                DeploymentGroupViewModel.CurrentView != DeploymentGroupViewType.None)
            {
                PackageViewType = DeploymentPackageViewType.Group;
                NotifyOfPropertyChange(() => FilteredDevices);
            }
        }

        /// <summary>
        /// Checks run in order and the first failing one excludes the device. The group filter
        /// applies only in the group view with a non-None CurrentView. Without a selected version,
        /// no device passes. In neither software mode, any device that clears the earlier checks
        /// passes.
        /// </summary>
        public static bool FilterDevicesExpression(DeploymentDevice deploymentListViewModel,
            DeploymentPackageViewType packageViewType, DeploymentGroupViewModel? deploymentGroupViewModel,
            bool showDevicesOlderSoftware, bool showDevicesWithoutSoftware, bool showOnlyOnlineDevices,
            bool showOnlyWorkstations, bool showOnlyServer, VersionViewModel? selectedVersion)
        {
            if (packageViewType == DeploymentPackageViewType.Group && deploymentGroupViewModel != null &&
                deploymentGroupViewModel.CurrentView != DeploymentGroupViewType.None &&
                !deploymentGroupViewModel.IsFilterMatchDevice(deploymentListViewModel.I3D))
            {
                return false;
            }

            if (showOnlyOnlineDevices && deploymentListViewModel.IsOnline != true)
            {
                return false;
            }

            if (showOnlyWorkstations == true && deploymentListViewModel.DeviceClass?.ToLower() != "workstation")
            {
                return false;
            }

            if (showOnlyServer == true && deploymentListViewModel.DeviceClass?.ToLower() != "server")
            {
                return false;
            }

            if (selectedVersion == null)
            {
                return false;
            }

            // Reset on every evaluation so a device shows "-" unless the older-software branch
            // finds an installed version.
            deploymentListViewModel.CurrentSoftwareVersion = "-";

            if (showDevicesWithoutSoftware)
            {
                // Without-software mode drops a device that has any version of the selected
                // package installed.
                if (deploymentListViewModel.InstalledPackageVersions.Select(x => x.PackageI3D)
                    .Contains(selectedVersion.PackageI3D))
                {
                    return false;
                }
            }

            if (showDevicesOlderSoftware)
            {
                // Older-software mode drops a device that has the exact selected version or no
                // version of the package at all. Otherwise it compares against the device's latest
                // installed version of that package. For example, with 1.2 installed and 1.3
                // selected, the device shows "1.2" as its current version and passes only if
                // IsVersionGreater returns true for 1.3 over 1.2.
                if (deploymentListViewModel.InstalledPackageVersions.Any(x => x.I3D == selectedVersion.I3D))
                {
                    return false;
                }

                var installedPackageLatestVersion =
                    VersionViewModel.GetDeviceLatestVersion(deploymentListViewModel, selectedVersion.PackageI3D);

                if (installedPackageLatestVersion != null)
                {
                    deploymentListViewModel.CurrentSoftwareVersion = installedPackageLatestVersion.Version;

                    if (!VersionViewModel.IsVersionGreater(selectedVersion, installedPackageLatestVersion))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        private async Task PingDevices(IList<DeploymentDevice> devices)
        {
            // The guard reads the Devices property rather than the parameter; both callers pass
            // Devices.
            if (Devices.Count == 0 || _devicesWasPinged)
                return;

            _devicesWasPinged = true;
            var tasks = new List<Task>();
            foreach (var device in devices)
            {
                // Each device is pinged by its ShortName on the thread pool, and the continuation
                // writes the result into IsOnline. WhenAll finishes once every continuation has
                // run.
                tasks.Add(Task.Run(async () =>
                {
                    var isAvailable =
                        await new Ping().TryPingAsync(device.ShortName, false);
                    return new Tuple<DeploymentDevice, bool>(device, isAvailable);
                }).ContinueWith(x => { x.Result.Item1.IsOnline = x.Result.Item2; }));
            }

            await Task.WhenAll(tasks);
        }

        private void UpdateWizardData()
        {
            // Sends the whole device list, including every device's install queue, to the other
            // wizard pages.
            PushData(new InventoryWizardPagePackageDeploymentInformationChanged(Devices));
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            switch (wizardData)
            {
                case InventoryWizardPageCustomerSelected packagesSelected:
                    _groupViewModelWasInitialized = false;
                    _userSelectedCustomer = packagesSelected.Customer;
                    break;
                case DeploymentWithDomainDevicesWizardData devicesWizardData:
                    // The contents are replaced rather than the collection itself, so existing
                    // bindings keep the same instance. Group initialization and pinging are then
                    // both reset for the new devices.
                    Devices.Clear();
                    Devices.AddRange(devicesWizardData.Devices);
                    _groupViewModelWasInitialized = false;
                    NoDevicesFound = Devices.Count == 0;
                    _devicesWasPinged = false;
                    PingDevices(Devices).Forget();
                    break;
                case DeploymentPackagesLoadedData packagesSelected:
                    Packages.Clear();
                    packagesSelected.Packages.ForEach(x => Packages.Add(x));
                    // Selects the first package, or null when none were loaded, which leaves
                    // FilteredDevices empty.
                    SelectedPackage = Packages.FirstOrDefault();
                    break;
            }

            // The base handler runs after this page's own state has been updated.
            base.OnOtherPagePushData(sender, wizardData);
        }
    }
}
