/*
 * Tree node for one customer whose children are that customer's sites. Initialize stores the
 * customer and then loads at once. LoadData fetches the sites for this single customer, then adds
 * a node with no site first, followed by one node per site sorted by name. IsWorking is raised
 * through IsLoadingHelper while this runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.SupRemo.TreeItems
{
    public class SupRemoCustomerTreeItemViewModel : TreeItemViewModel
    {
        private readonly ICustomerSiteService _customerSiteService;
        private CustomerPreviewDTO _customer;

        public SupRemoCustomerTreeItemViewModel(IEventAggregator eventAggregator,
            ICustomerSiteService customerSiteService) : base(eventAggregator)
        {
            _customerSiteService = customerSiteService;
            Image = new BitmapImage(ResourceLinks.Customer);
        }

        public async Task Initialize(CustomerPreviewDTO customer)
        {
            Customer = customer;
            // Customer is assigned before loading because the site filter and every child node
            // read Customer.I3D.
            await LoadData();
        }

        public CustomerPreviewDTO Customer
        {
            get => _customer;
            set => Set(ref _customer, value);
        }

        public override string DisplayText => Customer?.Name;

        public override async Task LoadData()
        {
            using (IsLoadingHelper.Set(f => IsWorking = f))
            {
                Result<List<CustomerSiteDTO>> customerSites = await _customerSiteService.GetCustomerSites(
                    new CustomerSiteFilter
                    {
                        CustomerI3Ds = Customer.I3D.ObjectToList()
                    });

                // The node without a site is added ahead of the named sites, however many sites
                // the query returns.
                SupRemoCustomerSiteTreeItemViewModel customerSite = IoC.Get<SupRemoCustomerSiteTreeItemViewModel>();
                customerSite.Initialize(null, Customer!.I3D);
                Children.Add(customerSite);

                // Site nodes are only initialized here; their device groups are built by their own
                // LoadData.
                foreach (CustomerSiteDTO siteDto in customerSites.Data.OrderBy(x => x.Name).ToList())
                {
                    SupRemoCustomerSiteTreeItemViewModel customerSiteItem =
                        IoC.Get<SupRemoCustomerSiteTreeItemViewModel>();
                    customerSiteItem.Initialize(siteDto, Customer!.I3D);
                    Children.Add(customerSiteItem);
                }
            }
        }
    }
}
