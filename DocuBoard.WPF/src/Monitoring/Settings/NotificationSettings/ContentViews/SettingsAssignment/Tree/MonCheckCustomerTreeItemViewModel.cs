/*
 * Tree node for one customer in the assignment tree. Initialize stores the customer and a site
 * list that may cover other customers, then builds the children at once. The first child is always
 * the "no site" node. One node follows for each site of this customer, and these are placed
 * through AddSorted by DisplayText.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tree
{
    public class MonCheckCustomerTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Every site passed to Initialize is kept here. LoadData keeps only those whose
        /// CustomerI3D matches the customer.
        /// </summary>
        private List<CustomerSiteDTO> _customerSites;

        public MonCheckCustomerTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Customer);
        }

        public override string DisplayText { get { return Customer.Name; } }

        private CustomerPreviewDTO _customer;

        public CustomerPreviewDTO Customer
        {
            get => _customer;
            set => Set(ref _customer, value);
        }

        public void Initialize(CustomerPreviewDTO customer, List<CustomerSiteDTO> customerSites)
        {
            Customer = customer;
            _customerSites = customerSites;
            // The returned task is already complete, so the children exist as soon as Initialize
            // returns.
            LoadData();
        }

        /// <summary>
        /// Children is not cleared, so each extra call adds another "no site" node and repeats
        /// every site node.
        /// </summary>
        public override Task LoadData()
        {
            var noCustomerSite = IoC.Get<MonCheckNoCustomerSiteTreeItemViewModel>();
            noCustomerSite.Initialize(Customer);
            Children.Add(noCustomerSite);

            // Example: for a customer with I3D 12, only sites whose CustomerI3D is 12 become
            // children.
            var customerSites = _customerSites.Where(x => x.CustomerI3D == Customer.I3D).ToList();

            foreach (var site in customerSites)
            {
                var treeItem = IoC.Get<MonCheckCustomerSiteTreeItemViewModel>();
                treeItem.Initialize(site);
                Children.AddSorted(treeItem, delegate(TreeItemViewModel x) { return x.DisplayText; });
            }

            return Task.CompletedTask;
        }
    }
}
