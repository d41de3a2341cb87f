/*
 * Code-behind for the customer dashboard view; the constructor only builds the layout defined in
 * XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    /// <summary>
    ///     Interaction logic for CustomerDashboardView.xaml
    /// </summary>
    public partial class CustomerDashboardView : UserControl
    {
        public CustomerDashboardView()
        {
            this.InitializeComponent();
        }
    }
}
