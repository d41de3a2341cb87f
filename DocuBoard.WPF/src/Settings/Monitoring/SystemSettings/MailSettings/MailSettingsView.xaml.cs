/*
 * Code-behind for the mail settings user control. Its constructor does nothing but load the
 * XAML-defined layout through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MailSettings
{
    /// <summary>
    /// Interaktionslogik für MailSettingsView.xaml
    /// </summary>
    public partial class MailSettingsView : UserControl
    {
        public MailSettingsView()
        {
            InitializeComponent();
        }
    }
}
