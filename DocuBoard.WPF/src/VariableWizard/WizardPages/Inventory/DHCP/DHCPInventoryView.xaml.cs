/*
 * Code-behind for the DHCP inventory view; its check handlers copy one checkbox state onto every
 * row of the view model's DHCPServerList, which in turn makes the view model re-push its checked
 * names.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.DHCP
{
    /// <summary>
    /// Interaction logic for DHCPInventoryView.xaml
    /// </summary>
    public partial class DHCPInventoryView : UserControl
    {
        public DHCPInventoryView()
        {
            InitializeComponent();
        }

        public DHCPInventoryViewModel ViewModel
        {
            // Null when the DataContext is not a DHCPInventoryViewModel.
            get { return DataContext as DHCPInventoryViewModel; }
        }

        /// <summary>
        /// Each row whose IsChecked changes raises PropertyChanged, which the view model answers
        /// with a fresh push.
        /// </summary>
        private void CheckEdit_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var classViewModel in ViewModel.DHCPServerList)
            {
                classViewModel.IsChecked = true;
            }
        }

        private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var classViewModel in ViewModel.DHCPServerList)
            {
                classViewModel.IsChecked = false;
            }
        }
    }
}
