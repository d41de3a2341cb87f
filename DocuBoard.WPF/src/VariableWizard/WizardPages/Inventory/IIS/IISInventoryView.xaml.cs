/*
 * Code-behind of the IIS inventory page, whose select-all checkbox sets or clears IsChecked on
 * every connection row of the bound view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.IIS;

public partial class IISInventoryView : UserControl
{
    public IISInventoryView()
    {
        InitializeComponent();
    }

    public IISInventoryViewModel ViewModel => DataContext as IISInventoryViewModel;

    /// <summary>
    /// Each assignment can raise PropertyChanged on a row, and the page pushes its data again for
    /// each change raised.
    /// </summary>
    private void CheckEdit_Checked(object sender, RoutedEventArgs e)
    {
        foreach(var item in ViewModel.Connections)
        {
            item.IsChecked = true;
        }
    }

    private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
    {
        foreach(var item in ViewModel.Connections)
        {
            item.IsChecked = false;
        }
    }
}
