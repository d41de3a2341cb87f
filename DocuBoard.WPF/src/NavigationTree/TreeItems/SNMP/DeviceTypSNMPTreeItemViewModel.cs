/*
 * Builds the SNMP branch of the navigation tree for one customer, optionally narrowed to one site.
 * Initialize must run before LoadData, which fetches the SNMP device details, groups them by
 * device type into SNMPGroupedTreeItemViewModel children and then sets AllDataLoaded.
 * AllDataLoaded decides whether the rating menu entry can run. Data and DetailsRequested both look
 * through two levels of children, groups and then device items. The delete action asks each group
 * to delete its own data and removes only the groups that report success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.Common.Helpers;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DevExpress.Xpf.Core;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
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

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP;

public class DeviceTypSNMPTreeItemViewModel : TreeItemViewModel
{
    private readonly IMessageManager _messageManager;
    /// <summary>
    /// Built with CanRateDevices as its check, so whether the rating entry can run follows
    /// AllDataLoaded.
    /// </summary>
    private readonly MenuItemViewModel _rateItem;
    private readonly IReportManager _reportManager;
    private readonly IAssetManagementSnmpService _snmpService;
    private readonly IWindowManager _windowManager;
    private int _customerI3D;
    private int? _customerSiteI3D;
    /// <summary>
    /// Stays null until LoadData runs. It is assigned before the error check, so after a failed
    /// request it holds whatever Data the failed response carried.
    /// </summary>
    private List<AssetManagementSNMPDetailDTO> _snmpDevices;

    public DeviceTypSNMPTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementSnmpService snmpService,
        IWindowManager windowManager, IReportManager reportManager, IMessageManager messageManager) : base(
        eventAggregator)
    {
        _snmpService = snmpService;
        _windowManager = windowManager;
        _reportManager = reportManager;
        _messageManager = messageManager;

        ContextMenu.Add(new MenuItemViewModel(CreateReport, LocalizedStrings.DeviceTypSNMPTreeItemViewModel_ReportSNMPGeräte,
            ResourceLinks.Images.Report));

        _rateItem = new MenuItemViewModel(RateDevice, CanRateDevices,
            LocalizedStrings.RatingWizardViewModel_RatingWizardViewModel_GeräteBewerten, ResourceLinks.Images.Rating);
        ContextMenu.Add(_rateItem);

        // The delete-all entry is added only when the DeleteCustomer feature is on and the login
        // kind is not Customer.
        if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.Customer)
        {
            ContextMenu.Add(new MenuItemViewModel(DeleteChildren,
                LocalizedStrings.DeviceTypSNMPTreeItemViewModel_AlleSNMPDatenLöschen,
                ResourceLinks.Images.Delete));
        }

        Image = ResourceLinks.SNMP.GetCachedImage();
    }

    public override string DisplayText => LocalizedStrings.SnmpInventoryViewModel_SnmpInventoryViewModel_SNMPSysteme;

    /// <summary>
    /// Set to true only at the end of a LoadData call that did not fail; nothing in this class sets
    /// it back to false.
    /// </summary>
    public bool AllDataLoaded { get; set; }

    /// <summary>
    /// Binding paths come from nameof on SNMPTreeItemViewModel, so renaming one of those properties
    /// also updates its column here.
    /// </summary>
    public override DisplayColumn[] Columns =>
    [
        new(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_IPAdresse, nameof(SNMPTreeItemViewModel.IPAdress)),
        new(LocalizedStrings.AgentDeploymentRulesView_Gerätename, nameof(SNMPTreeItemViewModel.DeviceName), null,
            false, null, null, null, 175),
        new(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_Gerätetyp, nameof(SNMPTreeItemViewModel.DeviceType), null,
            false, null, null, null, 89),
        new(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_HTTPAktiv,
            nameof(SNMPTreeItemViewModel.HttpAvailable),
            null, false, null, null, null, 80),
        new(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_HTTPSAktiv,
            nameof(SNMPTreeItemViewModel.HttpsAvailable), null, false, null,
            null, null, 80),
        new(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_SNMPAktiv,
            nameof(SNMPTreeItemViewModel.IsSNMPAccessible), null, false,
            null, null, null, 80),
        new(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_SSHAktiv, nameof(SNMPTreeItemViewModel.IsSSHAvailable),
            null,
            false, null, null, null, 80),
        new(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_TelnetAktiv,
            nameof(SNMPTreeItemViewModel.IsTelnetAvailable), null,
            false, null, null, null, 80),
        new(LocalizedStrings.Beschreibung, nameof(SNMPTreeItemViewModel.Description)),
        new(LocalizedStrings.ClientAdministrationView_Ort, nameof(SNMPTreeItemViewModel.Location), null, false, null,
            null, null, 171)
    ];

    /// <summary>
    /// Flattens groups into their device items and skips children of other types; each read builds
    /// a new list.
    /// </summary>
    public override IList<object> Data =>
        Children.OfType<SNMPGroupedTreeItemViewModel>().SelectMany(f => f.Children).OfType<SNMPTreeItemViewModel>()
            .Select(f => f as object).ToList();

    /// <summary>
    /// Returns the same instance so it can be chained after IoC.Get; LoadData reads both ids, and
    /// CreateReport reads only the customer id.
    /// </summary>
    public DeviceTypSNMPTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
    {
        _customerI3D = customerI3D;
        _customerSiteI3D = customerSiteI3D;

        return this;
    }

    private bool CanRateDevices()
    {
        return AllDataLoaded;
    }

    private void RateDevice()
    {
        // The check is repeated inside the command so that running it before loading has finished
        // does nothing.
        if (!CanRateDevices())
        {
            return;
        }
        // Without a CustomerTreeItemViewModel ancestor, the wizard is not opened.
        var customerItem = this.GetParent<CustomerTreeItemViewModel>();
        if (customerItem == null)
        {
            return;
        }

        // Each device gets its own RatingViewModel from IoC, and these become the wizard pages in
        // the same order as _snmpDevices.
        var ratingViewModels = _snmpDevices.Select(f =>
        {
            var viewModel = IoC.Get<RatingViewModel>();
            viewModel.Initialize(f);
            return viewModel;
        }).ToArray();

        var ratingWizardViewModel = IoC.Get<RatingWizardViewModel>();
        ratingWizardViewModel.SetPages(ratingViewModels);
        // The dialog task is not awaited, so RateDevice returns as soon as the resizable 800 by
        // 661 window is requested.
        _windowManager.ShowDialogAsync(ratingWizardViewModel, null, ResizeMode.CanResize, 800, 661);
    }

    public override async Task LoadData()
    {
        // The customer id is sent as a one-element list. The site list is sent only when a site id
        // is set; otherwise it is null.
        var allDeviceRequest = await _snmpService.GetAllAssetManagementSnmpDetailByFilter(
            new GetAllAssetManagementSNMPDetailByCustomerRequest
            {
                Filter = new AssetManagementSNMPDetailFilter
                {
                    CustomerI3Ds = ((int?)_customerI3D).ObjectToList(),
                    CustomerSiteI3Ds = _customerSiteI3D.HasValue ? _customerSiteI3D.GetValueOrDefault().ObjectToList() : null
                },
                LoadInfo = new AssetManagementSNMPDetailLoadInfo()
            });

        _snmpDevices = allDeviceRequest.Data;
        // On error, the service message is shown after a line break and the method returns early,
        // adding no groups and leaving AllDataLoaded unchanged.
        if (allDeviceRequest.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerSNMPSystemeAufgetreten01,
                    Environment.NewLine, allDeviceRequest.Message));

            return;
        }

        // Get all devicetyps
        var deviceTypes = _snmpDevices.GroupBy(f => string.IsNullOrWhiteSpace(f.CustomDeviceType)
            ? f.DeviceType
            : f.CustomDeviceType).ToList();
        // Groups are added in key order, and each Initialize is awaited before the next one
        // starts. Children is not cleared here, so each call appends its groups to the existing
        // ones.
        foreach (var item in deviceTypes.OrderBy(x => x.Key))
        {
            var viewModel = IoC.Get<SNMPGroupedTreeItemViewModel>();
            await viewModel.Initialize(item.Key, item.ToList());
            Children.Add(viewModel);
        }

        // Runs after the sorted adds, so the group matching the localized "none" text ends up
        // after every other group.
        MoveNoneToLastPosition();
        AllDataLoaded = true;
    }

    private async void CreateReport()
    {
        // The report is filtered by the stored customer id and the SNMP report group.
        var customerItem = this.GetParent<CustomerTreeItemViewModel>();

        await _reportManager.CreateAndShowReport(customerItem.Customer,
            f => { f.CustomerI3D = _customerI3D; }, ReportGroupFilter.SNMP);
    }

    private void MoveNoneToLastPosition()
    {
        // Matches on localized display text, so the group's DisplayText must equal
        // LocalizedStrings.Kein exactly; only the first match is moved.
        var noneGroup = Children.FirstOrDefault(f => f.DisplayText == LocalizedStrings.Kein);
        if (noneGroup == null)
        {
            return;
        }

        // Removing the group and adding it again places it at the end of Children.
        Children.Remove(noneGroup);
        Children.Add(noneGroup);
    }

    public override void DetailsRequested(object data)
    {
        // The data object is matched by reference against each item's Device; if nothing matches,
        // no selection happens.
        var deviceSubTreeItem = Children.OfType<SNMPGroupedTreeItemViewModel>().SelectMany(f => f.Children)
            .OfType<SNMPTreeItemViewModel>()
            .FirstOrDefault(f => f.Device == data);
        if (deviceSubTreeItem != null)
        {
            deviceSubTreeItem.IsSelected = true;
        }
    }

    private async void DeleteChildren()
    {
        // Nothing is deleted unless the user answers Yes in this modal box.
        var dialogResult = DXMessageBox.Show(
            LocalizedStrings.DeviceTypSNMPTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleSNMPDatenUnwiederruflichLöschen,
            LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen,
            MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
        if (dialogResult == MessageBoxResult.Yes)
        {
            using (LoadingWindow.Show(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_DeleteChildren_SNMPDatenLöschen))
            {
                // A copy is iterated because Children is modified inside the loop.
                var itemsToRemove = new List<TreeItemViewModel>(Children);
                foreach (var item in itemsToRemove.Where(x => x is SNMPGroupedTreeItemViewModel))
                {
                    var viewModel = (SNMPGroupedTreeItemViewModel)item;
                    var deleteResult = await viewModel.DeleteChildrenByParent();
                    // Groups whose delete fails stay in the tree. The loading window closes only
                    // after every group has been processed.
                    if (deleteResult.IsSuccess)
                    {
                        Children.Remove(viewModel);
                    }
                }
            }
        }
    }
}
