using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.MacInventory
{
  /// <summary>
  /// Interaction logic for MacInventoryView.xaml
  /// </summary>
  public partial class MacInventoryView : UserControl
  {
    /// <summary>
    /// View for the Mac device list page.
    /// </summary>
    public MacInventoryView()
    {
      InitializeComponent();
    }
  }
}
