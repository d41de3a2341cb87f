using System.Threading;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateGetFilteredUpdateDevicesRequest
    {
        public WindowsUpdateGetFilteredUpdateDevicesRequest(object _requestOriginHost, FilteredWindowsUpdateRequest request, CancellationToken token)
        {
            // TODO _requestOriginHost
            // TODO request
            // TODO token
        }
    }
}
