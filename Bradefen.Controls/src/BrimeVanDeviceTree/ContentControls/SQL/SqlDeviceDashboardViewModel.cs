/*
 * Gives SQL devices a dashboard view model whose initialization loads nothing and finishes at
 * once.
 */
using System.Threading.Tasks;
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.SQL
{
    /// <summary>
    /// ViewModel especializado para dispositivos SQL
    /// </summary>
    public class SqlDeviceDashboardViewModel: DeviceDashboardViewModel
    {
        public override Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            // A completed task lets callers await Initialize as for other devices, with no web
            // request made.
            return Task.CompletedTask;
        }
    }
}
