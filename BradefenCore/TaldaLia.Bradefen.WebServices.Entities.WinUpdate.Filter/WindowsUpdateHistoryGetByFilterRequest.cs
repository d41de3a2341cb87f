namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateHistoryGetByFilterRequest
    {
        public WindowsUpdateHistoryGetByFilterRequest(object requestOriginHost, WindowsUpdateHistoryFilter filter)
        {
            RequestOriginHost = requestOriginHost;
            Filter = filter;
        }

        public WindowsUpdateHistoryFilter Filter { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
