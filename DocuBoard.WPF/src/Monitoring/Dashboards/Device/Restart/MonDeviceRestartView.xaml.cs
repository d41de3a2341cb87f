/*
 * Code-behind that loads the restart dialog's XAML and puts keyboard focus on the date editor.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device.Restart;

public partial class MonDeviceRestartView : UserControl
{
    public MonDeviceRestartView()
    {
        InitializeComponent();
        DateEdit.Focus();
    }
}
