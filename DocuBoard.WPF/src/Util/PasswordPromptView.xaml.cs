/*
 * Builds the password prompt's XAML content, then puts keyboard focus on the password box so
 * typing lands there.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Util
{
    /// <summary>
    /// Interaktionslogik für PasswordPromptView.xaml
    /// </summary>
    public partial class PasswordPromptView : UserControl
    {
        public PasswordPromptView()
        {
            InitializeComponent();
            PasswordBoxEdit.Focus();
        }
    }
}
