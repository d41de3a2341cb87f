/*
 * Code-behind for the webservice settings view; it only loads its markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Webservice
{
    /// <summary>
    /// Interaction logic for WebserviceSettingsView.xaml
    /// </summary>
    public partial class WebserviceSettingsView
    {
        public WebserviceSettingsView()
        {
            InitializeComponent();
        }
    }
}
