using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard;

/// <summary>
/// Interaction logic for PleasantServerHostView
/// </summary>
public partial class PleasantServerHostView : UserControl
{
    /// <summary>
    /// Hosts no content of its own.
    /// </summary>
    public PleasantServerHostView()
    {
        InitializeComponent();
    }
}
