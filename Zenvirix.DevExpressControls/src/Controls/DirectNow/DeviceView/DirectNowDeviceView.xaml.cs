/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in its XAML.
 */
using System.Windows.Controls;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.DeviceView
{
    /// <summary>
    /// Interaktionslogik für DirectNowDeviceView.xaml
    /// </summary>
    public partial class DirectNowDeviceView : UserControl
    {
        public DirectNowDeviceView()
        {
            InitializeComponent();
        }
    }
}
