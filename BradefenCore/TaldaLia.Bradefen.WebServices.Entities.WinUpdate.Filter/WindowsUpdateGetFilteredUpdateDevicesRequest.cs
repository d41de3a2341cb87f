using System.Threading;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateGetFilteredUpdateDevicesRequest
    {
        public WindowsUpdateGetFilteredUpdateDevicesRequest(object _requestOriginHost, FilteredWindowsUpdateRequest request, CancellationToken token)
        {
            _requestOriginHost = _requestOriginHost;
            Request = request;
            Token = token;
        }

        public object _requestOriginHost { get; set; }

        public FilteredWindowsUpdateRequest Request { get; set; }

        public CancellationToken Token { get; set; }
    }
}
