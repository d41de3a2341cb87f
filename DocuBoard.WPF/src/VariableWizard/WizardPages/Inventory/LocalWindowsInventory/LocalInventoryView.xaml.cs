/*
 * Code-behind for the local machine inventory page; its constructor only loads the layout defined
 * in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.LocalWindowsInventory
{
  /// <summary>
  /// Interaction logic for LocalInventoryView.xaml
  /// </summary>
  public partial class LocalInventoryView : UserControl
  {
    public LocalInventoryView()
    {
      InitializeComponent();
    }
  }
}
