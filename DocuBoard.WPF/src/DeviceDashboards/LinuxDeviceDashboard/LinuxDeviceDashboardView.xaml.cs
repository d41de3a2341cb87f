namespace DocuBoard.WPF.Views.DeviceDashboards.LinuxDeviceDashboard
{
    public partial class LinuxDeviceDashboardView
    {
        public LinuxDeviceDashboardView()
        {
            InitializeComponent();
        }
    }
}
