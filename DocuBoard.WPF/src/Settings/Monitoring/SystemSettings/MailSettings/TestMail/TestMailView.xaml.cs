/*
 * Code-behind for the test mail dialog's user control. Its constructor only loads the XAML layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MailSettings.TestMail
{
    /// <summary>
    /// Interaktionslogik für TestMail.xaml
    /// </summary>
    public partial class TestMailView : UserControl
    {
        public TestMailView()
        {
            InitializeComponent();
        }
    }
}
