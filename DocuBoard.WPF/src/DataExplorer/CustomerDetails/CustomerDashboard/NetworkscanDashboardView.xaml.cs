using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    /// <summary>
    /// Interaction logic for NetworkscanDashboardView.xaml
    /// </summary>
    public partial class NetworkscanDashboardView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkscanDashboardView"/> class.
        /// </summary>
        public NetworkscanDashboardView()
        {
            // Builds the two stacked tree lists from the XAML: the device hosts in the upper row
            // and the ports in the lower row.
            InitializeComponent();
        }
    }
}
