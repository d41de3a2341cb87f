/*
 * Code-behind for the filter page's user control; it only loads the XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.ActiveDirectoryFilter;

public partial class ActiveDirectoryFilterView : UserControl
{
    public ActiveDirectoryFilterView()
    {
        InitializeComponent();
    }
}
