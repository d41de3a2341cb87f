/*
 * Lets the Return key in the password prompt run the view model's password check.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.LicenseManagement
{
    /// <summary>Interaction logic for LicensePasswordView.xaml</summary>
    public partial class LicensePasswordView : UserControl
    {
        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="T:DocuBoard.WPF.Views.LicenseManagement.LicensePasswordView" /> class.
        /// </summary>
        public LicensePasswordView()
        {
            InitializeComponent();
        }

        public LicensePasswordViewModel ViewModel => (LicensePasswordViewModel) DataContext;

        private void UIElement_OnKeyUp(object sender, KeyEventArgs e)
        {
            // Other keys pass through; for Return, marking the event handled stops later handlers
            // from also reacting to it.
            if (e.Key != Key.Return) return;

            e.Handled = true;

            ViewModel.CheckPassword();
        }
    }
}
