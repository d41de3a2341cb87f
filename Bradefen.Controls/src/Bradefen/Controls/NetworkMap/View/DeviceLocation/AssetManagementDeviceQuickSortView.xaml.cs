/*
 * Shows the quick sort view model in a dialog window and closes the window when the view model
 * raises RequestClose, passing the event's value on as the dialog result.
 */
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.NetworkMap.View.DeviceLocation
{
    public partial class AssetManagementDeviceQuickSortView : DXWindow
    {
        public AssetManagementDeviceQuickSortView(AssetManagementDeviceQuickSortViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;

            viewModel.RequestClose += ViewModelOnRequestClose;
        }

        private void ViewModelOnRequestClose(object sender, bool? e)
        {
            // In WPF, setting DialogResult requires a window opened with ShowDialog.
            this.DialogResult = e;
            this.Close();
        }
    }
}
