/*
 * Code-behind for a WPF user control whose only work is building its visual tree from the paired
 * XAML markup.
 */
using System.Windows.Controls;
namespace Zenvirix.DevExpressControls.Controls.DeviceDashboard.DeviceView
{
    /// <summary>
    /// Interaktionslogik für WidnowsDeviceDashboardProgressBarView.xaml
    /// </summary> 
    public partial class WidnowsDeviceDashboardProgressBarView : UserControl
    {
        #region Constructor
        public WidnowsDeviceDashboardProgressBarView()
        {
            InitializeComponent();
        }
        #endregion
    }
}
