namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateJobGetByFilterRequest
    {
        public WindowsUpdateJobGetByFilterRequest(object _requestOriginHost, object request)
        {
            _requestOriginHost = _requestOriginHost;
            Request = request;
        }

        public object _requestOriginHost { get; set; }

        public object Request { get; set; }
    }
}
