/*
 * Builds the top checkable tree node for a customer, with a first child for devices without a site
 * and one child per given site. Initialize awaits each child's own loading in turn before adding
 * it, so the children appear in that order. Checking or unchecking the customer cascades through
 * the site and no-site nodes down to their devices. Changes to a site node's IsChecked are fed
 * back through TreeItemOnPropertyChanged to recompute the customer's three-state value.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.AssignToDevice
{
    public class MonCheckBundleToDeviceCustomerTreeItemViewModel : TreeItemViewModel, IMonCheckBundleToDeviceTreeItem
    {

        private CustomerPreviewDTO _customer;
        private bool? _isChecked = null;

        public MonCheckBundleToDeviceCustomerTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Customer);
        }

        public override string DisplayText => Customer.Name;

        /// <summary>
        /// Example: customer 42 named Acme with address 12345 Berlin gives "[42] Acme 12345
        /// Berlin"; without a default address the zip and city are dropped.
        /// </summary>
        public override string Description => Customer.DefaultAddress == null ? $"[{Customer.I3D}] {Customer.Name}" : $"[{Customer.I3D}] {Customer.Name} {Customer.DefaultAddress.Zip} {Customer.DefaultAddress.City}";


        public CustomerPreviewDTO Customer
        {
            get => _customer;
            set
            {
                Set(ref _customer, value);
                NotifyOfPropertyChange(nameof(DisplayText));
            }
        }

        public bool? IsChecked
        {
            get => _isChecked;
            set
            {
                Set(ref _isChecked, value);
                if (value != null)
                {
                    // Only true or false is passed on, and each child's setter continues the
                    // cascade to its devices.
                    foreach (var child in Children)
                    {
                        ((IMonCheckBundleToDeviceTreeItem)child).IsChecked = value.Value;
                    }
                }
            }
        }

        public async Task Initialize(CustomerPreviewDTO customer, List<CustomerSite> sites, List<int> selectedDevices)
        {
            IsChecked = false;
            Customer = customer;

            var noSiteItem = IoC.Get<MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel>();
            await noSiteItem.Initialize(customer.I3D, selectedDevices);
            Children.Add(noSiteItem);

            foreach (var site in sites)
            {
                var treeItem = IoC.Get<MonCheckBundleToDeviceCustomerSiteTreeItemViewModel>();
                await treeItem.Initialize(site, selectedDevices);
                // Only site nodes are subscribed, so only their changes trigger a recomputation of
                // the customer value.
                treeItem.PropertyChanged += TreeItemOnPropertyChanged;
                Children.Add(treeItem);
            }
        }

        private void TreeItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(IsChecked)) return;
            if (Children.Any())
            {
                // A child in the mixed state counts as not checked here but as partly checked
                // below. Sites [true, null] give null, [false, false] give false, and [true, true]
                // give true.
                if (Children.All(x => ((IMonCheckBundleToDeviceTreeItem)x).IsChecked.GetValueOrDefault()))
                {
                    _isChecked = true;
                }
                else
                {
                    _isChecked = Children.Any(x => ((IMonCheckBundleToDeviceTreeItem)x).IsChecked != false) ? null : false;
                }
            }

            NotifyOfPropertyChange(nameof(IsChecked));
        }
    }
}
