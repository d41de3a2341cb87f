/*
 * Code-behind for the password manager settings view, which only builds the layout declared in its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.PasswordManager
{
    /// <summary>
    /// Interaction logic for PasswordManagerSettings.xaml
    /// </summary>
    public partial class PasswordManagerSettingsView : UserControl
    {
        public PasswordManagerSettingsView()
        {
            // Named elements from the XAML stay null until this call loads the markup.
            InitializeComponent();
        }
    }
}
