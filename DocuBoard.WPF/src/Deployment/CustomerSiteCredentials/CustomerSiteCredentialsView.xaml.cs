/*
 * Code-behind for the customer site credentials view; its constructor only loads the layout
 * defined in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Deployment.CustomerSiteCredentials
{
    /// <summary>
    /// Interaction logic for CustomerSiteCredentialsView.xaml
    /// </summary>
    public partial class CustomerSiteCredentialsView : UserControl
    {
        public CustomerSiteCredentialsView()
        {
            InitializeComponent();
        }
    }
}
