/*
 * Code-behind for the Exchange inventory page. Its select-all check box sets or clears Checked on
 * every listed server. Because the view model listens to each server's PropertyChanged, every
 * changed server triggers one republish of the inventory data.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Exchange
{
    /// <summary>
    /// Interaction logic for ExchangeInventoryView.xaml
    /// </summary>
    public partial class ExchangeInventoryView : UserControl
    {
        public ExchangeInventoryViewModel ViewModel => DataContext as ExchangeInventoryViewModel;

        public ExchangeInventoryView()
        {
            InitializeComponent();
        }

        private void CheckEdit_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var server in ViewModel.ExchangeServers)
            {
                server.Checked = true;
            }
        }

        private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var server in ViewModel.ExchangeServers)
            {
                server.Checked = false;
            }
        }
    }
}
