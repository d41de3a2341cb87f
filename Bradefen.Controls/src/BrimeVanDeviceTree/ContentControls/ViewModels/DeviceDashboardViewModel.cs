using System.Threading.Tasks;
using BrimeVanDeviceTree.Entities;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.ViewModels
{
    /// <summary>
    /// This is the base for the per-device-type dashboards. Each subclass loads its own data in
    /// Initialize, and callers await the returned task.
    /// </summary>
    public abstract class DeviceDashboardViewModel
    {
        /// <summary>
        /// Initializes the device data.
        /// </summary>
        /// <param name="deviceI3D">The device unique identifier.</param>
        /// <param name="settings">The settings for accessing web service</param>
        /// <param name="webService">Data access service to pass to the view model</param>
        public abstract Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService);
    }
}
