/*
 * Builds a tree node that groups one customer's backup jobs by product and product version.
 * Initialize stores the customer and an optional site, and then LoadData fetches the customer's
 * jobs and, when a site is given, keeps only that site's jobs. It then adds one
 * BackupGroupedTreeItemViewModel child per distinct Product/ProductVersion pair. Data flattens the
 * jobs held by those children into grid rows whose property names match the field names used in
 * Columns. The delete-all menu entry is added only when the DeleteCustomer feature is on and the
 * login kind is not Ticket, and it removes only the children whose own delete succeeded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using DevExpress.Xpf.Editors.Settings;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Backup
{
    public class DeviceTypeBackupTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementBackupJobService _backupJobService;
        private readonly IReportManager _reportManager;
        /// <summary>
        /// Stays 0 until Initialize runs; LoadData and CreateReport both use it.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// A null site means jobs from all of the customer's sites are shown.
        /// </summary>
        private int? _customerSiteI3D;

        public DeviceTypeBackupTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementBackupJobService backupJobService,
            IReportManager reportManager) : base(eventAggregator)
        {
            _backupJobService = backupJobService;
            _reportManager = reportManager;

            ContextMenu.Add(new MenuItemViewModel(CreateReport, $@"{LocalizedStrings.CreateReport}...", ResourceLinks.Images.Report));

            Image = new BitmapImage(ResourceLinks.Backups);

            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.Ticket)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.AlleDatenLöschen, ResourceLinks.Images.Delete));
            }
        }

        public override string DisplayText => @"Produktversion";

        /// <summary>
        /// Recomputed on every read from the current children, so it is empty before LoadData;
        /// Status and Product are turned into strings for display.
        /// </summary>
        public override IList<object> Data =>
            Children.OfType<BackupGroupedTreeItemViewModel>().SelectMany(f => f.BackupJobs)
                .Select(x => new
                {
                    x.JobId,
                    x.Name,
                    Status = x.Status.ToString(),
                    x.ErrorReason,
                    x.AdditionalInformation,
                    x.StartTime,
                    x.EndTime,
                    Product = x.Product.ToString(),
                    x.ProductVersion
                }).Cast<object>().ToList();

        /// <summary>
        /// Each DisplayColumn's second argument must match a property name of the anonymous rows in
        /// Data, or the column has nothing to bind to.
        /// </summary>
        public override DisplayColumn[] Columns =>
            new[]
            {
                new DisplayColumn($@"Produkt", @"Product"),
                new DisplayColumn($@"Produktversion", @"ProductVersion"),
                new DisplayColumn($@"{LocalizedStrings.PingCheckOutputResultDetailsView_Status}", @"Status", width: 66),
                new DisplayColumn($@"{LocalizedStrings.MonApplicationCheckEditView_Fehler}", @"ErrorReason"),
                new DisplayColumn($@"{LocalizedStrings.BackupGroupedTreeItemViewModel_WeitereInformationen}", @"AdditionalInformation"),
                new DisplayColumn($@"{LocalizedStrings.MarketplaceMain_StartedAt}", $@"StartTime", new DateEditSettings{DisplayFormat= KeyConstants.DateTime}),
                new DisplayColumn($@"{LocalizedStrings.ContractMainView_Ende}", $@"EndTime", new DateEditSettings{DisplayFormat= KeyConstants.DateTime}),
                new DisplayColumn($@"{LocalizedStrings.LicenseProductSummaryView_Produkt}", @"Product"),
                new DisplayColumn($@"{LocalizedStrings.DeviceTypeBackupTreeItemViewModel_Produktversion}", @"ProductVersion"),
            };

        /// <summary>
        /// Returns this so the call can be chained right after the node is resolved.
        /// </summary>
        public DeviceTypeBackupTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override async Task LoadData()
        {
            // On an error result the message and exception are logged and the method returns
            // without adding any children.
            var assetResult = await _backupJobService.GetBackupJobsFromCustomerAsync(_customerI3D);
            if (assetResult.IsError)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(assetResult.Message, assetResult.Exception);
                return;
            }

            var jobs = assetResult.Data;

            // Compares the nullable site ID of each job with the stored site, so only exact
            // matches remain.
            if (_customerSiteI3D != null)
            {
                jobs = jobs.Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList();
            }

            // Anonymous-type keys compare by value, so jobs (P1, v1), (P1, v1) and (P1, v2) form
            // two groups and therefore two children.
            var groupedDevices = jobs.GroupBy(f => new { f.Product, f.ProductVersion });
            foreach (var grpDevice in groupedDevices)
            {
                var d = IoC.Get<BackupGroupedTreeItemViewModel>();
                // Each child receives the key together with the grouping itself, which enumerates
                // that group's jobs.
                d.Initialize(grpDevice.Key.Product, grpDevice.Key.ProductVersion, grpDevice);
                Children.Add(d);
            }
        }

        /// <summary>
        /// The customer object comes from the nearest customer ancestor, but the filter uses the ID
        /// passed to Initialize.
        /// </summary>
        private async void CreateReport()
        {
            var customerTreeItem = this.GetParent<CustomerTreeItemViewModel>();
            await _reportManager.CreateAndShowReport(customerTreeItem.Customer,
                f => f.CustomerI3D = _customerI3D, ReportGroupFilter.Backup);
        }

        private async void DeleteChildren()
        {
            var result =
                DevExpress.Xpf.Core.DXMessageBox.Show(LocalizedStrings.DeleteChildren_WollenSieWirklichAlleBackupDatenUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo,
                    MessageBoxImage.Exclamation);

            if (result == MessageBoxResult.Yes)
            {
                using (LoadingWindow.Show(LocalizedStrings.DeleteChildren_BackupDatenLöschen))
                {
                    // Iterates over a copy because removing items from Children while enumerating
                    // it directly would throw.
                    var childrens = new List<TreeItemViewModel>(Children);
                    // The foreach casts each element, so this relies on every child being a
                    // BackupGroupedTreeItemViewModel, as LoadData adds.
                    foreach (BackupGroupedTreeItemViewModel viewModel in childrens)
                    {
                        // Children are deleted one after another; a failed delete leaves that
                        // child in place and the loop continues with the next.
                        Result deleteResult = await viewModel.DeleteChildrenByParent();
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
