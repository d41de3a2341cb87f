/*
 * Code-behind for the DNS inventory page. Its select-all check box sets or clears IsChecked on
 * every entry of the view model's DNSServerList, so each entry raises its own change notification.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.DNS
{
    /// <summary>
    /// Interaction logic for DNSInventoryView.xaml
    /// </summary>
    public partial class DNSInventoryView : UserControl
    {
        public DNSInventoryView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The as-cast yields null if DataContext is missing or of another type, and the handlers
        /// below expect it to be set.
        /// </summary>
        public DNSInventoryViewModel ViewModel => DataContext as DNSInventoryViewModel;

        private void CheckEdit_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var server in ViewModel.DNSServerList)
            {
                server.IsChecked = true;
            }
        }

        private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var server in ViewModel.DNSServerList)
            {
                server.IsChecked = false;
            }
        }
    }
}
