/*
 * Only loads the XAML of the license safe tab; its behaviour sits in the view model.
 */
using System.Windows.Controls;
using System.Windows.Markup;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    public partial class LicenseManagementDashboardView : UserControl
    {
        public LicenseManagementDashboardView()
        {
            InitializeComponent();
        }
    }
}
