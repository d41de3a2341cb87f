using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Dashboards
{
    /// <summary>
    /// Tree node that opens the check results dashboard covering all customers.
    /// </summary>
    public sealed class MonAllCustomersTreeItemViewModel : MonDashboardParentTreeItemViewModel
    {
        public MonAllCustomersTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.MonDashboard16);
        }

        public override string DisplayText => LocalizedStrings.MonAllCustomersTreeItemViewModel_GesamtübersichtAlleKunden;

        protected override List<int> CustomerI3Ds => null;

        protected override bool ShowCustomerSearchBar => true;
    }
}
