/*
 * Code-behind for the Hyper-V device dashboard view; the constructor only builds its XAML content.
 */
using System.Windows;
using System.Windows.Controls;
using BrimeVanDeviceTree.ContentControls.ViewModels;

namespace BrimeVanDeviceTree.ContentControls.HyperV
{
    /// <summary>
    /// Interaction logic for HyperVDeviceDashboardView.xaml
    /// </summary>
    public partial class HyperVDeviceDashboardView
    {
        public HyperVDeviceDashboardView()
        {
            InitializeComponent();
        }
    }
}
