namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateHistoryGetByFilterRequest
    {
        public WindowsUpdateHistoryGetByFilterRequest(object _requestOriginHost, WindowsUpdateHistoryFilter filter)
        {
            _requestOriginHost = _requestOriginHost;
            Filter = filter;
        }

        public object _requestOriginHost { get; set; }

        public WindowsUpdateHistoryFilter Filter { get; set; }
    }
}
