namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateDeviceInformationGetByFilterRequest
    {
        public WindowsUpdateDeviceInformationGetByFilterRequest(object requestOriginHost, WindowsUpdateDeviceInformationFilter filter)
        {
            RequestOriginHost = requestOriginHost;
            Filter = filter;
        }

        public WindowsUpdateDeviceInformationFilter Filter { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
