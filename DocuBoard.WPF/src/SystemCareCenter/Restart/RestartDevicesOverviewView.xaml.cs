using System.Windows.Controls;

namespace DocuBoard.WPF.Views.SystemCareCenter.Restart;

/// <summary>
/// Interaction logic for RestartDevicesOverviewView.xaml
/// </summary>
public partial class RestartDevicesOverviewView : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RestartDevicesOverviewView" /> class.
    /// </summary>
    public RestartDevicesOverviewView()
    {
        // Loads the ribbon and grid defined in the XAML; the view has no other logic.
        InitializeComponent();
    }
}
