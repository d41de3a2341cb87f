/*
 * Code-behind for the network overview view; its only work is building the element tree defined in
 * the XAML from the constructor.
 */
using System.Windows;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan;
using Zenvirix.MVVM.Util.Util;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content
{
    public partial class NetworkOverviewView
    {
        public NetworkOverviewView()
        {
            // Loads the compiled XAML for this partial class, and named elements stay unset until
            // it has run.
            InitializeComponent();
        }
    }
}
