/*
 * Code-behind for a WPF user control whose constructor only loads the XAML-defined content through
 * InitializeComponent, with no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork.Content
{
    /// <summary>
    /// Interaction logic for PublicNetworkIpManagementView.xaml
    /// </summary>
    public partial class PublicNetworkIpManagementView : UserControl
    {
        public PublicNetworkIpManagementView()
        {
            InitializeComponent();
        }
    }
}
