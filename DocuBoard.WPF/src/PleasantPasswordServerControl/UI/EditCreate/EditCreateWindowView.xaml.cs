/*
 * Code-behind for the credential edit form. It focuses the Title field once it initializes. On the
 * eye button it flips the view model's PasswordIsVisible and swaps which of the two password
 * elements, ViewPassword or HidePassword, is shown.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.UI.EditCreate
{
    /// <summary>
    ///     Interaction logic for EditCreateWindowView.xaml
    /// </summary>
    public partial class EditCreateWindowView : UserControl
    {
        public EditCreateWindowView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null while the DataContext is not an EditCreateWindowViewModel, which is why the click
        /// handler checks it before toggling.
        /// </summary>
        public EditCreateWindowViewModel ViewModel => DataContext as EditCreateWindowViewModel;

        private void Title_Initialized(object sender, System.EventArgs e)
        {
            Title.Focus();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            ViewModel.PasswordIsVisible = !ViewModel.PasswordIsVisible;
            if (ViewModel.PasswordIsVisible)
            {
                ViewPassword.Visibility = Visibility.Visible;
                HidePassword.Visibility = Visibility.Collapsed;
            }
            else
            {
                ViewPassword.Visibility = Visibility.Collapsed;
                HidePassword.Visibility = Visibility.Visible;
            }
        }
    }
}
