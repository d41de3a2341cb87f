/*
 * Builds and manages one navigation-tree group node that holds Windows device items for a customer
 * and, optionally, a site. Initialize creates one WindowsSystemTreeItemViewModel child per device
 * DTO and strips a configured search string from each OS name. It then starts an antivirus lookup
 * without awaiting it, so HasDalrotia values are filled in later. Data and Columns expose the
 * children's device DTOs to a grid, and the context menu offers a customer report plus, when
 * enabled, deleting every child. OnDeviceCustomerSiteSet events remove moved devices or add them,
 * depending on the customer and site stored by Initialize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Dalrotia;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Events.Customer;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DevExpress.Xpf.Core;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using IAssetManagementDalrotiaService = DocuBoard.Contracts.Dalrotia.IAssetManagementDalrotiaService;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;

public class WindowsGroupedTreeItemViewModel : TreeItemViewModel, IHandle<OnDeviceCustomerSiteSet>
{
    private readonly IMessageManager _messageManager;
    private readonly IReportManager _reportManager;
    /// <summary>
    /// Customer and site set by Initialize and compared in HandleAsync; a null site means site is
    /// not used to filter messages.
    /// </summary>
    private int _customerI3D;
    private int? _customerSiteI3D;
    private string _displayText;

    public WindowsGroupedTreeItemViewModel(IEventAggregator eventAggregator, IMessageManager messageManager, IReportManager reportManager)
        : base(eventAggregator)
    {
        _messageManager = messageManager;
        _reportManager = reportManager;
        ContextMenu.Add(new MenuItemViewModel(CreateReport, LocalizedStrings.ShellViewModel_CreateRibbon_KompletterKunde, ResourceLinks.Images.Report));

        // The delete entry is only added when the DeleteCustomer feature is on and the login kind
        // is not ServiceProvider.
        if (Features.DeleteCustomer && TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.ServiceProvider)
        {
            ContextMenu.Add(new MenuItemViewModel(DeleteAllChildren, string.Format(LocalizedStrings._0Löschen, _displayText), ResourceLinks.Images.Delete));
        }

        // Raising DisplayText makes the parent re-read its Data, so the parent's grid reflects the
        // group label.
        PropertyChanged += OnPropertyChanged;
        Image = ResourceLinks.Windows.GetCachedImage();
        // Subscribing on the published thread means HandleAsync runs on whichever thread publishes
        // OnDeviceCustomerSiteSet.
        eventAggregator.SubscribeOnPublishedThread(this);
    }

    /// <summary>
    /// A null, empty or whitespace group label falls back to the localized "Sonstige" text.
    /// </summary>
    public override string DisplayText => string.IsNullOrWhiteSpace(_displayText) ? LocalizedStrings.Sonstige : _displayText;

    /// <summary>
    /// Each column binds to an AssetManagementDeviceTreeInformationDTO property by name, matching
    /// the objects returned by Data; a new array is built on every read.
    /// </summary>
    public override DisplayColumn[] Columns => new[]
    {
        new DisplayColumn(LocalizedStrings.DeviceTypeIgelSystemTreeItemViewModel_Kurzbezeichnung, nameof(AssetManagementDeviceTreeInformationDTO.ShortName)),
        new DisplayColumn(LocalizedStrings.Art, nameof(AssetManagementDeviceTreeInformationDTO.DeviceTypeName), null, false, null, null, 1),
        new DisplayColumn(LocalizedStrings.DeviceSelectionForLicenseRolloutView_Betriebssystem, nameof(AssetManagementDeviceTreeInformationDTO.OperatingSystem), width: 250d),
        new DisplayColumn(LocalizedStrings.DeviceSelectionForLicenseRolloutView_LetzterBenutzer, nameof(AssetManagementDeviceTreeInformationDTO.LoggedOnUser), width: 150d),
        new DisplayColumn(LocalizedStrings.Seriennummer, nameof(AssetManagementDeviceTreeInformationDTO.SerialNumber), width: 200d),
        new DisplayColumn(LocalizedStrings.Marke, nameof(AssetManagementDeviceTreeInformationDTO.ModelManufacturerName), width: 220d),
        new DisplayColumn(LocalizedStrings.MonWinRootTreeItemViewModel_RAMInGB, nameof(AssetManagementDeviceTreeInformationDTO.RAM)),
        new DisplayColumn(LocalizedStrings.WindowsDeviceDashboardView_Prozessor, nameof(AssetManagementDeviceTreeInformationDTO.ProcessorName)),
        new DisplayColumn(LocalizedStrings.LinuxDeviceDashboardView_Grafikkarte, nameof(AssetManagementDeviceTreeInformationDTO.GraphicsCardName)),
        new DisplayColumn(LocalizedStrings.AgentDashboardView_LetzterKontakt, nameof(AssetManagementDeviceTreeInformationDTO.LastKnownContact)),
        new DisplayColumn(LocalizedStrings.CheckIPa_IPAdresse, nameof(AssetManagementDeviceTreeInformationDTO.IPAddress)),
        new DisplayColumn(LocalizedStrings.MAC, nameof(AssetManagementDeviceTreeInformationDTO.MACAddresses)),
        new DisplayColumn(LocalizedStrings.Antivirus, nameof(AssetManagementDeviceTreeInformationDTO.HasDalrotia)),
        new DisplayColumn(LocalizedStrings.MonitoringCheckTemplateManagementView_Festplatten, nameof(AssetManagementDeviceTreeInformationDTO.TotalDiskSpace)),
    };

    /// <summary>
    /// Builds a fresh list on every read, holding the Device of each WindowsSystemTreeItemViewModel
    /// child; other child types are skipped.
    /// </summary>
    public override IList<object> Data => Children.OfType<WindowsSystemTreeItemViewModel>().Select(f => f.Device).ToList<object>();


    private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
        if (propertyChangedEventArgs.PropertyName == nameof(DisplayText))
        {
            Parent?.NotifyOfPropertyChange(() => Data);
        }
    }

    private async void CreateReport()
    {
        // Finds the CustomerTreeItemViewModel ancestor and reports on its whole customer, passing
        // null as the second argument.
        var parent = this.GetParent<CustomerTreeItemViewModel>();
        await _reportManager.CreateAndShowReport(parent.Customer, null, ReportGroupFilter.Customer);
    }

    /// <summary>
    /// Must run before the node is used, since HandleAsync relies on the customer and site stored
    /// here. Each device becomes a child in ShortName order.
    /// </summary>
    public void Initialize(string group, IEnumerable<AssetManagementDeviceTreeInformationDTO> devices, int customerI3D, int? siteI3D, SupRemoSettingsDTO supRemoSettings, MonSettingDTO monSettingDto, List<MonScriptCategoryDTO> scriptCategories)
    {
        _displayText = group;
        _customerSiteI3D = siteI3D;
        _customerI3D = customerI3D;

        var deviceTreeItems = new List<WindowsSystemTreeItemViewModel>();

        foreach (var device in devices.OrderBy(f => f.ShortName))
        {
            var deviceTreeItem = IoC.Get<WindowsSystemTreeItemViewModel>();
            deviceTreeItem.Initialize(device, supRemoSettings, monSettingDto, scriptCategories);

            var operatingSystem = device.OperatingSystem;
            // A null OS name gives -1 here and a null osString. Otherwise, if the search string is
            // found at index 7 and is 4 characters long, Remove drops those 4 characters starting
            // at position 7.
            var indexOfProfessional = operatingSystem?.IndexOf(Features.WindowsProSearchString, StringComparison.Ordinal) ?? -1;

            var osString = indexOfProfessional >= 0 ? operatingSystem?.Remove(indexOfProfessional, Features.WindowsProSearchString.Length) : operatingSystem;
            deviceTreeItem.OsString = osString;
            Children.Add(deviceTreeItem);
            deviceTreeItems.Add(deviceTreeItem);
        }

        // The antivirus lookup runs without being awaited, so the tree shows before HasDalrotia
        // values arrive.
        UpdateHasDalrotia(deviceTreeItems).Forget();
    }

    /// <summary>
    /// Asks the service once for all device I3Ds. An empty or null list returns without a call, and
    /// an error result is only logged.
    /// </summary>
    private async Task UpdateHasDalrotia(List<WindowsSystemTreeItemViewModel> deviceTreeItems)
    {
        if (deviceTreeItems == null || deviceTreeItems.Count == 0)
        { return; }
        IAssetManagementDalrotiaService dalrotia = IoC.Get<IAssetManagementDalrotiaService>();
        var hasDalrotiaResult = await dalrotia.HasDalrotia(deviceTreeItems.Select(x => x.Device.I3D).ToList());
        if (hasDalrotiaResult.IsError)
        {
            DocuBoardLogging.DocuBoardUiLogger.Error(Variables.ErrorWhileTryingToGetDalrotiaInformation + hasDalrotiaResult.Message);
            return;
        }

        // With no data, HasDalrotia stays as set before; otherwise every item is assigned, and
        // devices missing from the result get null.
        if (hasDalrotiaResult.Data == null || hasDalrotiaResult.Data.Count == 0)
            return;
        deviceTreeItems.ForEach(x => x.HasDalrotia = hasDalrotiaResult.Data.FirstOrDefault(f => f.DeviceI3D == x.Device.I3D));
    }

    public override void DetailsRequested(object data)
    {
        // Matches by reference, so data must be the same Device instance that Data returned.
        var child = Children.OfType<WindowsSystemTreeItemViewModel>().FirstOrDefault(f => f.Device == data);
        if (child == null)
        { return; }
        // Selecting the child hands the details view over to that device's own tree item.
        child.IsSelected = true;
    }

    private async void DeleteAllChildren()
    {
        // Nothing happens unless the user confirms with Yes.
        var result = DXMessageBox.Show(
            LocalizedStrings.DeleteAllChildren_WollenSieWirklichAlleGeräteUnwiderruflichLöschen,
            LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen,
            System.Windows.MessageBoxButton.YesNo,
            System.Windows.MessageBoxImage.Exclamation);

        if (result == System.Windows.MessageBoxResult.Yes)
        {
            var window = new LoadingWindow(LocalizedStrings.DeviceTypWindowsTreeItemViewModel_DeleteAllChildren_LöscheGeräte);
            var deletedDevices = 0;
            // Iterates a copy because successful deletes remove items from Children inside the
            // loop. deviceCount is read once, so the total in the progress text stays fixed.
            var children = new List<TreeItemViewModel>(Children);
            var listErrorResults = new List<Result>();
            var deviceCount = Children.Count;

            foreach (var child in children)
            {
                // Every child is assumed to be a WindowsSystemTreeItemViewModel; any other type
                // would throw InvalidCastException here.
                var windowsSystemDevice = (WindowsSystemTreeItemViewModel)child;
                deletedDevices++;
                // For the third of five devices, the text ends in "3/5 Geräte...".
                window.Content = $"{LocalizedStrings.DeleteInformations_Lösche}{DisplayText} {deletedDevices}/{deviceCount} Geräte...";

                var deleteResult = await windowsSystemDevice.DeleteDeviceByParent();
                if (deleteResult.IsSuccess)
                { Children.Remove(child); }
                else if (deleteResult.IsError)
                { listErrorResults.Add(deleteResult); }
            }

            window.Dispose();
            NotifyOfPropertyChange(() => Data);
            Parent.NotifyOfPropertyChange(() => Data);

            if (listErrorResults.Count > 0)
            {
                // All collected error messages are joined by newlines into one dialog shown after
                // the loading window closes.
                _messageManager.ShowError(string.Format(LocalizedStrings.WindowsGroupedTreeItemViewModel_DeleteAllChildren_EsSindFolgendeFehlerBeimLöschenAufgetreten01, Environment.NewLine, string.Join(Environment.NewLine, listErrorResults.Select(x => x.Message))), LocalizedStrings.Warnung, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }
    }

    /// <summary>
    /// Deletes devices for a caller that reports progress. Unlike DeleteAllChildren, it does not
    /// remove children from the tree and it iterates Children directly. Any error result becomes
    /// one combined error, and any exception, including a null progress, is returned through
    /// Result.FromException.
    /// </summary>
    public async Task<Result> DeleteAllChildrenByParent(IProgress<string> progress)
    {
        try
        {
            progress.Report($"{LocalizedStrings.DeleteInformations_Lösche}{DisplayText} Geräte...");
            var deletedDevices = 0;
            var resultList = new List<Result>();

            foreach (TreeItemViewModel child in Children)
            {
                deletedDevices++;
                // Children.Count is read on every iteration rather than fixed before the loop.
                progress.Report($"{LocalizedStrings.DeleteInformations_Lösche}{DisplayText} {deletedDevices}/{Children.Count} Geräte...");
                var device = (WindowsSystemTreeItemViewModel)child;
                resultList.Add(await device.DeleteDeviceByParent());
            }

            NotifyOfPropertyChange(() => Data);
            Parent.NotifyOfPropertyChange(() => Data);

            // Error messages are joined by newlines; with no error results at all, success is
            // returned.
            return resultList.Any(x => x.IsError) ? Result.AsError(string.Join(Environment.NewLine, resultList.Where(x => x.IsError).Select(x => x.Message))) : Result.AsSuccess();
        }
        catch (Exception ex)
        {
            return Result.FromException(ex);
        }
    }

    public Task HandleAsync(OnDeviceCustomerSiteSet message, CancellationToken token)
    {
        // Devices must be non-empty, since First throws otherwise. Only the first moved device's
        // customer and site decide how the whole message is handled, and messages for other
        // customers are ignored.
        if (message.Devices.First().CustomerI3D != _customerI3D)
        { return Task.CompletedTask; }

        if (_customerSiteI3D != null)
        {
            if (message.Devices.First().CustomerSiteI3D != _customerSiteI3D)
            {
                // When this node is bound to a site and the devices went to a different site,
                // matching children are removed and nothing is added.
                Children
                    .RemoveWhere(child => child is WindowsSystemTreeItemViewModel device && message.Devices.Any(moved => moved.I3D == device.Device.I3D));
                return Task.CompletedTask;
            }
        }

        var deviceTreeItems = Children.OfType<WindowsSystemTreeItemViewModel>().Where(device => message.Devices.Any(moved => moved.I3D == device.Device.I3D)).ToList();

        // If any moved device is already a child, none are added, even if others in the message
        // are missing.
        if (deviceTreeItems.Any()) { return Task.CompletedTask; }

        for (var i = 0; i < message.Devices.Count; i++)
        {
            var device = message.Devices[i];

            var deviceTreeItem = IoC.Get<WindowsSystemTreeItemViewModel>();
            // Unlike Initialize, settings and script categories are null here, OsString is not set
            // and no antivirus lookup is started.
            deviceTreeItem.Initialize(device, null, null, null);
            Children.Add(deviceTreeItem);

            // Only the last added device is selected.
            if (i + 1 == message.Devices.Count)
            { deviceTreeItem.IsSelected = true; }
        }

        return Task.CompletedTask;
    }
}
