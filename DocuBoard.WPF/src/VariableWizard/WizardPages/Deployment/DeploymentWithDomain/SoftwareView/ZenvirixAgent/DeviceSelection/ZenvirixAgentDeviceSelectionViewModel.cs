/*
 * Lists a chosen customer's devices that do not yet have a given application installed, lets the
 * user pick targets for an agent rollout, and passes the picks to later wizard pages. A push from
 * another page marks the page for reload and records the customer. The next activation then loads
 * devices and installed software through the asset management service and pings each device. In
 * parallel it looks up the newest deployable package version and pushes a pre-accepted EULA entry
 * for it. The view binds to FilteredDevices, which rebuilds the list from three filter flags. Any
 * change to a shown item, and leaving the page, pushes the current selection onward.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Deployment.ZenvirixAgent;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Eula;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.ZenvirixAgent;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Dalrotia.Entities;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ZenvirixAgent.Converter;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ZenvirixAgent.DeviceSelection;

/// <summary>
/// Wizard page whose device list is loaded on activation, narrowed by filter flags, and whose
/// selection is pushed to other pages through PushData.
/// </summary>
public class ZenvirixAgentDeviceSelectionViewModel : VariableWizardPage
{
    private readonly IMessageManager _messageManager;
    /// <summary>
    /// Set only by an InventoryWizardPageCustomerSelected push. Initialize reads its customer id
    /// without a null check, so that push must arrive before the first load.
    /// </summary>
    private CustomerWithOrder _userSelectedCustomer;
    private bool _filterOnlyServer;
    private bool _filterOnlyWorkstations;
    private bool _filterOnlyOnlineDevices;
    private ObservableCollection<SelectableObject<ZenvirixAgentDeviceSelectionDeviceModel>> _devices;
    private List<SelectableObject<ZenvirixAgentDeviceSelectionDeviceModel>> _filteredDevices;
    /// <summary>
    /// Set by every push from another page and cleared on activation. Any incoming data therefore
    /// triggers a full reload the next time this page is shown.
    /// </summary>
    private bool _haveToInitialize;
    /// <summary>
    /// Fixed OS name fragments. A device whose OS string contains one of them, ignoring case, gets
    /// IsOsWithoutNetFramework set during Initialize.
    /// </summary>
    private readonly List<string> _osWithoutPreinstalledNetFramework = new List<string>()
    {
        beltetra.iid.eY(),
        beltetra.iid.ey(),
        beltetra.iid.eZ(),
        beltetra.iid.ez()
    };
    /// <summary>
    /// Shared between the package lookup and the selection handler. It stays null until the lookup
    /// succeeds, and each deployment device pushed on a selection change carries whatever value it
    /// holds at that moment.
    /// </summary>
    private VersionViewModel _currentPackageVersion;

    /// <summary>
    /// The base page receives its icon and localized title here. The message manager is kept for
    /// showing package lookup errors.
    /// </summary>
    public ZenvirixAgentDeviceSelectionViewModel(IMessageManager messageManager) : base(new BitmapImage(Resources.ResourceLinks.Windows),
                                                                                           Resources.LocalizedStrings.DeviceSelectionForLicenseRolloutViewModel_DeviceSelectionForLicenseRolloutViewModel_GeräteAuswahl)
    {
        _messageManager = messageManager;
    }

    protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
    {
        // Raised before the base call so the reload is requested whatever type of data arrived.
        _haveToInitialize = true;

        if (wizardData is InventoryWizardPageCustomerSelected customerSelected)
        {
            _userSelectedCustomer = customerSelected.Customer;
        }


        base.OnOtherPagePushData(sender,
                                 wizardData);
    }

    protected override async Task OnActivateAsync(CancellationToken token)
    {
        if (_haveToInitialize)
        {
            // The flag is cleared before awaiting, so a second activation while loading does not
            // start another load unless a new push arrives in between.
            _haveToInitialize = false;
            await Initialize();
        }
    }

    private async Task Initialize()
    {
        // Clearing first empties the view during loading. If a lookup below fails, the list stays
        // null and so does FilteredDevices.
        Devices = null;

        WorkingState.IsWorking = true;
        WorkingState.IsWorkingMessage = Resources.LocalizedStrings.DeviceSelectionForLicenseRolloutViewModel_Initialize_LadeGeräte;
        WorkingState.ProgressStateInPercent = 20;
        // The device overview query is scoped to the selected customer's id.
        var devicesResult = await IoC.Get<IAssetManagementServerService>()
                                     .GetAssetManagementDevicesOverviewsByFilter(new AssetManagementDevicesOverviewFilterDTO
                                     {
                                         CustomerI3D = _userSelectedCustomer.Customer.I3D
                                     });

        // Missing data at any level ends the load quietly, with no message shown.
        if (devicesResult?.Data?.Result == null)
        {
            WorkingState.IsWorking = false;
            return;
        }

        // GroupBy on I3D keeps the first row per device, so three rows with I3D 7 become one.
        // Devices of three fixed device classes are then dropped.
        var windowsDevices = devicesResult.Data.Result.GroupBy(x => x.I3D).Select(x => x.First()).Where(x => x.DeviceClass != beltetra.iid.tJ() &&
                                                                                                              x.DeviceClass !=
                                                                                                              beltetra.iid
                                                                                                                 .ti() &&
                                                                                                              x.DeviceClass !=
                                                                                                              beltetra.iid.tj()).ToList();

        // Asks for one application, matched by a fixed display name, across every returned device
        // id, including those dropped by the class filter.
        var software = await IoC.Get<IAssetManagementServerService>()
                                .GetAssetManagementApplicationByFilter(new AssetManagementApplicationFilter
                                 {
                                     DeviceI3Ds = devicesResult.Data.Result.Select(x => x.I3D).ToList(),
                                     DisplayName = beltetra.iid.ChW()
                                 });

        if (software?.Data == null)
        {
            WorkingState.IsWorking = false;
            return;
        }

        // Keeps only devices with no matching application entry. For devices 1, 2 and 3 with an
        // entry for device 2, the list holds 1 and 3.
        Devices = new ObservableCollection<SelectableObject<ZenvirixAgentDeviceSelectionDeviceModel>>(windowsDevices.Where(x => software.Data.Any(y => y.DeviceI3D == x.I3D) == false)
                                                                                                     .Select(x => new SelectableObject<ZenvirixAgentDeviceSelectionDeviceModel>(new ZenvirixAgentDeviceSelectionDeviceModel
                                                                                                                  {
                                                                                                                      Device = x
                                                                                                                  })));

        List<Task> tasks = new List<Task>();
        
        // The continuation runs on the synchronization context captured when Initialize runs, so
        // the error box is shown from the UI thread.
        tasks.Add(GetCurrentZenvirixAgentLauncherPackage().ContinueWith(task =>
                                                                         {
                                                                             if (task.Result.IsError)
                                                                             {
                                                                                 _messageManager.ShowError(Resources.LocalizedStrings.DalrotiaActivationViewModel_GenerateLocalFilePath_FolgenderFehlerIstBeimLadenDesPaketesAufgetreten + beltetra.iid.er()
                                                                                                         + task.Result.Message,
                                                                                                           beltetra.iid.Dw(),
                                                                                                           MessageBoxButton.OK,
                                                                                                           MessageBoxImage.Error);
                                                                             }
                                                                         },
                                                                         TaskScheduler.FromCurrentSynchronizationContext()));

        foreach (var device in Devices)
        {
            // Plain substring match of the device OS against the fixed list.
            device.Data.IsOsWithoutNetFramework = _osWithoutPreinstalledNetFramework.Any(x => device.Data.Device.OS.Contains(x, StringComparison.InvariantCultureIgnoreCase));
            // One ping per device on the thread pool. Each ping writes IsOnline straight onto that
            // device's DTO.
            tasks.Add(Task.Run(async () => { device.Data.Device.IsOnline = await new Ping().TryPingAsync(device.Data.Device.ShortName, false); }));
        }

        // Waits for the package lookup and every ping together before ending the busy state.
        await Task.WhenAll(tasks);

        WorkingState.IsWorking = false;

        // IsOnline values change after Devices was assigned. Raising FilteredDevices makes the
        // view read the getter again, so the online filter sees the ping results.
        NotifyOfPropertyChange(() => FilteredDevices);
    }

    private async Task<Result> GetCurrentZenvirixAgentLauncherPackage()
    {
        // Packages are filtered by the portal ids from the converter, and hidden packages are
        // included.
        var packages = await IoC.Get<IPackageManagerService>()
                                .GetDeployablePackages(new DeployablePackageFilter
                                 {
                                     PortalI3Ds = new BrandingToAgentPackageI3DConverter()
                                         .AgentPackageI3D.ObjectToList()
                                         .Cast<int?>()
                                         .ToList(),
                                     WithHidden = true
                                 });

        if (packages.IsError)
        {
            return Result.AsError(Resources.LocalizedStrings.DalrotiaActivationViewModel_GenerateLocalFilePath_FolgenderFehlerIstBeimLadenDesPaketesAufgetreten + beltetra.iid.er()
                                + packages.Message);
        }

        // Each failure path returns an error Result instead of throwing. Initialize turns that
        // Result into a message box.
        if (packages.Data == null || packages.Data.Count <= 0)
        {
            return Result.AsError(Resources.LocalizedStrings.DalrotiaActivationViewModel_GenerateLocalFilePath_DasPaketWurdeNichtGefundenBitteSynchronisierenSieImPaketManagerMitDemPortalService);
        }

        // Only the first package returned is used for the version lookup.
        var versions = await IoC.Get<IPackageManagerService>()
                                .GetDeployablePackageVersions(packages.Data.FirstOrDefault()
                                                                      .I3D);
        if (versions.IsError)
        {
            return Result.AsError(Resources.LocalizedStrings.DalrotiaDeviceSelectionViewModel_GenerateLocalFilePath_FolgenderFehlerIstBeimLadenDerVersionenAufgetreten + beltetra.iid.er()
                                + versions.Message);
        }

        // Versions.Data is read without a null check once no error was reported.
        if (versions.Data.Count <= 0)
        {
            return Result.AsError(Resources.LocalizedStrings.DalrotiaDeviceSelectionViewModel_GenerateLocalFilePath_DieVersionWurdeNichtGefundenBitteSynchronisierenSieImPaketManagerMitDemPortalService);
        }

        // Takes the highest version according to VersionViewModel's own ordering.
        _currentPackageVersion = versions.Data.Select(x => new VersionViewModel(x))
                                        .OrderByDescending(x => x)
                                        .FirstOrDefault();

        if (_currentPackageVersion == null)
        {
            return Result.AsError(Resources.LocalizedStrings.DalrotiaDeviceSelectionViewModel_GenerateLocalFilePath_DieVersionWurdeNichtGefundenBitteSynchronisierenSieImPaketManagerMitDemPortalService);
        }

        // Pushes a single EULA entry for the chosen version, already marked accepted. Other pages
        // receive it without any user interaction here.
        PushData(new AcceptEulaWizardData(new[]
        {
            new EulaVersion(_currentPackageVersion.I3D,
                            beltetra.iid.Ba(),
                            beltetra.iid.Ba(),
                            _currentPackageVersion.Version,
                            _currentPackageVersion.PackageI3D)
            {
                Accepted = true
            }
        }));

        return Result.AsSuccess();
    }

    /// <summary>
    /// Runs on any property change of a shown item, not only selection. Each run rebuilds from the
    /// full Devices list, so selected items hidden by the current filters are still included.
    /// </summary>
    private void SelectedDevicesOnPropertyChanged(object sender,
                                                  PropertyChangedEventArgs e)
    {
        // Each selected device gets the one current package version to install, plus a factory for
        // the configuration generation end action.
        PushData(new InventoryWizardPagePackageDeploymentInformationChanged(Devices.Where(x => x.Selected)
                                                                                    .Select(x => new DeploymentDevice(x.Data.Device.I3D,
                                                                                                                      x.Data.Device.ShortName,
                                                                                                                      x.Data.Device.DeviceClass,
                                                                                                                      applications: null, isSystemCrawlerInstalled: x.Data.Device
                                                                                                                          .IsSystemCralwerInstalled == true)
                                                                                     {
                                                                                         PackagesVersionsToInstall = new ObservableCollection<VersionViewModel>
                                                                                         {
                                                                                             _currentPackageVersion
                                                                                         }
                                                                                     })
                                                                                    .ToList(),
                                                    new List<Func<VariableWizardEndAction>>
                                                    {
                                                        () => IoC.Get<ZenvirixAgentConfigurationGenerationEndAction>()
                                                    }));

        // The agent device list is pushed after the deployment information, so both stay in step
        // with the same selection.
        PushDevices();
    }

    private void PushDevices()
    {
        // ShortName, the same name the ping used, is sent as the address of each selected device.
        PushData(new ZenvirixAgentSelectedDevicesWizardData(Devices.Where(x => x.Selected)
                                                                    .Select(x => new ZenvirixAgentDevice
                                                                     {
                                                                         IpOrHostname = x.Data.Device.ShortName,
                                                                         I3D = x.Data.Device.I3D
                                                                     })
                                                                    .ToList()));
    }

    public bool FilterOnlyServer
    {
        get => _filterOnlyServer;
        set
        {
            if (value == _filterOnlyServer)
            {
                return;
            }

            // The server and workstation filters exclude each other. Setting server to true while
            // workstation is true clears workstation, and both checkboxes are notified. The
            // backing field is written directly, so the other setter's logic does not run.
            _filterOnlyServer = value;
            _filterOnlyWorkstations = false;
            NotifyOfPropertyChange();
            NotifyOfPropertyChange(() => FilterOnlyWorkstations);
            NotifyOfPropertyChange(() => FilteredDevices);
        }
    }

    public bool FilterOnlyWorkstations
    {
        get => _filterOnlyWorkstations;
        set
        {
            if (value == _filterOnlyWorkstations)
            {
                return;
            }

            // Mirror of FilterOnlyServer: setting this clears the server flag before both flags
            // and the filtered list are announced.
            _filterOnlyWorkstations = value;
            _filterOnlyServer = false;
            NotifyOfPropertyChange();
            NotifyOfPropertyChange(() => FilterOnlyServer);
            NotifyOfPropertyChange(() => FilteredDevices);
        }
    }

    public bool FilterOnlyOnlineDevices
    {
        get => _filterOnlyOnlineDevices;
        set
        {
            if (value == _filterOnlyOnlineDevices)
            {
                return;
            }

            // Combines with either class filter. Only the filtered list needs refreshing.
            _filterOnlyOnlineDevices = value;
            NotifyOfPropertyChange();
            NotifyOfPropertyChange(() => FilteredDevices);
        }
    }

    public ObservableCollection<SelectableObject<ZenvirixAgentDeviceSelectionDeviceModel>> Devices
    {
        get => _devices;
        set
        {
            // Reference equality, so assigning a new collection always refreshes the filtered
            // list, even if its contents are the same.
            if (Equals(value,
                       _devices))
            {
                return;
            }

            _devices = value;
            NotifyOfPropertyChange();
            NotifyOfPropertyChange(() => FilteredDevices);
        }
    }

    public List<SelectableObject<ZenvirixAgentDeviceSelectionDeviceModel>> FilteredDevices
    {
        get
        {
            // Rebuilt on every read from the current flags. Changes to Devices or a flag only
            // reach the view through a FilteredDevices notification.
            _filteredDevices = Devices?
                               .Where(x => FilterDevicesExpression(x.Data.Device,
                                                                   FilterOnlyOnlineDevices,
                                                                   FilterOnlyWorkstations,
                                                                   FilterOnlyServer))
                               .ToList();

            _filteredDevices?.ForEach(x =>
                                      {
                                          // Removing before adding keeps exactly one handler per
                                          // item, even though the getter runs many times. Items
                                          // that drop out of the filter keep their handler.
                                          x.PropertyChanged -= SelectedDevicesOnPropertyChanged;
                                          x.PropertyChanged += SelectedDevicesOnPropertyChanged;
                                      });
            return _filteredDevices;
        }
        set
        {
            if (Equals(value,
                       _filteredDevices))
            {
                return;
            }

            // The stored list is replaced by the next read of the getter.
            _filteredDevices = value;
            NotifyOfPropertyChange(() => FilteredDevices);
        }
    }

    public override void BeforeNextPage(VariableWizardPage nextPage)
    {
        // Pushes the selection again on leaving, so the next page has it even if no item changed
        // since the last push.
        PushDevices();
    }

    /// <summary>
    /// All active conditions must hold. With online and workstation on, an offline device fails the
    /// first check, and an online device of another class fails the second.
    /// </summary>
    private bool FilterDevicesExpression(AssetManagementDevicesOverviewDTO device,
                                         bool showOnlyOnlineDevices,
                                         bool showOnlyWorkstations,
                                         bool showOnlyServer)
    {
        if (showOnlyOnlineDevices && device.IsOnline == false)
        {
            return false;
        }

        if (showOnlyWorkstations)
        {
            // DeviceClass is lowercased before comparing, and a null class never matches, so such
            // devices are hidden while a class filter is on.
            if (device.DeviceClass?.ToLower() != beltetra.iid.Fb())
            {
                return false;
            }
        }

        if (showOnlyServer)
        {
            if (device.DeviceClass?.ToLower() != beltetra.iid.FC())
            {
                return false;
            }
        }

        return true;
    }
}
