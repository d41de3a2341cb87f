/*
 * Code-behind for the hard drive view; its constructor only runs InitializeComponent to build the
 * layout declared in XAML.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using Bradefen.Data.WebServices.Monitoring;

namespace BrimeVanDeviceTree.ContentControls.HardDrive
{
    /// <summary>
    /// Interaktionslogik für DeviceHardDriveView.xaml
    /// </summary>
    public partial class DeviceHardDriveView : UserControl
    {
        public DeviceHardDriveView()
        {
            this.InitializeComponent();
        }
    }
}
