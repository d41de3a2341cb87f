/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in its XAML
 * markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content
{
    /// <summary>
    /// Interaction logic for VLanIpManagementView.xaml
    /// </summary>
    public partial class VLanIpManagementView : UserControl
    {
        public VLanIpManagementView()
        {
            InitializeComponent();
        }
    }
}
