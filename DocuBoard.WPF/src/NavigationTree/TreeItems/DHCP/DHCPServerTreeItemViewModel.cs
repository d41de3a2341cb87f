/*
 * Tree node for one DHCP server configuration. The constructor builds the context menu: remote
 * desktop, site selection and, except for portal logins, delete. Initialize stores the server DTO
 * that the other members read. LoadData adds comment, custom category and document nodes, then one
 * subnet child per subnet returned by the service. Data and DetailsRequested map between those
 * subnet children and grid rows. Choosing a site in the dialog rebuilds the nearest customer sites
 * node higher up the tree.
 */
using Bradefen.Data.WebServices.Monitoring;
using Caliburn.Micro;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using System.Diagnostics;
using DocuBoard.WPF.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Threading.Tasks;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Interfaces.Administration.Connections;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Views.Customer;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.DeviceDocuments;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Interfaces;
using Bradefen.Interfaces.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP;

public class DHCPServerTreeItemViewModel : TreeItemViewModel
{
    private readonly IAssetManagementDhcpServerService _dhcpServerService;
    private readonly IWindowManager _windowManager;
    
    /// <summary>
    /// Set by Initialize. LoadData and the menu actions dereference it without a null check, so
    /// Initialize must run before any of them.
    /// </summary>
    public AssetManagementDHCPServerConfigurationDTO Server { get; private set; }

    public override string DisplayText => Server != null ? Server.ServerName : string.Empty;

    public DHCPServerTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementDhcpServerService dhcpServerService, IWindowManager windowManager) : base(eventAggregator)
    {
        _dhcpServerService = dhcpServerService;
        _windowManager = windowManager;

        ContextMenu.Add(new MenuItemViewModel(ConnectRDP, LocalizedStrings.DHCPServerTreeItemViewModel_DHCPServerTreeItemViewModel_RemoteDesktopVerbinden, ResourceLinks.Images.ApplicationServer));

        // The delete entry is offered only when the login kind is not Portal.
        if (TicketManager.LoginKind != WebLoginType.Portal)
        {
            ContextMenu.Add(new MenuItemViewModel(DeleteDevice, LocalizedStrings.DHCPServerTreeItemViewModel_DHCPServerTreeItemViewModel_DHCPServerLöschen, ResourceLinks.Images.Delete));
        }

        ContextMenu.Add(new MenuItemViewModel(SelectSiteSync, LocalizedStrings.WindowsSystemTreeItemViewModel_WindowsSystemTreeItemViewModel_Infrastrukturstandort_auswählen, new BitmapImage(ResourceLinks.Site16)));
        Image = new BitmapImage(ResourceLinks.DHCP_Server);
    }

    public void Initialize(AssetManagementDHCPServerConfigurationDTO server)
    {
        Server = server;
    }

    /// <summary>
    /// Runs cmdkey first, then mstsc targeting the server name; failures are only logged,
    /// never shown to the user.
    /// </summary>
    private void ConnectRDP()
    {
        try
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = Environment.ExpandEnvironmentVariables(@"%SystemRoot%\system32\cmdkey.exe");
            process.StartInfo.Arguments = "/GENERIC:TERMSRV/";
            process.Start();

            process.StartInfo.FileName = Environment.ExpandEnvironmentVariables(@"%SystemRoot%\system32\mstsc.exe");
            // Quotes are stripped from the name so it cannot close the quoted /v: value early. For
            // a server named srv01, the arguments end in /v:"srv01".
            process.StartInfo.Arguments = @"-boot /console /admin /v:" + "\"" + DisplayText?.Replace("\"", string.Empty) + "\"";
            process.Start();
        }
        catch (Exception)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error("Remote desktop connection could not be started.");
        }
    }

    /// <summary>
    /// Wraps SelectSite for the menu item, which takes a parameterless void action. Awaiting inside
    /// an async void method keeps exceptions on the calling synchronization context.
    /// </summary>
    private async void SelectSiteSync()
    {
        await SelectSite();
    }

    private async Task SelectSite()
    {
        DeviceCustomerSiteSelectionViewModel viewModel = IoC.Get<DeviceCustomerSiteSelectionViewModel>();

        // The dialog is seeded with the server's customer id (0 when none is set) and a
        // one-element list holding this server.
        await viewModel.Initialize(Server.CustomerI3D.GetValueOrDefault(), Server.ObjectToList());
        bool? result = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 550, 340);

        if (result != true)
        {
            return;
        }

        // First case: the server sits under a DHCP device-type node, a domain node and a site
        // node, whose parent is expected to be the sites list. That list is cleared, refreshed and
        // reloaded without awaiting.
        if (Parent is DeviceTypeDHCPTreeItemViewModel && Parent.Parent is DomainTreeItemViewModel && Parent.Parent.Parent is CustomerSiteTreeItemViewModel)
        {
            CustomerSitesTreeItemViewModel siteTreeItemViewModel = Parent.Parent.Parent.Parent as CustomerSitesTreeItemViewModel;

            if (siteTreeItemViewModel != null)
            {
                // Clearing comes first because LoadData appends. Refresh raises a reset so bound
                // views drop the old nodes before the new ones arrive.
                siteTreeItemViewModel.Children.Clear();
                siteTreeItemViewModel.Children.Refresh();
                siteTreeItemViewModel.LoadData().Forget();
            }
        }
        else if (Parent is DeviceTypeDHCPTreeItemViewModel && Parent.Parent is DomainTreeItemViewModel && Parent.Parent.Parent is CustomerTreeItemViewModel)
        {
            // Second case: the domain node hangs directly under a customer node, so the sites
            // child is looked up among the customer's children. If there is no such child, nothing
            // is reloaded.
            var customerTreeItem = Parent.Parent.Parent as CustomerTreeItemViewModel;
            var sitesTreeItem = customerTreeItem?.Children.FirstOrDefault(child => child is CustomerSitesTreeItemViewModel);
            if (sitesTreeItem == null)
            {
                return;
            }
            sitesTreeItem.Children.Clear();
            sitesTreeItem.Children.Refresh();
            sitesTreeItem.LoadData().Forget();
        }
    }

    public override async Task LoadData()
    {
        CustomCommentRootTreeItemViewModel customCommentRootTreeItemViewModel = IoC.Get<CustomCommentRootTreeItemViewModel>();
        customCommentRootTreeItemViewModel.Initialize(Server.CustomerI3D, Server.I3D, BradefenObjectKindNumeric.AssetManagementDHCPServer);
        Children.Add(customCommentRootTreeItemViewModel);

        CustomCategoryColumnTreeItemViewModel customCategoryTreeItemViewModel = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
        customCategoryTreeItemViewModel.Initialize(Server.I3D, AssetManagementCustomCategoryObjectKind.AssetManagementDHCPServer, Server.CustomerI3D.GetValueOrDefault(), string.Empty);
        Children.Add(customCategoryTreeItemViewModel);

        Children.Add(IoC.Get<DeviceDocumentRootTreeItemViewModel>().Initialize(BradefenObjectKindNumeric.AssetManagementDHCPServer, DirectoryReferenceKind.AssetManagementDHCPServerImage));

        // Subnets are fetched by the server configuration id. A null result ends loading after the
        // three fixed children have already been added.
        Result<System.Collections.Generic.List<AssetManagementDHCPServerSubnetInfoDTO>> result = await _dhcpServerService.GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration(Server.I3D);

        if (result is null)
        {
            return;
        }

        foreach (AssetManagementDHCPServerSubnetInfoDTO? dhcpServerSubnet in result.Data)
        {
            DHCPServerSubnetTreeItemViewModel dhcpServerTreeItemViewModel = IoC.Get<DHCPServerSubnetTreeItemViewModel>();
            dhcpServerTreeItemViewModel.Initialize(dhcpServerSubnet);
            Children.Add(dhcpServerTreeItemViewModel);
        }
    }

    /// <summary>
    /// Deletion needs a Yes in the confirmation box. The loading window stays open for the service
    /// call, and only a successful delete removes this node from its parent, so a failed one leaves
    /// the tree unchanged.
    /// </summary>
    private async void DeleteDevice()
    {
        if (DXMessageBox.Show(LocalizedStrings.DHCPServerTreeItemViewModel_DeleteDevice_WollenSieDiesesDHCPServerWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
        {
            using (LoadingWindow.Show(LocalizedStrings.DHCPServerTreeItemViewModel_DeleteDevice_LöscheDHCPServer))
            {
                Result result = await this._dhcpServerService.DeleteAssetManagementDhcpServerById(Server.I3D);

                if (result.IsSuccess)
                {
                    Parent?.Children.Remove(this);
                }
            }
        }
    }

    /// <summary>
    /// Deletes the server through the service and only returns the result. The node stays in the
    /// tree, so removing it is left to the caller.
    /// </summary>
    public async Task<Result> DeleteChildrenByParent()
    {
        Result result = await _dhcpServerService.DeleteAssetManagementDhcpServerById(Server.I3D);
        return result;
    }

    /// <summary>
    /// Grid rows are the Subnet objects of the current subnet children, so the grid is empty until
    /// LoadData has added them.
    /// </summary>
    public override IList<object> Data => Children.OfType<DHCPServerSubnetTreeItemViewModel>().Select(f => f.Subnet).ToList<object>();

    public override DisplayColumn[] Columns => new[]
    {
        new DisplayColumn(LocalizedStrings.SubnetzName, Property.SubnetName),
        new DisplayColumn(@"IP", nameof(AssetManagementDHCPServerSubnetInfoDTO.IP)),
        new DisplayColumn(LocalizedStrings.DHCPServerTreeItemViewModel_SubnetzStatus, Property.Status),
        new DisplayColumn(LocalizedStrings.DHCPServerTreeItemViewModel_Subnetzmaske, Property.SubnetMask),
        new DisplayColumn(@"Range Start", nameof(AssetManagementDHCPServerSubnetInfoDTO.RangeStart)),
        new DisplayColumn(@"Range End", nameof(AssetManagementDHCPServerSubnetInfoDTO.RangeEnd)),
    };

    /// <summary>
    /// Rows handed back from the grid are the same Subnet instances that Data produced, so
    /// comparing against an object operand is a reference match. Selecting the matching child moves
    /// the tree selection to it, and an unknown row is ignored.
    /// </summary>
    public override void DetailsRequested(object data)
    {
        DHCPServerSubnetTreeItemViewModel test = Children.OfType<DHCPServerSubnetTreeItemViewModel>().FirstOrDefault(f => f.Subnet == data);

        if (test == null)
        {
            return;
        }

        test.IsSelected = true;
    }
}
