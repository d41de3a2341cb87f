/*
 * Code-behind for the inventory type selection view; its constructor only loads the layout defined
 * in XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.InventoryTypeSelection
{
    /// <summary>
    /// Interaction logic for InventoryTypeSelectionView.xaml
    /// </summary>
    public partial class InventoryTypeSelectionView : UserControl
    {
        public InventoryTypeSelectionView()
        {
            InitializeComponent();
        }
    }
}
