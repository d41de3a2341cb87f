/*
 * Code-behind for the page's view: besides loading the XAML, it only toggles AddRangeFlyout,
 * opening it from one click handler and closing it from the other.
 */
using DevExpress.Xpf.Core;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.EvteTo
{
    /// <summary>
    /// Interaction logic for EvteToInventoryView.xaml
    /// </summary>
    public partial class EvteToInventoryView : UserControl
    {
        public EvteToInventoryView()
        {
            this.InitializeComponent();
        }

        private void AddIpRange_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // This handler only closes the flyout and adds nothing itself.
            this.AddRangeFlyout.IsOpen = false;
        }

        private void AddIpRangeOpen_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            AddRangeFlyout.IsOpen = true;
        }
    }
}
