namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateDeviceInformationGetByFilterRequest
    {
        public WindowsUpdateDeviceInformationGetByFilterRequest(object _requestOriginHost, WindowsUpdateDeviceInformationFilter filter)
        {
            // TODO _requestOriginHost
            // TODO filter
        }
    }
}
