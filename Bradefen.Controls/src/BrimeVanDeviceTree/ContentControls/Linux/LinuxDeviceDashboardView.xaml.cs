/*
 * Code-behind for the Linux device dashboard view; the constructor only builds the XAML content.
 */
using System.Windows;
using BrimeVanDeviceTree.ContentControls.ViewModels;

namespace BrimeVanDeviceTree.ContentControls.Linux
{
    /// <summary>
    /// Interaction logic for LinuxDeviceDashboardView.xaml
    /// </summary>
    public partial class LinuxDeviceDashboardView
    {
        public LinuxDeviceDashboardView()
        {
            InitializeComponent();
        }
    }
}
