/*
 * Code-behind for one page of the two-factor wizard; its constructor only calls
 * InitializeComponent to load the controls declared in the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.EmployeeManagement.TwoFactorAuthentication.WizardPages
{
    /// <summary>
    /// Interaction logic for GoogleAuthenticatorView.xaml
    /// </summary>
    public partial class GoogleAuthenticatorView : UserControl
    {
        public GoogleAuthenticatorView()
        {
            InitializeComponent();
        }
    }
}
