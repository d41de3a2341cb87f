/*
 * Tree node for one customer site. The constructor sets the site icon, Initialize stores the site,
 * and DisplayText reads the site's name.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tree
{
    public class MonCheckCustomerSiteTreeItemViewModel : TreeItemViewModel
    {
        public MonCheckCustomerSiteTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Site16);
        }

        /// <summary>
        /// This reads CustomerSite directly, so Initialize must run before the text is bound.
        /// Otherwise it throws a NullReferenceException.
        /// </summary>
        public override string DisplayText { get { return CustomerSite.Name; } }

        private CustomerSiteDTO _customerSite;

        public CustomerSiteDTO CustomerSite
        {
            get => _customerSite;
            set => Set(ref _customerSite, value);
        }

        public void Initialize(CustomerSiteDTO site)
        {
            CustomerSite = site;
        }
    }
}
