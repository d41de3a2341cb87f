/*
 * Code-behind for the Hyper-V inventory page. It only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.HyperV
{
    /// <summary>
    /// Interaction logic for HyperVInventoryView.xaml
    /// </summary>
    public partial class HypervInventoryView : UserControl
    {
        public HypervInventoryView()
        {
            InitializeComponent();
        }
    }
}
