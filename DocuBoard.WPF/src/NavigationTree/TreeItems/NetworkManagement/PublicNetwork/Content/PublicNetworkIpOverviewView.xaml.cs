/*
 * Code-behind for the IP overview control; it only builds the XAML-defined content.
 */
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork.Content
{
    using System.Windows.Controls;

    public partial class PublicNetworkIpOverviewView : UserControl
    {
        public PublicNetworkIpOverviewView()
        {
            this.InitializeComponent();
        }
    }
}
