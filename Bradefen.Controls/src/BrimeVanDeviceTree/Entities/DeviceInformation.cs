using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.Entities
{
    /// <summary>
    /// A device and its details as loaded from the web service. Loaded devices are kept in
    /// LoadedDeviceInformation, so reopening a dashboard does not load them again.
    /// </summary>
    public class DeviceInformation
    {
        private readonly DataService _webService;

        public static List<DeviceInformation> LoadedDeviceInformation { get; } = new List<DeviceInformation>();

        public AssetManagementDeviceDTO Device { get; private set; }

        public List<AssetManagementApplicationDTO> Applications { get; set; }

        public DeviceInformation(DataService webService)
        {
            _webService = webService;
        }

        /// <summary>
        /// Loads the device; a device that could not be loaded is not kept.
        /// </summary>
        public async Task GetDeviceInformation(int deviceI3D)
        {
            var device = await _webService.GetDeviceByI3D(deviceI3D);
            if (device.IsError || device.Data == null)
                return;

            Device = device.Data;
            LoadedDeviceInformation.RemoveAll(loaded => loaded.Device?.I3D == deviceI3D);
            LoadedDeviceInformation.Add(this);
        }

        /// <summary>
        /// Loads the installed applications once; later calls keep the loaded list.
        /// </summary>
        public async Task LoadApplications()
        {
            if (Applications != null || Device == null)
                return;

            var applications = await _webService.GetAllAssetManagementApplication(Device.I3D);
            Applications = applications.Data?.ToList() ?? new List<AssetManagementApplicationDTO>();
        }
    }
}
