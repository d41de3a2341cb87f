/*
 * Groups a customer's SQL servers under one tree node. Initialize records the customer and an
 * optional site. LoadData then fetches every server of the parent customer, filters by site when
 * one is set, sorts by device name and adds one SQLServerTreeItemViewModel per server. Data
 * projects those children back to their server records for the grid, and DetailsRequested maps a
 * grid row back to its node. The context menu offers a report and, depending on feature and login
 * kind, a bulk delete that removes each server node whose delete succeeds.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ElementRelatedDTOs;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Core;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using WebLoginType = Bradefen.Interfaces.Administration.Connections.WebLoginType;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SQL
{
    public class DeviceTypSQLTreeItemViewModel : TreeItemViewModel
    {
        #region Members

        private readonly IAssetManagementSqlServerService _assetManagementSqlServerService;

        private readonly IReportManager _reportManager;

        /// <summary>
        /// Initialize sets this value, and only the report filter in CreateReport reads it.
        /// LoadData takes the customer I3D from the parent customer node instead.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Null means no site filter, so every server of the customer is shown.
        /// </summary>
        private int? _customerSiteI3D;

        #endregion

        #region Constructors

        public DeviceTypSQLTreeItemViewModel(IEventAggregator eventAggregator, 
            IAssetManagementSqlServerService assetManagementSqlServerService, IReportManager reportManager) : base(eventAggregator)
        {
            _assetManagementSqlServerService = assetManagementSqlServerService;
            this._reportManager = reportManager;

            // The report entry is added in every case, unlike the delete entry below.
            ContextMenu.Add(new MenuItemViewModel(CreateReport, LocalizedStrings.DeviceTypSQLTreeItemViewModel_DeviceTypSQLTreeItemViewModel_ReportSQLServer, ResourceLinks.Images.Report));
            // The delete entry appears only when the DeleteCustomer feature is on and the login
            // kind is not MyBradefen. This is decided once, at construction.
            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.MyBradefen)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.DeviceTypSQLTreeItemViewModel_DeviceTypSQLTreeItemViewModel_AlleServerLöschen, ResourceLinks.Images.Delete));
            }

            Image = new BitmapImage(ResourceLinks.SQL_Server);
        }

        #endregion

        #region Properties

        public override string DisplayText => LocalizedStrings.InventoryAnalyserViewModel_LoadSqlServer_SQLServer;

        public override DisplayColumn[] Columns
        {
            get
            {
                // Each get builds a new array. The first two headers are literal text and are not
                // localized.
                return new[]
                {
                    new DisplayColumn("I3D", nameof(AssetManagementSQLServerDTO.I3D)),
                    new DisplayColumn("I3DKu", nameof(AssetManagementSQLServerDTO.I3DKu)),
                    new DisplayColumn(nameof(AssetManagementSQLServerDTO.DeviceName), nameof(AssetManagementSQLServerDTO.DeviceName), width:200),
                    new DisplayColumn(LocalizedStrings.Informationen, nameof(AssetManagementSQLServerDTO.Description), width:314),
                    new DisplayColumn(LocalizedStrings.LetzteInventarisierung, nameof(AssetManagementSQLServerDTO.LastInventory)),
                };
            }
        }

        public override IList<dynamic> Data
        {
            get
            {
                // Only children of the server node type count. Rows follow the order of Children,
                // which after LoadData is by device name.
                return Children.OfType<SQLServerTreeItemViewModel>().Select(f => f.Server).ToList<dynamic>();
            }
        }

        public DeviceTypSQLTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;

            return this;
        }

        #endregion

        #region DetailRequested

        public override void DetailsRequested(dynamic data)
        {
            // Compares each child's Server with the row using ==. The rows come from Data, which
            // hands out those same Server objects.
            var viewModel = Children.OfType<SQLServerTreeItemViewModel>().FirstOrDefault(f => f.Server == data);

            if (viewModel == null) return;

            // When no child matches, the method leaves the selection alone.
            viewModel.IsSelected = true;
        }

        #endregion

        #region InitializeAsync

        /// <summary>
        /// Loads all Data via the API
        /// </summary>
        public override async Task LoadData()
        {
            // The customer comes from the tree ancestor, not from _customerI3D.
            var parentCustomer = GetParent<CustomerTreeItemViewModel>();

            var allServers = (await _assetManagementSqlServerService.GetAllAssetManagementSqlServerByCustomer(parentCustomer.Customer.I3D)).Data;

            // Null data leaves the node with no server children.
            if (allServers == null) return;

            if (_customerSiteI3D.HasValue)
            {
                // For example, site 7 keeps only servers whose CustomerSiteI3D is 7, and a server
                // with a null site is dropped because null == 7 is false.
                allServers = allServers.Where(x => _customerSiteI3D == x.CustomerSiteI3D).ToList();
            }

            // Sorting uses DeviceName with the default string comparer, so the tree and the grid
            // rows show the same order.
            foreach (var server in allServers.OrderBy(f => f.DeviceName))
            {
                var model = IoC.Get<SQLServerTreeItemViewModel>();
                model.Initialize(server);

                Children.Add(model);
            }
        }

        #endregion

        #region CreateReport

        /// <summary>
        /// Runs as the menu callback. The filter delegate sets CustomerI3D from the value given to
        /// Initialize, and ReportGroupFilter.Sql selects the report group.
        /// </summary>
        private async void CreateReport()
        {
            var customer = this.GetParent<CustomerTreeItemViewModel>();
            await _reportManager.CreateAndShowReport(customer.Customer, f => 
            {
                f.CustomerI3D = _customerI3D;
            }, ReportGroupFilter.Sql);
        }

        #endregion

        #region DeleteChildren

        private async void DeleteChildren()
        {
            // Nothing is deleted unless the user picks Yes.
            var result = DXMessageBox.Show(LocalizedStrings.DeviceTypSQLTreeItemViewModel_DeleteChildren_WollenSieAlleSQLDatenWirklichUnwiederruflichLöschen, 
                LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result != MessageBoxResult.Yes) return;

            // The loading window stays up until every child has been tried, and Dispose at the end
            // of the using block closes it.
            using (LoadingWindow.Show(LocalizedStrings.DeviceTypSQLTreeItemViewModel_DeleteChildren_LöscheSQLDaten))
            {
                // The loop iterates over a copy because Children is changed inside it, and
                // removing items from the collection being enumerated would break the enumeration.
                var children = new List<TreeItemViewModel>(Children);
                foreach (var _viewModel in children)
                {
                    // This is a direct cast, so a child of any other type throws
                    // InvalidCastException here.
                    var viewModel = (SQLServerTreeItemViewModel)_viewModel;
                    var response = await viewModel.DeleteServerByParent();

                    // A failed delete leaves its node in the tree, so after a partial failure only
                    // those servers remain.
                    if (response.IsSuccess)
                        Children.Remove(viewModel);
                }
            }
        }
        #endregion
    }
}
