/*
 * Code-behind of the Igel inventory page, whose select-all checkbox sets or clears IsChecked on
 * every database row of the bound view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Igel;

public partial class IgelInventoryView : UserControl
{
    public IgelInventoryView()
    {
        InitializeComponent();
    }

    public IgelInventoryViewModel ViewModel => DataContext as IgelInventoryViewModel;

    private void CheckEdit_Checked(object sender, RoutedEventArgs e)
    {
        // The loop casts each item to IgelInventoryDatabaseViewModel, so every entry of
        // IgelInventoryDatabases must be of that type.
        foreach (IgelInventoryDatabaseViewModel item in ViewModel.IgelInventoryDatabases)
        {
            item.IsChecked = true;
        }
    }

    private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
    {
        foreach (IgelInventoryDatabaseViewModel item in ViewModel.IgelInventoryDatabases)
        {
            item.IsChecked = false;
        }
    }
}
