/*
 * Code-behind that only loads the SnmpInventoryView XAML through InitializeComponent and holds no
 * logic of its own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.SnmpInventory
{
    /// <summary>
    /// Interaction logic for SnmpInventoryView.xaml
    /// </summary>
    public partial class SnmpInventoryView : UserControl
    {
        public SnmpInventoryView()
        {
            InitializeComponent();
        }
    }
}
