/*
 * Code-behind for the SNMP device dashboard view, whose constructor only builds the layout defined
 * in its XAML.
 */
using System.Windows.Controls;

namespace BrimeVanDeviceTree.ContentControls.Snmp
{
    /// <summary>
    /// Interaction logic for SnmpDeviceDashboardView.xaml
    /// </summary>
    public partial class SnmpDeviceDashboardView : UserControl
    {
        public SnmpDeviceDashboardView()
        {
            InitializeComponent();
        }
    }
}
