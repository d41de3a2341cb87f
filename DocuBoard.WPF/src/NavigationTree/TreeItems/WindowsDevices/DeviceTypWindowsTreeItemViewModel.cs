/*
 * A navigation-tree node that lists one customer's Windows devices, optionally narrowed to one
 * customer site, and groups them by device class. Initialize stores the customer and site ids that
 * LoadData later uses to build its query. LoadData runs once per instance: it fetches the devices,
 * keeps the "device" and "virtualmachine" classes, loads SupRemo settings, monitoring scripts and
 * monitoring settings, and then adds one WindowsGroupedTreeItemViewModel child per class. Devices
 * feeds the grid through Data and Columns, and the context menu covers rating, a customer report
 * and bulk deletion. Deletion is done by each group child, and HandleAsync reacts to devices being
 * moved to this node's customer and site.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Caliburn.Micro;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Bradefen.Interfaces.Monitoring;
using Bradefen.Interfaces.SupRemo;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Events.Customer;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.RatingWizard;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;

public class DeviceTypWindowsTreeItemViewModel : TreeItemViewModel, IHandle<OnDeviceCustomerSiteSet>
{
    private readonly IAssetManagementServerService _assetManagementServerService;
    private readonly IMessageManager _messageManager;
    private readonly ISupRemoService _supRemoService;
    private readonly IMonitoringDeviceService _monitoringDeviceService;
    private readonly IAssetManagementMonScriptService _monScriptService;
    private readonly IReportManager _reportManager;
    private readonly IWindowManager _windowManager;

    /// <summary>
    /// Before Initialize runs, these hold 0 and null, and both LoadData and HandleAsync compare
    /// against them.
    /// </summary>
    private int _customerI3D;
    private int? _customerSiteI3D;

    public DeviceTypWindowsTreeItemViewModel(
        IEventAggregator eventAggregator,
        IAssetManagementServerService assetManagementServerService,
        IWindowManager windowManager,
        IMessageManager messageManager,
        ISupRemoService supRemoService,
        IMonitoringDeviceService monitoringDeviceService,
        IAssetManagementMonScriptService monScriptService,
        IReportManager reportManager)
        : base(eventAggregator)
    {
        Image = ResourceLinks.Windows.GetCachedImage();

        _assetManagementServerService = assetManagementServerService;
        _windowManager = windowManager;
        _messageManager = messageManager;
        _supRemoService = supRemoService;
        _monitoringDeviceService = monitoringDeviceService;
        _monScriptService = monScriptService;
        _reportManager = reportManager;

        Devices = new List<AssetManagementDeviceTreeInformationDTO>();
        ContextMenu.Add(new MenuItemViewModel(RateDevice, CanRateDevice, LocalizedStrings.RatingWizardViewModel_RatingWizardViewModel_GeräteBewerten, ResourceLinks.Images.Rating));
        ContextMenu.Add(new MenuItemViewModel(CreateReport, LocalizedStrings.ShellViewModel_CreateRibbon_KompletterKunde, ResourceLinks.Images.Report));

        // The delete-all entry appears only when the DeleteCustomer feature is on and the login is
        // not a customer-desktop ticket login.
        if (Features.DeleteCustomer && TicketManager.LoginKind is not WebLoginType.WebLoginWithCustomerDesktopTicket)
        {
            ContextMenu.Add(new MenuItemViewModel(DeleteAllChildren, LocalizedStrings.CustomDeviceRootTreeItemViewModel_CustomDeviceRootTreeItemViewModel_AlleGeräteLöschen, ResourceLinks.Images.Delete));
        }

        // Subscribing on the published thread means HandleAsync runs on whichever thread publishes
        // OnDeviceCustomerSiteSet.
        _eventAggregator.SubscribeOnPublishedThread(this);
    }

    public override string DisplayText => LocalizedStrings.WindowsSysteme;

    /// <summary>
    /// Each entry binds a grid column to a DTO property through nameof, so renaming a property
    /// breaks the column at compile time rather than silently. The array is rebuilt on every read.
    /// </summary>
    public override DisplayColumn[] Columns =>
        new DisplayColumn[]
        {
            new(LocalizedStrings.DeviceTypeIgelSystemTreeItemViewModel_Kurzbezeichnung, nameof(AssetManagementDeviceTreeInformationDTO.DisplayText)),
            new(LocalizedStrings.Art, nameof(AssetManagementDeviceTreeInformationDTO.ClassTranslated), null, false, null, null, 1),
            new(LocalizedStrings.DeviceSelectionForLicenseRolloutView_Betriebssystem, nameof(AssetManagementDeviceTreeInformationDTO.NameDisplay), maxWidth: 250),
            new(LocalizedStrings.DeviceSelectionForLicenseRolloutView_LetzterBenutzer, nameof(AssetManagementDeviceTreeInformationDTO.LastLoggedInUser), maxWidth: 150),
            new(LocalizedStrings.Seriennummer, nameof(AssetManagementDeviceTreeInformationDTO.SerialNumber), maxWidth: 200),
            new(LocalizedStrings.Hardwarehersteller, nameof(AssetManagementDeviceTreeInformationDTO.HardwareManufacturer), maxWidth: 150),
            new(LocalizedStrings.MonWinRootTreeItemViewModel_RAMInGB, nameof(AssetManagementDeviceTreeInformationDTO.MemoryInfo)),
            new(LocalizedStrings.WindowsDeviceDashboardView_Prozessor, nameof(AssetManagementDeviceTreeInformationDTO.ProcessorInfo)),
            new(LocalizedStrings.LinuxDeviceDashboardView_Grafikkarte, nameof(AssetManagementDeviceTreeInformationDTO.GraphicsCardInfo)),
            new(LocalizedStrings.AgentDashboardView_LetzterKontakt, nameof(AssetManagementDeviceTreeInformationDTO.LastSeen)),
            new(LocalizedStrings.CheckIPa_IPAdresse, nameof(AssetManagementDeviceTreeInformationDTO.IPAddress)),
            new(LocalizedStrings.Location, nameof(AssetManagementDeviceTreeInformationDTO.Location)),
            new(LocalizedStrings.Antivirus, nameof(AssetManagementDeviceTreeInformationDTO.Antivirus)),
            new(LocalizedStrings.MonitoringCheckTemplateManagementView_Festplatten, nameof(AssetManagementDeviceTreeInformationDTO.DiskInfoText)),
            new(LocalizedStrings.DeviceTypWindowsTreeItemViewModel_CustomerSide, nameof(AssetManagementDeviceTreeInformationDTO.CustomerSite)),
            new(LocalizedStrings.DeviceTypWindowsTreeItemViewModel_DisplayVersion, nameof(AssetManagementDeviceTreeInformationDTO.OSReleaseId))
        };

    public List<AssetManagementDeviceTreeInformationDTO> Devices { get; set; }

    /// <summary>
    /// Every read builds a new list from Devices, so the grid gets a snapshot. Any change to
    /// Devices needs a Data notification before the grid shows it.
    /// </summary>
    public override IList<object> Data => Devices.Cast<object>().ToList();

    /// <summary>
    /// Returns this so it can be chained after IoC resolution. It must run before LoadData, because
    /// the query filter is built from these two ids.
    /// </summary>
    public DeviceTypWindowsTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
    {
        _customerI3D = customerI3D;
        _customerSiteI3D = customerSiteI3D;

        return this;
    }

    /// <summary>
    /// The report covers the customer of the nearest CustomerTreeItemViewModel ancestor, not just
    /// this node's devices.
    /// </summary>
    private async void CreateReport()
    {
        var parent = GetParent<CustomerTreeItemViewModel>();
        await _reportManager.CreateAndShowReport(parent.Customer, reportGroupFilter: ReportGroupFilter.Customer);
    }

    public override void DetailsRequested(object? data)
    {
        // The row object is matched against each Windows system child's Device with ==. When no
        // child matches, nothing is selected.
        var device = Children.OfType<WindowsSystemTreeItemViewModel>().FirstOrDefault(f => f.Device == data);

        if (device != null)
        {
            device.IsSelected = true;
        }
    }

    private bool CanRateDevice()
    {
        // A null Devices makes the lifted comparison false, so rating is offered only when at
        // least one device is loaded.
        if (Devices?.Count > 0)
        {
            return true;
        }

        return false;
    }

    public override async Task LoadData()
    {
        // The flag is set before the first await, so a second call during the fetch returns at
        // once. It is not reset on a failed fetch, so a later LoadData call does not retry.
        if (_dataLoaded)
        {
            return;
        }

        _dataLoaded = true;

        var filter = new AssetManagementDeviceTreeInformationFilter
        {
            CustomerI3Ds = _customerI3D.ObjectToList()
        };

        // With no site id, the filter is limited only by customer and returns devices from all of
        // that customer's sites.
        if (_customerSiteI3D.HasValue)
        {
            filter.CustomerSiteI3Ds = _customerSiteI3D.Value.ObjectToList();
        }

        var devices = await _assetManagementServerService.GetAssetManagementDeviceTreeInformation(filter);

        if (devices.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings.MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_Initialize_BeimLadenDerGeräteIstFolgenderFehlerAufgetreten01, Environment.NewLine, devices.Message), LocalizedStrings.ErrorCaption,
                MessageBoxButton.OK,
                MessageBoxImage.Error);

            return;
        }

        // The comparison ignores case, so "VirtualMachine" is kept and any other class is dropped.
        Devices = devices.Data
            .Where(x => x.DeviceClass.Equals("device", StringComparison.InvariantCultureIgnoreCase)
                        || x.DeviceClass.Equals("virtualmachine", StringComparison.InvariantCultureIgnoreCase))
            .ToList();

        // Data is derived from Devices, so both must be notified for the grid to refresh.
        NotifyOfPropertyChange(() => Devices);
        NotifyOfPropertyChange(() => Data);

        // A null result here, meaning the settings failed to load, is passed on to every group
        // unchanged.
        var supRemoSettings = await LoadSupRemoSettings();

        var scriptCategories = await _monScriptService.GetMonScriptCategoriesByFilter(new MonScriptCategoryFilter
        {
            WithScripts = true
        });

        foreach (var monScriptCategoryDto in scriptCategories.Data)
        {
            // The loop walks a ToList copy so that removing scripts from the category's own list
            // does not break the enumeration. Only scripts of kind OnAssetManagementDevice remain
            // afterwards.
            foreach (var monScript in monScriptCategoryDto.MonScripts.EmptyIfNull().ToList())
            {
                if (monScript.ScriptKind != MonScriptKind.OnAssetManagementDevice)
                {
                    monScriptCategoryDto.MonScripts.Remove(monScript);
                }
            }
        }

        var monSettings = await _monitoringDeviceService.GetMonSettings();

        // GroupBy uses default, case-sensitive string equality. Classes kept by the
        // case-insensitive filter above but spelled differently, such as "Device" and "device",
        // therefore become separate groups.
        var grouped = Devices.GroupBy(f => f.DeviceClass);
        
        foreach (var deviceClass in grouped)
        {
            var child = IoC.Get<WindowsGroupedTreeItemViewModel>();
            // Each group receives only the categories that still contain at least one script after
            // the filtering above.
            child.Initialize(deviceClass.Key, deviceClass.ToList(), _customerI3D, _customerSiteI3D,
                supRemoSettings, monSettings.Data,
                scriptCategories.Data.Where(x => x.MonScripts.EmptyIfNull().Any()).ToList());
            Children.Add(child);
        }
    }

    private async Task<List<SupRemoInformationDTO>?> LoadSupRemoInformation(int customerI3D)
    {
        var supRemoInformation = await _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter
        {
            CustomerI3Ds = customerI3D.ObjectToList()
        });

        // On error this returns null instead of throwing, leaving callers to treat null as "no
        // information".
        return supRemoInformation.IsError
            ? null
            : supRemoInformation.Data;
    }

    private async Task<SupRemoSettingsDTO?> LoadSupRemoSettings()
    {
        var settingsResult = await _supRemoService.GetSupRemoSettings(new SupRemoSettingsFilter());

        if (settingsResult.IsError)
        {
            // The failure is logged but not shown to the user, and loading continues with null
            // settings.
            DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.MonCheckBundleToDeviceCustomerSiteNoTreeItemViewModel_Initialize_FehlerBeimLadenDerSupRemoEinstellugen + settingsResult.Message);
        }

        return settingsResult.IsError
            ? null
            : settingsResult.Data;
    }

    private void RateDevice()
    {
        // One rating page is created per device, in the order of Devices. CanRateDevice keeps this
        // from running with an empty list.
        var ratings = Devices.Select(f =>
        {
            var rating = IoC.Get<RatingViewModel>();
            rating.Initialize(f);
            return rating;
        }).ToArray();

        var vm = IoC.Get<RatingWizardViewModel>();
        vm.SetPages(ratings);

        // The dialog task is not awaited, so this method returns as soon as the dialog has been
        // started.
        _windowManager.ShowDialogAsync(vm, resizeMode: ResizeMode.CanResize, width: 800, height: 800);
    }

    private async void DeleteAllChildren()
    {
        if (DXMessageBox.Show(LocalizedStrings.DeleteChildren_WollenSieWirklichAlleGerätUnwiederruflichLöschen,
                LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo,
                MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
        {
            var loadingWindow = new LoadingWindow(LocalizedStrings.DeviceTypWindowsTreeItemViewModel_DeleteAllChildren_LöscheGeräte);
            // Progress<string> captures the synchronization context at construction, so the
            // loading window's text is updated on the UI thread that created it.
            var deleteDevicesProgress = new Progress<string>(p =>
            {
                loadingWindow.Content = p;
            });

			// The loop iterates over a copy, because successful groups are removed from Children
			// while it runs.
			var children = new List<TreeItemViewModel>(Children);

            var errorResults = new List<Result>();

            foreach (var child in children)
            {
                // The cast relies on LoadData adding only WindowsGroupedTreeItemViewModel children
                // to this node.
                var weightGroup = (WindowsGroupedTreeItemViewModel)child;
                var result = await weightGroup.DeleteAllChildrenByParent(deleteDevicesProgress);

                if (result.IsSuccess)
                {
                    // A group is removed from the tree only when its deletion succeeds, so failed
                    // groups stay visible.
                    Children.Remove(child);
                }
                else if (result.IsError)
                {
                    errorResults.Add(result);
                }
            }

            loadingWindow.Dispose();

            // Devices is cleared only when every group was deleted. After a partial failure, Data
            // still lists the devices that were there before the delete.
            if (errorResults.Count == 0)
            {
                Devices.Clear();
                NotifyOfPropertyChange(() => Devices);
            }

            // Data is notified even after a partial failure, so the grid re-reads whatever Devices
            // now holds.
            NotifyOfPropertyChange(()=>Data);

            if (errorResults.Count > 0)
            {
                // All failure messages are joined with ";" into a single error dialog.
                _messageManager.ShowError(
                    string.Format(LocalizedStrings.DeviceTypWindowsTreeItemViewModel_DeleteAllChildren_EsSindFolgendeFehlerBeimLöschenDerGeräteAufgetreten01, Environment.NewLine, string.Join(";", errorResults.Select(x=>x.Message))),LocalizedStrings.ErrorCaption,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }
    }

    public async Task HandleAsync(OnDeviceCustomerSiteSet message, CancellationToken token)
    {
        // First requires a non-empty batch. Only the first device's customer and site decide
        // whether this node reacts to the message.
        var device = message.Devices.First();

        // Lifted int? equality treats null and null as equal. For example, a node for customer 12
        // with no site reacts to a device with customer 12 and a null site, but ignores a device
        // at site 5.
        if (_customerI3D != device.CustomerI3D || _customerSiteI3D != device.CustomerSiteI3D)
        {
            return;
        }

        var grouped = message.Devices.GroupBy(x => x.DeviceClass);

        foreach (var deviceClass in grouped)
        {
            // A class that already has a group child is skipped, matched by that group's
            // DisplayText.
            if (Children.OfType<WindowsGroupedTreeItemViewModel>().Any(grouped => grouped.DisplayText == deviceClass.Key))
            {
                continue;
            }

            // When the node has not loaded yet, a single LoadData call builds every group, so the
            // handler selects the node and returns after the first missing class. When it has
            // already loaded, no new group is added and the node is only selected.
            if (!_dataLoaded)
            {
                await LoadData();
                IsSelected = true;
                return;
            }
            IsSelected = true;
        }
    }
}
