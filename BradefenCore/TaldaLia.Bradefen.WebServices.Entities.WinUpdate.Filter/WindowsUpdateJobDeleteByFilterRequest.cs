namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateJobDeleteByFilterRequest
    {
        public WindowsUpdateJobDeleteByFilterRequest(object _requestOriginHost, object request)
        {
            // TODO _requestOriginHost
            // TODO request
        }
    }
}
