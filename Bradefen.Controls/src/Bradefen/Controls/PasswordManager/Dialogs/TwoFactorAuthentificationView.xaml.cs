/*
 * Code-behind whose only work is loading the two-factor authentication view's markup.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.PasswordManager.Dialogs {
    /// <summary>
    /// Interaction logic for TwoFactorAuthentificationView.xaml
    /// </summary>
    public partial class TwoFactorAuthentificationView : UserControl {
        public TwoFactorAuthentificationView() {
            InitializeComponent();
        }
    }
}
