/*
 * Code-behind for the SNMP check editor. It sends grid double-clicks to view-model commands and
 * opens or closes the AddNewOIDFlyOut popup, reaching the view model through VievModel.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other;
using System.Windows.Controls;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Checks.SNMPCheck
{
    /// <summary>
    /// Interaction logic for MonSNMPCheckEditView.xaml
    /// </summary>
    public partial class MonSNMPCheckEditView : UserControl
    {
        /// <summary>
        /// Uses "as", so this is null rather than throwing when DataContext is not a
        /// MonSNMPCheckEditViewModel.
        /// </summary>
        public MonSNMPCheckEditViewModel VievModel => DataContext as MonSNMPCheckEditViewModel;
        public MonSNMPCheckEditView()
        {
            InitializeComponent();
        }

        private void OpenAddNewOIDFlyOut_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The selection and entries are reset before the flyout opens so it starts empty, and
            // the flyout is then anchored to the clicked element.
            VievModel.SelectedTreeItem = null;
            VievModel.ClearEntrys();
            AddNewOIDFlyOut.PlacementTarget = sender as System.Windows.UIElement;
            AddNewOIDFlyOut.IsOpen = true;
        }

        private void CloseAddNewOIDFlyOut_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            AddNewOIDFlyOut.IsOpen = false;
        }

        private void EntrysGridControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Runs AddNewOidCommand with a null parameter and then closes the flyout, so one
            // double-click both adds and dismisses.
            VievModel.AddNewOidCommand.Execute(null);
            AddNewOIDFlyOut.IsOpen = false;
        }

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            VievModel.EditOidEntryCommand.Execute(null);
        }

    }
}
