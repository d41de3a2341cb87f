/*
 * Code-behind for the DNS device dashboard view; the constructor only runs InitializeComponent to
 * build the content declared in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using BrimeVanDeviceTree.ContentControls.ViewModels;

namespace BrimeVanDeviceTree.ContentControls.DNS
{
    /// <summary>
    /// Interaction logic for DnsDeviceDashboardView.xaml
    /// </summary>
    public partial class DnsDeviceDashboardView
    {
        public DnsDeviceDashboardView()
        {
            this.InitializeComponent();
        }
    }
}
