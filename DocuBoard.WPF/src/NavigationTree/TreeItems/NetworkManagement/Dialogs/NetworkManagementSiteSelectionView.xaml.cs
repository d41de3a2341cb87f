/*
 * Code-behind for the site selection dialog, which only loads its XAML-defined layout in the
 * constructor.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Dialogs
{
    public partial class NetworkManagementSiteSelectionView : UserControl
    {
        public NetworkManagementSiteSelectionView()
        {
            InitializeComponent();
        }
    }
}
