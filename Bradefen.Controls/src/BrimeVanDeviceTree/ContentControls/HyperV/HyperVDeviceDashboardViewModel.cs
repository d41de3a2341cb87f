/*
 * Hyper-V dashboard view model whose Initialize override performs no loading. It returns an
 * already completed task, so awaiting callers resume at once.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.HyperV
{
    /// <summary>
    /// Manage the HyperVDeviceDashboardView.
    /// </summary>
    public class HyperVDeviceDashboardViewModel : DeviceDashboardViewModel
    {
        public override Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            return Task.CompletedTask;
        }
    }
}
