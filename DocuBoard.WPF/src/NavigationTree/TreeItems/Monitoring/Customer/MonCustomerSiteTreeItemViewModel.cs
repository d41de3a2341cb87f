using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerSiteDeviceOverview.Controls;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers.Windows;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Customer
{
    /// <summary>
    /// Monitoring node for one customer site: the site's Windows, Mac and Linux devices. Selecting
    /// it shows the device overview of the site.
    /// </summary>
    public class MonCustomerSiteTreeItemViewModel : TreeItemViewModel
    {
        private CustomerSiteDeviceOverviewTabsViewModel _contentViewModel;

        public MonCustomerSiteTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Site16);
        }

        public override string DisplayText => Site.Name;

        public CustomerSite Site { get; private set; }

        public override object ContentViewModel
        {
            get
            {
                if (_contentViewModel == null)
                {
                    _contentViewModel = IoC.Get<CustomerSiteDeviceOverviewTabsViewModel>();
                    _contentViewModel.Initialize(Site, Site.CustomerI3D).Forget();
                }

                return _contentViewModel;
            }
        }

        public MonCustomerSiteTreeItemViewModel Initialize(CustomerSite site)
        {
            Site = site;

            Children.Add(IoC.Get<MonWinRootTreeItemViewModel>().Initialize(Site.CustomerI3D, Site.I3D, MonRootTreeItemKind.Windows));
            Children.Add(IoC.Get<MonWinRootTreeItemViewModel>().Initialize(Site.CustomerI3D, Site.I3D, MonRootTreeItemKind.Mac));
            Children.Add(IoC.Get<MonWinRootTreeItemViewModel>().Initialize(Site.CustomerI3D, Site.I3D, MonRootTreeItemKind.Linux));

            return this;
        }
    }
}
