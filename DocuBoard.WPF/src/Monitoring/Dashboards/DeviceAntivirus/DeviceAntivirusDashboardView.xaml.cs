using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceAntivirus
{
    /// <summary>
    /// Interaction logic for DeviceAntivirusDashboardView.xaml.
    /// </summary>
    public partial class DeviceAntivirusDashboardView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceAntivirusDashboardView"/> class.
        /// </summary>
        public DeviceAntivirusDashboardView()
        {
            // Loads the XAML-defined layout of the dashboard.
            this.InitializeComponent();
        }
    }
}
