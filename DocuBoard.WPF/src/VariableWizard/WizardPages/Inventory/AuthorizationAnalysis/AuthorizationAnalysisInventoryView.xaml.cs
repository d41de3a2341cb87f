/*
 * Code-behind that turns a check box into a select-all toggle for the device list of the bound
 * inventory view model.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.AuthorizationAnalysis
{
    /// <summary>
    /// Interaction logic for AuthorizationAnalysisInventoryView.xaml
    /// </summary>
    public partial class AuthorizationAnalysisInventoryView : UserControl
    {
        /// <summary>
        /// Null when DataContext is not an AuthorizationAnalysisInventoryViewModel; both handlers
        /// dereference it, so they need that data context.
        /// </summary>
        public AuthorizationAnalysisInventoryViewModel InventoryViewModel => DataContext as AuthorizationAnalysisInventoryViewModel;

        public AuthorizationAnalysisInventoryView()
        {
            InitializeComponent();
        }

        private void CheckEdit_Checked(object sender, RoutedEventArgs e)
        {
            // Each DevicesModel item is cast to AuthorisationAnalysisInventoryDeviceViewModel;
            // setting IsChecked notifies only rows whose value actually changes.
            foreach (AuthorisationAnalysisInventoryDeviceViewModel obj in InventoryViewModel.DevicesModel)
            {
                obj.IsChecked = true;
            }
        }

        private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (AuthorisationAnalysisInventoryDeviceViewModel obj in InventoryViewModel.DevicesModel)
            {
                obj.IsChecked = false;
            }
        }
    }
}
