namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateGetFilterRequest
    {
        public WindowsUpdateGetFilterRequest(object _requestOriginHost, WindowsUpdateFilter filter)
        {
            // TODO _requestOriginHost
            // TODO filter
        }
    }
}
