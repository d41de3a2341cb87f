/*
 * Code-behind for the VLAN overview control, which only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.VLANOverview
{
    public partial class VlanOverviewView : UserControl
    {
        public VlanOverviewView()
        {
            InitializeComponent();
        }
    }
}
