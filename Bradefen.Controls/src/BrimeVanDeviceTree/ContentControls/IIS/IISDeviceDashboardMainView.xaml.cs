/*
 * Code-behind for the IIS device dashboard view; the constructor only builds the content declared
 * in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using BrimeVanDeviceTree.ContentControls.ViewModels;

namespace BrimeVanDeviceTree.ContentControls.IIS
{
    /// <summary>
    /// Interaction logic for IISDeviceDashboardView.xaml
    /// </summary>
    public partial class IISDeviceDashboardView
    {
        public IISDeviceDashboardView()
        {
            InitializeComponent();
        }
    }
}
