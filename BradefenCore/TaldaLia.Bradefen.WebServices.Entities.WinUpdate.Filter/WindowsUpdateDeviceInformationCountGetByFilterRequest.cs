using System.Threading;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateDeviceInformationCountGetByFilterRequest
    {
        public WindowsUpdateDeviceInformationCountGetByFilterRequest(object requestOriginHost, FilteredWindowsUpdateRequest request, CancellationToken token)
        {
            RequestOriginHost = requestOriginHost;
            Request = request;
            Token = token;
        }

        public FilteredWindowsUpdateRequest Request { get; set; }

        public object RequestOriginHost { get; set; }

        public CancellationToken Token { get; set; }
    }
}
