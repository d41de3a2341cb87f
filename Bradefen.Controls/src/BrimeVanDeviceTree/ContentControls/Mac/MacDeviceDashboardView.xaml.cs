/*
 * Code-behind for the Mac device dashboard view, whose constructor only builds the layout defined
 * in its XAML.
 */
using System.Windows.Controls;

namespace BrimeVanDeviceTree.ContentControls.Mac
{
    /// <summary>
    /// Interaction logic for MacDeviceDashboardView.xaml
    /// </summary>
    public partial class MacDeviceDashboardView : UserControl
    {
        public MacDeviceDashboardView()
        {
            InitializeComponent();
        }
    }
}
