/*
 * Code-behind for the server rack settings dialog that only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.ServerRack
{
    /// <summary>
    /// View für ServerRackSettingsView.xaml
    /// </summary>
    public partial class ServerRackSettingsView : UserControl
    {
        /// <inheritdoc />
        public ServerRackSettingsView()
        {
            InitializeComponent();
        }
    }
}
