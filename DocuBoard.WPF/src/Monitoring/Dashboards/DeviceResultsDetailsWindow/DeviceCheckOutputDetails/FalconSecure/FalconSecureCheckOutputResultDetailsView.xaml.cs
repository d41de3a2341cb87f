/*
 * Code-behind of a WPF UserControl that builds its XAML tree and opens the markup's hyperlinks
 * outside the application.
 */
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Diagnostics;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.FalconSecure
{
    public partial class FalconSecureCheckOutputResultDetailsView : UserControl
    {
        public FalconSecureCheckOutputResultDetailsView()
        {
            InitializeComponent();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute must be true, because .NET Core defaults it to false and a URI is
            // not an executable that could be started directly.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }
    }
}
