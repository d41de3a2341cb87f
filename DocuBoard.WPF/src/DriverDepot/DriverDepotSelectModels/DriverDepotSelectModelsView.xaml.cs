/*
 * Code-behind for a user control whose data context is expected to be a
 * DriverDepotSelectModelsViewModel. A bar item click opens the add-model flyout anchored at the
 * clicked link's control, and the flyout button closes it. A check box's checked and unchecked
 * events set or clear the bool flag on every pair in the view model's FilteredModels.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectModels
{
    /// <summary>
    /// Interaction logic for DriverDepotSelectModelsView.xaml
    /// </summary>
    public partial class DriverDepotSelectModelsView : UserControl
    {
        public DriverDepotSelectModelsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when DataContext is unset or of another type, which is why both check handlers
        /// return early.
        /// </summary>
        public DriverDepotSelectModelsViewModel ViewModel => DataContext as DriverDepotSelectModelsViewModel;

        private void OpenAddModelFlyout_OnClick(object sender, ItemClickEventArgs e)
        {
            // If the link's control is not a UIElement, the cast gives null and no anchor is set.
            AddModelFlyout.PlacementTarget = e.Link.LinkControl as UIElement;
            AddModelFlyout.IsOpen = true;
        }

        private void FlyoutAddModelBtn_OnClick(object sender, RoutedEventArgs e)
        {
            AddModelFlyout.IsOpen = false;
        }

        private void CheckEdit_Checked(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            foreach (Pair<AssetManagementDriverDepotModelDTO, bool> model in ViewModel.FilteredModels)
            {
                model.Second = true;
            }
        }

        private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            foreach (Pair<AssetManagementDriverDepotModelDTO, bool> model in ViewModel.FilteredModels)
            {
                model.Second = false;
            }
        }
    }
}
