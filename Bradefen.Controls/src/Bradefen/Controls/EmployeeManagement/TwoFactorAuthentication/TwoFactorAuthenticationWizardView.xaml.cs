/*
 * Code-behind for the two-factor authentication wizard view; its constructor only calls
 * InitializeComponent to build the elements declared in the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.EmployeeManagement.TwoFactorAuthentication
{
    /// <summary>
    /// Interaction logic for TwoFactorAuthenticationWizardView.xaml
    /// </summary>
    public partial class TwoFactorAuthenticationWizardView : UserControl
    {
        public TwoFactorAuthenticationWizardView()
        {
            InitializeComponent();
        }
    }
}
