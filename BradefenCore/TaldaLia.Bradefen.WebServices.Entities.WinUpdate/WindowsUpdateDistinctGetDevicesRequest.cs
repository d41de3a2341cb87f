namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateDistinctGetDevicesRequest
    {
        public WindowsUpdateDistinctGetDevicesRequest(object _requestOriginHost)
        {
            _requestOriginHost = _requestOriginHost;
        }

        public object _requestOriginHost { get; set; }
    }
}
