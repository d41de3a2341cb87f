/*
 * Represents the top-level customer node of the import-checks tree, built from a customer preview
 * record and shown as one grid row with name, zip, city and street columns. Initialize stores the
 * customer and adds a child node for devices without a site; that child is resolved from the IoC
 * container and chained through its own Initialize. Checking the customer pushes the value to its
 * site and no-site children, which pass it on to their devices and from there to each device's
 * checks.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;

using TaldaLia.Bradefen.WebServices.Entities;

using DevExpress.Mvvm.Native;

using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

using Zenvirix.MVVM.Util;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.Monitoring.ImportChecks.TreeItems.CustomerTree
{
    public class ImportChecksCustomerTreeItemViewModel : TreeItemViewModel
    {
        private BindableCollection<ImportChecksDeviceViewModel> _devices;
        private bool _isChecked = true;

        public ImportChecksCustomerTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Customer);
            Devices = new BindableCollection<ImportChecksDeviceViewModel>();
        }

        public ImportChecksCustomerTreeItemViewModel Initialize(CustomerPreviewDTO customer)
        {
            // Customer must be set first because the caption, description and grid data all read
            // it. The line below appends a new no-site child on every call, so calling Initialize
            // twice leaves two such children.
            Customer = customer;

            Children.Add(IoC.Get<ImportChecksCustomerNoSiteTreeItemViewModel>().Initialize(Customer.I3D));

            return this;
        }

        public override string DisplayText
        {
            get { return Customer.Name; }
        }

        public override string Description
        {
            // Example: I3D 42, Name "Sample", Zip "10115" and City "Berlin" give "[42] Sample,
            // 10115 Berlin", with two spaces after the comma. With no default address the result
            // is just "[42] Sample".
            get { return Customer.DefaultAddress == null ? $"[{Customer.I3D}] {Customer.Name}" : $"[{Customer.I3D}] {Customer.Name},  {Customer.DefaultAddress.Zip} {Customer.DefaultAddress.City}"; }
        }

        public CustomerPreviewDTO Customer
        {
            get;
            private set;
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                        {
                            new DisplayColumn(LocalizedStrings.Name, Wrap.It(CustomerPreviewDTO.PropertyNames.FullName)),
                            new DisplayColumn(LocalizedStrings.ClientAdministrationView_PLZ, Wrap.It(CustomerPreviewDTO.PropertyNames.ZipCode)),
                            new DisplayColumn(LocalizedStrings.ClientAdministrationView_Ort,Wrap.It(CustomerPreviewDTO.PropertyNames.City)),
                            new DisplayColumn(LocalizedStrings.ClientAdministrationView_Straße,Wrap.It(CustomerPreviewDTO.PropertyNames.AddressLine1)),
                        };
            }
        }

        public override IList<object> Data
        {
            get
            {
                // A one-element array, so the grid shows exactly the single customer record under
                // the Columns above.
                return new object[] { Customer };
            }
        }

        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                Set(ref _isChecked, value);
                // Only site and no-site children are updated; this node's own Devices collection
                // is not touched by the cascade.
                Children.OfType<ImportChecksCustomerSiteTreeItemViewModel>().ForEach(site => site.IsChecked = value);
                Children.OfType<ImportChecksCustomerNoSiteTreeItemViewModel>().ForEach(site => site.IsChecked = value);
            }
        }

        public BindableCollection<ImportChecksDeviceViewModel> Devices
        {
            get { return _devices; }
            set { Set(ref _devices, value); }
        }
    }
}
