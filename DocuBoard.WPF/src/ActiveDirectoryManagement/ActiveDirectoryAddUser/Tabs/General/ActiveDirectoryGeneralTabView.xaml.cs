/*
 * Code-behind for the general tab of the add-user dialog; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ActiveDirectoryManagement.ActiveDirectoryAddUser.Tabs.General
{
    public partial class ActiveDirectoryGeneralTabView : UserControl
    {
        public ActiveDirectoryGeneralTabView()
        {
            InitializeComponent();
        }
    }
}
