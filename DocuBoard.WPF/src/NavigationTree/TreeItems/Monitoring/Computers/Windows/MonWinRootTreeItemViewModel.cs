/*
 * Builds the root tree node for one customer's monitored computers of one operating-system family
 * (Windows, Linux or Mac) and supplies the rows for its grid. Initialize must run first to set the
 * customer, optional site and kind. LoadData then fetches devices, operating systems, SupRemo
 * information and settings, and script categories reduced to snippets. It adds one grouped child
 * per matching device class, then fetches the overview rows exposed through Data, limited to the
 * loaded devices. A context-menu entry opens the SupRemo configuration window.
 * OnDeviceCustomerSiteSet events for the same customer and site trigger a first load and select
 * the node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Bradefen.Interfaces.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Events.Customer;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.SupRemo;
using Microsoft.VisualStudio.Threading;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

#nullable disable
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers.Windows;

/// <summary>
/// Handles OnDeviceCustomerSiteSet through Caliburn.Micro's IHandle; the subscription itself is
/// made in the constructor.
/// </summary>
public class MonWinRootTreeItemViewModel : TreeItemViewModel,
    IHandle<OnDeviceCustomerSiteSet>
{
    #region Fields

    private readonly IAssetManagementServerService _assetManagementServerService;
    private readonly IMessageManager _messageManager;
    private readonly ISupRemoService _supRemoService;
    private readonly IWindowManager _windowManager;
    private readonly IAssetManagementMonScriptService _monScriptService;
    private readonly IAuthenticationHandler _authenticationHandler;
    /// <summary>
    /// Chooses the caption, the icon and which device classes are kept; it holds the enum default
    /// until Initialize sets it.
    /// </summary>
    private MonRootTreeItemKind _rootTreeItemKind;
    private int _customerI3D;
    /// <summary>
    /// Null means no site: LoadData then keeps only devices without a site. A value also narrows
    /// the server query to that site.
    /// </summary>
    private int? _customerSiteI3D;

    #endregion

    #region Constructors

    public MonWinRootTreeItemViewModel(
        IEventAggregator eventAggregator,
        IAssetManagementServerService assetManagementServerService,
        IMessageManager messageManager,
        ISupRemoService supRemoService,
        IWindowManager windowManager,
        IAssetManagementMonScriptService monScriptService,
        IAuthenticationHandler authenticationHandler)
        : base(eventAggregator)
    {
        _assetManagementServerService = assetManagementServerService;
        _messageManager = messageManager;
        _supRemoService = supRemoService;
        _windowManager = windowManager;
        _monScriptService = monScriptService;
        _authenticationHandler = authenticationHandler;
        Devices = new List<AssetManagementDeviceTreeInformationDTO>();
        // Registers this instance so HandleAsync receives OnDeviceCustomerSiteSet events on the
        // publishing thread.
        eventAggregator.SubscribeOnPublishedThread(this);

        // The entry is available only when the SupRemo feature is on and the user holds the
        // edit-configuration right. The right check is asynchronous, so AsyncContext.Run waits for
        // it synchronously inside the predicate.
        ContextMenu.Add(new MenuItemViewModel(CreateMultipleSupRemoConfigs, () =>
        {
            return Features.SupRemo &&
                   AsyncContext.Run(() => _authenticationHandler.HasRight((int)Enums.Right.SupRemoEditConfiguration))
                       .IsSuccess;
        }, LocalizedStrings.DeviceTypWindowsTreeItemViewModel_DeviceTypWindowsTreeItemViewModel_SupRemo_Konfiguration_für_mehrere_Geräte_erstellen,
            ResourceLinks.Images.SupRemoLogo));
    }

    #endregion

    #region Properties

    public override string DisplayText
    {
        get
        {
            // Any kind other than Windows or Linux falls back to the Mac caption, matching the
            // icon choice in Initialize.
            return _rootTreeItemKind switch
            {
                MonRootTreeItemKind.Windows => LocalizedStrings.WindowsSysteme,
                MonRootTreeItemKind.Linux => LocalizedStrings.DeviceTypeLinuxSystemTreeItemViewModel_LinuxSysteme,
                _ => LocalizedStrings.DeviceTypeMacSystemTreeItemViewModel_MacSysteme
            };
        }
    }

    /// <summary>
    /// Captions are paired with property names of AssetManagementDevicesOverviewDTO, the row type
    /// behind Data; a new array is built on every read.
    /// </summary>
    public override DisplayColumn[] Columns
    {
        get
        {
            return new DisplayColumn[]
            {
                new DisplayColumn(LocalizedStrings.DeviceTypeIgelSystemTreeItemViewModel_Kurzbezeichnung, nameof(AssetManagementDevicesOverviewDTO.ShortDescription)),
                new DisplayColumn(LocalizedStrings.Art, nameof(AssetManagementDevicesOverviewDTO.OsVersionType)),
                new DisplayColumn(LocalizedStrings.DeviceSelectionForLicenseRolloutView_Betriebssystem, nameof(AssetManagementDevicesOverviewDTO.OsVersionName), width: 250),
                new DisplayColumn(LocalizedStrings.DeviceSelectionForLicenseRolloutView_LetzterBenutzer, nameof(AssetManagementDevicesOverviewDTO.LastUserOfDevice), width: 150),

                new DisplayColumn(LocalizedStrings.MonWinRootTreeItemViewModel_Lizenzschlüssel, nameof(AssetManagementDevicesOverviewDTO.LicenseOfSystem), width: 220),
                new DisplayColumn(LocalizedStrings.AboutView_Lizenzart, nameof(AssetManagementDevicesOverviewDTO.LicenseTypeOfSystem)),
                new DisplayColumn(LocalizedStrings.MonWinRootTreeItemViewModel_RAMInGB, nameof(AssetManagementDevicesOverviewDTO.RamInGb)),
                new DisplayColumn(LocalizedStrings.MonWinRootTreeItemViewModel_SpeicherInGB, nameof(AssetManagementDevicesOverviewDTO.DiskStorageAmountInGb)),
                new DisplayColumn(LocalizedStrings.MonWinRootTreeItemViewModel_SpeicherFreiInGB, nameof(AssetManagementDevicesOverviewDTO.DiskStorageAmountAvailableInGb))
            };
        }
    }

    /// <summary>
    /// LoadData replaces this list wholesale; the final filter on _data and the grouping both
    /// depend on it holding this customer's devices for the current site rule.
    /// </summary>
    public List<AssetManagementDeviceTreeInformationDTO> Devices { get; set; }

    #endregion

    #region Overrides of TreeItemViewModel

    private List<AssetManagementDevicesOverviewDTO> _data;

    /// <summary>
    /// _data stays null until the overview load succeeds, so EmptyIfNull is applied before each row
    /// is cast to object.
    /// </summary>
    public override IList<object> Data => _data.EmptyIfNull().Cast<object>().ToList();

    #endregion

    #region Methods

    /// <summary>
    /// Resolves a new configuration view model from the container and opens it in a window sized
    /// through WindowSettings.WithSize. Its Initialize is then started without awaiting, as is the
    /// window call, so the window can appear before initialization ends.
    /// </summary>
    private void CreateMultipleSupRemoConfigs()
    {
        var supRemoConfigurationViewModel = IoC.Get<SupRemoConfigurationViewModel>();
        var settings = WindowSettings.WithSize(980, 602, 500, 300);
        _windowManager.ShowWindowAsync(supRemoConfigurationViewModel, settings: settings);
        supRemoConfigurationViewModel.Initialize().Forget();
    }

    /// <summary>
    /// Stores the customer, optional site and kind that LoadData filters by, and picks the matching
    /// icon. It returns this so the call can be chained after resolving the instance.
    /// </summary>
    public MonWinRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D, MonRootTreeItemKind rootTreeItemKind)
    {
        _rootTreeItemKind = rootTreeItemKind;
        Image = rootTreeItemKind switch
        {
            MonRootTreeItemKind.Windows => ResourceLinks.Windows.GetCachedImage(),
            MonRootTreeItemKind.Linux => ResourceLinks.Linux.GetCachedImage(),
            _ => ResourceLinks.Mac.GetCachedImage()
        };

        _customerI3D = customerI3D;
        _customerSiteI3D = customerSiteI3D;
        return this;
    }

    public override async Task LoadData()
    {
        // _dataLoaded is set before the first await, so a second call during a running load
        // returns at once. The flag also stays true when a later step fails, so this method does
        // not retry.
        if (_dataLoaded)
        {
            return;
        }

        _dataLoaded = true;
        // The customer always narrows the query; the site is added only when one is set.
        var filter = new AssetManagementDeviceTreeInformationFilter
        {
            CustomerI3Ds = _customerI3D.ObjectToList()
        };
        if (_customerSiteI3D.HasValue)
        {
            filter.CustomerSiteI3Ds = _customerSiteI3D.Value.ObjectToList();
        }

        //load devices
        var devicesResult = await _assetManagementServerService.GetAssetManagementDeviceTreeInformation(filter);
        // On a device error the user sees a message and loading stops, leaving Devices, Children
        // and _data as they were.
        if (devicesResult.IsError)
        {
            _messageManager.ShowError(string.Format(LocalizedStrings.MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_Initialize_BeimLadenDerGeräteIstFolgenderFehlerAufgetreten01, Environment.NewLine,
                    devicesResult.Message),
                LocalizedStrings.Warning, global::System.Windows.MessageBoxButton.OK, global::System.Windows.MessageBoxImage.Hand);
            return;
        }

        // Without a site the query covers the whole customer, so only devices with no
        // CustomerSiteI3D are kept; with a site the result is used as is. Example: devices with
        // sites null, 4 and null give two entries when _customerSiteI3D is null.
        Devices = _customerSiteI3D.HasValue
            ? devicesResult.Data.ToList()
            : devicesResult.Data.Where(device => !device.CustomerSiteI3D.HasValue).ToList();

        //load os
        var osResult = await _assetManagementServerService.GetAssetManagementOsByCustomerId(_customerI3D);
        if (osResult.IsError)
        {
            _messageManager.ShowError(string.Format(LocalizedStrings.MonWinRootTreeItemViewModel_LoadData_BeimLadenDerBetriebssystemeIstFolgenderFehlerAufgetreten01, Environment.NewLine,
                    osResult.Message),
                LocalizedStrings.Warning, global::System.Windows.MessageBoxButton.OK, global::System.Windows.MessageBoxImage.Hand);
            return;
        }

        // Stops early only when there are no devices and no OS data at all; otherwise a null OS
        // result becomes an empty list for the children.
        if (Devices.Count == 0 && osResult.Data == null)
        {
            return;
        }
        var osList = osResult.Data?.ToList() ?? new List<AssetManagementOSDTO>();

        //load supremo-information
        var supRemoInformation = await LoadSupRemoInformation(_customerI3D);

        //load supremo-settings
        var supRemoSettings = await LoadSupRemoSettings();

        //load script-categories
        var scriptCategoriesResult = await _monScriptService.GetMonScriptCategoriesByFilter(new MonScriptCategoryFilter { WithScripts = true });
        // Each category's scripts are copied with ToList before the loop, so removing from
        // cat.MonScripts does not disturb the enumeration. Afterwards each category holds only
        // Snippet scripts.
        foreach (var cat in scriptCategoriesResult.Data)
        {
            foreach (var script in cat.MonScripts.EmptyIfNull().ToList())
            {
                if (script.ScriptKind != MonScriptKind.Snippet)
                {
                    cat.MonScripts.Remove(script);
                }
            }
        }

        // Devices are grouped by DeviceClass, and only classes that match the kind are kept.
        // Windows takes both "Windows" and "Virtuelle Maschine"; Mac and Linux take only their own
        // name.
        foreach (var deviceClass in Devices.GroupBy(f => f.DeviceClass).Where(f => (_rootTreeItemKind == MonRootTreeItemKind.Windows && f.Key == "Windows") ||
                                                                                   (_rootTreeItemKind == MonRootTreeItemKind.Windows && f.Key == "Virtuelle Maschine") ||
                                                                                   (_rootTreeItemKind == MonRootTreeItemKind.Mac && f.Key == "Mac") ||
                                                                                   (_rootTreeItemKind == MonRootTreeItemKind.Linux && f.Key == "Linux")))
        {
            var groupItem = IoC.Get<MonGroupedDevicesTreeItemViewModel>();
            // The child is added before it is initialized, and categories that are empty after the
            // snippet filter are not passed to it.
            Children.Add(groupItem);
            groupItem.Initialize(_customerI3D, _customerSiteI3D, deviceClass.Key, deviceClass.ToList(), osList,
                supRemoInformation, supRemoSettings, scriptCategoriesResult.Data.Where(x => x.MonScripts.EmptyIfNull().Any()).ToList());

        }


        // Overview rows are requested for the whole customer without a site; the two filters below
        // narrow them.
        var overviewResult = await _assetManagementServerService.GetAssetManagementDevicesOverviewsByFilter(new AssetManagementDevicesOverviewFilterDTO
        {
            CustomerI3D = _customerI3D
        });

        // An overview error is silent: _data keeps its previous value and the children already
        // added stay.
        if (overviewResult.IsError)
        {
            return;
        }

        // Uses the same device-class rule as the grouping loop above.
        _data = overviewResult.Data.Result.Where(f => (_rootTreeItemKind == MonRootTreeItemKind.Windows && f.DeviceClass == "Windows") || 
                                                    (_rootTreeItemKind == MonRootTreeItemKind.Windows && f.DeviceClass == "Virtuelle Maschine") ||
                                                      (_rootTreeItemKind == MonRootTreeItemKind.Mac && f.DeviceClass == "Mac") ||
                                                        (_rootTreeItemKind == MonRootTreeItemKind.Linux && f.DeviceClass == "Linux")).ToList();

        // Keeps only rows whose I3D matches a loaded device, which carries the site rule over to
        // the grid. Example: with no site, a row for a device assigned to site 4 is dropped.
        _data = _data.Where(device => Devices.Any(device1 => device1.I3D == device.I3D)).ToList();
    }

    private async Task<List<SupRemoInformationDTO>> LoadSupRemoInformation(int customerI3D)
    {
        var supRemoInformationsResult = await _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter
        {
            CustomerI3Ds = customerI3D.ObjectToList()
        });
        // Errors are not reported here; the caller receives null.
        return supRemoInformationsResult.IsError ? null : supRemoInformationsResult.Data;
    }

    private async Task<SupRemoSettingsDTO> LoadSupRemoSettings()
    {
        var supRemoSettingsResult =
            await _supRemoService.GetSupRemoSettings(new SupRemoSettingsFilter());
        // Unlike LoadSupRemoInformation, a failure is logged with the service message before null
        // is returned.
        if (supRemoSettingsResult.IsError)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_InitializeSupRemo_LadenEinstellungenFehlgeschlagen01
                                                      + supRemoSettingsResult.Message);
        }
        return supRemoSettingsResult.IsError ? null : supRemoSettingsResult.Data;
    }

    /// <summary>
    /// Acts only when the first device in the message has this node's customer and site. Two null
    /// sites count as equal.
    /// </summary>
    public async Task HandleAsync(OnDeviceCustomerSiteSet message, CancellationToken token)
    {
        if (_customerI3D != message.Devices.First().CustomerI3D || _customerSiteI3D != message.Devices.First().CustomerSiteI3D)
        {
            return;
        }
        // Groups the event's devices by class so that each class can be matched against existing
        // child groups by display text.
        var deviceClasses = message.Devices.GroupBy(x => x.DeviceClass);

        foreach (var deviceClass in deviceClasses)
        {
            // A class that already has a child group needs nothing more.
            if (Children.OfType<MonGroupedDevicesTreeItemViewModel>().Any(grouped => grouped.DisplayText == deviceClass.Key))
            {
                continue;
            }

            // At the first class with no group: if nothing is loaded yet, LoadData builds every
            // group, the node is selected and the handler returns without checking more classes.
            // Once data is loaded, a missing class only selects the node and adds no child.
            if (!_dataLoaded)
            {
                await LoadData();
                IsSelected = true;
                return;
            }

            IsSelected = true;
        }
    }

    #endregion
}
