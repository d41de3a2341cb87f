/*
 * Code-behind for the EvteTo device dashboard view; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace BrimeVanDeviceTree.ContentControls.EvteTo
{
    public partial class EvteToDeviceDashboardView : UserControl
    {
        public EvteToDeviceDashboardView()
        {
            InitializeComponent();
        }
    }
}
