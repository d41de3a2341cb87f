/*
 * Code-behind whose only work is InitializeComponent, which builds the control tree declared in
 * the paired XAML file.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.RaidControllerCheck
{
  /// <summary>
  /// Interaction logic for RaidControllerCheckEditView.xaml
  /// </summary>
  public partial class RaidControllerCheckEditView : UserControl
  {
    #region Constructor

    public RaidControllerCheckEditView()
    {
      InitializeComponent();
    }

    #endregion
  }
}
