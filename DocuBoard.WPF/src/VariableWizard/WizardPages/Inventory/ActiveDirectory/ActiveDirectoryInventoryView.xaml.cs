/*
 * Code-behind for the Active Directory inventory page view; its constructor only loads the layout
 * defined in XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.ActiveDirectory
{
    /// <summary>
    /// Interaction logic for ActiveDirectoryInventoryView.xaml
    /// </summary>
    public partial class ActiveDirectoryInventoryView : UserControl
    {
        public ActiveDirectoryInventoryView()
        {
            InitializeComponent();
        }
    }
}
