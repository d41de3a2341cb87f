namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateDistinctGetDevicesRequest
    {
        public WindowsUpdateDistinctGetDevicesRequest(object _requestOriginHost)
        {
            // TODO _requestOriginHost
        }
    }
}
