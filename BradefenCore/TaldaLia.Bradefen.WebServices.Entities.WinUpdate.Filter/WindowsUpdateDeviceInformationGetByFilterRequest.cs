namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateDeviceInformationGetByFilterRequest
    {
        public WindowsUpdateDeviceInformationGetByFilterRequest(object _requestOriginHost, WindowsUpdateDeviceInformationFilter filter)
        {
            _requestOriginHost = _requestOriginHost;
            Filter = filter;
        }

        public object _requestOriginHost { get; set; }

        public WindowsUpdateDeviceInformationFilter Filter { get; set; }
    }
}
