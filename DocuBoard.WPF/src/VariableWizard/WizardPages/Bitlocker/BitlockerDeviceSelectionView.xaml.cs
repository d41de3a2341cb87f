/*
 * Code-behind for the device selection user control; it only loads the XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Bitlocker;

public partial class BitlockerDeviceSelectionView : UserControl
{
    public BitlockerDeviceSelectionView()
    {
        InitializeComponent();
    }
}
