/*
 * One checkable device row in the contract editor: it pairs a device record with a checked flag,
 * and both raise change notifications for binding.
 */
using Bradefen.Data.WebServices.Monitoring;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    public class ContractsSystemViewModel : Screen
    {
        private AssetManagementDeviceDTO _device;
        private bool _isChecked;
        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
        }

        public AssetManagementDeviceDTO Device
        {
            get => _device;
            set => Set(ref _device, value);
        }
    }
}
