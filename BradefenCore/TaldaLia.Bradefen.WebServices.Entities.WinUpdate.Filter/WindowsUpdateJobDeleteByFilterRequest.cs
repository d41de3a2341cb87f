namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateJobDeleteByFilterRequest
    {
        public WindowsUpdateJobDeleteByFilterRequest(object _requestOriginHost, object request)
        {
            _requestOriginHost = _requestOriginHost;
            Request = request;
        }

        public object _requestOriginHost { get; set; }

        public object Request { get; set; }
    }
}
