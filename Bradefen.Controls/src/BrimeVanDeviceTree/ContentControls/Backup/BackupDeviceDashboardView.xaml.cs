/*
 * Code-behind for the backup device dashboard view; its constructor only builds the layout
 * declared in XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace BrimeVanDeviceTree.ContentControls.Backup
{
    /// <summary>
    /// Interaction logic for BackupDeviceDashboardView.xaml
    /// </summary>
    public partial class BackupDeviceDashboardView : UserControl
    {
        public BackupDeviceDashboardView()
        {
      this.InitializeComponent();
    }
  }
}
