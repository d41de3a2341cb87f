/*
 * Code-behind for the dialog that adds or changes an SNMP vendor or device; it only loads the
 * content defined in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.ContentViews.Dialog
{
    /// <summary>
    /// Interaktionslogik für AddSNMPVendorOrDeviceView.xaml
    /// </summary>
    public partial class AddSNMPVendorOrDeviceView : UserControl
    {
        public AddSNMPVendorOrDeviceView()
        {
            InitializeComponent();
        }
    }
}
