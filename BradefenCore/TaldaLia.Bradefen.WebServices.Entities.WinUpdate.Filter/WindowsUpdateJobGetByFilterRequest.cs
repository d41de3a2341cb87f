namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateJobGetByFilterRequest
    {
        public WindowsUpdateJobGetByFilterRequest(object _requestOriginHost, object request)
        {
            // TODO _requestOriginHost
            // TODO request
        }
    }
}
