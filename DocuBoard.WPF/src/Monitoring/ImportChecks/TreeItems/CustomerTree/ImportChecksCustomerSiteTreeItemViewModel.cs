/*
 * Represents a customer-site node in the import-checks tree, captioned with the site's name and
 * holding the devices placed at that site. Initialize assigns the site and returns the instance
 * for chaining. Checking or unchecking the node pushes the same value to every device in Devices.
 */
using Caliburn.Micro;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

using Zenvirix.MVVM.Util;

using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.Monitoring.ImportChecks.TreeItems.CustomerTree
{
    public class ImportChecksCustomerSiteTreeItemViewModel : TreeItemViewModel
    {
        private CustomerSite _site;
        public override string DisplayText
        {
            // Reads Site.Name directly, so Initialize must have supplied a site before the tree
            // asks for the caption.
            get { return Site.Name; }
        }

        public CustomerSite Site
        {
            get { return _site; }
            // Set returns true only when the reference actually changes, and only then is
            // DisplayText announced, because the caption is derived from the site.
            set { if (Set(ref _site, value)) NotifyOfPropertyChange(() => DisplayText); }
        }

        private BindableCollection<ImportChecksDeviceViewModel> _devices;
        private bool _isChecked = true;

        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                Set(ref _isChecked, value);
                Devices.ForEach(device => device.IsChecked = value);
            }
        }



        public BindableCollection<ImportChecksDeviceViewModel> Devices
        {
            get { return _devices; }
            set { Set(ref _devices, value); }
        }

        public ImportChecksCustomerSiteTreeItemViewModel(IEventAggregator eventAggregator)
            :base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Site16);
            Devices = new BindableCollection<ImportChecksDeviceViewModel>();
        }

        public ImportChecksCustomerSiteTreeItemViewModel Initialize(CustomerSite site)
        {
            Site = site;
            return this;
        }
    }
}
