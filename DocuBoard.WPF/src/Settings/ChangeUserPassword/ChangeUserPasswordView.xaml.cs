/*
 * Code-behind for ChangeUserPasswordView; its constructor only runs InitializeComponent, which
 * loads the control's XAML-defined markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.ChangeUserPassword
{
    /// <summary>
    /// Interaction logic for ChangePasswordView.xaml
    /// </summary>
    public partial class ChangeUserPasswordView : UserControl
    {
        public ChangeUserPasswordView()
        {
            InitializeComponent();
        }
    }
}
