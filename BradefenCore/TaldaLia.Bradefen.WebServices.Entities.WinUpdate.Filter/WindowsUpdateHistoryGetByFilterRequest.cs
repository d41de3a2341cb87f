namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateHistoryGetByFilterRequest
    {
        public WindowsUpdateHistoryGetByFilterRequest(object _requestOriginHost, WindowsUpdateHistoryFilter filter)
        {
            // TODO _requestOriginHost
            // TODO filter
        }
    }
}
