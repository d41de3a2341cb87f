/*
 * Code-behind for the Windows device dashboard user control, limited to loading its layout from
 * the paired XAML.
 */
using System.Windows;
using System.Windows.Controls;
namespace Zenvirix.DevExpressControls.Controls.DeviceDashboard.DeviceView
{
    /// <summary>
    /// Interaktionslogik für WindowsDeviceDashboardView.xaml
    /// </summary>
    public partial class WindowsDeviceDashboardView : UserControl
    {
        #region Constructor
        public WindowsDeviceDashboardView()
        {
            InitializeComponent();
        }
        #endregion
    }
}
