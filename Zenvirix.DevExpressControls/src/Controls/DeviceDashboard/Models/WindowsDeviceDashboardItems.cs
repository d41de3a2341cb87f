/*
 * Plain data holder pairing an image with a category and a name, with no behavior.
 */
using System.Windows.Controls;
using System.Windows.Media.Imaging;
namespace Zenvirix.DevExpressControls.Controls.DeviceDashboard.Models
{
    public class WindowsDeviceDashboardItems
    {
        public BitmapImage ImageSource { get; set; } 
        public string Category { get; set; }
        public string Name { get; set; }
    }
}
