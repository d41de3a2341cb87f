/*
 * DHCP dashboard view model whose Initialize override does no loading and hands back an already
 * completed task. Awaiting callers resume immediately.
 */
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.WebService;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace BrimeVanDeviceTree.ContentControls.DHCP
{
    /// <summary>
    /// Manage the DhcpDeviceDashboardView.
    /// </summary>
    public class DhcpDeviceDashboardViewModel : DeviceDashboardViewModel
    {

        public override Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            return Task.CompletedTask;
        }
    }
}
