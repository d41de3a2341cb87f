/*
 * Code-behind for the customer sync warning view; its constructor only builds the XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.Bradefen;

/// <summary>
/// Interaction logic for StartCustomerSyncWarningView.xaml
/// </summary>
public partial class StartCustomerSyncWarningView : UserControl
{
    public StartCustomerSyncWarningView()
    {
        InitializeComponent();
    }
}
