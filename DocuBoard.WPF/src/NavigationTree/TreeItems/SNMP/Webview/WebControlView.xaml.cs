using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP.Webview;

/// <summary>
/// Interaction logic for WebControlView.xaml
/// </summary>
public partial class WebControlView : UserControl
{
    /// <summary>
    /// Code-behind only loads the XAML; state and behaviour sit in the view model.
    /// </summary>
    public WebControlView()
    {
        InitializeComponent();
    }
}
