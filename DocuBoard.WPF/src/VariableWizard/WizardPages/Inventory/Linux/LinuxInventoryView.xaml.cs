using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Linux
{
  /// <summary>
  /// Interaction logic for LinuxInventoryView.xaml
  /// </summary>
  public partial class LinuxInventoryView : UserControl
  {
    /// <summary>
    /// View for the Linux device list page.
    /// </summary>
    public LinuxInventoryView()
    {
      InitializeComponent();
    }
  }
}
