/*
 * Code-behind for the device preview list; it only builds the component tree defined in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    public partial class MonConditionalAssignmentDeviceListView : UserControl
    {
        public MonConditionalAssignmentDeviceListView()
        {
            InitializeComponent();
        }
    }
}
