/*
 * Code-behind that only loads the XAML and exposes DataContext as a typed view model, which is
 * null when the context has another type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.EmployeeManagement.TransferCustomer;

/// <summary>
/// Interaction logic for TransferCustomerView.xaml
/// </summary>
public partial class TransferCustomerView : UserControl
{
    private TransferCustomerViewModel? TransferCustomerViewModel
    {
        get => DataContext as TransferCustomerViewModel;
    }

    public TransferCustomerView()
    {
        InitializeComponent();
    }
}
