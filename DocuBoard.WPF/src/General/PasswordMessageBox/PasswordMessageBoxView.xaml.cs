/*
 * Code-behind for the password prompt's view: it loads the layout, then moves keyboard focus to
 * the password box so the user can type at once.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.General.PasswordMessageBox
{
    /// <summary>
    /// Interaction logic for PasswordMessageBoxView.xaml
    /// </summary>
    public partial class PasswordMessageBoxView : UserControl
    {
        public PasswordMessageBoxView()
        {
            InitializeComponent();
            PasswordBoxEdit.Focus();
        }
    }
}
