/*
 * Child node under a customer that stands for assignments with no site. Initialize stores the
 * owning customer. DisplayText is a fixed localized string that does not depend on Customer, so it
 * can be shown before Initialize runs.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tree
{
    public class MonCheckNoCustomerSiteTreeItemViewModel : TreeItemViewModel
    {
        public MonCheckNoCustomerSiteTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Site16);
        }

        public override string DisplayText { get { return LocalizedStrings.MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort; } }

        private CustomerPreviewDTO _customer;
        public CustomerPreviewDTO Customer
        {
            get => _customer;
            set => Set(ref _customer, value);
        }


        public void Initialize(CustomerPreviewDTO customer)
        {
            Customer = customer;
        }
    }
}
