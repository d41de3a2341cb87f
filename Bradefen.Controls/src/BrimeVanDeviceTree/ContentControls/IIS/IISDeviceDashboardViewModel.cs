/*
 * IIS dashboard view model whose Initialize override requests no data. It hands back an already
 * completed task, so callers awaiting it continue immediately.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.IIS
{
    /// <summary>
    /// Manage the IISDeviceDashboardView.
    /// </summary>
    public class IISDeviceDashboardViewModel : DeviceDashboardViewModel
    {
        public override Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            return Task.CompletedTask;
        }
    }
}
