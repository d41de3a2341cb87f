/*
 * Builds the root navigation node for one customer. Initialize stores the customer DTO and adds
 * child nodes, some only when a feature flag or a login right allows them. The order in which
 * children are added also sets which child DetailsRequested selects. The dashboard content is
 * created the first time it is requested and then reused. Selecting the node writes the customer
 * into a static property that every instance shares.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.CustomerDetails;
using DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomerDocuments;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomerDocumentsTelephony;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Dsgvo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.ImageDocumentation;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkScan;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Partners;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Process;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.ServerRack;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.OrgUnits;
using Microsoft.VisualStudio.Threading;
using Nito.AsyncEx;
using System.Linq;
using System.Linq.Expressions;
using within = DocuBoard.WPF.Resources.ResourceLinks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer
{
    public class CustomerTreeItemViewModel : CustomerBaseTreeItemViewModel
    {
        private readonly IReportManager _reportManager;
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly IWindowManager _windowManager;
        private readonly IAuthenticationHandler _authenticationHandler;
        /// <summary>
        /// Starts as null and is filled by the first read of ContentViewModel.
        /// </summary>
        private DashboardMainViewModel _contentViewModel;

        public CustomerTreeItemViewModel(IEventAggregator eventAggregator, IReportManager reportManager, IAssetManagementServerService assetManagementServerService, IWindowManager windowManager, IAuthenticationHandler authenticationHandler) : base(eventAggregator)
        {
            _reportManager = reportManager;
            _assetManagementServerService = assetManagementServerService;
            _windowManager = windowManager;
            _authenticationHandler = authenticationHandler;

            ContextMenu.Add(new MenuItemViewModel(() => CreateReport(), LocalizedStrings.CustomerTreeItemViewModel_CustomerTreeItemViewModel_ReportKompletterKunde, within.Images.Report));
            ContextMenu.Add(new MenuItemViewModel(() => ShowCustomerInformation(), LocalizedStrings.CustomerTreeItemViewModel_CustomerTreeItemViewModel_KundenInformationen, within.Images.Customer));

            Image = new System.Windows.Media.Imaging.BitmapImage(within.Customer);
        }

        public override string DisplayText => Customer.Name;
        /// <summary>
        /// Example: customer 42 named "Name" with no default address gives "42 | Name"; with an
        /// address it also appends " | " followed by the zip and the city.
        /// </summary>
        public override string Description
        {
            get
            {
                if (Customer.DefaultAddress is null)
                {
                    return $"{Customer.I3D} | {Customer.Name}";
                }
                else
                {
                    return $"{Customer.I3D} | {Customer.Name} | {Customer.DefaultAddress.Zip} {Customer.DefaultAddress.City}";
                }
            }
        }
        public override object ContentViewModel
        {
            get
            {
                // Lazy creation: only the first read resolves and initialises the dashboard; later
                // reads return the same instance.
                if (_contentViewModel is null)
                {
                    _contentViewModel = IoC.Get<DashboardMainViewModel>();
                    // Initialisation runs fire-and-forget, so the dashboard can be shown before
                    // its data has arrived.
                    _contentViewModel.Initialize(Customer.I3D, Customer.Name).Forget();
                }

                return _contentViewModel;
            }
        }
        public CustomerPreviewDTO Customer { get; private set; }

        /// <summary>
        /// Static, so it holds the customer of whichever customer node was selected most recently,
        /// across all instances.
        /// </summary>
        public static CustomerPreviewDTO SelectedCustomer { get; private set; }

        public CustomerTreeItemViewModel Initialize(CustomerPreviewDTO customer)
        {
            Customer = customer;
            LoadChilds();

            return this;
        }

        /// <summary>
        /// Children appear in the order they are added here. The documentation node is always
        /// added, either the full version or the locked one, so the node always has at least one
        /// child.
        /// </summary>
        private void LoadChilds()
        {
            if (Features.SiteLogic)
            {
                Children.Add(IoC.Get<CustomerSitesTreeItemViewModel>().Initialize(Customer.I3D));
            }

            if (Features.DocumentationPages)
            {
                Children.Add(IoC.Get<DocumentationRootTreeItemViewModel>());
            }
            else
            {
                Children.Add(IoC.Get<DocumentationLockedTreeItemViewModel>());
            }

            if (Features.ServerRack)
            {
                Children.Add(IoC.Get<ServerRackRootTreeItemViewModel>().Initialize(Customer.I3D));
            }

            Children.Add(IoC.Get<OrgUnitsRootTreeItemViewModel>());

            HandleWebAccountLoginTreeItems();

            Children.Add(IoC.Get<NetworkScanTreeItemViewModel>());
            Children.Add(IoC.Get<PartnerRootTreeItemViewModel>());

            if(Features.CustomerDsgvoTreeItem)
            {
                Children.Add(IoC.Get<DsgvoTreeItemViewModel>().Initialize(Customer.I3D));
            }

            Children.Add(IoC.Get<CustomCategoryColumnTreeItemViewModel>().Initialize(Customer.I3D, Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind.Customer, Customer.I3D, CustomerColumnKinds.CustomCategories));

            // Unlike the site node, only the customer id is passed here.
            AddCustomerBaseTreeItems(Customer.I3D);

            if (Features.PictureDocumentation)
            {
                Children.Add(IoC.Get<ImageDocumentationRootTreeItemViewModel>());
            }            
        }

        /// <summary>
        /// The process node is always added; the document nodes depend on the login kind and on a
        /// right check.
        /// </summary>
        private void HandleWebAccountLoginTreeItems()
        {
            Children.Add(IoC.Get<ProcessRootTreeItemViewModel>());

            // Because of &&, the right check runs only for customer logins. AsyncContext.Run
            // blocks the calling thread until HasRight completes. A customer login without the
            // right stops here and gets neither document node.
            if (TicketManager.LoginKind == Bradefen.Interfaces.Administration.Connections.WebLoginType.Customer && !AsyncContext.Run(() => _authenticationHandler.HasRight(20400076)).IsSuccess)
            {
                return;
            }

            Children.Add(IoC.Get<DocumentRootTreeItemViewModel>());

            if (Features.ForSpecialCustomers.ShowTelephoneDocuments)
            {
                Children.Add(IoC.Get<DocumentTelephonyRootTreeItemViewModel>());
            }
        }

        private async void CreateReport()
        {
            await _reportManager.CreateAndShowReport(Customer, reportGroupFilter: ReportGroupFilter.Customer);
        }

        private void ShowCustomerInformation()
        {
            // The dialog task is not awaited, so this method returns as soon as the dialog has
            // been started.
            _windowManager.ShowDialogAsync(IoC.Get<CustomerDetailsViewModel>().Initialize(Customer, _assetManagementServerService));
        }

        protected override void OnIsSelected()
        {
            // The static selection is updated before the base selection handling runs.
            SelectedCustomer = Customer;
            base.OnIsSelected();
        }

        public override void DetailsRequested(object data)
        {
            // Selects the first child. With SiteLogic on, that is the sites node; otherwise it is
            // the documentation node (either the full or the locked one).
            Children.First().IsSelected = true;
        }
    }
}
