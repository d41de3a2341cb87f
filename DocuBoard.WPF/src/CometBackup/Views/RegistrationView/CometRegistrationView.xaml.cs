/*
 * Code-behind for a WPF user control; its constructor only loads the content defined in the
 * control's XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.RegistrationView
{
    public partial class CometRegistrationView : UserControl
    {
        public CometRegistrationView()
        {
            InitializeComponent();
        }
    }
}
