/*
 * DNS dashboard view model whose Initialize override requests nothing and returns an already
 * completed task. Callers that await it continue at once.
 */
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.WebService;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace BrimeVanDeviceTree.ContentControls.DNS
{
    /// <summary>
    /// Manage the DnsDeviceDashboardView.
    /// </summary>
    public class DnsDeviceDashboardViewModel : DeviceDashboardViewModel
    {
        public override Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            return Task.CompletedTask;
        }
    }
}
