/*
 * Represents the tree node that groups a customer's devices that have no site, shown under a
 * customer node with a fixed localized caption and the site icon. Initialize stores the customer's
 * I3D and returns the same instance, so it can be chained right after the object is resolved.
 * Toggling IsChecked pushes the new value down to every device in Devices.
 */
using Caliburn.Micro;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

using Zenvirix.MVVM.Util;

using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.Monitoring.ImportChecks.TreeItems.CustomerTree
{
    public class ImportChecksCustomerNoSiteTreeItemViewModel : TreeItemViewModel
    {
        private int _customerI3D;
        private BindableCollection<ImportChecksDeviceViewModel> _devices;
        private bool _isChecked = true;

        public override string DisplayText
        {
            get { return Localization.CustomersWithoutSite; }
        }

        public int CustomerI3D
        {
            get { return _customerI3D; }
            set { Set(ref _customerI3D, value); }
        }

        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                // The device cascade below runs even when Set reports no change, so assigning the
                // same value again still rewrites each device's flag. Devices must be non-null at
                // this point.
                Set(ref _isChecked, value);
                Devices.ForEach(device => device.IsChecked = value);
            }
        }

        public BindableCollection<ImportChecksDeviceViewModel> Devices
        {
            get { return _devices; }
            set { Set(ref _devices, value); }
        }

        public ImportChecksCustomerNoSiteTreeItemViewModel(IEventAggregator eventAggregator, IWindowManager windowManager)
           : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Site16);
            Devices = new BindableCollection<ImportChecksDeviceViewModel>();
        }

        public ImportChecksCustomerNoSiteTreeItemViewModel Initialize(int customerI3D)
        {
            CustomerI3D = customerI3D;
            return this;
        }
    }
}
