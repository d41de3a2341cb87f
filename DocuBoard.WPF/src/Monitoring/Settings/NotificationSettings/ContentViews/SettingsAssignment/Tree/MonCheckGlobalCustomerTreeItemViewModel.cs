/*
 * Root tree node for the global settings. It uses the customer icon and a fixed localized text,
 * and holds no customer data.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tree
{
    public class MonCheckGlobalCustomerTreeItemViewModel : TreeItemViewModel
    {
        public MonCheckGlobalCustomerTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Customer);
        }

        public override string DisplayText { get { return LocalizedStrings.MonCheckGlobalCustomerTreeItemViewModel_GlobaleEinstellungen; } }
    }
}
