/*
 * Code-behind for the device software view; the constructor only builds the XAML content.
 */
using System.Windows.Controls;

namespace BrimeVanDeviceTree.ContentControls.DeviceSoftware
{
    /// <summary>
    /// Interaction logic for DeviceSoftwareView.xaml
    /// </summary>
    public partial class DeviceSoftwareView : UserControl
    {
        public DeviceSoftwareView()
        {
      this.InitializeComponent();
    }
  }
}
