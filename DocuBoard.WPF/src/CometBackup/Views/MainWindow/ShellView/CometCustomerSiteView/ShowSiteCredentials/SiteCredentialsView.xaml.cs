/*
 * Code-behind for the site credentials control; its constructor only loads the layout defined in
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Helpers;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometCustomerSiteView.ShowSiteCredentials
{
    public partial class SiteCredentialsView : UserControl
    {
        public SiteCredentialsView()
        {
            InitializeComponent();
        }
    }
}
