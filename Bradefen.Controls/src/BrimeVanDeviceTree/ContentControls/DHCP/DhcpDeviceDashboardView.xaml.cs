/*
 * Code-behind for the DHCP device dashboard view; the constructor only runs InitializeComponent to
 * build the content declared in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using BrimeVanDeviceTree.ContentControls.ViewModels;

namespace BrimeVanDeviceTree.ContentControls.DHCP
{
    /// <summary>
    /// Interaction logic for DhcpDeviceDashboardView.xaml
    /// </summary>
    public partial class DhcpDeviceDashboardView
    {
        public DhcpDeviceDashboardView()
        {
            this.InitializeComponent();
        }
    }
}
