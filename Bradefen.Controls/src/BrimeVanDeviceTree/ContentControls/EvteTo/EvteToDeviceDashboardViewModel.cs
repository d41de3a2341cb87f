using System.Threading.Tasks;
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.EvteTo
{
    /// <summary>
    /// ViewModel especializado para dispositivos EvteTo
    /// </summary>
    public class EvteToDeviceDashboardViewModel: DeviceDashboardViewModel
    {
        /// <summary>
        /// Loads nothing, so the EvteTo dashboard is ready at once and has no device data.
        /// </summary>
        public override Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            return Task.CompletedTask;
        }      
    }
}
