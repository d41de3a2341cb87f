using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;

namespace DocuBoard.WPF.Views.DeviceDashboards.LinuxDeviceDashboard
{
    /// <summary>
    /// Dashboard of a Linux server in the device tree: shows the tree's device data.
    /// </summary>
    public class LinuxDeviceDashboardViewModel : Screen
    {
        private AssetManagementDeviceTreeInformationDTO _device;

        public AssetManagementDeviceTreeInformationDTO Device
        {
            get => _device;
            set => Set(ref _device, value);
        }

        public Task Initialize(AssetManagementDeviceTreeInformationDTO device)
        {
            Device = device;
            return Task.CompletedTask;
        }
    }
}
