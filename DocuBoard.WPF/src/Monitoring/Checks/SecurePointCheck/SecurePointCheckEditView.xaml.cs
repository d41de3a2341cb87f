/*
 * Builds the XAML-defined controls, then focuses UrlEdit, an element that InitializeComponent has
 * to create first.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.SecurePointCheck
{
  /// <summary>
  /// Interaction logic for SecurePointCheckEditView.xaml
  /// </summary>
  public partial class SecurePointCheckEditView : UserControl
  {
    #region Constructor

    public SecurePointCheckEditView()
    {
      InitializeComponent();

      UrlEdit.Focus();
    }

    #endregion
  }
}
