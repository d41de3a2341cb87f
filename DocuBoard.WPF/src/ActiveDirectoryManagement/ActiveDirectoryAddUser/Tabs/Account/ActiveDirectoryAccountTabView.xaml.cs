/*
 * Code-behind for a WPF user control; the constructor only builds the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ActiveDirectoryManagement.ActiveDirectoryAddUser.Tabs.Account
{
    /// <summary>
    /// Interaktionslogik für ActiveDirectoryAccountTabView.xaml
    /// </summary>
    public partial class ActiveDirectoryAccountTabView : UserControl
    {
        public ActiveDirectoryAccountTabView()
        {
            InitializeComponent();
        }
    }
}
