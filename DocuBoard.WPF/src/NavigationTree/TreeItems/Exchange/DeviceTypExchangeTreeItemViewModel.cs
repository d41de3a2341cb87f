/*
 * Builds the Exchange server node of the navigation tree for one customer. It fetches that
 * customer's Exchange servers from the asset service, optionally narrows them to one site, and
 * adds one child node per server, sorted by name. LoadData reads the customer from the nearest
 * CustomerTreeItemViewModel ancestor. Initialize must run first for the site filter and the
 * report's customer filter to take effect. Selecting the node shows a grid of each child's Server
 * object with the fixed Columns, and clicking a row selects the matching child node.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DevExpress.Xpf.Core;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Exchange
{
    public class DeviceTypExchangeTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetService;
        private readonly IReportManager _reportManager;
        private int _customerI3D;
        private int? _customerSiteI3D;

        public DeviceTypExchangeTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementServerService assetService, IReportManager reportManager)
            : base(eventAggregator)
        {
            _assetService = assetService;
            _reportManager = reportManager;
            Image = new BitmapImage(ResourceLinks.Exchange_Server);
            // The report entry is always offered.
            ContextMenu.Add(new MenuItemViewModel(CreateReport, LocalizedStrings.DeviceTypExchangeTreeItemViewModel_ReportExchangeServer, ResourceLinks.Images.Report));
            // The delete entry appears only when the DeleteCustomer feature flag is on and the
            // login kind is not PartnerSupport.
            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.PartnerSupport)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.AlleDatenLöschen, ResourceLinks.Images.Delete));
            }
        }

        public override string DisplayText => LocalizedStrings.ExchangeServer;

        /// <summary>
        /// Projected from the current Children on every read, so added or removed server nodes show
        /// up at once; children of any other type are skipped.
        /// </summary>
        public override IList<object> Data =>
            Children.OfType<ExchangeServerTreeItemViewModel>().Select(f => (object)f.Server)
                .ToList();

        /// <summary>
        /// A new array is built on each read.
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get => new[]
            {
                new DisplayColumn(nameof(AssetManagementExServerDTO.I3D), nameof(AssetManagementExServerDTO.I3D)),
                new DisplayColumn(nameof(AssetManagementExServerDTO.ServerCustomerI3D),
                    nameof(AssetManagementExServerDTO.ServerCustomerI3D)),
                new DisplayColumn(nameof(AssetManagementExServerDTO.Name), nameof(AssetManagementExServerDTO.Name), width: 180),
                new DisplayColumn(LocalizedStrings.DeviceTypExchangeTreeItemViewModel_Identifikator,
                    nameof(AssetManagementExServerDTO.Identifier)),
                new DisplayColumn(nameof(AssetManagementExServerDTO.Type), nameof(AssetManagementExServerDTO.Type),
                    width: 230),
                new DisplayColumn(LocalizedStrings.LetzteInventarisierung,
                    nameof(AssetManagementExServerDTO.LastInventory))

            };
        }

        /// <summary>
        /// Returns this so the call can be chained after resolving the instance. A null
        /// customerSiteI3D means no site filter in LoadData.
        /// </summary>
        public DeviceTypExchangeTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override void DetailsRequested(object data)
        {
            // The comparison is between object references, so a row matches only when it is the
            // same Server instance that Data handed to the grid.
            var exchangeServer =
                Children.OfType<ExchangeServerTreeItemViewModel>().FirstOrDefault(f => f.Server == data);
            if (exchangeServer == null)
                return;

            exchangeServer.IsSelected = true;
        }

        private async void CreateReport()
        {
            var parent = GetParent<CustomerTreeItemViewModel>();
            // The report filter's CustomerI3D comes from the value passed to Initialize, and the
            // report is restricted to the Exchange group.
            await _reportManager.CreateAndShowReport(parent.Customer,
                f => f.CustomerI3D = _customerI3D, ReportGroupFilter.Exchange);
        }


        public override async Task LoadData()
        {
            var parent = GetParent<CustomerTreeItemViewModel>();
            // The servers are fetched for the whole customer; when the response has no Data, the
            // method returns without adding any child.
            var response = await _assetService.GetAllAssetManagementExServerByCustomer(parent.Customer.I3D);
            var exchangseServers = response.Data;
            if (exchangseServers == null)
            {
                return;
            }

            // With a site set, for example 5, only servers whose CustomerSiteI3D equals 5 are
            // kept.
            if (_customerSiteI3D != null)
            {
                exchangseServers = exchangseServers
                    .Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList();
            }

            // Each server gets its own node from the container. Adding it to Children triggers the
            // base class handler that sets its Parent and NavigationTree.
            foreach (var exchangeServer in exchangseServers.OrderBy(f => f.Name))
            {
                var exchangeViewModel = IoC.Get<ExchangeServerTreeItemViewModel>();
                exchangeViewModel.Initialize(exchangeServer);
                Children.Add(exchangeViewModel);
            }
        }

        /// <summary>
        /// Delete all servers and devices of servers of customer
        /// </summary>
        private async void DeleteChildren()
        {
            // Answers other than Yes leave everything unchanged.
            var result = DXMessageBox.Show(LocalizedStrings.DeviceTypeDHCPTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleExchangeDatenUnwiederruflichLöschen,
                LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo,
                MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.Yes)
            {
                // The loading window closes when the using block ends, after every awaited delete
                // has finished.
                using (var loading =
                       LoadingWindow.Show(LocalizedStrings.DeviceTypExchangeTreeItemViewModel_DeleteChildren_ExchangeDatenWerdenGelöscht))
                {
                    // The loop works on a copy because Children is modified inside it; removing
                    // from a collection while enumerating it would throw.
                    var children = new List<TreeItemViewModel>(Children);
                    foreach (var child in children)
                    {
                        // The cast throws InvalidCastException for any child that is not an
                        // ExchangeServerTreeItemViewModel; LoadData adds only that type.
                        var viewModel = (ExchangeServerTreeItemViewModel)child;
                        var deleteResult =  await viewModel.DeleteChildrenByParent();
                        // Only servers whose delete succeeded are removed, so failed ones stay
                        // visible in the tree.
                        if (deleteResult.IsSuccess)
                        {
                            Children.Remove(viewModel);
                        }
                    }
                }
            }
        }
    }
}
