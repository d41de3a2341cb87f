/*
 * Code-behind for a user control whose check box handlers set IsChecked on every server in the
 * bound MsSqlInventoryViewModel, so one box checks or unchecks all of them.
 */
using DevExpress.Xpf.Editors;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.MsSql
{
    public partial class MsSqlInventoryView : UserControl
    {
        public MsSqlInventoryView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read from DataContext on each access, so the handlers use whatever view model is bound
        /// at that moment; the "as" cast gives null for any other type.
        /// </summary>
        public MsSqlInventoryViewModel ViewModel => this.DataContext as MsSqlInventoryViewModel;

        private void CheckEdit_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in this.ViewModel.Servers)
            {
                item.IsChecked = true;
            }
        }

        private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var item in this.ViewModel.Servers)
            {
                item.IsChecked = false;
            }
        }
    }
}
