/*
 * Code-behind for the network discovery page view that only loads its XAML content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.NetworkDiscovery
{
    public partial class NetworkDiscoveryInventoryView : UserControl
    {
        public NetworkDiscoveryInventoryView()
        {
            InitializeComponent();
        }
    }
}
