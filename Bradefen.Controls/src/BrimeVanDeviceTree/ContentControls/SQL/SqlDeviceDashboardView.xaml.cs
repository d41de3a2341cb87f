/*
 * Code-behind for the SQL device dashboard view, whose constructor only builds the layout defined
 * in its XAML.
 */
using System.Windows.Controls;

namespace BrimeVanDeviceTree.ContentControls.SQL
{
    /// <summary>
    /// Interaction logic for SqlDeviceDashboardView.xaml
    /// </summary>
    public partial class SqlDeviceDashboardView : UserControl
    {
        public SqlDeviceDashboardView()
        {
            InitializeComponent();
        }
    }
}
