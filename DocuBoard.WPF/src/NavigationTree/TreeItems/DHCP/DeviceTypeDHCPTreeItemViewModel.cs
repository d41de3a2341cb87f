/*
 * Builds a navigation-tree node that lists one customer's DHCP servers. `Initialize` stores the
 * customer id and an optional site id, and it must run before `LoadData`; otherwise the customer
 * id is still 0. `LoadData` fetches that customer's DHCP server configurations and narrows them to
 * the site if one is set. It then adds one `DHCPServerTreeItemViewModel` child per server, sorted
 * by name. `Data` and `Columns` expose the children's `Server` objects as grid rows, and
 * `DetailsRequested` maps a clicked row back to its child node. The context menu always offers a
 * report and, when allowed, deletion of every child's data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using DevExpress.Xpf.Core;
using DocuBoard.BL.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP
{
    public class DeviceTypeDHCPTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementDhcpServerService _dhcpServerService;
        private readonly IReportManager _reportManager;

        /// <summary>
        /// Customer id used for both the server fetch and the report filter; stays 0 until
        /// `Initialize` is called.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Null means no site filter: every server returned for the customer is shown.
        /// </summary>
        private int? _customerSiteI3D;

        public DeviceTypeDHCPTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementDhcpServerService dhcpServerService,
            IReportManager reportManager) :
            base(eventAggregator)
        {
            _dhcpServerService = dhcpServerService;
            _reportManager = reportManager;

            ContextMenu.Add(new MenuItemViewModel(CreateReport,
                LocalizedStrings.DeviceTypeDHCPTreeItemViewModel_DeviceTypeDHCPTreeItemViewModel_ReportDHCPServer,
                ResourceLinks.Images.Report));
            
            Image = new BitmapImage(ResourceLinks.DHCP_Server);

            // Deletion is offered only when the `DeleteCustomer` feature is enabled and the login
            // kind is not `Customer`.
            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.Customer)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren,
                    LocalizedStrings.DeviceTypeDHCPTreeItemViewModel_DeviceTypeDHCPTreeItemViewModel_AlleDHCPDatenLöschen,
                    ResourceLinks.Images.Delete));
            }
        }

        public override string DisplayText => ApplicationLocalizedStrings.AgentsTitle;

        /// <summary>
        /// Rebuilt on every read from the current children, so rows follow the `Children` order
        /// that `LoadData` creates (by `ServerName`).
        /// </summary>
        public override IList<object> Data => Children.OfType<DHCPServerTreeItemViewModel>().Select(f => f.Server).ToList<object>();

        public override DisplayColumn[] Columns =>
        [
            new(LocalizedStrings.DeviceTypeDHCPTreeItemViewModel_Servername,
                AssetManagementDHCPServerConfigurationDTO.ServerNameColumnI3DName, width: 180),
            new(LocalizedStrings.DeviceTypeDHCPTreeItemViewModel_ServerVersion,
                AssetManagementDHCPServerConfigurationDTO.ServerVersionColumnI3DName),
            new(LocalizedStrings.LetzteInventarisierung,
                AssetManagementDHCPServerConfigurationDTO.LastInventoryColumnI3DName, width:120),
        ];

        /// <summary>
        /// Returns the same instance so a caller can resolve, initialize and use the node in one
        /// expression.
        /// </summary>
        public DeviceTypeDHCPTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;

            return this;
        }
        
        public override async Task LoadData()
        {
            // The service is queried per customer only; site filtering happens afterwards in
            // memory.
            var databaseServerResult = await _dhcpServerService.GetAllAssetManagementDhcpServerConfigurationByCustomer(_customerI3D);

            var servers = databaseServerResult.Data;
            // A null `Data` leaves `Children` untouched.
            if (servers is null)
                return;

            // With site 7, only DTOs whose `CustomerSiteI3D` equals 7 are kept; servers at any
            // other site, or with no site, drop out.
            if (_customerSiteI3D.HasValue)
                servers = servers.Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList();

            foreach (var serverDto in servers.OrderBy(f => f.ServerName))
            {
                // Each child is resolved from the IoC container and given its DTO before it is
                // attached to the tree.
                var treeItem = IoC.Get<DHCPServerTreeItemViewModel>();
                treeItem.Initialize(serverDto);
                Children.Add(treeItem);
            }
        }
        
        private async void CreateReport()
        {
             // The report is built for the nearest customer ancestor, with a filter pinned to this
             // node's customer id and the DHCP report group.
             var customerTreeItem = this.GetParent<DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer.CustomerTreeItemViewModel>();

             await _reportManager.CreateAndShowReport(customerTreeItem.Customer,
                 f => { f.CustomerI3D = _customerI3D; }, ReportGroupFilter.Dhcp);
        }

        public override void DetailsRequested(object data)
        {
            // Matching is by reference, so `data` must be one of the very DTO instances that
            // `Data` returned; an equal copy selects nothing.
            var treeItemViewModel = Children.OfType<DHCPServerTreeItemViewModel>().FirstOrDefault(f => (object)f.Server == data);
            
            if (treeItemViewModel is not null)
                treeItemViewModel.IsSelected = true;
            
        }
        
        private async void DeleteChildren()
        {
            // Nothing is deleted unless the user answers Yes.
            MessageBoxResult answer = DXMessageBox.Show(
                LocalizedStrings.DeviceTypeDHCPTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleExchangeDatenUnwiederruflichLöschen ,
                LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo,
                MessageBoxImage.Exclamation);
            
             if (answer == MessageBoxResult.Yes)
             {
                // The loading window is disposed when the using block ends, after every child's
                // deletion has been awaited.
                using (LoadingWindow.Show(LocalizedStrings.DeviceTypeDHCPTreeItemViewModel_DeleteChildren_SNMPDatenLöschen))
                {
                    // Iterating a snapshot lets children be removed from `Children` inside the
                    // loop.
                    var children = new List<TreeItemViewModel>(Children);
                    foreach (var childItem in children)
                    {
                        // The cast requires every child to be a `DHCPServerTreeItemViewModel`; any
                        // other child type throws `InvalidCastException`.
                        var viewModel = (DHCPServerTreeItemViewModel)childItem;
                        var result = await viewModel.DeleteChildrenByParent();
                        // Only children whose deletion succeeded are removed; failed ones stay
                        // visible.
                        if (result.IsSuccess)
                            Children.Remove(viewModel);
                     }
                }
             }
        }
    }
}
