namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateDistinctGetDevicesRequest
    {
        public WindowsUpdateDistinctGetDevicesRequest(object requestOriginHost)
        {
            RequestOriginHost = requestOriginHost;
        }

        public object RequestOriginHost { get; set; }
    }
}
