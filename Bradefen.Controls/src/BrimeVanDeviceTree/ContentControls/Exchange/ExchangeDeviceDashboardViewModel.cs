/*
 * Exchange dashboard view model whose Initialize override loads nothing. It returns an already
 * completed task, so code awaiting it moves on immediately without contacting the data service.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.Exchange
{
    /// <summary>
    /// Manage the ExchangeDeviceDashboardView.
    /// </summary>
    public class ExchangeDeviceDashboardViewModel : DeviceDashboardViewModel
    {
        public override Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            return Task.CompletedTask;
        }
    }
}
