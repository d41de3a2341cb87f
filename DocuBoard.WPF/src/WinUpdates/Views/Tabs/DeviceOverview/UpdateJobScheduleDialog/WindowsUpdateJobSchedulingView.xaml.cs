/*
 * Code-behind for the update job scheduling dialog view; the constructor only loads its XAML
 * content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DeviceOverview.UpdateJobScheduleDialog;

/// <summary>
/// Interaction logic for WindowsUpdateJobSchedulingView.xaml
/// </summary>
public partial class WindowsUpdateJobSchedulingView : UserControl
{
    public WindowsUpdateJobSchedulingView()
    {
        InitializeComponent();
    }
}
