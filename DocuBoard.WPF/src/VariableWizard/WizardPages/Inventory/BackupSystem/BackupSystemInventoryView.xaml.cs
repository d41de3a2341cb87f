/*
 * Code-behind for a UserControl whose DataContext holds a BackupSystemInventoryViewModel. Its two
 * check handlers set IsChecked on every item in that view model's VeeamServer collection, so a
 * single checkbox selects or clears all listed rows at once.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.BackupSystem
{
    /// <summary>
    /// Interaktionslogik für BackupSystemInventoryView.xaml
    /// </summary>
    public partial class BackupSystemInventoryView : UserControl
    {
        public BackupSystemInventoryView()
        {
            InitializeComponent();
        }

        public BackupSystemInventoryViewModel ViewModel
        {
            // The as cast yields null instead of throwing when the DataContext is of any other
            // type.
            get { return DataContext as BackupSystemInventoryViewModel; }
        }

        private void CheckEdit_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var classViewModel in ViewModel.VeeamServer)
            {
                classViewModel.IsChecked = true;
            }
        }

        private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var classViewModel in ViewModel.VeeamServer)
            {
                classViewModel.IsChecked = false;
            }
        }
    }
}
