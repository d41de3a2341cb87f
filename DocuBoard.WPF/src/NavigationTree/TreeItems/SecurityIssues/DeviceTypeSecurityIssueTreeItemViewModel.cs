/*
 * Shows the security issues of one Windows device as a tree node whose children each wrap a single
 * issue. LoadData asks the security issues service for issues filtered by the device I3D of the
 * enclosing Windows system item and adds one child per issue. Data reads those issues back from
 * the children, so the grid stays empty until LoadData has run. DetailsRequested maps a grid row
 * back to its child and selects it. The context menu report covers the enclosing customer, not the
 * device.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SecurityIssues
{
    /// <summary>
    /// Represents the device type tree item.
    /// </summary>
    public class DeviceTypeSecurityIssueTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// The report manager.
        /// </summary>
        private readonly IReportManager _reportManager;

        /// <summary>
        /// The securitry issues service.
        /// </summary>
        private readonly IAssetMangementSecurityIssuesService _securitryIssuesService;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceTypeSecurityIssueTreeItemViewModel" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="securitryIssuesService">The securitry issues service.</param>
        /// <param name="reportManager">The report manager.</param>
        public DeviceTypeSecurityIssueTreeItemViewModel(IEventAggregator eventAggregator, IAssetMangementSecurityIssuesService securitryIssuesService, IReportManager reportManager)
            : base(eventAggregator)
        {
            this._securitryIssuesService = securitryIssuesService;
            this._reportManager = reportManager;
            this.Image = new BitmapImage(ResourceLinks.Report);

            // The menu item runs CreateReport, which needs a CustomerTreeItemViewModel above this
            // node.
            this.ContextMenu.Add(new MenuItemViewModel(
                this.CreateReport,
                LocalizedStrings.DeviceTypeSecurityIssueTreeItemViewModel_DeviceTypeSecurityIssueTreeItemViewModel_ReportSicherheitsrisken,
                ResourceLinks.Images.Report));
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        public override IList<object> Data
        {
            get
            {
                // Only SecurityIssueTreeItemViewModel children count, and each yields its Issue
                // object, so three issue children give a list of three DTOs while any other child
                // kind is skipped.
                return this.Children.OfType<SecurityIssueTreeItemViewModel>().Select(f => f.Issue).ToList<object>();
            }
        }

        /// <summary>
        /// Gets the displaytext.
        /// </summary>
        public override string DisplayText
        {
            get { return LocalizedStrings.DeviceTypeSecurityIssueTreeItemViewModel_Sicherheitsrisiken; }
        }

        /// <summary>
        /// Gets the columns.
        /// </summary>
        /// <value>The column definitions; <c>null</c> for default columns.</value>
        public override DisplayColumn[] Columns
        {
            get
            {
                // One column, bound by name to the Description property of each issue in Data.
                return new DisplayColumn[1]
                {
                    new DisplayColumn(LocalizedStrings.DeviceTypeSecurityIssueTreeItemViewModel_FehlerBeschreibung, "Description", null, false, null, null, default(int?), 850)
                };
            }
        }

        /// <summary>
        /// Loads the data asynchronously.
        /// </summary>
        /// <returns>A task.</returns>
        public override async Task LoadData()
        {
            // The device comes from the nearest Windows system ancestor, and its I3D is the only
            // filter criterion sent to the service.
            var deviceItem = GetParent<WindowsSystemTreeItemViewModel>();

            // The pattern match checks and casts the service result in one step: anything that is
            // not a Result wrapping a list of security issue DTOs, null included, makes the method
            // return without adding children.
            if (!(await this._securitryIssuesService.GetSecurityIssues(
                    new Bradefen.BusinessLogic.DocuBoard.AssetMangementSecurityIssueFilter
                                {
                                    DeviceI3D = deviceItem.Device.I3D
                                }) is Result<List<Bradefen.Data.WebServices.DocuBoard.AssetManagementSecurityIssueDTO>> issues))
            {
                return;
            }

            foreach (var issue in issues.Data)
            {
                // Each child is resolved from the IoC container and given its issue before it is
                // added, because its DisplayText reads Issue.Description.
                var childViewModel = IoC.Get<SecurityIssueTreeItemViewModel>();
                childViewModel.Initialize(issue);
                this.Children.Add(childViewModel);
            }
        }

        /// <summary>
        /// Creates the report.
        /// </summary>
        private async void CreateReport()
        {
            // The report is scoped to the enclosing customer: the filter callback sets CustomerI3D
            // and the group filter is All, so the device plays no part.
            var customerTreeItem = GetParent<CustomerTreeItemViewModel>();

            await this._reportManager.CreateAndShowReport(customerTreeItem.Customer, f =>
            {
                f.CustomerI3D = customerTreeItem.Customer.I3D;
            }, ReportGroupFilter.All);
        }

        /// <summary>
        /// Enforces the details requested.
        /// </summary>
        /// <param name="data">The data.</param>
        public override void DetailsRequested(object data)
        {
            // The data object comes from Data, which holds the children's Issue instances, so
            // comparing it with == against each child's Issue finds the child behind that row.
            var child = this.Children.OfType<SecurityIssueTreeItemViewModel>()
                                    .FirstOrDefault(f => f.Issue == data);

            // If no child matches, the current selection stays as it is.
            if (child == null)
            {
                return;
            }

            child.IsSelected = true;
        }
    }
}
