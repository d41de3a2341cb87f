/*
 * Code-behind for the scanned-device view, which only loads its markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NetworkScan.DeviceTreeItem
{
    public partial class NetworkScanDeviceView : UserControl
    {
        public NetworkScanDeviceView() => this.InitializeComponent();
    }
}
