/*
 * Builds the control tree declared in the paired XAML, then gives keyboard focus to ScriptEdit,
 * which exists only after InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.PowershellCheck
{
  /// <summary>
  /// Interaction logic for MonPowershellCheckEditView.xaml
  /// </summary>
  public partial class MonPowershellCheckEditView : UserControl
  {
    #region Constructor

    public MonPowershellCheckEditView()
    {
      InitializeComponent();

      ScriptEdit.Focus();
    }

    #endregion
  }
}
