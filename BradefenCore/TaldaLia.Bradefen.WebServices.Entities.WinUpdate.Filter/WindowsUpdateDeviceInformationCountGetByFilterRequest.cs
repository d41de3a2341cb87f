using System.Threading;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateDeviceInformationCountGetByFilterRequest
    {
        public WindowsUpdateDeviceInformationCountGetByFilterRequest(object _requestOriginHost, FilteredWindowsUpdateRequest request, CancellationToken token)
        {
            // TODO _requestOriginHost
            // TODO request
            // TODO token
        }
    }
}
