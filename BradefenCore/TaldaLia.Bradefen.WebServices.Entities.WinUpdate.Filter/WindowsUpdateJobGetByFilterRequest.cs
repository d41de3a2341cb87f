namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateJobGetByFilterRequest
    {
        public WindowsUpdateJobGetByFilterRequest(object requestOriginHost, object request)
        {
            RequestOriginHost = requestOriginHost;
            Request = request;
        }

        public object Request { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
