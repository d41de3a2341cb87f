/*
 * A view for printer-count inventory whose Delete key, when focus is not in a text box, asks the
 * bound view model to delete its current range.
 */
namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.PrinterCount;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

/// <summary>
/// Interaction logic for PrinterCountInventoryView.xaml
/// </summary>
public partial class PrinterCountInventoryView : UserControl
{
    public PrinterCountInventoryView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// This is null when the DataContext is not a PrinterCountInventoryViewModel, so callers must
    /// null-check it.
    /// </summary>
    public PrinterCountInventoryViewModel ViewModel => DataContext as PrinterCountInventoryViewModel;

    private void CheckEdit_Checked(object sender, RoutedEventArgs e)
    {
    }

    private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
    {
    }

    private void PrinterCountInventoryView_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Delete keys typed into text boxes are left alone, so editing text never removes range
        // entries.
        if (e.Key != Key.Delete || e.OriginalSource is TextBoxBase)
            return;
        ViewModel?.DeleteRange();
    }
}
