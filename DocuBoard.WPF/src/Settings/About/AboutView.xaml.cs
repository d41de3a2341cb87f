/*
 * Code-behind for the about page, with three click handlers that each pass a value from the
 * product branding config to Process.Start. The website handler passes the URL alone, while the
 * contact and support handlers put Constants.MailTo in front of the matching e-mail address.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.About
{
    public partial class AboutView : UserControl
    {
        public AboutView()
        {
            InitializeComponent();
        }

        private void Webseite_OnClick(object sender, RoutedEventArgs e)
        {
            Process.Start(Implementations.Branding.ProductBrandingConfig.ProductBranding.WebsiteUrl);
        }

        private void Kontakt_OnClick(object sender, RoutedEventArgs e)
        {
            Process.Start(Constants.MailTo + Implementations.Branding.ProductBrandingConfig.ProductBranding.ContactEmail);
        }

        private void Support_OnClick(object sender, RoutedEventArgs e)
        {
            Process.Start(Constants.MailTo + Implementations.Branding.ProductBrandingConfig.ProductBranding.SupportEmail);
        }
    }
}
