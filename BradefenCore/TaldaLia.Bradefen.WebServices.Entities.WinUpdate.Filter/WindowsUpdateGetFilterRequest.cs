namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateGetFilterRequest
    {
        public WindowsUpdateGetFilterRequest(object _requestOriginHost, WindowsUpdateFilter filter)
        {
            _requestOriginHost = _requestOriginHost;
            Filter = filter;
        }

        public object _requestOriginHost { get; set; }

        public WindowsUpdateFilter Filter { get; set; }
    }
}
