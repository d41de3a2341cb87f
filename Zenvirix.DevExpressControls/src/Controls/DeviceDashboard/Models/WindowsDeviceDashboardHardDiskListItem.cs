/*
 * Wraps one drive's progress-bar view model so that each list entry can bind to its own usage
 * display.
 */
using System.Windows;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.DeviceView;
namespace Zenvirix.DevExpressControls.Controls.DeviceDashboard.Models
{
    public class WindowsDeviceDashboardHardDiskListItem
    {
        #region Public Properties
        public WidnowsDeviceDashboardProgressBarViewModel ViewModel { get; set; }
        #endregion
    }
}
