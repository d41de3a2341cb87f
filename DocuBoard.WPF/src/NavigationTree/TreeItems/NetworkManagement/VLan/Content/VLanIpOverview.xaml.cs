/*
 * Code-behind for a user control that only loads its XAML layout when constructed.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content
{
    public partial class VLanIpOverviewView : UserControl
    {
        public VLanIpOverviewView()
        {
            InitializeComponent();
        }
    }
}
