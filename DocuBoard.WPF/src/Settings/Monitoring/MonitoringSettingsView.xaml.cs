/*
 * Code-behind for the monitoring settings view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring;

public partial class MonitoringSettingsView : UserControl
{
    public MonitoringSettingsView()
    {
        InitializeComponent();
    }
}
