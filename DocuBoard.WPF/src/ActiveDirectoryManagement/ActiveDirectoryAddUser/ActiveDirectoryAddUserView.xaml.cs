/*
 * Code-behind for the add-user view; it only loads the layout defined in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ActiveDirectoryManagement.ActiveDirectoryAddUser
{
    public partial class ActiveDirectoryAddUserView : UserControl
    {
        public ActiveDirectoryAddUserView()
        {
            InitializeComponent();
        }
    }
}
