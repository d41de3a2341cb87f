/*
 * Builds the navigation-tree node that groups a customer's IIS servers. LoadData finds the
 * customer through the parent CustomerTreeItemViewModel, fetches that customer's server records,
 * optionally narrows them to one site, and adds one child node per record. Data then hands those
 * children's server objects to the grid laid out by Columns. Initialize should run before
 * LoadData, because the site filter reads the ids it stores. The context menu can create a report
 * for the customer and, where allowed, delete every child's data, removing a child only when its
 * delete succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Castle.Core.Internal;
using Bradefen.Interfaces.Administration.Connections;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Resources;

#nullable disable
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    public class DeviceTypeIISTreeItemViewModel : TreeItemViewModel
    {
        #region Globale Variablen

        private readonly IAssetManagementIisServerService _assetManagementServerService;
        private readonly IReportManager _reportManager;
        private int _customerI3D;
        /// <summary>
        /// Null means no site filter, so every server of the customer is loaded.
        /// </summary>
        private int? _customerSiteI3D;

        #endregion Globale Variablen

        #region Construktor

        public DeviceTypeIISTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementIisServerService assetManagementServerService, IReportManager reportManager)
            : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            _reportManager = reportManager;

            Image = new BitmapImage(ResourceLinks.IIS);
            ContextMenu.Add(new MenuItemViewModel(CreateReport, TaldaLia.Bradefen.Shared.Resources.Lng.DataExplorerView_ButtonReport_Bericht,
                    ResourceLinks.Images.Report));

            // Both conditions are checked once here, so the delete entry does not appear or
            // disappear later in the node's life.
            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.Server)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.AlleDatenLöschen, ResourceLinks.Images.Delete));
            }
        }

        #endregion Construktor

        #region Eigenschaften

        public override string DisplayText => TaldaLia.Bradefen.Shared.Resources.Lng.TypeIIS;

        /// <summary>
        /// Only children of type IISServerTreeItemViewModel contribute, and each read builds a new
        /// list.
        /// </summary>
        public override IList<object> Data => Children.OfType<IISServerTreeItemViewModel>().Select(f => f.IISServer).ToList<object>();

        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                {
                    new DisplayColumn(LocalizedStrings.Servername, TaldaLia.Bradefen.Shared.Resources.Lng.Name, width: 190),
                    new DisplayColumn(LocalizedStrings.Kunde, TaldaLia.Bradefen.Shared.Resources.Lng.Customer, minWidth: null),
                    new DisplayColumn(LocalizedStrings.LetzteInventarisierung, TaldaLia.Bradefen.Shared.Resources.Lng.LastInventory),
                };
            }
        }

        #endregion Eigenschaften

        #region Methoden

        /// <summary>
        /// Returns the same instance so it can be chained right after resolving it from the
        /// container. Neither id is validated.
        /// </summary>
        public DeviceTypeIISTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override async Task LoadData()
        {
            var customerTreeItemViewModel = GetParent<CustomerTreeItemViewModel>();

            // The customer id comes from the parent node rather than _customerI3D, and the parent
            // lookup is dereferenced directly, so this node must sit below a customer node.
            var deviceTypeIIsDTOs = (await _assetManagementServerService.GetAllAssetManagementIisServerByCustomer(customerTreeItemViewModel.Customer.I3D)).Data;

            // A null result ends loading with no children added. An empty list reaches the loop
            // and also adds none.
            if (deviceTypeIIsDTOs == null)
            {
                return;
            }

            if (_customerSiteI3D.HasValue)
            {
                // For example, with _customerSiteI3D = 5 only records whose CustomerSiteI3D is 5
                // remain. Records with no site are dropped, because null == 5 is false.
                deviceTypeIIsDTOs = deviceTypeIIsDTOs.Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList();
            }

            foreach (var deviceTypeIIsDTO in deviceTypeIIsDTOs)
            {
                // Each record gets its own child instance from the container.
                var viewModel = IoC.Get<IISServerTreeItemViewModel>();
                viewModel.Initilize(deviceTypeIIsDTO);
                Children.Add(viewModel);
            }
        }

        private async void CreateReport()
        {
            var customerTreeItemViewModel = GetParent<CustomerTreeItemViewModel>();

            // The filter callback sets CustomerI3D from Initialize's value, while the customer
            // object passed in comes from the parent node.
            await _reportManager.CreateAndShowReport(customerTreeItemViewModel.Customer, f => { f.CustomerI3D = _customerI3D; }, ReportGroupFilter.Iis);
        }

        private async void DeleteChildren()
        {
            var result = DXMessageBox.Show(LocalizedStrings.DeviceTypeIISTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleIISDatenUnwiederruflichLöschen,
                                            LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen,
                                            MessageBoxButton.YesNo,
                                            MessageBoxImage.Exclamation);

            if (result == MessageBoxResult.Yes)
            {
                // Disposing the loading window at the end of the using block closes it once all
                // children have been processed.
                using (LoadingWindow.Show(LocalizedStrings.DeviceTypeIISTreeItemViewModel_DeleteChildren_IISDatenLöschen))
                {
                    // The snapshot lets Children.Remove run inside the loop. Removing from a
                    // collection while enumerating it directly would throw.
                    var children = Children.ToList();
                    foreach (var child in children)
                    {
                        // This cast throws if any child is not an IISServerTreeItemViewModel.
                        var viewModel = (IISServerTreeItemViewModel)child;

                        var deleteChildren = await viewModel.DeleteChildrenByParent();

                        // Children whose delete fails stay in the tree, and the loop goes on to
                        // the next child.
                        if (deleteChildren.IsSuccess)
                        {
                            Children.Remove(viewModel);
                        }
                    }
                }
            }
        }

        #endregion Methoden
    }
}
