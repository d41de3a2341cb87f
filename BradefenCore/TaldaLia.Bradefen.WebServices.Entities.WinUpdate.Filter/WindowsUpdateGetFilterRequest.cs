namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateGetFilterRequest
    {
        public WindowsUpdateGetFilterRequest(object requestOriginHost, WindowsUpdateFilter filter)
        {
            RequestOriginHost = requestOriginHost;
            Filter = filter;
        }

        public WindowsUpdateFilter Filter { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
