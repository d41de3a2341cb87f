/*
 * Code-behind for a WPF user control that only loads its XAML-defined layout in the constructor.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device.DeviceAssignments;

public partial class MatchingDeviceAssignmentsView : UserControl
{
    public MatchingDeviceAssignmentsView()
    {
        InitializeComponent();
    }
}
